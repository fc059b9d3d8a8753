/*
 * A pursuer that first grows and then chases. Inside SeekRange it scales up by 0.003 per frame
 * from 0.7 until it reaches 3, then turns TakipEt on and follows the player. On contact it sets
 * IsCatched and Die. While Die is set, OnGUI shows a localized note, and a 4.5 second delay clears
 * Die and opens DeadPanel with localized button texts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DreamAraziTakipSaldırı : MonoBehaviour {

	public float SeekRange;

	public GameObject Player;

	Vector3 direction;

	public float Speed;

	public float AttackRange;

	public bool ScaleArttır;

	public bool TakipEt;

	public float ScaleValue;

	AudioSource SesKaynagı;

	public TumReklamlarınKombini CallAds;

	public GameObject DeadPanel;

	public GameObject SettingButton;

	public GameObject Controls;

	public bool Die;

	string DieNote;

	public Font myFont;

	GUIStyle LabelGuiStyle = new GUIStyle ();

	void Start () {

		// Start overrides any inspector value, so growth always begins at 0.7; (3 - 0.7) / 0.003
		// is about 767 frames.
		ScaleValue = 0.7f;

		SesKaynagı = GetComponent<AudioSource> ();

		LabelGuiStyle.fontSize = Screen.height / 10;
		LabelGuiStyle.normal.textColor = Color.white;
		LabelGuiStyle.font = myFont;
		LabelGuiStyle.alignment = TextAnchor.MiddleCenter;

		DieNote = Language.Get ("Die_Note");
	}
	
	// Update is called once per frame
	void Update () {

		direction = transform.position - Player.transform.position;

		if (Vector3.Distance(Player.transform.position, transform.position) <= SeekRange) {

			if (ScaleValue < 3) {

				ScaleArttır = true;
			}			

			if (TakipEt) {

				if (Time.timeScale == 1) {

					direction = transform.position - Player.transform.position;

					direction.y = 0;

					// As in the other chase scripts, direction runs from the player to this
					// object, so the rotation faces away and the negative Z translate closes the
					// distance.
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (direction), 0.1f);

					if (direction.magnitude > AttackRange) {
						transform.Translate (0, 0, -Speed);
						GetComponent<Animator> ().SetBool ("IsFound", true);
						GetComponent<Animator> ().SetBool ("IsCatched", false);
					} else {

						if (!Die) {
							GetComponent<Animator> ().SetBool ("IsFound", false);
							GetComponent<Animator> ().SetBool ("IsCatched", true);
							SesKaynagı.enabled = true;
							Die = true;
							SettingButton.SetActive (false);
							Controls.SetActive (false);
						}
					}
				}
			}

			// Growth is counted per frame, not per second, so its length depends on frame rate;
			// the timeScale check only halts it during a pause.
			if (ScaleArttır) {

				if (Time.timeScale == 1) {

					if (ScaleValue < 3) {

						ScaleValue += 0.003f;

						gameObject.transform.localScale = new Vector3 (ScaleValue, ScaleValue, ScaleValue);

					} else if (ScaleValue >= 3) {

						// Reaching 3 ends growth and enables the chase, which starts on the next
						// frame because TakipEt was already checked above.
						ScaleArttır = false;

						TakipEt = true;

					}
				}
			}

		} else {			
					
			GetComponent<Animator> ().SetBool ("IsFound", false);
			GetComponent<Animator> ().SetBool ("IsCatched", false);
		}


	}

	void OnGUI () {

		if (Die) {

			// A centred rect one nineteenth of the width by one twenty-first of the height, e.g.
			// on 1920 by 1080 it is 100 by 50 at 910, 515.
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 38.4f, Screen.height / 2 - Screen.height / 43.2f, Screen.width / 19.2f, Screen.height / 21.6f), DieNote, LabelGuiStyle);

			SettingButton.SetActive (false);			

			StartCoroutine (Delay ());
		}
	}

	IEnumerator Delay () {

		yield return new WaitForSeconds (4.5f);

		// Clearing Die stops OnGUI from drawing the note and starting further delays.
		if (Die)		
			Die = false;		

		DeadPanel.SetActive (true);		

		// GameObject.Find only returns active objects, so these texts are set after DeadPanel is
		// activated.
		GameObject.Find ("RetryButtonText").GetComponent<Text> ().text =  Language.Get ("Retry_Note");
		GameObject.Find ("BackToMainMenuButtonText").GetComponent<Text> ().text = Language.Get ("BackToMainMenu_Header");
	}
}
