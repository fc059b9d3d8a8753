/*
 * Turns a corner object to a set Y angle once RotateCorner is called, playing the first clip and
 * removing the collider so it counts once. Each started rotation adds to the shared count. Every
 * rotator's Update writes that count as "n/2" to ObjeToplamUI while it is at most 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class CornerRotater : MonoBehaviour {


	public float RotateYValue;

	public bool Rotate;

	public AudioClip[] sesler;
	AudioSource audio;

	public GameObject Corner;

	/// <summary>
	/// Static, so the count is shared by every rotator; Start resets it when the level loads.
	/// </summary>
	public static int BulunanRotatorSayisi;

	public float smooth = 2.0f;

	// Use this for initialization
	void Start () {

		audio = GetComponent<AudioSource> ();

		BulunanRotatorSayisi = 0;
	}

	public void RotateCorner ()
	{


		if (Rotate == false) {

			Rotate = true;

			audio.clip = sesler [0];
			audio.Play ();

			Destroy (GetComponent<Collider> ());

			BulunanRotatorSayisi++;
		}


	}

	void Update ()
	{
		if (Rotate == true) {

			Quaternion target = Quaternion.Euler (0, RotateYValue, 0);
			// Covers a fraction of the remaining angle each frame. With smooth 2 at 60 fps that is
			// 0.05 per frame, so it approaches the target gradually. Quaternion equality is
			// approximate, so Rotate does eventually clear.
			Corner.transform.localRotation = Quaternion.Slerp(Corner.transform.localRotation, target, smooth * Time.deltaTime * 1.5f );


			if (Corner.transform.localRotation == target) 
			{
				Rotate = false;
			}
		}

		// Once the count exceeds 2, the text keeps the last value written.
		if (BulunanRotatorSayisi <= 2) {
			GameObject.Find ("ObjeToplamUI").GetComponent<Text> ().text = BulunanRotatorSayisi.ToString()+"/2";
		}

	}

	/// <summary>
	/// Adds to the shared count without starting any rotation.
	/// </summary>
	public static void RotatorSayisiniArttir ()
	{
		BulunanRotatorSayisi++;
	}
}
