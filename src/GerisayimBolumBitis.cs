/*
 * Counts BolumZamanSiniri down by frame time and finishes the level when it falls to 0.9.
 * Finishing pauses time, disables the settings toggle, opens the level-end panel and saves
 * progress.
 */
using UnityEngine;

public class GerisayimBolumBitis : MonoBehaviour {

	GameObject BitisButtonlariPanel;

	UnityEngine.UI.Button DevamButtonu;

	UnityEngine.UI.Toggle SettingButton;

	public float BolumZamanSiniri;

	public int LevelSelectButtonIndex;

	void Update () {

		BolumZamanSiniri -= Time.deltaTime;

		// Comparing with 0.9 rather than 0 ends the level slightly early; a 60 second limit
		// finishes after about 59.1 seconds.
		if (BolumZamanSiniri <= 0.9f) {

			BolumGec ();
		}
	}

	void BolumGec () {

		Time.timeScale = 0;

		SettingButton = GameObject.Find ("SettingsButton").GetComponent<UnityEngine.UI.Toggle> ();

		SettingButton.interactable = false;

		BitisButtonlariPanel = GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject;

		BitisButtonlariPanel.SetActive (true);

		DevamButtonu = GameObject.Find ("DevamEtButton").GetComponent<UnityEngine.UI.Button> ();

		DevamButtonu.interactable = true;

		// Stores LevelSelectButtonIndex under KabusCurrentLevel, the same key the other level-end
		// scripts write.
		PlayerPrefs.SetInt ("KabusCurrentLevel", LevelSelectButtonIndex);
	}
}
