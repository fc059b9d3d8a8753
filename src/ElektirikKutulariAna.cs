/*
 * Holds the shared count of switches turned on and decides the outcome when IsigiAc is called.
 * Switch scripts raise the static count through SalterSayisiniArttir, and Update mirrors it into
 * the ObjeToplamUI text as count/target. With too few switches, IsigiAc removes the collider and
 * plays the first clip. Otherwise it saves progress, plays the second clip, lights the spot, hides
 * Martha, disables settings, opens the level-end panel and pauses time.
 */
using UnityEngine;

public class ElektirikKutulariAna : MonoBehaviour {

	public int GerekliSalterSayisi;

	public static int AcilanSalterSayisi;

	public GameObject SpotLight;

	public AudioSource SesKaynagi;

	public AudioClip[] Sesler;

	public GameObject Martha;

	UnityEngine.UI.Toggle SettingButton;

	GameObject BitisButtonlariPanel;

	UnityEngine.UI.Button DevamButtonu;

	public int LevelSelectButtonIndex;

	void Start () {

		SesKaynagi = GetComponent <AudioSource> ();

		// Reset in Start, so a reloaded scene counts from zero.
		AcilanSalterSayisi = 0;
	}

	public static void SalterSayisiniArttir () {

		AcilanSalterSayisi++;

		Debug.Log (AcilanSalterSayisi);
	}

	public void IsigiAc () {

		if (AcilanSalterSayisi < GerekliSalterSayisi) {			

			// Removing the collider stops this box from being used again after a failed attempt.
			Destroy (GetComponent <BoxCollider> ());

			SesKaynagi.clip = Sesler [0];
			SesKaynagi.Play ();

		} else {

			PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);

			SesKaynagi.clip = Sesler [1];
			SesKaynagi.Play ();

			SpotLight.SetActive (true);
			Martha.SetActive (false);

			SettingButton = GameObject.Find ("SettingsButton").GetComponent<UnityEngine.UI.Toggle> ();

			SettingButton.interactable = false;

			BitisButtonlariPanel = GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject;

			BitisButtonlariPanel.SetActive (true);

			DevamButtonu = GameObject.Find ("DevamEtButton").GetComponent<UnityEngine.UI.Button> ();

			DevamButtonu.interactable = true;

			Time.timeScale = 0;			
		}		
	}	

	void Update () {

		// The counter text stops updating once it shows the target.
		if (AcilanSalterSayisi <= GerekliSalterSayisi) {

			// Looked up by name every frame; 2 of 5 switches shows "2/5".
			GameObject.Find ("ObjeToplamUI").GetComponent<UnityEngine.UI.Text> ().text = 
			AcilanSalterSayisi.ToString () + "/" + GerekliSalterSayisi.ToString ();
		}
	}
}
