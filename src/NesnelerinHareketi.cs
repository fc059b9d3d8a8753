/*
 * Moves an object once, on the first ChangeDoorState call, choosing by Eksen. It either rotates
 * toward Euler angles or slides toward a world position given by ValueX/Y/Z. On arrival once is
 * cleared and the collider removed, so the object stays put and can no longer be hit. Later calls
 * do nothing because open stays true.
 */
using UnityEngine;

public class NesnelerinHareketi : MonoBehaviour
{
    public enum HareketTipi { Ileri, Donme }
    public HareketTipi Eksen;
    public float ValueX;
    public float ValueY;
    public float ValueZ;

    public bool SesKontrol;
    public bool open;
    public bool once = true;
    public float smooth = 2.0f;

    public void ChangeDoorState()
    {
        if (open == false)
        {
            open = true;
            if (SesKontrol == true)
            {
                // An AudioSource is needed on this object only when SesKontrol is set.
                GetComponent<AudioSource>().Play();
            }
        }
    }

    void Update()
    {
        if (open == true)
        {
            if (once == true)
            {
                if (Eksen == HareketTipi.Donme)
                {
                    Quaternion target = Quaternion.Euler(ValueX, ValueY, ValueZ);
                    // Eases by smooth*deltaTime of the remaining angle each frame. Unity's
                    // quaternion equality tolerates tiny differences, so the check below
                    // eventually passes.
                    transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
                    if (transform.localRotation == target)
                    {
                        once = false;
                        Destroy(GetComponent<Collider>());
                    }
                }
                else if (Eksen == HareketTipi.Ileri)
                {
                    Vector3 target = new Vector3(ValueX, ValueY, ValueZ);
                    // Moves at a steady smooth/2 units per second, so smooth 2 gives 1 unit per
                    // second. MoveTowards lands exactly on the target.
                    transform.position = Vector3.MoveTowards(transform.position, target, smooth * Time.deltaTime / 2);
                    if (transform.position == target)
                    {
                        once = false;
                        Destroy(GetComponent<Collider>());
                    }
                }
            }
        }
    }

}
