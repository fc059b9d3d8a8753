/*
 * Counts timer down with the game running at 1.2× speed. In the last three seconds it switches
 * from the free camera to the fixed one. At zero it stops the car animator, restores normal speed,
 * shows an interstitial ad and loads the next scene.
 */
using UnityEngine;

public class CameraFreeLook : MonoBehaviour {
	
	public float timer;
	
	public Camera FreeCam;
	public Camera FixedCam;

	public GameObject CanvasRuya;
	public Animator CarAnim;

	bool Control;

	public TumReklamlarınKombini Reklamlar;

	// Use this for initialization
	void Start () {
		Control = false;
		Time.timeScale = 1.2f ;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Uses scaled time, so at timeScale 1.2 ten timer seconds pass in about 8.3 real seconds.
		timer -= Time.deltaTime;
		
		if (timer <= 3.0f&& timer >= 0.0f) {
			FreeCam.GetComponent<Camera> ().enabled = false;
			FixedCam.enabled = true;
		} 
		
		else if (timer <= 0.0f && timer >= -1f) {

			CarAnim.enabled = false;


			Time.timeScale = 1;

			Reklamlar.ShowInterstitial ();

			Application.LoadLevel ("1-ilk map devamı");
		}
		
	}
}
