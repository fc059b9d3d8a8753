/*
 * On load, places this object at DonusBaslangic turned 180 degrees when StartPosition2Index is 1.
 * It then resets the index to 0, so the next load keeps the scene position.
 */
using UnityEngine;

public class FabrikaStartPosition : MonoBehaviour {

	public Vector3 BaslangicYeriVector;

	public int StartPositionIndex;

	/// <summary>
	/// Runs in Awake, so scripts reading the position in Start already see the moved one.
	/// </summary>
	void Awake () {

		StartPositionIndex = PlayerPrefs.GetInt ("StartPosition2Index");

		switch (StartPositionIndex) {

		case 0:			
			break;

		case 1:
			BaslangicYeriVector = GameObject.Find ("DonusBaslangic").transform.position;
			transform.position = BaslangicYeriVector;
			transform.localRotation = Quaternion.Euler (0, 180f, 0);
			PlayerPrefs.SetInt ("StartPosition2Index", 0);
			break;

		}

		Debug.Log (BaslangicYeriVector);

	}
}
