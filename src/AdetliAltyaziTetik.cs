using UnityEngine;
using System.Collections;

/// <summary>
/// Counts trigger calls and shows one localized subtitle once the required count is reached,
/// optionally toggling an outline at that moment.
/// </summary>
public class AdetliAltyaziTetik : MonoBehaviour {

	public string AltyaziMesajiString;
    private string AltyaziMesajı;
    private bool AltyaziAcik;

    public int GerekliTriggerAdet;
    private int TriggerAdet;

    public bool AdetliOutlineAcilacakMi;
    public cakeslice.Outline OutlineEffectObject;

	// Use this for initialization
	void Start () {

        AltyaziMesajı = Language.Get(AltyaziMesajiString);
        TriggerAdet = 0;
	
	}

    public void AdetArttır()
    {
        // Once the count is reached, every further call reopens the subtitle without touching the
        // outline again.
        if (TriggerAdet < GerekliTriggerAdet)
        {
            TriggerAdet++;

            if (TriggerAdet == GerekliTriggerAdet)
            {
                AltyaziAcik = true;
                
                    // OutlineOnOff toggles, so an outline already enabled in the scene is switched
                    // off here.
                    if (AdetliOutlineAcilacakMi) { OutlineOnOff(); }
                
            }
        }
        else
        {
            // Stops the timers left from the last showing, so they cannot close this one early.
            StopAllCoroutines();
            AltyaziAcik = true;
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

    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;


        GUI.skin.label.fontSize = Screen.height / 15;


        if (AltyaziAcik)
        {
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziMesajı);
            // OnGUI runs several times per frame, so each visible frame starts another 5 second
            // coroutine; the label closes when the first one finishes, 5 seconds after it shows.
            StartCoroutine(Delay(5f));
        }

    }

    public void AltyaziKapatVoid()
    {
        AltyaziAcik = false;
    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        AltyaziAcik = false;
    }
}
