/*
 * Any left-mouse press anywhere enables the Animator, which starts whatever its controller plays.
 */
using UnityEngine;

public class DoorOpenTrigger : MonoBehaviour
{
    public Animator anim;
    void Start()
    {

    }

    public void Update()
    {
        
        if (Input.GetKeyDown(KeyCode.Mouse0)) {
            Debug.Log("asdas");
            anim.enabled = true;
        }
    }
}
