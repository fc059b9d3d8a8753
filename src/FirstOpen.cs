/*
 * Runs the first-launch setup. On a first launch, Awake hides the main camera and canvases, shows
 * the setup panel and camera, localizes its texts, applies quality level 0 and stores default
 * settings. Later launches only reset sensitivity and TotalHeart when sensitivity lies outside 10
 * to 60. The panel's buttons call ChangeLanguage and GraphicSettings, and CloseFirstOpen switches
 * back to the main camera and canvases.
 */
using UnityEngine;

public class FirstOpen : MonoBehaviour {

	public GameObject MainCamera;

	public GameObject LoadingScreen;

	public GameObject BackGroundVideoCanvas;

	public GameObject[] MainCanvas;

	public GameObject FirstOpenPanel;

	public GameObject FirstOpenCamera;

	public GameObject[] KaliteArkaPlanlar;

	void Awake () {
		
		// A missing key reads as 0, so any value other than 1 counts as a first launch.
		if (PlayerPrefs.GetInt ("FirstOpen") != 1) {

			Debug.Log ("Test");

			MainCamera.SetActive (false);

			foreach (GameObject item in MainCanvas)
				item.SetActive (false);

			FirstOpenPanel.SetActive (true);

			FirstOpenCamera.SetActive (true);

			// Called after the panel is activated because GameObject.Find only returns active
			// objects.
			SetLanguage ();

			GraphicSettings (0);

			PlayerPrefs.SetInt ("FirstOpen", 1);
			PlayerPrefs.SetInt ("ControlIndex", 0);
			PlayerPrefs.SetFloat ("ControlSensivity", 35);
			PlayerPrefs.SetInt ("TotalHeart", 1);
		} else {

			// A stored 5 or 70 is reset to 35, and so is a missing key, which reads as 0.
			if ((PlayerPrefs.GetFloat ("ControlSensivity") < 10) || (PlayerPrefs.GetFloat("ControlSensivity") > 60)) {

				PlayerPrefs.SetFloat ("ControlSensivity", 35);
				PlayerPrefs.SetInt ("TotalHeart", 1);
			}

		}
	}

	public void ChangeLanguage (string Lang) {

		Language.SwitchLanguage (Lang);

		SetLanguage ();
	}

	void SetLanguage () {


		GameObject.Find ("LowQualityButtonText").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("LowQualityButton_Header");
		GameObject.Find ("MediumQualityButtonText").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("MediumQualityButton_Header");
		GameObject.Find ("HighQualityButtonText").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("HighQualityButton_Header");
		GameObject.Find ("Language Text").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("OptionsLanguageSelections_Header");
		GameObject.Find ("Graphic Text").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("OptionsGraphicSelections_Header");
		GameObject.Find ("OkText").GetComponent<UnityEngine.UI.Text> ().text = Language.Get ("Ok_Note");
	}

	public void GraphicSettings (int index) {

		QualitySettings.SetQualityLevel (index);
		PlayerPrefs.SetInt ("QualityLevelIndex", index);

		// Only levels 0, 3 and 4 switch the background; any other index changes the quality level
		// but leaves the backgrounds as they were.
		switch (index) {
		case 0:

			KaliteArkaPlanlar [1].SetActive(false);
			KaliteArkaPlanlar [2].SetActive(false);

			KaliteArkaPlanlar [0].SetActive(true);

			break;
		
		case 3:

			KaliteArkaPlanlar [0].SetActive(false);
			KaliteArkaPlanlar [2].SetActive(false);

			KaliteArkaPlanlar [1].SetActive (true);

			break;

		case 4:

			KaliteArkaPlanlar [0].SetActive(false);
			KaliteArkaPlanlar [1].SetActive(false);

			KaliteArkaPlanlar [2].SetActive(true);
			break;

		default:
			break;

		}

	}

	public void ControlChange(int index) {
	}

	public void CloseFirstOpen () {

		MainCamera.SetActive (true);

		LoadingScreen.SetActive (true);

		BackGroundVideoCanvas.SetActive (true);

		foreach (GameObject item in MainCanvas)
			item.SetActive (true);

		FirstOpenPanel.SetActive (false);

		FirstOpenCamera.SetActive (false);	
	}
}
