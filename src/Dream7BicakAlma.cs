/*
 * One-time pickup for a knife item. Start shows "0/1" in the counter UI. The first GetItem plays
 * the sound, increments the count on Dream7MarthaBicaklama, shows "1/1", and destroys the object
 * when the sound ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Dream7BicakAlma : MonoBehaviour {

	public bool Check;
	bool Bikere;

	
	// Use this for initialization
	void Start () {

		GameObject.Find ("ObjeToplamUI").GetComponent<Text> ().text = "0/1";

	
	}
	
	public void GetItem ()
	{
		if (Bikere == false) 
		{
			Bikere = true;
			Check = true;

			
			GetComponent<AudioSource>().Play ();
			
			
			if (Check == true) {
				
				Dream7MarthaBicaklama.BulunanObjeSayisiniArttir ();

				GameObject.Find ("ObjeToplamUI").GetComponent<Text> ().text = "1/1";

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
