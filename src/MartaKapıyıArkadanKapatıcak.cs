/*
 * Swings a door open with an eased rotation and, on reaching the open angle, eases it back shut
 * much faster, playing clips from sesler. ChangeDoorState only sets open. Update runs the two
 * phases, which are chained through once and close. After closing, open stays true and both flags
 * are false, so the door rests shut and later calls only play sesler[2].
 */
using UnityEngine;

public class MartaKapıyıArkadanKapatıcak : MonoBehaviour
{
    public Vector3 OpenValues;
    public Vector3 CloseValues;
    public bool SesKontrol;
    public bool open;
    public bool close;

    public AudioClip[] sesler;

    private AudioSource audio;

    public bool once = true;
    public float smooth = 2.0f;


    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    public void ChangeDoorState()
    {
        if(open == false)
        {
            open = true;
            if(SesKontrol == true)
            {
                audio.clip = sesler[0];
                audio.Play();
            }
            
        }
        else
        {
            audio.clip = sesler[2];
            audio.Play();
        }
    }

    void Update()
    {
        if (open == true && once == true)
        {
            Quaternion OpenDoor = Quaternion.Euler(OpenValues);
            // Each frame covers smooth*1.5*deltaTime of the remaining angle. With smooth 2 at 60
            // fps that is 5% per frame, so the swing slows near the end.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, OpenDoor, smooth * Time.deltaTime * 1.5f);
            if (transform.localRotation == OpenDoor)
            {
                once = false;
                close = true;
            }
        }
        else if (close == true && once == false)
        {
            Quaternion CloseDoor = Quaternion.Euler(CloseValues);
            // The factor 10 makes closing much faster: smooth 2 at 60 fps closes a third of the
            // remaining angle each frame.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, CloseDoor, smooth * Time.deltaTime * 10);
            if (transform.localRotation == CloseDoor)
            {
                audio.clip = sesler[1];
                audio.Play();
                once = false;
                close = false;
            }
        }
    }

}
