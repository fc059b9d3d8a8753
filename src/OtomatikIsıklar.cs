/*
 * Asks the assigned IsıklarinAcılmasi to turn its lights on each time something enters this
 * trigger.
 */
using UnityEngine;

public class OtomatikIsıklar : MonoBehaviour {

    public IsıklarinAcılmasi Isıklar;
	
	public void OnTriggerEnter ()
    {
        Isıklar.IsıklariAc();
	}
}
