/*
 * Follows the player within SeekRange and stops at FollowDistance. The first time the player turns
 * to face this object, it enables its Animator and, half a second later, its audio source.
 */
using UnityEngine;
using System.Collections;

public class FollowPlayer : MonoBehaviour {

	public float SeekRange;

	public GameObject Player;

	Vector3 direction;

	public float Speed;

	public float FollowDistance;

	public float AngleDiffrence;

	bool TekCıglık;

	Animator Animator_;

	AudioSource SesKaynak;

	void Start () {
		
		Animator_ = GetComponent<Animator> ();

		SesKaynak = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {		

		direction = transform.position - Player.transform.position;

		if (Vector3.Distance(Player.transform.position, transform.position) <= SeekRange) {

			// Runs from the player to this object, so the look rotation faces away and the
			// negative Z translate moves toward the player.
			direction = transform.position - Player.transform.position;

			direction.y = 0;

			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(direction), 0.1f);        

			if (direction.magnitude > FollowDistance) {

				transform.Translate (0, 0, -Speed);

			}
		}

		// About 180 when the player faces this object, wrapped into 0 to 360 so the 140–220 window
		// holds across north.
		AngleDiffrence = -(transform.localEulerAngles.y - 180 - Player.transform.localEulerAngles.y);				
		AngleDiffrence = (AngleDiffrence + 360) % 360;

		// With this object at yaw 90 and the player at 90 the value is -(90 - 180 - 90) = 180,
		// inside the window; a player at 270 gives 360, wrapped to 0, outside. TekCıglık limits
		// the trigger to once.
		if (AngleDiffrence <= 220 && AngleDiffrence >= 140 && !TekCıglık) {
		
			Animator_.enabled = true;
		
			StartCoroutine (Delay ());
		
			TekCıglık = true;
		}
	}

	IEnumerator Delay () {

		yield return new WaitForSeconds (0.5f);

		SesKaynak.enabled = true;
	}
}
