/*
 * Hides the two joysticks by scaling them to zero and disables the hands object. All three are
 * shown again once countdown, in seconds of scaled time, reaches zero.
 */
using UnityEngine;

public class JoystickCreate : MonoBehaviour {
    public GameObject JoystickLeft, JoystickRight, Hands;
    public float countdown;

    void Start()
    {
        JoystickLeft.transform.localScale = new Vector3(0, 0, 0);
        JoystickRight.transform.localScale = new Vector3(0, 0, 0);
        Hands.SetActive(false);
    }
	void Update () {
        countdown = countdown - Time.deltaTime;
        if(countdown <= 0)
        {
            JoystickLeft.transform.localScale = new Vector3(1, 1, 1);
            JoystickRight.transform.localScale = new Vector3(1, 1, 1);
            Hands.SetActive(true);
        }
	}
}
