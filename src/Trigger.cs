/*
 * Keeps an animator off until the first trigger entry, then deletes the collider so the entry
 * fires once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Trigger : MonoBehaviour
{
    public Animator anim;

    void Start()
    {
        anim.enabled = false;

   }

    public void OnTriggerEnter()
    {
        Destroy(GetComponent<Collider>());
        anim.enabled = true;

    }
}
