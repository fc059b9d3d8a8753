/*
 * Handles picking up a key item. The first GetItem call plays its sound, optionally changes an
 * outline, adds to the door's found-object count, and destroys the object once the sound ends.
 * Later calls do nothing, because of Bikere.
 */
using UnityEngine;
using System.Collections;

public class BolumKapisiAnahtari : MonoBehaviour {

	public bool Check;
	bool Bikere;

	public bool TekilOutlineAcilacakMi;
	public cakeslice.Outline TekilOutlineObje;


	public bool AdetliOutlineAcilacakMi;
	public AdetliOutlineEffect AdetliOutlineObje;

	// Use this for initialization
	void Start () {
	
	

	}
	

	public void GetItem ()
	{
		if (Bikere == false) 
		{
			Bikere = true;
			Check = true;

			GetComponent<AudioSource>().Play ();

			if (TekilOutlineAcilacakMi == true)
			{
				// This toggles rather than enables, so an outline that is already on gets switched
				// off.
				if (TekilOutlineObje.enabled == false) 
				{
					TekilOutlineObje.enabled = true;
				} 


				else 
				{
					TekilOutlineObje.enabled = false;
				}

			} 

			else if (AdetliOutlineAcilacakMi == true)
			{
				AdetliOutlineObje.AdetArttir();
			}
			
			// Check was just set true, so this branch runs on every first pickup.
			if (Check == true) {

				AnahtarliBolumKapisi.BulunanObjeSayisiniArttir ();

				StartCoroutine (Delay ());
			}
		}
	}

	IEnumerator Delay ()
	{
		// Needs an AudioSource with a clip assigned, since the wait uses that clip's length.
		yield return new WaitForSeconds (this.GetComponent<AudioSource>().clip.length);
		
		Destroy (this.gameObject);
	}
}
