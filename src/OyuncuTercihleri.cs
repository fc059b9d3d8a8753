/*
 * Restores the saved language, or saves the inspector default on first run, and applies it to
 * three menu headers. Tr and En both set the headers and store "Tr" or "En", so as button handlers
 * they also persist the choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class OyuncuTercihleri : MonoBehaviour {

    public string Dil;
    public Button TrButton;
    public Button EnButton;
    public Text MainMenuHeaderText;
    public Text StartHeaderText;
    public Text SettingsHeaderText;
    void Start () {
        if (PlayerPrefs.HasKey("Dil"))
        {
            Dil = PlayerPrefs.GetString("Dil");
        }
        else
        {
            PlayerPrefs.SetString("Dil", Dil);
        }
        // Values other than "En" and "Tr" match no case, which leaves the headers as set in the
        // scene.
        switch (Dil)
        {
            case "En":
                {
                    En();
                    break;
                }
            case "Tr":
                {
                    Tr();
                    break;
                }
           
        }
	}

    public void Tr()
    {
        MainMenuHeaderText.text = "Ana Menü";
        StartHeaderText.text = "Bölüm Seçin";
        SettingsHeaderText.text = "Ayarlar";
        PlayerPrefs.SetString("Dil", "Tr");
    }

    public void En()
    {
        MainMenuHeaderText.text = "Main Menu";
        StartHeaderText.text = "Select Level";
        SettingsHeaderText.text = "Settings";
        PlayerPrefs.SetString("Dil", "En");
    }
	void Update () {
	
	}
}
