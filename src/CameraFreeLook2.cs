/*
 * Counts timer down at 1.2× speed, keeps the free camera on until 4 seconds remain, then switches
 * to the fixed camera. At zero it restores normal speed and shows the splash screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraFreeLook2 : MonoBehaviour {
	
	public float timer;
	
	public Camera FreeCam;
	public Camera FixedCam;

	bool Control;

	public GameObject SplashScreen;
	
	// Use this for initialization
	void Start () {
		Control = false;
		Time.timeScale = 1.2f ;
	}
	
	// Update is called once per frame
	void Update () {
		
		timer -= Time.deltaTime;

		// Above 50.5 nothing forces the free camera on.
		if (timer <= 50.5f && timer > 4.0f) {
			FreeCam.enabled = true;
		}
		
		if (timer <= 4.0f && timer >= 0.0f) {
			FreeCam.enabled = false;
			FixedCam.enabled = true;
		} 
		
		else if (timer <= 0.0f && timer >= -1f) {

	
			Time.timeScale = 1;


			SplashScreen.SetActive (true);

		}
		
	}
}
