/*
 * Scrolls this object upward once StartScrol is called. Touch counts clicks inside a screen
 * rectangle, and any nonzero count halts scrolling until StopScrol clears it. StopScrol also turns
 * scrolling off and resets y to -1490.
 */
using UnityEngine;

public class AutoScrolling : MonoBehaviour {

	Vector3 localPos;

	public int Touch;

	public bool StartScroling;


	Touch touch;
	
	public Rect bounds;

	
	private RectTransform panel;

	
	void Start () {

		panel = GameObject.Find ("MaskScroolRect").GetComponent<RectTransform> ();
		// The rect is in screen pixels with a bottom-left origin, matching Input.mousePosition. On
		// a 1920×1080 screen it gives x 625, y 302, width 667 and height 740.
		bounds = new Rect (Mathf.RoundToInt (Screen.width / 3.07f), Mathf.RoundToInt (Screen.height / 3.58f), Mathf.RoundToInt (Screen.width / 2.88f), Mathf.RoundToInt (Screen.height / 1.46f));

		localPos = transform.localPosition;
	}


	void Update () {

		if (Input.GetMouseButtonDown (0) && bounds.Contains(Input.mousePosition) && StartScroling == true) {

				Touch++;


		}


		if (Touch == 0 && localPos.y <= 2597 && StartScroling == true) {

			// Moves 100 units per second while y is at most 2597, so the last frame can overshoot
			// the cap slightly.
			localPos.y += Time.deltaTime * 100;

			transform.localPosition = localPos;

		}
	}

	public void StartScrol ()
	{
		StartScroling = true;
		bounds = new Rect (Mathf.RoundToInt (Screen.width / 3.07f), Mathf.RoundToInt (Screen.height / 3.58f), Mathf.RoundToInt (Screen.width / 2.88f), Mathf.RoundToInt (Screen.height / 1.46f));
	}

	public void StopScrol ()
	{
		Touch = 0;

		StartScroling = false;

		localPos.y = -1490;

		transform.localPosition = localPos;
	}
}
