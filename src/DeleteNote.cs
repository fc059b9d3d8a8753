/*
 * Hides the assigned note on every trigger entry, since the collider is never removed.
 */
using UnityEngine;

public class DeleteNote : MonoBehaviour {


	public GameObject Note;

	public void OnTriggerEnter ()
	{
		Note.SetActive (false);
	}
}
