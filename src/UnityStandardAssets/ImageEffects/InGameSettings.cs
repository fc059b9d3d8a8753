/*
 * Pause and settings menu for touch scenes. Escape or OnMenuStatusChange toggles the menu, which
 * pauses and mutes the game, toggles camera blur and shows a banner. Quality level, control scheme
 * and touch sensitivity are kept in PlayerPrefs and reapplied in Start. Further panels handle quit
 * confirmation and the choice between a virtual joystick and touch buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.ImageEffects
{
    public class InGameSettings : MonoBehaviour
    {
        bool m_Paused;
        public GameObject InGameMenu, QuitMenu, ControlsMenu;
        public Button RestartBtn, ToMainMenuBtn;
        public int ControlIndex;
        public GameObject VirtualJoystick, TouchButtons;
        public GameObject CameraBlur;
        public TumReklamlarınKombini CallAds;
        public GameObject[] KaliteArkaPlanlar;
        public Slider ControlSensivitySlider;
        public ETCTouchPad TouchPadControl;
        public Text SensivityValueText;
        void Awake()
        {
            // A restart or quit from the paused menu loads a scene without closing the menu. This
            // clears the time scale of 0 and muted volume it can leave behind.
            Time.timeScale = 1;
            AudioListener.volume = 1;
            // The TouchPad object must be active at Awake, because SetSensivity writes to the
            // component found here.
            TouchPadControl = GameObject.Find("TouchPad").GetComponent<ETCTouchPad>();
        }

        void Start()
        {
            // Missing keys read as 0. A first run therefore passes control index 0, which matches
            // no case, and sensitivity 0.
            ControlIndex = PlayerPrefs.GetInt("ControlIndex");
            ControlChange(ControlIndex);
            GraphicSettings(PlayerPrefs.GetInt("QualityLevelIndex"));
            SetSensivity(PlayerPrefs.GetFloat("ControlSensivity"));
        }


        void SetHeadersLanguage()
        {
            GameObject.Find("ResumeButtonText").GetComponent<Text>().text = Language.Get("Resume_Header");
            GameObject.Find("LowQualityButtonText").GetComponent<Text>().text = Language.Get("LowQualityButton_Header");
            GameObject.Find("MediumQualityButtonText").GetComponent<Text>().text = Language.Get("MediumQualityButton_Header");
            GameObject.Find("HighQualityButtonText").GetComponent<Text>().text = Language.Get("HighQualityButton_Header");
            GameObject.Find("SensivityText").GetComponent<Text>().text = Language.Get("Sensivity_Header");
            GameObject.Find("RestartButtonText").GetComponent<Text>().text = Language.Get("Restart_Header");
            GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
        }
        void SetQuitConfirmLanguage()
        {
            GameObject.Find("QuitConfirm").GetComponent<Text>().text = Language.Get("ExitCheck_Header");
            GameObject.Find("QuitYesButtonText").GetComponent<Text>().text = Language.Get("Yes");
            GameObject.Find("QuitNoButtonText").GetComponent<Text>().text = Language.Get("No");
        }
        void SetChangeControlsLanguage()
        {
            GameObject.Find("SelectVirtualJoystickText").GetComponent<Text>().text = Language.Get("Select_Note");
            GameObject.Find("SelectTouchButtonsText").GetComponent<Text>().text = Language.Get("Select_Note");
            GameObject.Find("BackToMenuText").GetComponent<Text>().text = Language.Get("RetunButton_Header");
        }
        public void GraphicSettings(int index)
        {
            QualitySettings.SetQualityLevel(index);
            PlayerPrefs.SetInt("QualityLevelIndex", index);

            // Only quality levels 0, 3 and 4 have a background highlight, at slots 0, 1 and 2;
            // other levels leave the highlights as they were. KaliteArkaPlanlar needs at least
            // three entries.
            switch (index)
            {
                case 0:
                    KaliteArkaPlanlar[1].SetActive(false);
                    KaliteArkaPlanlar[2].SetActive(false);
                    KaliteArkaPlanlar[0].SetActive(true);
                    break;
                case 3:
                    KaliteArkaPlanlar[0].SetActive(false);
                    KaliteArkaPlanlar[2].SetActive(false);
                    KaliteArkaPlanlar[1].SetActive(true);
                    break;
                case 4:
                    KaliteArkaPlanlar[0].SetActive(false);
                    KaliteArkaPlanlar[1].SetActive(false);
                    KaliteArkaPlanlar[2].SetActive(true);
                    break;
                default:
                    break;
            }
        }

        public void SetSensivity(float value)
        {
            TouchPadControl.axisX.speed = value;
            TouchPadControl.axisY.speed = value;
            PlayerPrefs.SetFloat("ControlSensivity", value);
            // Both touch pad axes share one speed, and the label shows the raw float, for example
            // "1.5".
            SensivityValueText.text = value.ToString();
        }
        void MenuOn()
        {
            CallAds.ShowBanner();

            m_Paused = true;
            
            InGameMenu.SetActive(true);
            BlurOpenOff();
            // The slider is looked up lazily after InGameMenu is active, since GameObject.Find
            // skips inactive objects. It then shows the saved sensitivity.
            if(ControlSensivitySlider == null)
            {
                ControlSensivitySlider = GameObject.Find("SensivitySlider").GetComponent<Slider>();
            }
            ControlSensivitySlider.value = PlayerPrefs.GetFloat("ControlSensivity");
            SetHeadersLanguage();
        }
        public void MenuOff()
        {
            m_Paused = false;
            InGameMenu.SetActive(false);
            BlurOpenOff();
            CallAds.HideBanner();
        }

        public void OnMenuStatusChange()
        {
            // Resuming always sets time scale and volume to 1, not to the values from before the
            // pause.
            if (!m_Paused)
            {
                MenuOn();
                Time.timeScale = 0;
                AudioListener.volume = 0;
            }
            else
            {
                MenuOff();
                Time.timeScale = 1;
                AudioListener.volume = 1;
            }
        }

        public void BackToMainMenuConfirmOpen()
        {
            QuitMenu.SetActive(true);
            // The quit panel is activated first so that its labels can be found. The two buttons
            // stay disabled until QuitDenied.
            SetQuitConfirmLanguage();
            RestartBtn.interactable = false;
            ToMainMenuBtn.interactable = false;
        }
        public void QuitConfirmed()
        {
            CallAds.HideBanner();
            // The interstitial is requested before the synchronous scene load.
            CallAds.ShowInterstitial();
            Application.LoadLevel(0);
        }

        public void QuitDenied()
        {
            RestartBtn.interactable = true;
            ToMainMenuBtn.interactable = true;
            QuitMenu.SetActive(false);
        }
        public void OpenControlsMenu()
        {
            ControlsMenu.SetActive(true);
            // Called after activation so that GameObject.Find can reach the labels.
            SetChangeControlsLanguage();
        }

        public void CloseControlsMenu()
        {
            ControlsMenu.SetActive(false);
        }

        /// <summary>
        /// Index 3 hides both control sets. Any value outside 1–3 changes neither, but it is still
        /// saved.
        /// </summary>
        public void ControlChange(int index)
        {
            switch (index)
            {
                case 1:
                    VirtualJoystick.SetActive(true);
                    TouchButtons.SetActive(false);
                    break;
                case 2:
                    VirtualJoystick.SetActive(false);
                    TouchButtons.SetActive(true);
                    break;
                case 3:
                    VirtualJoystick.SetActive(false);
                    TouchButtons.SetActive(false);
                    break;
            }
            PlayerPrefs.SetInt("ControlIndex", index);
        }
        
        
        public void RestartCurrentLevel()
        {
            CallAds.HideBanner();
            CallAds.ShowInterstitial();
            // Application.loadedLevel is the build index of the current scene, so this reloads it.
            Application.LoadLevel(Application.loadedLevel);
        }

        void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // In Unity, Escape also corresponds to the Android back button.
                OnMenuStatusChange();
            }

        }
        /// <summary>
        /// Flips the Blur state. MenuOn and MenuOff both call it, so the blur matches the menu only
        /// while the two calls stay paired and blur starts disabled.
        /// </summary>
        public void BlurOpenOff()
        {
            if (CameraBlur.GetComponent<Blur>().enabled == false)
            {
                CameraBlur.GetComponent<Blur>().enabled = true;
            }
            else
            {
                CameraBlur.GetComponent<Blur>().enabled = false;
            }
        }
    }
}
