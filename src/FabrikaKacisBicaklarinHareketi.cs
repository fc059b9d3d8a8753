/*
 * Handles a one-time pickup. The first GetItem call plays the audio and adds one to
 * AnahtarliBolumKapisi's found count. After the clip's length it sets IsTrue on Animator_ and
 * destroys this object.
 */
using UnityEngine;
using System.Collections;

public class FabrikaKacisBicaklarinHareketi : MonoBehaviour {

	public Animator Animator_;

	public bool Check;

	bool Bikere;

	public void GetItem () {

		// Bikere makes every later call do nothing.
		if (!Bikere) {

			Bikere = true;

			Check = true;

			GetComponent<AudioSource> ().Play ();

			if (Check) {

				AnahtarliBolumKapisi.BulunanObjeSayisiniArttir ();

				StartCoroutine (Delay ());
			}
		}
	}

	IEnumerator Delay () {

		yield return new WaitForSeconds (GetComponent<AudioSource> ().clip.length);

		Animator_.SetBool ("IsTrue", true);

		Destroy (gameObject);
	}
}
