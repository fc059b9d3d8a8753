/*
 * A single switch box. When IsigiAc is called it lights its spot and counts itself both in this
 * type's static count and in the main box's count. It finishes the level when its own count
 * reaches its GerekliSalterSayisi. The static count is shared by every box of this type, so the
 * box that reaches the target sees the combined total.
 */
using UnityEngine;

public class ElektirikKutusuYavru : MonoBehaviour {

	public int GerekliSalterSayisi;

	public static int AcilanSalterSayisi;

	public AudioSource SesKaynagi;

	public GameObject SpotLight;

	UnityEngine.UI.Toggle SettingButton;

	GameObject BitisButtonlariPanel;

	UnityEngine.UI.Button DevamButtonu;

	public int LevelSelectButtonIndex;

	void Start () {

		SesKaynagi = GetComponent <AudioSource> ();

		AcilanSalterSayisi = 0;

		// Start writes 0/target so the counter appears before any switch is used.
		GameObject.Find ("ObjeToplamUI").GetComponent<UnityEngine.UI.Text> ().text = 
			AcilanSalterSayisi.ToString () + "/" + GerekliSalterSayisi.ToString ();
	}

	public static void SalterSayisiniArttir () {

		AcilanSalterSayisi++;			
	}

	public void IsigiAc () {

		// Destroying the collider keeps the same box from being counted twice.
		Destroy (GetComponent <BoxCollider> ());

		SesKaynagi.Play ();

		SpotLight.SetActive (true);

		// The switch counts here and on the main box, before the check.
		SalterSayisiniArttir ();
		ElektirikKutulariAna.SalterSayisiniArttir ();

		// Exact equality runs the finish only on the call that reaches the target, e.g. the third
		// of three.
		if (AcilanSalterSayisi == GerekliSalterSayisi) {

			SettingButton = GameObject.Find ("SettingsButton").GetComponent<UnityEngine.UI.Toggle> ();

			SettingButton.interactable = false;

			BitisButtonlariPanel = GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject;

			BitisButtonlariPanel.SetActive (true);

			DevamButtonu = GameObject.Find ("DevamEtButton").GetComponent<UnityEngine.UI.Button> ();

			DevamButtonu.interactable = true;

			Time.timeScale = 0;

			PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
		}

		// The text stops at the target, so calls past it leave e.g. "3/3" on screen.
		if (AcilanSalterSayisi <= GerekliSalterSayisi) {

			GameObject.Find ("ObjeToplamUI").GetComponent<UnityEngine.UI.Text> ().text = 
			AcilanSalterSayisi.ToString () + "/" + GerekliSalterSayisi.ToString ();
		}
	}
}
