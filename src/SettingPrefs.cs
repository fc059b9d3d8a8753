/*
 * Drives the main menu from PlayerPrefs. Start reads saved progress, language and quality, fills
 * every menu label through Language.Get, applies the stored quality and unlocks level buttons up
 * to the saved progress. Button handlers reuse the same pieces: ChangeLanguage reruns
 * LanguageSettings, and GraphicSettings both applies and stores quality. LanguageSettings reaches
 * labels by name with GameObject.Find, which only finds active objects. So every named object must
 * exist and be active when it runs, or the chained GetComponent call throws.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;

public class SettingPrefs : MonoBehaviour
{

    /// <summary>
    /// Count of story level buttons to unlock, read once in Start from the "CurrentLevel" key (0
    /// when absent).
    /// </summary>
    public int CurrentLevel;
    /// <summary>
    /// Read from its own key in Start, like CurrentLevel.
    /// </summary>
    public int KabusCurrentLevel;
    public int KacisCurrentLevel;
    /// <summary>
    /// Return-button label set directly by reference rather than found by name.
    /// </summary>
    public Text text1;
    public Text text2;
    /// <summary>
    /// Starts as "EN" and is replaced in Start by the value stored under "Dil".
    /// </summary>
    public string Dil = "EN";
    public int QualityLevelIndex;
    /// <summary>
    /// 0 means no save, so New Game loads straight away instead of asking for confirmation; read
    /// only in Start, so later changes to the pref are not seen during this menu session.
    /// </summary>
    public int IsThereSave;
    /// <summary>
    /// Parallel to Kilitler: index i is one level's button and its lock overlay.
    /// </summary>
    public UnityEngine.UI.Button[] Butonlar;
    public GameObject[] Kilitler;
    public Button KabusBolumleriButton;
    public Button KacisBolumleriButton;
    public Image KabusBolumleriKilitImage;
    public Image KacisBolumleriKilitImage;
    /// <summary>
    /// Three backgrounds; GraphicSettings leaves only the one matching the chosen quality active.
    /// </summary>
    public GameObject[] KaliteArkaPlanlar;
    public Text TotalHeartText;
    public GameObject ThanksPanel;
    public Text ThankPanelOkayText;

    private void Awake()
    {
        Analytics.CustomEvent("MainMenuOpened");
    }


    void Start()
    {
        // Resets "ControlIndex" to 0 every time the menu starts.
        PlayerPrefs.SetInt("ControlIndex", 0);
        CurrentLevel = PlayerPrefs.GetInt("CurrentLevel");
        KabusCurrentLevel = PlayerPrefs.GetInt("KabusCurrentLevel");
        KacisCurrentLevel = PlayerPrefs.GetInt("KacisCurrentLevel");
        IsThereSave = PlayerPrefs.GetInt("IsThereSave");

        if (PlayerPrefs.GetString("Language") != null)
        {

            Dil = PlayerPrefs.GetString("Dil");

        }
        else
        {
            PlayerPrefs.SetString("Language", Dil);
        }

        // Runs before the quality and unlock steps, so a missing label object stops Start here.
        LanguageSettings();

        // Missing key gives 0, which GraphicSettings maps to background 0.
        QualityLevelIndex = PlayerPrefs.GetInt("QualityLevelIndex");
        GraphicSettings(QualityLevelIndex);

        SetHeart();


        // With no progress only the first level opens; otherwise the first CurrentLevel levels
        // open, e.g. 3 unlocks indices 0, 1 and 2. Both arrays need at least CurrentLevel entries
        // or indexing throws.
        if (CurrentLevel == 0)
        {
            Butonlar[0].interactable = true;
            Kilitler[0].SetActive(false);
        }
        else
        {
            for (int i = 0; i < CurrentLevel; i++)
            {

                Butonlar[i].interactable = true;
                Kilitler[i].SetActive(false);
             }
        }


    }

    public void SetHeart()
    {
        // Defaults to 1 when the key was never written; a stored 5 shows as "5x".
        int TotalHeart = PlayerPrefs.GetInt("TotalHeart", 1);
        TotalHeartText.text = TotalHeart.ToString() +"x";
    }


   

    public void OpenThanksPanel()
    {
        ThanksPanel.SetActive(true);
    }

    public void CloseThankPanel()
    {
        ThanksPanel.SetActive(false);
    }

    public void NewGameButtonBehavior()
    {
        // Uses the value cached in Start: no save passes 1 to LevelİndexSelect, otherwise the
        // NewGameMenu confirmation is shown through MenuManager.
        if (IsThereSave == 0)
        {
            GameObject.Find("SplashScreen 1").GetComponent<LoadingScript>().LevelİndexSelect(1);
        }
        else
        {
            GameObject.Find("MainCanvas").GetComponent<MenuManager>().showMenu(GameObject.Find("NewGameMenu").GetComponent<Menu>());
        }
    }


    public void ChangeLanguage(string Lang)
    {
        // Must switch first so the Language.Get calls in LanguageSettings return the new
        // language's strings.
        Language.SwitchLanguage(Lang);
        LanguageSettings();
    }

    void LanguageSettings()
    {

        
        // Object names and keys must match the scene and language data character for character,
        // including letters such as the dotless ı in the Exıt entries.
        GameObject.Find("MainMenuHeaderText").GetComponent<Text>().text = Language.Get("MainMenu_Header");
        GameObject.Find("NewGameText").GetComponent<Text>().text = Language.Get("NewGameButton_Header");
        GameObject.Find("SelectLevelText").GetComponent<Text>().text = Language.Get("SelectLevelButton_Header");
        GameObject.Find("StoryButtonText").GetComponent<Text>().text = Language.Get("StoryButton_Header");
        GameObject.Find("AboutUsButtonText").GetComponent<Text>().text = Language.Get("AboutUsButton_Header");
        GameObject.Find("OptionsButtonText").GetComponent<Text>().text = Language.Get("OptionsButton_Header");
        GameObject.Find("ExıtButtonText").GetComponent<Text>().text = Language.Get("ExıtButton_Header");


        // Options menu labels; Language Text and Graphic Text head the two option groups.
        GameObject.Find("OptionsHeaderText").GetComponent<Text>().text = Language.Get("OptionsMenu_Header");
        GameObject.Find("OptionsMenuRetunButtonText").GetComponent<Text>().text = Language.Get("RetunButton_Header");
        GameObject.Find("LowQualityButtonText").GetComponent<Text>().text = Language.Get("LowQualityButton_Header");
        GameObject.Find("MediumQualityButtonText").GetComponent<Text>().text = Language.Get("MediumQualityButton_Header");
        GameObject.Find("HighQualityButtonText").GetComponent<Text>().text = Language.Get("HighQualityButton_Header");
         GameObject.Find("Language Text").GetComponent<Text>().text = Language.Get("OptionsLanguageSelections_Header");
        GameObject.Find("Graphic Text").GetComponent<Text>().text = Language.Get("OptionsGraphicSelections_Header");
        // The three level-select headers share one key, so they always show the same text.
        GameObject.Find("HikayeLevelHeaderText").GetComponent<Text>().text = Language.Get("SelectLevel_Header");
        GameObject.Find("KabusLevelHeaderText").GetComponent<Text>().text = Language.Get("SelectLevel_Header");
        GameObject.Find("KacisLevelHeaderText").GetComponent<Text>().text = Language.Get("SelectLevel_Header");






        // Story level titles, object LevelNHeaderText getting key LevelN for N from 1 to 10.
        GameObject.Find("Level1HeaderText").GetComponent<Text>().text = Language.Get("Level1");
        GameObject.Find("Level2HeaderText").GetComponent<Text>().text = Language.Get("Level2");
        GameObject.Find("Level3HeaderText").GetComponent<Text>().text = Language.Get("Level3");
        GameObject.Find("Level4HeaderText").GetComponent<Text>().text = Language.Get("Level4");
        GameObject.Find("Level5HeaderText").GetComponent<Text>().text = Language.Get("Level5");
        GameObject.Find("Level6HeaderText").GetComponent<Text>().text = Language.Get("Level6");
        GameObject.Find("Level7HeaderText").GetComponent<Text>().text = Language.Get("Level7");
        GameObject.Find("Level8HeaderText").GetComponent<Text>().text = Language.Get("Level8");
        GameObject.Find("Level9HeaderText").GetComponent<Text>().text = Language.Get("Level9");
        GameObject.Find("Level10HeaderText").GetComponent<Text>().text = Language.Get("Level10");

        
        // Kabus level titles, keys KabusLevel1 to KabusLevel10.
        GameObject.Find("KabusLevel1HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel1");
        GameObject.Find("KabusLevel2HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel2");
        GameObject.Find("KabusLevel3HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel3");
        GameObject.Find("KabusLevel4HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel4");
        GameObject.Find("KabusLevel5HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel5");
        GameObject.Find("KabusLevel6HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel6");
        GameObject.Find("KabusLevel7HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel7");
        GameObject.Find("KabusLevel8HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel8");
        GameObject.Find("KabusLevel9HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel9");
        GameObject.Find("KabusLevel10HeaderText").GetComponent<Text>().text = Language.Get("KabusLevel10");

        


        // Kacis level titles, keys KacisLevel1 to KacisLevel10.
        GameObject.Find("KacisLevel1HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel1");
        GameObject.Find("KacisLevel2HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel2");
        GameObject.Find("KacisLevel3HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel3");
        GameObject.Find("KacisLevel4HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel4");
        GameObject.Find("KacisLevel5HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel5");
        GameObject.Find("KacisLevel6HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel6");
        GameObject.Find("KacisLevel7HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel7");
        GameObject.Find("KacisLevel8HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel8");
        GameObject.Find("KacisLevel9HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel9");
        GameObject.Find("KacisLevel10HeaderText").GetComponent<Text>().text = Language.Get("KacisLevel10");

        // All four scene-menu return labels reuse the shared return key.
        GameObject.Find("ScenesMenuReturnHeader1").GetComponent<Text>().text = Language.Get("RetunButton_Header");
        GameObject.Find("ScenesMenuReturnHeader2").GetComponent<Text>().text = Language.Get("RetunButton_Header");
        GameObject.Find("ScenesMenuReturnHeader3").GetComponent<Text>().text = Language.Get("RetunButton_Header");
        GameObject.Find("ScenesMenuReturnHeader4").GetComponent<Text>().text = Language.Get("RetunButton_Header");


        GameObject.Find("StoryFullText").GetComponent<Text>().text = Language.Get("StoryFullText");

        text1.text = Language.Get("RetunButton_Header");


        GameObject.Find("AboutUsFullText").GetComponent<Text>().text = Language.Get("AboutUsFullText");
        text2.text = Language.Get("RetunButton_Header");


        // Exit confirmation labels; the Yes and No keys are shared with the new-game confirmation
        // below.
        GameObject.Find("ExitYesButtonText").GetComponent<Text>().text = Language.Get("Yes");
        GameObject.Find("ExitNoButtonText").GetComponent<Text>().text = Language.Get("No");
        GameObject.Find("ExıtMenuCheckText").GetComponent<Text>().text = Language.Get("ExitCheck_Header");

        GameObject.Find("NewGameYesText").GetComponent<Text>().text = Language.Get("Yes");
        GameObject.Find("NewGameNoText").GetComponent<Text>().text = Language.Get("No");
        GameObject.Find("NewGameCheckText").GetComponent<Text>().text = Language.Get("NewGameCheck_Header"); ;

        GameObject.Find("LoadingText").GetComponent<Text>().text = Language.Get("Loading_Title");

        // Labels of the three buttons that choose among the Hikaye, Kabus and Kacis level groups.
        GameObject.Find("HikayeBolumleriButtonText").GetComponent<Text>().text = Language.Get("Hikaye_Note");
        GameObject.Find("KabusBolumleriButtonText").GetComponent<Text>().text = Language.Get("Kabus_Note");
        GameObject.Find("KacisBolumleriButtonText").GetComponent<Text>().text = Language.Get("Kacis_Note");

        // ThankPanelOkayText is set by reference, so it updates even while ThanksPanel is
        // inactive.
        ThankPanelOkayText.text = Language.Get("Ok_Note");




    }


   
    /// <summary>
    /// Called from Start with the saved index and presumably from the quality buttons; applies the
    /// level, stores it and updates the backgrounds.
    /// </summary>
    public void GraphicSettings(int index)
    {
        // The index selects an entry in the project's quality level list.
        QualitySettings.SetQualityLevel(index);

        // Persisting here is what lets Start restore the choice on the next launch.
        PlayerPrefs.SetInt("QualityLevelIndex", index);
       

        // Only indexes 0, 3 and 4 change backgrounds, mapping to background 0, 1 and 2; e.g. index
        // 3 shows background 1. Any other index applies the quality level but leaves the
        // backgrounds as they were.
        switch (index)
        {

            case 0:
                KaliteArkaPlanlar[1].SetActive(false);
                KaliteArkaPlanlar[2].SetActive(false);
                KaliteArkaPlanlar[0].SetActive(true );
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


 
}
