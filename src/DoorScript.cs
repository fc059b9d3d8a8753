using UnityEngine;

public class DoorScript : MonoBehaviour
{

    public bool open;
    public float DoorCloseAngle;
    public float DoorOpenAngle = 90.0f;
    public float smooth = 2.0f;
    public bool once = true;

    public void ChangeDoorState()
    {
        if (open == false)
        {
            open = true;
            AudioSource audio = GetComponent<AudioSource>();
            audio.Play();
        }
    }



    // Update is called once per frame
    void Update()
    {
        if (open == true && once == true)
        {

            // The target rotates on Z, but the stop check compares against Euler(270, 90, 0), so
            // once may never become false.
            Quaternion target = Quaternion.Euler(0, 0, DoorOpenAngle);

            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
            if (transform.localRotation == Quaternion.Euler(270, 90, 0))
            {
                once = false;
            }

        }
    }

}
