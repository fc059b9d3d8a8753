/*
 * Builds in code the objects that the main menu (index 0) and the first level (index 1) need. Each
 * object gets the name the scripts look it up by, and the script fields that link objects are
 * filled in. Register hands both builders to the host, which runs one inside Host.Load, and the
 * builders create and parent every object through Make. The host wakes the finished roots
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the objects of the main menu (scene 0) and of a first level (scene 1) that
/// the scripts find by name or are given, as the scene files would.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.Scene(0, "MainMenu", MainMenu);
        Host.Scene(1, "1-ilk map", FirstLevel);
    }

    /// <summary>
    /// Awake is not sent here, even for an active object. Host.Load runs the builder with building
    /// set, so Wake returns early, and the loaded roots are woken together once the builder ends.
    /// An object made with active false keeps its children out of that wake as well.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.SetActive(active);
        return g;
    }

    public static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// The array order is low, medium, high, and both FirstOpen and SettingPrefs are given it in
    /// that order.
    /// </summary>
    static GameObject[] Backgrounds(GameObject parent)
    {
        return new[] { Make("LowBackground", parent), Make("MediumBackground", parent), Make("HighBackground", parent) };
    }

    static Menu MakeMenu(string name, GameObject parent)
    {
        GameObject g = Make(name, parent);
        g.AddComponent<RectTransform>();
        g.AddComponent<Animator>();
        g.AddComponent<CanvasGroup>();
        return g.AddComponent<Menu>();
    }

    static void MainMenu()
    {
        var firstOpen = Make<FirstOpen>("FirstOpen");
        firstOpen.MainCamera = Make("Main Camera");
        firstOpen.MainCamera.AddComponent<Camera>();
        // The setup camera and panel start inactive, so every text made under the panel is
        // inactive in the hierarchy until the panel is switched on.
        firstOpen.FirstOpenCamera = Make("FirstOpenCamera", null, false);
        firstOpen.BackGroundVideoCanvas = Make("BackGroundVideoCanvas");
        firstOpen.FirstOpenPanel = Make("FirstOpenPanel", null, false);
        foreach (string label in new[] { "LowQualityButtonText", "MediumQualityButtonText", "HighQualityButtonText", "Language Text", "Graphic Text", "OkText" })
            Make<Text>(label, firstOpen.FirstOpenPanel);
        firstOpen.KaliteArkaPlanlar = Backgrounds(firstOpen.FirstOpenPanel);

        GameObject canvas = Make("MainCanvas");
        firstOpen.MainCanvas = new[] { canvas };
        var manager = canvas.AddComponent<MenuManager>();
        manager.CurrentMenu = MakeMenu("MainMenu", canvas);
        manager.ReturnMenus = new[] { manager.CurrentMenu, MakeMenu("ExitMenu", canvas), MakeMenu("BolumlerMenu", canvas) };
        foreach (string menu in new[] { "HikayeBolumleriSecme", "KabusBolumleriSecme", "KacisBolumleriSecme", "OptionsMenu", "NewGameMenu" })
            MakeMenu(menu, canvas);

        var prefs = canvas.AddComponent<SettingPrefs>();
        // The quality, language and graphic texts made under FirstOpenPanel are made again here
        // under MainCanvas, so two objects share each of those five names.
        foreach (string label in new[] { "MainMenuHeaderText", "NewGameText", "SelectLevelText", "StoryButtonText", "AboutUsButtonText",
            "OptionsButtonText", "ExıtButtonText", "OptionsHeaderText", "OptionsMenuRetunButtonText", "LowQualityButtonText",
            "MediumQualityButtonText", "HighQualityButtonText", "Language Text", "Graphic Text", "HikayeLevelHeaderText",
            "KabusLevelHeaderText", "KacisLevelHeaderText", "StoryFullText", "AboutUsFullText", "ExitYesButtonText", "ExitNoButtonText",
            "ExıtMenuCheckText", "NewGameYesText", "NewGameNoText", "NewGameCheckText", "HikayeBolumleriButtonText",
            "KabusBolumleriButtonText", "KacisBolumleriButtonText" })
            Make<Text>(label, canvas);
        prefs.Butonlar = new Button[10];
        prefs.Kilitler = new GameObject[10];
        // Level i goes to slot i - 1. For i = 3 the loop makes Level3HeaderText,
        // KabusLevel3HeaderText, KacisLevel3HeaderText, a non-interactable Level3Button and
        // Level3Lock.
        for (int i = 1; i <= 10; i++)
        {
            foreach (string chapter in new[] { "", "Kabus", "Kacis" })
                Make<Text>(chapter + "Level" + i + "HeaderText", canvas);
            prefs.Butonlar[i - 1] = Make<Button>("Level" + i + "Button", canvas);
            prefs.Butonlar[i - 1].interactable = false;
            prefs.Kilitler[i - 1] = Make("Level" + i + "Lock", canvas);
        }
        for (int i = 1; i <= 4; i++)
            Make<Text>("ScenesMenuReturnHeader" + i, canvas);
        prefs.text1 = Make<Text>("StoryReturnText", canvas);
        prefs.text2 = Make<Text>("AboutUsReturnText", canvas);
        prefs.KaliteArkaPlanlar = Backgrounds(canvas);
        prefs.TotalHeartText = Make<Text>("TotalHeartText", canvas);
        prefs.ThanksPanel = Make("ThanksPanel", canvas, false);
        prefs.ThankPanelOkayText = Make<Text>("ThankPanelOkayText", prefs.ThanksPanel);

        // The loading canvas is a root beside the menu canvas. Its child carries both the ads
        // component and LoadingScript, linked through CallAds, and the LoadingPercent text that
        // Program reads while a level loads.
        firstOpen.LoadingScreen = Make("LoadingCanvas");
        firstOpen.LoadingScreen.AddComponent<Canvas>();
        GameObject splash = Make("SplashScreen 1", firstOpen.LoadingScreen);
        var ads = splash.AddComponent<TumReklamlarınKombini>();
        ads.ReklamModul = 1;
        ads.AnaMenuSettings = prefs;
        var loading = splash.AddComponent<LoadingScript>();
        loading.CallAds = ads;
        loading.BackGround = Make<Image>("LoadingBackground", splash);
        loading.loadingBar = Make<Image>("LoadingBar", splash);
        loading.percent = Make<Text>("LoadingPercent", splash);
        Make<Text>("LoadingText", splash);
    }

    static void FirstLevel()
    {
        Make<CurrentLevelControlUnit>("CurrentLevel").NextCurrentLevelIndex = 1;
        GameObject player = Make("Player");
        GameObject camera = Make("Main Camera", player);
        camera.transform.localPosition = new Vector3(0, 1.6f, 0);
        camera.AddComponent<Camera>();
        var interact = camera.AddComponent<InteractScripts>();
        interact.Camera_ = camera.transform;
        interact.HandTex = new Texture2D { name = "hand" };
        camera.AddComponent<Altyazilar>();

        GameObject door = Make("Door");
        door.tag = "DoorObject";
        // With the default zero center, the box spans x -0.5 to 0.5, y 0.5 to 2.5 and z 1.9 to
        // 2.1. A ray straight ahead from the camera, at height 1.6 with the player left at the
        // origin, meets it at distance 1.9. BoxCollider here ignores rotation, so turning the door
        // leaves the box where it is.
        door.transform.position = new Vector3(0, 1.5f, 2);
        door.AddComponent<BoxCollider>().size = new Vector3(1, 2, 0.2f);
        door.AddComponent<AudioSource>().clip = new AudioClip { name = "door", length = 1 };
        door.AddComponent<DoorScript>();
    }
}
