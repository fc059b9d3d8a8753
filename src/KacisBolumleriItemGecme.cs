using UnityEngine;

/// <summary>
/// The escape item: it ends the level once enough objects are found, and otherwise does nothing.
/// </summary>
public class KacisBolumleriItemGecme : MonoBehaviour {

	public int GerekliObjeSayisi;

	/// <summary>
	/// Static, so every collectible adds to this one count; Start sets it back to 0.
	/// </summary>
	public static int BulunanObjeSayisi;

	public int LevelSelectButtonIndex;

	void Start () {

		BulunanObjeSayisi = 0;
	}

	public static void BulunanObjeSayisiniArttir () {

		BulunanObjeSayisi++;

		Debug.Log (BulunanObjeSayisi);
	}

	public void BolumuGec () {

		if (GerekliObjeSayisi <= BulunanObjeSayisi) {

			GameObject.Find ("SettingsButton").GetComponent<UnityEngine.UI.Toggle> ().interactable = false;

			GameObject.Find ("BolumGecmeVeZamanPaneli").transform.GetChild (0).gameObject.SetActive (true);

			GameObject.Find ("DevamEtButton").GetComponent<UnityEngine.UI.Button> ().interactable = true;

			Time.timeScale = 0;

			PlayerPrefs.SetInt ("KacisCurrentLevel", LevelSelectButtonIndex);
		}
	}
}
