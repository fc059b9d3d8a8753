/*
 * At Start it shows a banner if an ad component is assigned, fills the three end-panel button
 * labels with localized text, and picks a win or loss message.
 */
using UnityEngine;
using UnityEngine.UI;

public class BitisButtonlariKendiCevirisi : MonoBehaviour {

	public TumReklamlarınKombini CallAds;

	// Use this for initialization
	void Start () {

		if (CallAds != null)
		{
			CallAds.ShowBanner ();
		}

			GameObject.Find ("DevamEtButtonText").GetComponent<Text> ().text = Language.Get("Devamet_Note");
			GameObject.Find ("RetryButtonText").GetComponent<Text> ().text = Language.Get("Restart_Header");
			GameObject.Find ("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
		
			// Compares against this component's own enabled flag, which is true while Start runs.
			// So the win text appears exactly when the continue button is interactable.
			if (GameObject.Find ("DevamEtButton").GetComponent<Button> ().interactable == enabled)
			{
				GameObject.Find ("BitisPanelMesajText").GetComponent<Text> ().text = Language.Get("Kazanma_Note");
			}
			else 
			{
				GameObject.Find ("BitisPanelMesajText").GetComponent<Text> ().text = Language.Get("Kaybetme_Note");
			}
		}
}
