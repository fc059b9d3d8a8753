/*
 * Watches this object's Animator for IsCatched and runs a one-time catch sequence. First the
 * player camera is blurred and the settings button and controls are hidden. After 4 seconds the
 * player is replaced by the two animation objects. After 14.5 seconds the player is moved to
 * PlayerIsınlanmaNoktası and restored with its UI.
 */
using UnityEngine;
using System.Collections;

public class Dream8Manager : MonoBehaviour {

	bool Birkez;

	public GameObject SettingsButton;

	public GameObject Controls;

	public GameObject Player;

	public GameObject PlayerEl;

	public GameObject UyanmaAnim;

	public GameObject MarthaCıglıkAnim;

	public Transform PlayerIsınlanmaNoktası;

	void Update () {

		if (GetComponent<Animator>().GetBool ("IsCatched") && !Birkez) {

			Player.GetComponentInChildren<Camera> ().GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = true;

			SettingsButton.SetActive (false);

			Controls.SetActive (false);

			// Birkez keeps the sequence from starting again on later frames while IsCatched stays
			// true.
			Birkez = true;

			StartCoroutine (OlumDelay ());

			StartCoroutine (DogumDelay ());
		}

	}

	IEnumerator OlumDelay () {

		yield return new WaitForSeconds (4);

		Player.SetActive (false);

		UyanmaAnim.SetActive (true);

		MarthaCıglıkAnim.SetActive (true);
	}

	IEnumerator DogumDelay () {

		yield return new WaitForSeconds (14.5f);

		MarthaCıglıkAnim.SetActive (false);
			
		Player.transform.position = PlayerIsınlanmaNoktası.transform.position;
		Player.transform.rotation = PlayerIsınlanmaNoktası.transform.rotation;	

		// Passing true lets the search reach the camera even though the player is still inactive
		// at this point.
		Player.GetComponentInChildren<Camera> (true).GetComponent<UnityStandardAssets.ImageEffects.Blur> ().enabled = false;

		Player.SetActive (true);

		PlayerEl.SetActive (true);

		SettingsButton.SetActive (true);
			
		Controls.SetActive (true);
	}
}
