/*
 * Plays a timed list of localized subtitles picked by the build index of the loaded scene. Start
 * fills three parallel arrays: the texts, their start times in seconds, and how long each stays on
 * screen. Update adds frame time to Time_ and, once the entry at Sira is due and nothing is
 * showing, shows it and starts a coroutine. That coroutine waits out the duration, then advances
 * Sira and clears the flag, and OnGUI draws the current text only while the flag is set.
 */
using UnityEngine;
using System.Collections;

public class Altyazilar : MonoBehaviour {

    public Font myFont;

    /// <summary>
    /// Seconds accumulated by Update, compared against the start times.
    /// </summary>
    public float Time_;

    //Yazılar
    public string[] AltyaziList;
    /// <summary>
    /// Start times in seconds of Time_, indexed like AltyaziList; all three arrays must have the
    /// same length.
    /// </summary>
    public float[] AltyaziZamanlama;
    /// <summary>
    /// Display duration in seconds for each entry.
    /// </summary>
    public float[] AltyaziGosterimSure;

    public bool AltyaziGoster;

    public string GosterilecekAltYazi;

    public int LoadedLevel;

    /// <summary>
    /// Index of the next entry to show; only the Delay coroutine advances it.
    /// </summary>
    public int Sira;
	// Use this for initialization
    void Start()
    {
        // Build index of the current scene, which picks the case below.
        LoadedLevel = Application.loadedLevel;
        AltyazilariSec(LoadedLevel);
    }

    public void AltyazilariSec(int Index)
    {
        // The case is chosen from the LoadedLevel field set in Start.
        switch (LoadedLevel)
        {
            case 1: //Level 1
                AltyaziList = new string[1];
                AltyaziList[0] = Language.Get("Subtitle1");

                AltyaziZamanlama = new float[1];
                AltyaziZamanlama[0] = 20.8f;

                AltyaziGosterimSure = new float[1];
                AltyaziGosterimSure[0] = 3.5f;
                break;
            case 2: //Level 2
                AltyaziList = new string[6];
                AltyaziList[0] = Language.Get("Subtitle2");
                AltyaziList[1] = Language.Get("Subtitle3");
                AltyaziList[2] = Language.Get("Subtitle4");
                AltyaziList[3] = Language.Get("Subtitle5");
                AltyaziList[4] = Language.Get("Subtitle6");
                AltyaziList[5] = Language.Get("Subtitle7");

                AltyaziZamanlama = new float[6];
                AltyaziZamanlama[0] = 1f;
                // Entries 0 and 1 share a start time: entry 0 shows at about 1 s for 3 s, Sira
                // becomes 1 near 4 s, and entry 1 shows on the next frame because 4 is already
                // past 1.
                AltyaziZamanlama[1] = 1f;
                AltyaziZamanlama[2] = 26f;
                AltyaziZamanlama[3] = 31f;
                AltyaziZamanlama[4] = 42f;
                AltyaziZamanlama[5] = 55f;

                AltyaziGosterimSure = new float[6];
                AltyaziGosterimSure[0] = 3f;
                AltyaziGosterimSure[1] = 3.5f;
                AltyaziGosterimSure[2] = 4f;
                AltyaziGosterimSure[3] = 4.75f;
                AltyaziGosterimSure[4] = 3.5f;
                AltyaziGosterimSure[5] = 3.5f;
                break;
            case 3: //Level 3
                AltyaziList = new string[1];
                AltyaziList[0] = Language.Get("Subtitle8");

                AltyaziZamanlama = new float[1];
                AltyaziZamanlama[0] = 1f;


                AltyaziGosterimSure = new float[1];
                AltyaziGosterimSure[0] = 4f;
                break;
            case 10: //Level 4
                AltyaziList = new string[2];
                AltyaziList[0] = Language.Get("Subtitle22");
                AltyaziList[1] = Language.Get("Subtitle23");

                AltyaziZamanlama = new float[2];
                AltyaziZamanlama[0] = 1f;
                AltyaziZamanlama[1] = 9f;

                AltyaziGosterimSure = new float[2];
                AltyaziGosterimSure[0] = 3.5f;
                AltyaziGosterimSure[1] = 5f;
                break;
            case 11: //Level 5
                AltyaziList = new string[1];
                AltyaziList[0] = Language.Get("Subtitle24");

                AltyaziZamanlama = new float[1];
                AltyaziZamanlama[0] = 1.5f;


                AltyaziGosterimSure = new float[1];
                AltyaziGosterimSure[0] = 4f;
                break;
            case 12: //Level 1 - Tasvir

                AltyaziList = new string[11];

                // The language code is compared as a string to decide whether the Turkish texts
                // are read directly.
                string CurrentLang = Language.CurrentLanguage().ToString();

                if (CurrentLang == "TR")
                {
                    AltyaziList[0] = Language.Get("TasvirSub1");
                    AltyaziList[1] = Language.Get("TasvirSub2");
                    AltyaziList[2] = Language.Get("TasvirSub3");
                    AltyaziList[3] = Language.Get("TasvirSub4");
                    AltyaziList[4] = Language.Get("TasvirSub5");
                    AltyaziList[5] = Language.Get("TasvirSub6");
                    AltyaziList[6] = Language.Get("TasvirSub7");
                    AltyaziList[7] = Language.Get("TasvirSub8");
                    AltyaziList[8] = Language.Get("TasvirSub9");
                    AltyaziList[9] = Language.Get("TasvirSub10");
                    AltyaziList[10] = Language.Get("TasvirSub11");
                }
                else
                {
                    // Other languages switch to EN only while the eleven texts are read, then the
                    // saved language is restored, so this list gets English text without changing
                    // the active language.
                    Language.SwitchLanguage("EN");
                    AltyaziList[0] = Language.Get("TasvirSub1");
                    AltyaziList[1] = Language.Get("TasvirSub2");
                    AltyaziList[2] = Language.Get("TasvirSub3");
                    AltyaziList[3] = Language.Get("TasvirSub4");
                    AltyaziList[4] = Language.Get("TasvirSub5");
                    AltyaziList[5] = Language.Get("TasvirSub6");
                    AltyaziList[6] = Language.Get("TasvirSub7");
                    AltyaziList[7] = Language.Get("TasvirSub8");
                    AltyaziList[8] = Language.Get("TasvirSub9");
                    AltyaziList[9] = Language.Get("TasvirSub10");
                    AltyaziList[10] = Language.Get("TasvirSub11");
                    Language.SwitchLanguage(CurrentLang);
                }

                // Each entry here ends before the next is due, e.g. entry 0 shows at 5 s for 6.5 s
                // and ends at 11.5 s, before entry 1 at 12 s; entry 4 ends at 32 s, exactly when
                // entry 5 is due.
                AltyaziZamanlama = new float[11];
                AltyaziZamanlama[0] = 5f;
                AltyaziZamanlama[1] = 12f;
                AltyaziZamanlama[2] = 19f;
                AltyaziZamanlama[3] = 23f;
                AltyaziZamanlama[4] = 29f;
                AltyaziZamanlama[5] = 32f;
                AltyaziZamanlama[6] = 36f;
                AltyaziZamanlama[7] = 39f;
                AltyaziZamanlama[8] = 43.5f;
                AltyaziZamanlama[9] = 48f;
                AltyaziZamanlama[10] = 55f;

                AltyaziGosterimSure = new float[11];
                AltyaziGosterimSure[0] = 6.5f;
                AltyaziGosterimSure[1] = 6f;
                AltyaziGosterimSure[2] = 3f;
                AltyaziGosterimSure[3] = 5f;
                AltyaziGosterimSure[4] = 3f;
                AltyaziGosterimSure[5] = 4f;
                AltyaziGosterimSure[6] = 2f;
                AltyaziGosterimSure[7] = 4f;
                AltyaziGosterimSure[8] = 4f;
                AltyaziGosterimSure[9] = 6f;
                AltyaziGosterimSure[10] = 4f;
                break;

        }
    }

    // Update is called once per frame
    void Update()
    {



            // Scaled frame time, so Time_ stops growing while the time scale is zero.
            Time_ += Time.deltaTime;

            // An entry needs a remaining index, a reached start time and no text on screen, so its
            // real start is the later of its own time and the end of the previous entry.
            if (Sira < AltyaziList.Length && Time_ >= AltyaziZamanlama[Sira] && !AltyaziGoster)
            {
                //Gösterilecek mesaj:
                GosterilecekAltYazi = AltyaziList[Sira];
                AltyaziGoster = true;
                // The duration is read with the current Sira before the coroutine increments it.
                StartCoroutine(Delay(AltyaziGosterimSure[Sira]));
            }
   
        
    }

    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;
        GUI.skin.font = myFont;

        // Font size follows screen height, e.g. 1080 pixels gives 72.
        GUI.skin.label.fontSize = Screen.height / 15;

        if (AltyaziGoster)
        {
            // Centered box two thirds of the screen wide: at 1920x1080, x = 960 - 640 = 320, width
            // 1280, y = 900 - 270 = 630, height 540.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 3, Screen.height / 1.2f - Screen.height / 4, Screen.width / 1.5f, Screen.height / 2), GosterilecekAltYazi);
        }
    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        // Sira advances in the same step the flag clears, so the next Update already tests the
        // following entry.
        Sira++;
        AltyaziGoster = false;
    }
}
