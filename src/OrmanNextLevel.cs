/*
 * Shows the splash screen object whenever anything enters this trigger.
 */
using UnityEngine;

public class OrmanNextLevel : MonoBehaviour {
    
    public int CurrentLevel;
    public GameObject SplashScreen;

    public void OnTriggerEnter()
    {
        SplashScreen.SetActive(true);
    }
}
