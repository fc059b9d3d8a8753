/*
 * Activates the follower object on the first trigger entry and removes the collider so this
 * happens once.
 */
using UnityEngine;

public class PlayerFollowTetik : MonoBehaviour {
    
    public GameObject TakipEdenObje;

    public void OnTriggerEnter()
    {
        TakipEdenObje.SetActive(true);
        Destroy(GetComponent<Collider>());
    }
}
