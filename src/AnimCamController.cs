/*
 * Plays a timed intro. A running clock picks which of three localized subtitles to show, and OnGUI
 * draws the chosen one while AltyaziGoster is set. Start hides the controls for the whole
 * sequence. Once the clock passes the fourth cutoff, the component enables the controls and the
 * main camera, opens the level-start message, and destroys its own object.
 */
using UnityEngine;

public class AnimCamController : MonoBehaviour {

	public Font myFont;

	public float Time_;

	/// <summary>
	/// Must hold at least four ascending cutoffs, because Update reads indices 0 to 3.
	/// </summary>
	public float[] AltyaziCikisTime;

	public string[] AltyaziTetikliList;

	public bool AltyaziGoster;
	public string GosterilecekAltYazi;

	public BolumMesajıKontrol BolumMesaji;

	public GameObject Controls;
	public GameObject MainCamera;

	// Use this for initialization
	void Start () {
	
		AltyaziTetikliList = new string [3];

		AltyaziTetikliList [0] = Language.Get ("Subtitle1");
		AltyaziTetikliList [1] = Language.Get ("Subtitle2");
		AltyaziTetikliList [2] = Language.Get ("Subtitle3");

		Controls.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		Time_ += UnityEngine.Time.deltaTime;

		// Bounds are inclusive, so at an exact cutoff the earlier branch wins. Only this branch
		// sets AltyaziGoster true, and the next two just swap the text. Before cutoff 0 no branch
		// runs.
		if (Time_ >= AltyaziCikisTime [0] && Time_ <= AltyaziCikisTime [1]) {
			AltyaziGoster = true;
			GosterilecekAltYazi = AltyaziTetikliList [0];		
		} else if (Time_ >= AltyaziCikisTime [1] && Time_ <= AltyaziCikisTime [2]) {
			GosterilecekAltYazi = AltyaziTetikliList [1];
		} else if (Time_ >= AltyaziCikisTime [2] && Time_ <= AltyaziCikisTime [3]) {
			GosterilecekAltYazi = AltyaziTetikliList [2];
		} else if (Time_ >= AltyaziCikisTime [3]) {
			AltyaziGoster = false;
			Controls.SetActive (true);

			BolumMesaji.BaslangicMesajiniAc ();

			MainCamera.SetActive (true);

			Destroy (this.gameObject);
		}
	}

	void OnGUI ()
	{
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;

		GUI.contentColor = Color.white;
		GUI.skin.font = myFont;

		GUI.skin.label.fontSize = Screen.height/15;

		if (AltyaziGoster == true) {

			// The rect is half the screen in both directions, starting at a quarter of the width.
			// On a 1080-pixel-tall screen its top is 900 - 270 = 630, so the centered text sits at
			// y 900, which is height/1.2.
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), GosterilecekAltYazi);

		}
	}
}
