/*
 * Handles a single level note canvas. Its texts are localized in Awake, and unless GecikmeVar is
 * set the note counts as open from the start, with time paused and the settings toggle locked.
 * BaslangicMesajiniAc shows the canvas only while time runs at 1. BaslangicMesajiniKapat hides it
 * only while time is stopped, resuming play and hiding the banner.
 */
using UnityEngine;
using UnityEngine.UI;

public class OzelNotPaneli : MonoBehaviour
{
    Toggle SettingButton;
    public string BolumNoteString;
    public Text BolumBaslangicMesajıText;
    public Text BolumMesajıOkText;

    public TumReklamlarınKombini Reklamlar;

    public bool Acik;

    public bool GecikmeVar;

    void Awake()
    {
        // Awake runs before any Start, so the toggle and texts are ready before Start pauses the
        // game. An object named "SettingsButton" must be active.
        SettingButton = GameObject.Find("SettingsButton").GetComponent<Toggle>();
        BolumBaslangicMesajıText.text = Language.Get(BolumNoteString);
        BolumMesajıOkText.text = Language.Get("Ok_Note");
    }

    void Start()
    {
        if(GecikmeVar == false)
        {
            Acik = true;
            SettingButton.interactable = false;
            // No canvas is enabled here, so when not delayed the canvas must already be enabled in
            // the scene for the note to show.
            Time.timeScale = 0;
        }
    }
    public void BaslangicMesajiniAc()
    {
        if (Acik == false)
        {
            if (Time.timeScale == 1)
            {
                Acik = true;
                if (Reklamlar != null)
                {
                    Reklamlar.ShowBanner();
                }
                Time.timeScale = 0;
                SettingButton.interactable = false;
                GetComponent<Canvas>().enabled = true;
            }

        }
    }

    public void BaslangicMesajiniKapat()
    {
        if (Acik == true)
        {
            if(Time.timeScale == 0)
            {
                Acik = false;
                Time.timeScale = 1;
                SettingButton.interactable = true;
                GetComponent<Canvas>().enabled = false;
                if (Reklamlar != null)
                {
                    Reklamlar.HideBanner();
                }
            }
        }
    }
}
