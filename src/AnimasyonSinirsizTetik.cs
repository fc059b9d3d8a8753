/*
 * Enables the assigned animator when entered, then removes its collider so it fires once.
 */
using UnityEngine;

public class AnimasyonSinirsizTetik : MonoBehaviour {

    public Animator anim;

    public void OnTriggerEnter()
    {
        anim.enabled = true;
        Destroy(GetComponent<Collider>());
    }
}
