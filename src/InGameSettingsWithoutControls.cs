/*
 * Pause menu for scenes without a control-scheme choice. Escape toggles the menu; opening it
 * freezes time, mutes audio and shows a banner ad, and closing it restores the time scale and
 * volume that were saved. The quality level is read from and written to PlayerPrefs under
 * "QualityLevelIndex". A quit confirmation disables the restart and main-menu buttons until it is
 * answered.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameSettingsWithoutControls : MonoBehaviour
{
    bool m_Paused;
    float m_TimeScaleRef = 1, m_VolumeRef = 1;
    public GameObject InGameMenu, QuitMenu;
    public Button RestartBtn, ToMainMenuBtn;
    public TumReklamlarınKombini CallAds;

    /// <summary>
    /// Restarting or quitting loads a scene while the game is paused. The new scene therefore
    /// starts by clearing any time scale of 0 and muted volume left behind.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    void Start()
    {
        // GetInt yields 0 when the key was never saved, so a first run applies quality level 0.
        GraphicSettings(PlayerPrefs.GetInt("QualityLevelIndex"));
    }

    void SetHeadersLanguage()
    {
        GameObject.Find("ResumeButtonText").GetComponent<Text>().text = Language.Get("Resume_Header");
        GameObject.Find("LowQualityButtonText").GetComponent<Text>().text = Language.Get("LowQualityButton_Header");
        GameObject.Find("MediumQualityButtonText").GetComponent<Text>().text = Language.Get("MediumQualityButton_Header");
        GameObject.Find("HighQualityButtonText").GetComponent<Text>().text = Language.Get("HighQualityButton_Header");
        GameObject.Find("RestartButtonText").GetComponent<Text>().text = Language.Get("Restart_Header");
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
    }
    void SetQuitConfirmLanguage()
    {
        GameObject.Find("QuitConfirm").GetComponent<Text>().text = Language.Get("ExitCheck_Header");
        GameObject.Find("QuitYesButtonText").GetComponent<Text>().text = Language.Get("Yes");
        GameObject.Find("QuitNoButtonText").GetComponent<Text>().text = Language.Get("No");
    }
    public void GraphicSettings(int index)
    {
        QualitySettings.SetQualityLevel(index);
        PlayerPrefs.SetInt("QualityLevelIndex", index);
    }

    void MenuOn()
    {
        CallAds.ShowBanner();
        // The current values are saved before zeroing, so MenuOff puts back whatever scale and
        // volume were in effect rather than a fixed 1.
        m_TimeScaleRef = Time.timeScale;
        Time.timeScale = 0;
        
        m_VolumeRef = AudioListener.volume;
        AudioListener.volume = 0;
        m_Paused = true;
        InGameMenu.SetActive(true);
        // This runs after the menu is activated because GameObject.Find only returns active
        // objects, and the labels must be found under the menu.
        SetHeadersLanguage();
    }
    public void MenuOff()
    {
        Time.timeScale = m_TimeScaleRef;
        AudioListener.volume = m_VolumeRef;
        m_Paused = false;
        InGameMenu.SetActive(false);
        CallAds.HideBanner();
    }

    public void OnMenuStatusChange()
    {
        if (!m_Paused)
        {
            MenuOn();
        }

        else
        {
            MenuOff();
        }
    }

    public void BackToMainMenuConfirmOpen()
    {
        QuitMenu.SetActive(true);
        SetQuitConfirmLanguage();
        // The confirm dialog and these two buttons are never usable at the same time; QuitDenied
        // turns the buttons back on.
        RestartBtn.interactable = false;
        ToMainMenuBtn.interactable = false;
    }
    public void QuitConfirmed()
    {
        CallAds.HideBanner();
        Application.LoadLevel(0);
    }

    public void QuitDenied()
    {
        RestartBtn.interactable = true;
        ToMainMenuBtn.interactable = true;
        QuitMenu.SetActive(false);
    }

    public void RestartCurrentLevel()
    {
        CallAds.HideBanner();
        Application.LoadLevel(Application.loadedLevel);
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            OnMenuStatusChange();
        }

    }
   
}
