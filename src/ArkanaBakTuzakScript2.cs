/*
 * On trigger entry it removes the collider and hides both the plane and a note, which is looked up
 * by name at Start.
 */
using UnityEngine;

public class ArkanaBakTuzakScript2 : MonoBehaviour {

	public GameObject Plane;
	public GameObject Note;

	// Use this for initialization
	void Start () {

		// GameObject.Find only returns active objects, so the note must be active when Start runs.
		Note = GameObject.Find ("20");
	
	}
	

	public void OnTriggerEnter ()
	{
		Destroy (GetComponent<Collider>());
		Plane.SetActive (false);
		Note.SetActive (false);
	}
}
