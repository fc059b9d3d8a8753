/*
 * Shows one of three localized basement subtitles when AltyazilarBodrumTetikleri calls
 * AltyazilariSec with an index. Index 0 waits 4.5 s and then shows the first text for 4 s; indices
 * 1 and 2 show their text at once for 3 and 4 s. OnGUI draws GosterilecekAltYazi while
 * AltyaziGoster is set.
 */
using UnityEngine;
using System.Collections;

public class AltyazilarBodrum : MonoBehaviour {

    public Font myFont;

	public float Time_;

    //Yazılar
    public string[] AltyaziTetikliList;

    public bool AltyaziGoster;

    public string GosterilecekAltYazi;

	// Use this for initialization
    void Start()
    {
        // The list is filled here, so AltyazilariSec needs Start to have run first.
        AltyaziTetikliList = new string[3];
        AltyaziTetikliList[0] = Language.Get("Subtitle15");
        AltyaziTetikliList[1] = Language.Get("Subtitle16");
        AltyaziTetikliList[2] = Language.Get("Subtitle17");
    }

    public void AltyazilariSec(int Index)
    {
        // Any index other than 0, 1 or 2 matches no case and does nothing.
        switch (Index)
        {
            case 0: //Tetikli yazı
                // Delay and then Delay2 make the text appear 4.5 s after the call and disappear 4
                // s later, at 8.5 s.
                StartCoroutine(Delay(4.5f));
                break;

            case 1: //Tetikli Yazı
                GosterilecekAltYazi = AltyaziTetikliList[1];
                AltyaziGoster = true;
                // All three paths share one flag, so whichever timer ends first hides whatever
                // text is showing.
                StartCoroutine(DelayStandart(3f));
                break;

            case 2: //Tetikli Yazı
                GosterilecekAltYazi = AltyaziTetikliList[2];
                AltyaziGoster = true;
                StartCoroutine(DelayStandart(4f));
                break;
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
    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        GosterilecekAltYazi = AltyaziTetikliList[0];
        AltyaziGoster = true;

        StartCoroutine(Delay2(4f));
    }

    IEnumerator Delay2(float Value)
    {
        yield return new WaitForSeconds(Value);

        AltyaziGoster = false;

    }

    IEnumerator DelayStandart(float Value)
    {
        yield return new WaitForSeconds(Value);

        AltyaziGoster = false;

    }
}
