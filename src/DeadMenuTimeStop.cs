using UnityEngine;

public class DeadMenuTimeStop : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Freezes game time as soon as the dead menu appears; it stays frozen until some other
		// code sets it back.
		Time.timeScale = 0;
	}

}
