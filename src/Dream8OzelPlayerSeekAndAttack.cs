/*
 * Chases the player within SeekRange while the game runs at normal speed, suspending Patrol and
 * resuming it once the player leaves range. Outside AttackRange it turns and moves toward the
 * player. Inside that range it sets IsCatched once, enables the audio source and hides the
 * settings button and controls.
 */
using UnityEngine;

public class Dream8OzelPlayerSeekAndAttack : MonoBehaviour {

	public float SeekRange;
	public float AttackRange;

	public GameObject Player;

	Vector3 direction;

	public bool ReturnPatrol;

	public float Speed;

	AudioSource SesKaynagı;

	public bool Die;

	public GameObject SettingButton;

	public GameObject Controls;

	// Use this for initialization
	void Start () {

		SesKaynagı = GetComponent<AudioSource> ();
	}

	// Update is called once per frame
	void Update () {

		// The timeScale check skips the chase while the game is paused.
		if (Vector3.Distance (Player.transform.position, transform.position) <= SeekRange && Time.timeScale == 1) {

			GetComponent<Patrol> ().PatrolOff ();
			ReturnPatrol = true;
			// Points from the player to this object, so the look rotation faces away and the
			// negative Z step below moves toward the player.
			direction = transform.position - Player.transform.position;

			direction.y = 0;

			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(direction), 0.1f);

			if (direction.magnitude > AttackRange) {
				transform.Translate (0, 0, -Speed);
				GetComponent<Animator> ().SetBool ("IsFound", true);
				GetComponent<Animator> ().SetBool ("IsCatched", false);
			} else {
				
				// Die latches, so the catch runs only on the first frame within AttackRange.
				if (!Die) {
					GetComponent<Animator> ().SetBool ("IsFound", false);
					GetComponent<Animator> ().SetBool ("IsCatched", true);
					SesKaynagı.enabled = true;
					Die = true;
					SettingButton.SetActive (false);
					Controls.SetActive (false);
				}
			}
		} else {
			GetComponent<Animator> ().SetBool ("IsFound", false);
			GetComponent<Animator> ().SetBool ("IsCatched", false);
			if (ReturnPatrol) {
				GetComponent<Patrol> ().PatrolOn ();
				ReturnPatrol = false;
			}
		
		}
		
	}
}
