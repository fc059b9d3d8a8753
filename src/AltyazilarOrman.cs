/*
 * Plays localized subtitles on a timer chosen by scene build index. Start fills parallel arrays of
 * texts, start times and durations. Update accumulates Time_ and shows the entry at Sira once its
 * time has passed and nothing is on screen. The Delay coroutine hides it after its duration and
 * advances Sira, and OnGUI draws the text while AltyaziGoster is set.
 */
using UnityEngine;
using System.Collections;

public class AltyazilarOrman : MonoBehaviour {

    public Font myFont;

    /// <summary>
    /// Seconds accumulated by Update, compared with the start times.
    /// </summary>
    public float Time_;

    //Yazılar
    public string[] AltyaziList;
    /// <summary>
    /// Start times in seconds, indexed like AltyaziList and AltyaziGosterimSure.
    /// </summary>
    public float[] AltyaziZamanlama;
    /// <summary>
    /// Display durations in seconds; must match the other two arrays in length.
    /// </summary>
    public float[] AltyaziGosterimSure;

    public bool AltyaziGoster;

    public string GosterilecekAltYazi;

    public int LoadedLevel;
    /// <summary>
    /// Index of the next entry; only Delay advances it.
    /// </summary>
    public int Sira;
	// Use this for initialization
    void Start()
    {
        LoadedLevel = Application.loadedLevel;
        AltyazilariSec(LoadedLevel);
    }

    public void AltyazilariSec(int Index)
    {
        // The case is chosen from the LoadedLevel field set in Start.
        switch(LoadedLevel)
        {
            case 1: //Level 1
                AltyaziList = new string[1];
                AltyaziList[0] = Language.Get("Subtitle1");

                AltyaziZamanlama = new float[1];
                AltyaziZamanlama[0] = 20.8f;


                AltyaziGosterimSure = new float[1];
                AltyaziGosterimSure[0] = 2.5f;
                break;
            case 2: //Level 2
                AltyaziList = new string[6];
                AltyaziList[0] = Language.Get("Subtitle2");
                AltyaziList[1] =Language.Get("Subtitle3");
                AltyaziList[2] = Language.Get("Subtitle4");
                AltyaziList[3] = Language.Get("Subtitle5");
                AltyaziList[4] = Language.Get("Subtitle6");
                AltyaziList[5] = Language.Get("Subtitle7");

                AltyaziZamanlama = new float[6];
                AltyaziZamanlama[0] = 1f;
                // Sharing 1 s with entry 0 makes entry 1 follow it: entry 0 shows at 1 s for 2 s,
                // then entry 1 shows on the next frame near 3 s and stays until about 5.5 s.
                AltyaziZamanlama[1] = 1f;
                AltyaziZamanlama[2] = 26f;
                AltyaziZamanlama[3] = 31f;
                AltyaziZamanlama[4] = 42f;
                AltyaziZamanlama[5] = 55f;

                AltyaziGosterimSure = new float[6];
                AltyaziGosterimSure[0] = 2f;
                AltyaziGosterimSure[1] = 2.5f;
                AltyaziGosterimSure[2] = 2.5f;
                AltyaziGosterimSure[3] = 3.75f;
                AltyaziGosterimSure[4] = 2.5f;
                AltyaziGosterimSure[5] = 2.5f;
                break;
            case 3: //Level 3
                AltyaziList = new string[1];
                AltyaziList[0] = Language.Get("Subtitle8");

                AltyaziZamanlama = new float[1];
                AltyaziZamanlama[0] = 1f;


                AltyaziGosterimSure = new float[1];
                AltyaziGosterimSure[0] = 3f;
                break;
            case 7: //Level 5
                AltyaziList = new string[4];
                AltyaziList[0] = Language.Get("Subtitle18");
                AltyaziList[1] = Language.Get("Subtitle19");
                AltyaziList[2] = Language.Get("Subtitle20");
                AltyaziList[3] = Language.Get("Subtitle21");

                AltyaziZamanlama = new float[4];
                AltyaziZamanlama[0] = 5f;
                AltyaziZamanlama[1] = 22.5f;
                // Entries 2 and 3 share 50 s, so entry 2 shows from 50 to 53 s and entry 3 follows
                // from about 53 to 56 s.
                AltyaziZamanlama[2] = 50f;
                AltyaziZamanlama[3] = 50f;

                AltyaziGosterimSure = new float[4];
                AltyaziGosterimSure[0] = 3f;
                AltyaziGosterimSure[1] = 3f;
                AltyaziGosterimSure[2] = 3f;
                AltyaziGosterimSure[3] = 3f;
                break;
                
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled frame time, so the schedule pauses while the time scale is zero.
        Time_ += Time.deltaTime;

        // An entry needs a remaining index, a reached start time and no text on screen; while a
        // text shows, due entries wait.
        if (Sira < AltyaziList.Length && Time_ >= AltyaziZamanlama[Sira] && !AltyaziGoster)
        {
            //Gösterilecek mesaj:
            GosterilecekAltYazi = AltyaziList[Sira];
            AltyaziGoster = true;
            // The duration is taken with the current Sira before the coroutine increments it.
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
            // Centered box half the screen wide: at 1920x1080, x = 960 - 480 = 480, width 960, y =
            // 900 - 270 = 630, height 540.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), GosterilecekAltYazi);
        }
    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        // Sira advances in the same step the flag clears, so the next Update tests the following
        // entry.
        Sira++;
        AltyaziGoster = false;
    }
}
