/*
 * On trigger entry it enables the animator and removes the collider so it fires once, then
 * disables the animator after one clip's length.
 */
using UnityEngine;
using System.Collections;

public class AnimasyonTrigger : MonoBehaviour {

	public Animator anim;

	public void OnTriggerEnter () 
	{
		anim.enabled = true;
		Destroy (GetComponent<Collider> ());
		StartCoroutine (AnimDelay ());
	}
	
	IEnumerator AnimDelay ()
	{
		// Waits for the length of clip 0 of the controller, so the controller must have at least
		// one clip.
		yield return new WaitForSeconds (anim.runtimeAnimatorController.animationClips[0].length);
		anim.enabled = false;
	}
	
}
