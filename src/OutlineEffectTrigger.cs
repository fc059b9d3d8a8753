/*
 * Toggles an Outline component's enabled flag. OutlineOnOff can be called from elsewhere; the
 * trigger calls it on first entry and then removes the collider.
 */
using UnityEngine;

public class OutlineEffectTrigger : MonoBehaviour {
    
    public cakeslice.Outline OutlineEffectObject;

	public void OnTriggerEnter ()
    {
        OutlineOnOff();
        Destroy(GetComponent<Collider>());
    }
	
    public void OutlineOnOff()
    {
        if(OutlineEffectObject.enabled == false)
        {
            OutlineEffectObject.enabled = true;
        }
        else
        {
            OutlineEffectObject.enabled = false;
        }
    }
}
