/*
 * On trigger entry it hides the controls by scaling them to zero. After 18 seconds it shows an
 * interstitial ad, opens the death panel, and sets localized retry and main-menu labels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BodrumTuzakScript : MonoBehaviour {

	public GameObject DeadPanel;
	public TumReklamlarınKombini CallAds;

	public void OnTriggerEnter ()
	{

		GameObject.Find ("Controls").transform.localScale = new Vector3 (0, 0, 0);

		StartCoroutine (Delay ());
	}

	IEnumerator Delay ()
	{
		yield return new WaitForSeconds (18);
		CallAds.ShowInterstitial ();
		DeadPanel.SetActive (true);

		// The labels are looked up after the panel is activated, because GameObject.Find only sees
		// active objects.
		GameObject.Find ("RetryButtonText").GetComponent<Text> ().text = Language.Get("Retry_Note");
		GameObject.Find ("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");

	}
}
