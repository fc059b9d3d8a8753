/*
 * Toggles a door between open and closed on each ChangeDoorState call. The call plays the door's
 * audio, and Update then eases the local rotation toward X 270, with Y at DoorOpenAngle when open
 * or 0 when closed.
 */
using UnityEngine;

public class DreamOtomatikOzelKapı : MonoBehaviour {

	public bool Acik;

	public float DoorOpenAngle;
	public float DoorCloseAngle;

	float smooth = 3;

	/// <summary>
	/// Marks a rotation in progress; Update stops rotating once the target is reached.
	/// </summary>
	public bool Birkez = true;

	public void ChangeDoorState () {

		Birkez = true;

		GetComponent<AudioSource> ().Play ();

		if (!Acik)
			Acik = true;

		else if (Acik)		
			Acik = false;		
		
	}

	void Update () {

		if (Acik && Birkez) {

			Quaternion targetRotation = Quaternion.Euler (270, DoorOpenAngle, 0);
			// Slerp by smooth * deltaTime closes part of the gap each frame; the equality below
			// ends it because Quaternion == accepts nearly equal rotations.
			transform.localRotation = Quaternion.Slerp (transform.localRotation, targetRotation, smooth * Time.deltaTime);			

			if (transform.localRotation == targetRotation) {

				Birkez = false;
			}

		} else if (!Acik && Birkez) {

			Quaternion targetRotation = Quaternion.Euler (270, 0,0);
			transform.localRotation = Quaternion.Slerp (transform.localRotation, targetRotation, smooth * Time.deltaTime);

			if (transform.localRotation == targetRotation) {
				Birkez = false;
			}

		} 
	}
}
