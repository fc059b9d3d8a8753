/*
 * Switches between Menu panels by closing the current one before opening another. Escape maps to a
 * return menu chosen by the current menu's name. A new game clears saved progress and asks the
 * loading script to start level index 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    public Menu CurrentMenu;
    public Menu[] ReturnMenus;
    public Button[] Buttons;

    private void Start()
    {
        Time.timeScale = 1f;
        AudioListener.volume = 1;
        // CurrentMenu is closed and then reopened here, which leaves the inspector's starting menu
        // open.
        showMenu(CurrentMenu);
    }

    public void showMenu(Menu menu)
    {
        if (CurrentMenu != null) CurrentMenu.IsOpen = false;
        CurrentMenu = menu;
        CurrentMenu.IsOpen = true;
    }

    void Update()
    {
        // MainMenu returns to ReturnMenus[1], the three level-selection menus to ReturnMenus[2],
        // and anything else to ReturnMenus[0], so the array needs at least three entries.
        if (Input.GetKeyDown(KeyCode.Escape))
        { 
            if (CurrentMenu.name == "MainMenu"){
                this.showMenu(ReturnMenus[1]);
            }
            else if (CurrentMenu.name == "HikayeBolumleriSecme" || CurrentMenu.name == "KabusBolumleriSecme" || CurrentMenu.name == "KacisBolumleriSecme") {
                this.showMenu(ReturnMenus[2]);
            }

            else
            {
                this.showMenu(ReturnMenus[0]);
            }  
        }
    }
 
    public void ExitGame()
    {
        Application.Quit();
    }

    public void NewGameConfirm()
    {
        PlayerPrefs.SetInt("CurrentLevel",0);
        PlayerPrefs.SetInt("IsThereSave",0);
        // GameObject.Find only sees active objects, so an object named exactly "SplashScreen 1"
        // must be active when this runs.
        GameObject.Find("SplashScreen 1").GetComponent<LoadingScript>().LevelİndexSelect(1);

    }

    
}
