/*
 * Forwards AltyaziIndex to the AltyazilarBodrum on the object named Player when entered, then
 * destroys itself.
 */
using UnityEngine;

public class AltyazilarBodrumTetikleri : MonoBehaviour {

    public AltyazilarBodrum AltyazilarBodrum_;

    public int AltyaziIndex;

	// Use this for initialization
	void Start () {

        AltyazilarBodrum_ = GameObject.Find("Player").GetComponent<AltyazilarBodrum>();

	}

    public void OnTriggerEnter()
    {
        AltyazilarBodrum_.AltyazilariSec(AltyaziIndex);

        Destroy(gameObject);
    }
}
