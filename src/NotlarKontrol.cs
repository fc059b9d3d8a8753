/*
 * Drives in-level note panels. At start it locks every note button and fills note and OK texts
 * from Language. NotuAc unlocks a button, and the open/close pair shows a note by index while
 * pausing the game. Opening needs Time.timeScale 1 and closing needs 0, so a note cannot open over
 * another pause. An active "SettingsButton" object with a Toggle must exist at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class NotlarKontrol : MonoBehaviour
{
    public Button[] MesajButtons;
    public GameObject[] NotlarObject;
    public Text[] NotlarText;
    public Text[] OkeyTexts;
    Toggle SettingButton;
    public int OyunİciNotlarBaslangicSeriNo;
    string BolumBaslangicMesajıKodu;
    public TumReklamlarınKombini Reklamlar;

    public bool Acik;

    void Start()
    {
        SettingButton = GameObject.Find("SettingsButton").GetComponent<Toggle>();
        for (int i = 0; i < MesajButtons.Length; i++)
        {
            MesajButtons[i].interactable = false;
        }
        for (int i = 0; i < OkeyTexts.Length; i++)
        {
            OkeyTexts[i].text = Language.Get("Ok_Note");
        }

        for (int i = 0; i < NotlarText.Length; i++)
        {
            // The counter is raised before use, so a start value of 3 with two texts gives keys
            // OyunİciNotlar4 and OyunİciNotlar5, and the public field keeps the final value 5.
            OyunİciNotlarBaslangicSeriNo ++;
            BolumBaslangicMesajıKodu ="OyunİciNotlar" + OyunİciNotlarBaslangicSeriNo.ToString();
            NotlarText[i].text = Language.Get(BolumBaslangicMesajıKodu);
        }
    }


    public void BaslangicMesajiniAc(int value)
    {
        
        if (Acik == false)
        {
            if(Time.timeScale ==1)
            {
                Acik = true;
                if (Reklamlar != null)
                {
                    Reklamlar.ShowBanner();
                }
                Time.timeScale = 0;
                SettingButton.interactable = false;
                // value indexes NotlarObject and must match the index later passed to
                // BaslangicMesajiniKapat.
                NotlarObject[value].SetActive(true);
            }
           
        }
    }

    public void BaslangicMesajiniKapat(int value)
    {
        if (Acik == true)
        {
            if (Time.timeScale == 0)
            {
                Acik = false;
                Time.timeScale = 1;
                SettingButton.interactable = true;
                NotlarObject[value].SetActive(false);
                if (Reklamlar != null)
                {
                    Reklamlar.HideBanner();
                }
            }
        }
    }

    public void NotuAc(int Index)
    {
        // Index must lie within MesajButtons.
        MesajButtons[Index].interactable = true;
    }
}
