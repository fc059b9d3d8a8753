/*
 * Toggles two buttons together: check hides both if Active is set, otherwise shows them. Active
 * tracks the last state set here, not the objects' actual state.
 */
using UnityEngine;

public class ButtonsInactive : MonoBehaviour {
	
	public GameObject btn1;
	public GameObject btn2;
	private bool Active = true;

	public void check(){
		if (Active == true) {
			ButtonsinActive ();
			
		} else {
			ButtonsActive ();
			
		}
	}


	public void ButtonsinActive(){
		btn1.SetActive(false);
		btn2.SetActive (false);
		Active = false;
	}
	
	public void ButtonsActive(){
		btn1.SetActive(true);
		btn2.SetActive (true);
		Active = true;
	}
}
