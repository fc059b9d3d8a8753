/*
 * On trigger entry it plays its sound, hides the controls by scaling them to zero, and enables
 * Blur on the object named Main Camera. It then stops the hand's Idle animation and sets Die on
 * the referenced QuickEvent.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class BicakTetik : MonoBehaviour {

	public QuickEvent CallDie;

	public Animation ElAnimasyonu;
	
	
	public void OnTriggerEnter ()
	{
		GetComponent<AudioSource>().Play();

		GameObject.Find ("Controls").transform.localScale = new Vector3 (0, 0, 0);
		GameObject.Find ("Main Camera").GetComponent<Blur> ().enabled = true;

		ElAnimasyonu.Stop ("Idle");

		CallDie.Die = true;
	}
}
