/*
 * Entering the trigger stores 1 under StartPosition2Index, which FabrikaStartPosition reads on the
 * next load.
 */
using UnityEngine;

public class Fabrika1eDonus : MonoBehaviour {

	public void OnTriggerEnter () {

		PlayerPrefs.SetInt ("StartPosition2Index", 1);
	}
}
