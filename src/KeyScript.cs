using UnityEngine;

/// <summary>
/// A key: picking it up saves its PlayerPrefs flag as 1 for the doors that read it, fills the key
/// counter and removes the key.
/// </summary>
public class KeyScript : MonoBehaviour {

	public string PlayerPrefsKeyName;

	public AnahtarAlmakGui AnahtarGui;

	public void GetKey () {

		PlayerPrefs.SetInt (PlayerPrefsKeyName, 1);

		AnahtarGui.GetKey ();

		Destroy (gameObject);
	}
}
