/*
 * Hides the assigned panel at startup when the saved PlayerPrefs flag equals 1, and both button
 * handlers open a store page and set that flag.
 */
using UnityEngine;

public class NewGamePanelControl : MonoBehaviour
{
    public GameObject NewGamePanel;
    void Start()
    {
        if (PlayerPrefs.GetInt("NewGamePanelKontrol") == 1)
        {
            NewGamePanel.SetActive(false);
        }
    }

    public void OpenURL()
    {
        Application.OpenURL("market://details?id=com.example.newgame");
        // The flag is only read in Start, so the panel stays visible until the next load.
        PlayerPrefs.SetInt("NewGamePanelKontrol", 1);
    }

    public void OpenURLCross()
    {
        Application.OpenURL("market://details?id=com.example.newgame");
        PlayerPrefs.SetInt("NewGamePanelKontrol", 1);
    }
}
