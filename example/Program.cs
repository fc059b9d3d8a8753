/*
 * Runs one scripted first launch through the host. It builds both scenes and loads the main menu,
 * then alternates calls to the scripts' own handlers with frames, and prints after each step the
 * visible texts, ad state, GUI and door. The effects of a step show only after Host.Frame has run
 * at least once.
 */
using System;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// The start: a player's first launch, from the setup panel to the first level's first subtitle,
/// printing after each step what the player sees.
/// </summary>
static class Program
{
    static void Main()
    {
        Scenes.Register();
        Host.Load(0);
        // Load only sends Awake. Start and the first Update come with this frame.
        Host.Frame();
        Show("First launch", "LowQualityButtonText", "Language Text", "Graphic Text", "OkText");

        var firstOpen = GameObject.Find("FirstOpen").GetComponent<FirstOpen>();
        firstOpen.ChangeLanguage("TR");
        Host.Frame();
        Show("Turkish chosen", "LowQualityButtonText", "Language Text", "Graphic Text", "OkText");

        firstOpen.CloseFirstOpen();
        Host.Frame();
        Host.Frame();
        Show("Setup closed", "MainMenuHeaderText", "NewGameText", "SelectLevelText", "OptionsButtonText", "ExıtButtonText", "TotalHeartText");

        GameObject.Find("MainCanvas").GetComponent<SettingPrefs>().NewGameButtonBehavior();
        Show("New Game pressed", "LoadingText");
        Text percent = GameObject.Find("LoadingPercent").GetComponent<Text>();
        // Application.loadedLevel changes only at the end of a Frame that lets a pending load
        // through. The percent line prints only on frames that changed it.
        while (Application.loadedLevel == 0)
        {
            string before = percent.text;
            Host.Frame();
            if (percent.text != before) Console.WriteLine("== Loading bar: " + percent.text + "%");
        }
        // The new level's behaviours got Awake during the load, and this frame gives them Start.
        Host.Frame();
        Show("Level 1 active");

        // Click takes y up from the bottom, so the centre of a 1920 by 1080 screen is (960, 540).
        Host.Click(Screen.width / 2, Screen.height / 2);
        // 180 frames of 1/60 s make 3 s of game time while timeScale is 1.
        for (int i = 0; i < 180; i++) Host.Frame();
        Show("Door clicked, 3 seconds later");

        var subtitles = GameObject.Find("Main Camera").GetComponent<Altyazilar>();
        while (!subtitles.AltyaziGoster) Host.Frame();
        Show("First subtitle, at " + subtitles.Time_.ToString("f1") + " s");
    }

    static void Show(string step, params string[] labels)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("   level: " + Application.loadedLevel + " " + Application.loadedLevelName);
        foreach (string label in labels)
            Console.WriteLine("   " + label + ": " + GameObject.Find(label).GetComponent<Text>().text);
        Console.WriteLine("   ads: banner " + ((Appodeal.Showing & 8) != 0 ? "shown" : "hidden") + ", videos " + string.Join(",", Advertisement.Shown));
        Console.WriteLine("   GUI: " + string.Join(" | ", Host.Drawn));
        GameObject door = GameObject.Find("Door");
        if (door != null) Console.WriteLine("   door rotation: " + door.transform.localEulerAngles);
    }
}
