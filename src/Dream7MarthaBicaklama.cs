/*
 * Gates a scripted ending on a shared static found-object count. Start resets the count, other
 * code raises it through BulunanObjeSayisiniArttir, and MarthayıBıcakla compares it with
 * GerekliObjeSayisi. On success the player is hidden and this object's Animator takes over from
 * MarthaIdleAnim. Timed coroutines then play four clips and open the level-end panel. On failure
 * OnGUI shows a localized note until a ten-second delay clears it.
 */
using UnityEngine;
using System.Collections;

public class Dream7MarthaBicaklama : MonoBehaviour {

	public string HataMesajı;

	bool HataMesajıGoster;	

	public int GerekliObjeSayisi;

	/// <summary>
	/// Static, so every instance and any caller without a reference share one count; Start sets it
	/// back to zero.
	/// </summary>
	public static int BulunanObjeSayisi;

	public AudioClip[] sesler;

	public AudioSource SesKaynagı1;
	public AudioSource SesKaynagı2;
	public AudioSource SesKaynagı3;

	public Font myFont;

	public Animator MarthaIdleAnim;

	public GameObject Player;

	GameObject BitisButtonlariPanel;

	UnityEngine.UI.Button DevamButtonu;

	public int LevelSelectButtonIndex;

	void Start () {

		BulunanObjeSayisi = 0;

		HataMesajı = Language.Get ("EksikNesne_Note");
	}	

	public static void BulunanObjeSayisiniArttir () {

		BulunanObjeSayisi++;

		Debug.Log (BulunanObjeSayisi);
	}

	public void MarthayıBıcakla () {

		// Passes once the count reaches the requirement, e.g. 3 needed and 3 found; a requirement
		// of 0 always passes.
		if (GerekliObjeSayisi <= BulunanObjeSayisi) {

			Player.SetActive (false);

			MarthaIdleAnim.enabled = false;

			GetComponent<Animator> ().enabled = true;

			StartCoroutine (Ses1Delay ());

			StartCoroutine (Ses2Delay ());

			StartCoroutine (Ses3Delay ());

			StartCoroutine (Ses4Delay ());

			StartCoroutine (BitisDelay ());

		} else
			HataMesajıGoster = true;
	}

	void OnGUI () {		

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;	

		GUI.contentColor = Color.white;

		GUI.skin.font = myFont;

		// Font size follows screen height: 1080 pixels gives 72.
		GUI.skin.label.fontSize = Screen.height / 15;

		if (HataMesajıGoster) {

			// The rect is half the screen wide and tall and centred across; on a 1080 height its
			// top sits at 900 - 270 = 630.
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), HataMesajı);

			StartCoroutine (HataMesajıDelay ());
		}
	}

	IEnumerator HataMesajıDelay () {

		yield return new WaitForSeconds (10);

		if (HataMesajıGoster)		
			HataMesajıGoster = false;		
	}

	IEnumerator Ses1Delay () {

		yield return new WaitForSeconds (2.3f);

		SesKaynagı1.clip = sesler [0];

		SesKaynagı1.Play ();
	}

	IEnumerator Ses2Delay () {

		yield return new WaitForSeconds (3);

		SesKaynagı2.clip = sesler [1];

		SesKaynagı2.Play ();
	}

	IEnumerator Ses3Delay () {

		yield return new WaitForSeconds (3.05f);

		SesKaynagı3.clip = sesler [2];

		SesKaynagı3.Play ();
	}

	IEnumerator Ses4Delay () {

		// Reuses SesKaynagı2, so this fourth clip replaces the second one on that source.
		yield return new WaitForSeconds (9f);

		SesKaynagı2.clip = sesler [3];

		SesKaynagı2.Play ();
	}

	IEnumerator BitisDelay () {

		yield return new WaitForSeconds (15);

		BitisButtonlariPanel = GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject;

		BitisButtonlariPanel.SetActive (true);

		DevamButtonu = GameObject.Find ("DevamEtButton").GetComponent<UnityEngine.UI.Button> ();

		DevamButtonu.interactable = true;

		GameObject.Find ("SettingsButton").GetComponent<UnityEngine.UI.Toggle> ().interactable = false;

		// WaitForSeconds runs on scaled time, so once timeScale is 0 the level-end panel is the
		// only way forward.
		Time.timeScale = 0;

		// Saves LevelSelectButtonIndex under KabusCurrentLevel as the reached level.
		PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
	}
}
