/*
 * Hides Hands at start, shows it once Countdown seconds of scaled time have passed, then removes
 * this component so the check stops.
 */
using UnityEngine;

public class EllerSonradanGelsin : MonoBehaviour {

	public float Countdown;

	public GameObject Hands;

	void Start () {

		Hands.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

		Countdown -= Time.deltaTime;

		if (Countdown <= 0) {

			Hands.SetActive (true);

			Destroy (this);
		}
	}
}
