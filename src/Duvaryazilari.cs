/*
 * Activates one language's set of wall textures at start, choosing the set from the code returned
 * by Language.CurrentLanguage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Duvaryazilari : MonoBehaviour {

	/// <summary>
	/// Public, so it shows in the inspector, but Start overwrites it with the current code.
	/// </summary>
	public string Language_;

	public GameObject[] Notlar;

	public GameObject CnTextureleri;
	public GameObject EnTextureleri;
	public GameObject FrTextureleri;
	public GameObject DeTextureleri;
	public GameObject RuTextureleri;
	public GameObject EsTextureleri;
	public GameObject TrTextureleri;
	public GameObject HıTextureleri;
	public GameObject IdTextureleri;
	public GameObject PtTextureleri;

	static Dictionary<string, int> dk;

	void Start () {

		Language_ = Language.CurrentLanguage ().ToString ();

		// Only the ten listed codes match; any other code activates no set, leaving each as it is
		// in the scene.
		switch (Language_) {

		case "TR":
			TrTextureleri.SetActive (true);
			break;

		case "EN":
			EnTextureleri.SetActive (true);
			break;

		case "DE":
			DeTextureleri.SetActive (true);
			break;

		case "ES":
			EsTextureleri.SetActive (true);
			break;

		case "FR":
			FrTextureleri.SetActive (true);
			break;

		case "ZH":
			CnTextureleri.SetActive (true);
			break;

		case "RU":
			RuTextureleri.SetActive (true);
			break;

		case "HI":
			HıTextureleri.SetActive (true);
			break;

		case "PT":
			PtTextureleri.SetActive (true);
			break;

		case "ID":
			IdTextureleri.SetActive (true);
			break;
		}
	}
}
