/*
 * Each frame turns this object 10% of the way toward facing directly away from the player,
 * ignoring height differences.
 */
using UnityEngine;

public class PlayerHareketIzleme : MonoBehaviour {

    public GameObject Player;
    private Vector3 direction;
    void Update()
    {
        direction = transform.position - Player.transform.position;
        direction.y = 0;
        // Sets localRotation, so the result matches world facing only when the parent is
        // unrotated.
        transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.LookRotation(direction), 0.1f);
    }
}
