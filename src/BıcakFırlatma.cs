/*
 * Drives a one-shot camera fly-out and return. On trigger entry it hides the UI, swaps to a
 * temporary camera and starts the animator. Update moves that camera to the target pose captured
 * in Awake, waits three seconds, then flies it back to the player camera. On arrival it restores
 * the player camera and UI, speeds up the animator, and removes this component. Gidis and Gelis
 * mark the outbound and return legs, and only one of them runs at a time.
 */
using UnityEngine;
using System.Collections;

public class BıcakFırlatma : MonoBehaviour {

	public Animator anim;
	
	public GameObject PlayerCamera;
	public GameObject TargetCamera;
	public GameObject GeciciKamera;

	public Vector3 targetPosition;
	public Quaternion targetRotation;
	
	bool Gidis;
	bool Gelis;

	public GameObject Kontroller;
	public GameObject OtherUI;
	
	private void Awake (){

		// The target pose is captured once here, so later moves of TargetCamera are ignored.
		targetPosition = TargetCamera.transform.position; 
		targetRotation = TargetCamera.transform.rotation;
		
	}

	void Start ()
	{

		anim.enabled = false;

	}
	

	public void OnTriggerEnter () {

		HerseyiKapat ();

		GeciciKamera.SetActive (true);
		PlayerCamera.SetActive (false);
		Gidis = true;
		anim.enabled = true;

		Destroy (GetComponent<Collider>());
		
	}
	
	void Update () {
	
		if (Gidis == true) {
			// Moves at 20 units per second. Rotation covers only 0.5·deltaTime of the remaining
			// angle each frame, so it may not finish by arrival, since arrival is judged by
			// position alone.
			GeciciKamera.transform.position = Vector3.MoveTowards (GeciciKamera.transform.position, targetPosition, Time.deltaTime * 20f);
			GeciciKamera.transform.rotation = Quaternion.Slerp (GeciciKamera.transform.rotation, targetRotation, Time.deltaTime * 0.5f);

			// MoveTowards lands exactly on the target on its final step, so this comparison
			// succeeds.
			if (GeciciKamera.transform.position == targetPosition) {

				Gidis = false;
				StartCoroutine (Delay (3));
			}


		} else if (Gelis == true) {
			GeciciKamera.transform.position = Vector3.MoveTowards (GeciciKamera.transform.position, PlayerCamera.transform.position, Time.deltaTime * 20f);
			GeciciKamera.transform.rotation = Quaternion.Slerp (GeciciKamera.transform.rotation, PlayerCamera.transform.rotation, Time.deltaTime * 0.5f);

			// Compares against the player camera's current position every frame.
			if (GeciciKamera.transform.position == PlayerCamera.transform.position) {
				GeciciKamera.SetActive (false);
				PlayerCamera.SetActive (true);
				Gelis = false;

				anim.speed = 5;

				HerseyiAc ();

				// Only this component is removed. Together with the destroyed collider, that stops
				// the sequence from replaying.
				Destroy (this);
			}
			
		}

		
		
	}

	IEnumerator Delay (int value)
	{
		yield return new WaitForSeconds (value);
		Gelis = true;
	}

	void HerseyiKapat ()
	{
		Kontroller.SetActive(false);
		OtherUI.SetActive (false);
	}

	void HerseyiAc ()
	{
		Kontroller.SetActive(true);
		OtherUI.SetActive (true);
	}
}
