/*
 * Keeps a plane hidden until something enters the trigger, then shows it and removes both the
 * collider and this component.
 */
using UnityEngine;

public class ArkanaBakTuzakScript : MonoBehaviour {

	public GameObject Plane;
	// Use this for initialization
	void Start () {

		Plane.SetActive (false);

	}
	

	public void OnTriggerEnter ()
	{
	
		Destroy (GetComponent<Collider>());
		Plane.SetActive (true);

		Destroy (this);
	}
}
