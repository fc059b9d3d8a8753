/*
 * Starts the first note on Altyazi when entered, then destroys itself.
 */
using UnityEngine;

public class AltyazilarZeminTetik1 : MonoBehaviour
{
    public AltyazilarZemin Altyazi;

    public void OnTriggerEnter()
    {
        Altyazi.IlkNotuAc();

        Destroy(gameObject);
    }
}
