using UnityEngine;

/// <summary>
/// Turns on its lights.
/// </summary>
public class IsıklarinAcılmasi : MonoBehaviour {

	public GameObject[] Isıklar;

	public void IsıklariAc () {

		foreach (GameObject Isık in Isıklar)
			Isık.SetActive (true);
	}
}
