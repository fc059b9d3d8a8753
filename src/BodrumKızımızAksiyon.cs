/*
 * Runs a one-time cutscene on first trigger entry. It silences the ambient audio, hides the
 * controls and the player, and switches to an animated camera. Two timers started together show
 * Martha at 6 s, then at 9 s swap her for PlayerCopy and BogazlanmaPref. Half a second later
 * CamKapat hides those objects and increments the found-object count on AnahtarliBolumKapisi.
 */
using UnityEngine;
using System.Collections;

public class BodrumKızımızAksiyon : MonoBehaviour {

	bool Birkez;

	public GameObject UIPanel;
	public GameObject Player;
	public GameObject PlayerCam;
	public GameObject Camera;
	public GameObject Martha;

	public GameObject PlayerCopy;

	public GameObject Kızımız;

	public GameObject BogazlanmaPref;

	GameObject Controls;


	public void OnTriggerEnter () {

		// KontrolleriKapat uses this field, so the lookup has to come before it.
		Controls = GameObject.Find ("Controls");

		if (Birkez == false) {

			GameObject.Find("Cevre").GetComponent<AudioSource>().enabled = false;

			KontrolleriKapat ();
		
			Destroy (GetComponent<BoxCollider> ());
			Player.SetActive (false);
			Camera.SetActive (true);
			Camera.GetComponent<Animator> ().enabled = true;
			Birkez = true;
		
			// Both coroutines start at the same moment, so their delays count from the trigger.
			// Martha appears at 6 s, is replaced at 9 s, and the camera closes at 9.5 s.
			StartCoroutine (MarthaAktif (6.0f));
			StartCoroutine (MarthaDelay (9.0f));
		
		}
	}
	
	IEnumerator MarthaAktif (float value)
	{	
		yield return new WaitForSeconds (value);

		Martha.SetActive (true);
	}

	IEnumerator MarthaDelay (float value)
	{
		
		yield return new WaitForSeconds (value);
		
		Martha.SetActive (false);
		PlayerCopy.SetActive (true);
		BogazlanmaPref.SetActive (true);
		
		StartCoroutine (CamKapat ());
	}

	IEnumerator CamKapat ()
	{
		yield return new WaitForSeconds (0.5f);
		Camera.SetActive (false);
		PlayerCopy.SetActive (false);
		Kızımız.SetActive (false);

		AnahtarliBolumKapisi.BulunanObjeSayisiniArttir ();

	}

	public void KontrolleriKapat ()
	{
		Controls.SetActive (false);
	}

}
