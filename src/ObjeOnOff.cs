/*
 * Flips Obje between active and inactive on the first trigger entry, then removes its own collider
 * so the flip happens once.
 */
using UnityEngine;

public class ObjeOnOff : MonoBehaviour {

    public GameObject Obje;
	
	public void OnTriggerEnter ()
    {
        if(Obje.activeSelf ==true)
        {
            Obje.SetActive(false);
        }
        else
        {
            Obje.SetActive(true);
        }
        Destroy(GetComponent<Collider>());
    }
}
