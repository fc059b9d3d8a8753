/*
 * Counts calls to AdetArttir and toggles the outline component when the count reaches IstenenAdet.
 */
using UnityEngine;

public class AdetliOutlineEffect : MonoBehaviour
{

    public cakeslice.Outline OutlineEffectObject;
    private int ToplananAdet;

    public int IstenenAdet;

    // Use this for initialization
    void Start()
    {
        ToplananAdet = 0;
    }

    

    public void AdetArttir()
    {
        ToplananAdet++;

        // Equality makes the toggle happen once; later calls push the count past the target, and
        // an IstenenAdet of zero or below is never reached.
        if (ToplananAdet == IstenenAdet)
        {
            OutlineOnOff();
        }

    }

    public void OutlineOnOff()
    {
        if (!OutlineEffectObject.enabled)
        {
            OutlineEffectObject.enabled = true;
        }
        else
        {
            OutlineEffectObject.enabled = false;
        }
    }
}
