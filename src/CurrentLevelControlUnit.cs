/*
 * On Start it saves NextCurrentLevelIndex as CurrentLevel and sets IsThereSave to 1 in
 * PlayerPrefs.
 */
using UnityEngine;

public class CurrentLevelControlUnit : MonoBehaviour {


	public int NextCurrentLevelIndex;

	public void Start () 
	{

		PlayerPrefs.SetInt ("CurrentLevel", NextCurrentLevelIndex);
		
		PlayerPrefs.SetInt ("IsThereSave", 1);

	}
}
