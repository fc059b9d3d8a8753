/*
 * Shows one timed subtitle after the scene starts, plus two notes started from outside. IlkNotuAc
 * shows the first note at once for 5 s, and BilgisayarNotuAc shows the second after 18 s, for 5 s.
 * Each text has its own flag, so several can be drawn in one frame, all in the same box.
 */
using UnityEngine;
using System.Collections;

public class AltyazilarZemin : MonoBehaviour {

    public Font myFont;

	public float Time_;

    //Yazılar
    public string[] AltyaziList;
    public string[] AltyaziTetikliList;
    public float[] AltyaziZamanlama;
    public float[] AltyaziGosterimSure;

    /// <summary>
    /// Independent flags for the timed subtitle, the first note and the computer note.
    /// </summary>
    public bool AltyaziGoster,IlkNotTrigger,BilgisayarTrigger;

    public string GosterilecekAltYazi;

    public int LoadedLevel;

    public int Sira;

	// Use this for initialization
    void Start()
    {
        LoadedLevel = Application.loadedLevel;
        AltyazilariSec(LoadedLevel);
    }

    public void IlkNotuAc()
    {
        IlkNotTrigger = true;
        // Delay2 clears the flag after 5 s.
        StartCoroutine(Delay2(5f));
    }

    public void BilgisayarNotuAc()
    {
        // Nothing shows during the wait: Delay3 sets the flag after 18 s and Delay4 clears it 5 s
        // later, so the note is visible from 18 to 23 s after the call.
        StartCoroutine(Delay3(18f));
    }

    /// <summary>
    /// Fills the same arrays whatever the scene index is.
    /// </summary>
    public void AltyazilariSec(int Index)
    {


        AltyaziTetikliList = new string[2];
        AltyaziTetikliList[0] = Language.Get("Subtitle9");
        AltyaziTetikliList[1] = Language.Get("Subtitle10");

        AltyaziList = new string[1];
        AltyaziList[0] =Language.Get("Subtitle8");

        // The single timed entry shows at about 1 s for 3 s.
        AltyaziZamanlama = new float[1];
        AltyaziZamanlama[0] = 1f;


        AltyaziGosterimSure = new float[1];
            AltyaziGosterimSure[0] = 3f;
        
    }

    // Update is called once per frame
    void Update()
    {


        
            Time_ += Time.deltaTime;

            // After the one entry, Sira equals the list length and no more timed text is shown.
            if (Sira < AltyaziList.Length && Time_ >= AltyaziZamanlama[Sira] && !AltyaziGoster)
            {
                //Gösterilecek mesaj:
                GosterilecekAltYazi = AltyaziList[Sira];
                AltyaziGoster = true;
                StartCoroutine(Delay(AltyaziGosterimSure[Sira]));
            }
        
    }

    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;
        GUI.skin.font = myFont;

        GUI.skin.label.fontSize = Screen.height / 15;

        if (AltyaziGoster)
        {
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), GosterilecekAltYazi);
        }

        if (IlkNotTrigger)
        {
            // GUI.depth orders OnGUI scripts; lower depths are drawn on top.
            GUI.depth = 0;
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziTetikliList[0]);
        }
        if (BilgisayarTrigger)
        {
            // All three labels share one box, so texts visible together overlap.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), AltyaziTetikliList[1]);
        }
    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        Sira++;
        AltyaziGoster = false;
    }

    IEnumerator Delay2(float Value)
    {
        yield return new WaitForSeconds(Value);

        IlkNotTrigger = false;
        
    }

    IEnumerator Delay3(float Value)
    {
        yield return new WaitForSeconds(Value);

        BilgisayarTrigger = true;
        StartCoroutine(Delay4(5f));
    }

    IEnumerator Delay4(float Value)
    {
        yield return new WaitForSeconds(Value);

        BilgisayarTrigger = false;

    }
}
