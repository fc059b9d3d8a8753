/*
 * The door opens only once. ChangeDoorState marks it open and plays its sound, then Update slerps
 * the local rotation about Z toward DoorOpenAngle.
 */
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
            GetComponent<AudioSource>().Play();
        }
    }



    // Update is called once per frame
    void Update()
    {
        if (open == true && once == true)
        {

            // Rotation stops once it equals the target under Quaternion's tolerance.
            Quaternion target = Quaternion.Euler(0, 0, DoorOpenAngle);

            // Each frame covers a fraction of the remaining angle, so the door eases in. With
            // smooth at 2 and 60 fps, that is about 3% per frame.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
            if (transform.localRotation == target)
            {
                once = false;
            }

        }
    }

}
