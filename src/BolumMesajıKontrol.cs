/*
 * Controls the level-start message canvas and pauses the game while it is open. Awake fills in the
 * localized texts, with the message key built from the loaded level index. Start opens the message
 * at once unless GecikmeVar is set, in which case BaslangicMesajiniAc opens it later. Acik and
 * Time.timeScale together guard opening and closing, so each acts only from the matching state.
 */
using UnityEngine;
using UnityEngine.UI;

public class BolumMesajıKontrol : MonoBehaviour {

	Toggle SettingButton;

	public Text  BolumBaslangicMesajıText;
	public Text BolumMesajıText;

	public int BolumBaslangicMesajıNumarasi;
	private string BolumBaslangicMesajıKodu;

	public TumReklamlarınKombini Reklamlar;

	public bool Acik;
	public bool GecikmeVar;

	void Awake ()
	{
		SettingButton = GameObject.Find ("SettingsButton").GetComponent<Toggle>();

		BolumMesajıText.text = Language.Get ("Ok_Note");

		BolumBaslangicMesajıNumarasi = Application.loadedLevel;
		// For level index 3 the key is BolumBaslangicMesajı3.
		BolumBaslangicMesajıKodu = "BolumBaslangicMesajı" + BolumBaslangicMesajıNumarasi.ToString ();

		BolumBaslangicMesajıText.text = Language.Get (BolumBaslangicMesajıKodu);

	}

	// Use this for initialization
	void Start () {

		if (GecikmeVar == true) {

		}

		else
		{
			// The canvas is not enabled here, so it shows only if it is already enabled in the
			// scene.
			Acik = true;
			SettingButton.interactable = false;
			Time.timeScale = 0;
		}
	
	}

	public void BaslangicMesajiniAc ()
	{
		// Opens only when timeScale is exactly 1. At any other value, such as the 1.2 set by the
		// free-look cameras, the call does nothing.
		if (Acik == false && Time.timeScale == 1) {


			Acik = true;

			if (Reklamlar != null)
			{
				Reklamlar.ShowBanner ();
			}

			Time.timeScale = 0;
			SettingButton.interactable = false;
			GetComponent<Canvas>().enabled =true;

		}
	}


	public void BaslangicMesajiniKapat ()
	{
		// Closing requires timeScale to be exactly 0, and it always restores 1.
		if (Acik == true && Time.timeScale == 0) {
			Acik = false;
			Time.timeScale = 1;
			SettingButton.interactable = true;
			GetComponent<Canvas>().enabled =false;

			if (Reklamlar != null)
			{
				Reklamlar.HideBanner ();
			}
					
		}
	}
}
