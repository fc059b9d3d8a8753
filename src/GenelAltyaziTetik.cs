/*
 * Shows a localized subtitle when its trigger is entered. When AdetliMi is set and an
 * AdetliAltyaziTetik is assigned, the entry goes to that counter instead. The collider is
 * destroyed on first entry, so the trigger fires once; OnGUI draws the text until a 7 second delay
 * hides it.
 */
using UnityEngine;
using System.Collections;

public class GenelAltyaziTetik : MonoBehaviour {	

	public string AltyaziMesajiString;

	string AltyaziMesajı;

	bool TriggerEnter;

	public bool AdetliMi;

	public AdetliAltyaziTetik AdetliAltyazi;

	void Start () {

		// The public field holds a key; the displayed text is looked up once here.
		AltyaziMesajı = Language.Get (AltyaziMesajiString);
	}

	public void OnTriggerEnter () {

		if (AdetliMi && AdetliAltyazi != null) {

			AdetliAltyazi.AdetArttır ();

		} else {
			
			TriggerEnter = true;

		}

		Destroy (GetComponent<Collider> ());
	}

	void OnGUI () {		

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;	

		GUI.contentColor = Color.white;

		GUI.skin.label.fontSize = Screen.height / 15;

		if (TriggerEnter) {

			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziMesajı);
		
			StartCoroutine (Delay (7));
		}
	}

	IEnumerator Delay (float Value) {

		yield return new WaitForSeconds (Value);

		TriggerEnter = false;
	}
}
