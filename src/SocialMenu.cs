using UnityEngine;
using UnityEngine.UI;

public class SocialMenu : MonoBehaviour {

    public Animator anim;

    void Start()
    {
    }

    /// <summary>
    /// Flips the Animator's IsOpen bool, so each call opens the menu if it is closed and closes it
    /// if it is open.
    /// </summary>
    public void ChangeStatus()
    {
        if (anim.GetBool("IsOpen") == false)
        {
            anim.SetBool("IsOpen", true);
        }

        else
        {
            anim.SetBool("IsOpen", false);
        }
    }

}
