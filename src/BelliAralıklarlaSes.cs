/*
 * Plays the attached audio once after Dongu1 seconds, then every Dongu2 seconds after that.
 * DonguDegeri marks which of the two phases is active.
 */
using UnityEngine;

public class BelliAralıklarlaSes : MonoBehaviour {

	public float Dongu1;
	public float Dongu2;

	public float GecenZaman;
	public int DonguDegeri;

	// Use this for initialization
	void Start () 
	{
		DonguDegeri = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		GecenZaman += Time.deltaTime;

		if (DonguDegeri == 0)
		{
			if (GecenZaman >= Dongu1) 
			{
				GetComponent<AudioSource> ().Play ();

				// Resetting to 0 discards the overshoot past the threshold, so each interval runs
				// slightly longer than set.
				GecenZaman = 0;
				DonguDegeri = 1;

			}
		}

		else
		{
			if (GecenZaman >= Dongu2) 
			{	
				GetComponent<AudioSource> ().Play ();
				
				GecenZaman = 0;
			}
		}
	}
}
