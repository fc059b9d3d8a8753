/*
 * Sizes a UI Text's font once at Start as a fraction of screen width. For example, 1920 × 0.06 =
 * 115.2, which rounds to 115.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoFontSize : MonoBehaviour {

	Text txt;

	public float Multiple = 0.06f;

	public int FontSize;

	void Start () {

		FontSize = Mathf.RoundToInt(Screen.width * Multiple);

		txt = GetComponent<Text> ();
		
		txt.fontSize = FontSize;
		
	}
}
