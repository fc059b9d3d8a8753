/*
 * Tests the menu scene, scene loading, store links, settings, language headers, story scrolling,
 * loading screens and ad wiring against a scripted Unity host. Each test first seeds PlayerPrefs.
 * It then either opens the real menu scene through MainMenu or builds a few objects into level 2
 * with Level and a builder. Time moves forward only through Host.Frame or Run. Results are read
 * back from components, PlayerPrefs, Host.Urls, Host.Quit and the ad stubs. Appodeal.Showing is a
 * bit set: the banner shows as 8 and an interstitial as 1, so both together read 9.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
    /// <summary>
    /// Looks up a scene object by name and returns one of its components; a name with no object
    /// makes GameObject.Find give nothing, and the GetComponent call then fails.
    /// </summary>
    static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>
    /// Seeds FirstOpen and ControlSensivity, loads scene 0 and runs two frames. The tests that call
    /// this then inspect the main menu as it stands after those frames.
    /// </summary>
    static void MainMenu()
    {
        PlayerPrefs.SetInt("FirstOpen", 1);
        PlayerPrefs.SetFloat("ControlSensivity", 35);
        Host.Load(0);
        Host.Frame();
        Host.Frame();
    }

    [Fact]
    public void MenusOpenThroughTheAnimatorEscapeGoesToTheExitMenuAndExitQuits()
    {
        // Zeroes the time scale and the volume so that the asserts below prove that loading the
        // menu sets both back to 1.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        MainMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        var manager = Find<MenuManager>("MainCanvas");
        Menu main = Find<Menu>("MainMenu"), exit = Find<Menu>("ExitMenu");
        Assert.True(main.IsOpen);
        // The menu counts as open at once, but its CanvasGroup takes no input until the animator
        // reports the MainMenuOpen state.
        Assert.False(main.GetComponent<CanvasGroup>().interactable);
        main.GetComponent<Animator>().State = "MainMenuOpen";
        Host.Frame();
        Assert.True(main.GetComponent<CanvasGroup>().interactable && main.GetComponent<CanvasGroup>().blocksRaycasts);

        // Escape from the main menu opens the exit menu. The input state only flips after the
        // animator states for both menus have been set and one frame has run.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(main.IsOpen);
        Assert.True(exit.IsOpen);
        main.GetComponent<Animator>().State = "MainMenuClose";
        exit.GetComponent<Animator>().State = "ExitMenuOpen";
        Host.Frame();
        Assert.False(main.GetComponent<CanvasGroup>().interactable || main.GetComponent<CanvasGroup>().blocksRaycasts);
        Assert.True(exit.GetComponent<CanvasGroup>().interactable);

        manager.ExitGame();
        Assert.True(Host.Quit);
    }

    [Fact]
    public void EscapeFromAChapterPickerGoesToTheLevelMenuAndFromOtherMenusToTheMainMenu()
    {
        MainMenu();
        var manager = Find<MenuManager>("MainCanvas");
        // Escape from the chapter picker returns to BolumlerMenu, while from OptionsMenu it
        // returns to MainMenu. The second check also proves that BolumlerMenu does not stay open.
        manager.showMenu(Find<Menu>("KacisBolumleriSecme"));
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(Find<Menu>("BolumlerMenu").IsOpen);
        Assert.False(Find<Menu>("KacisBolumleriSecme").IsOpen);

        manager.showMenu(Find<Menu>("OptionsMenu"));
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(Find<Menu>("MainMenu").IsOpen);
        Assert.False(Find<Menu>("OptionsMenu").IsOpen || Find<Menu>("BolumlerMenu").IsOpen);
    }

    [Fact]
    public void ScenesLoadByNameAnUnknownNameStaysAndRestartReloadsTheLevel()
    {
        // The builder puts RestartMap and SceneManager on one Buttons object, so both actions
        // share it.
        Level(2, () => Scenes.Make<RestartMap>("Buttons").gameObject.AddComponent<SceneManager>());
        GameObject first = GameObject.Find("Buttons");
        // An unknown scene name loads nothing: after a frame the same Buttons instance is still
        // there.
        first.GetComponent<SceneManager>().SceneLoad("No such scene");
        Host.Frame();
        Assert.Same(first, GameObject.Find("Buttons"));

        // Restart reloads level 2 as a fresh copy, which is why the object found afterwards is a
        // different instance.
        first.GetComponent<RestartMap>().Restart();
        Host.Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotSame(first, GameObject.Find("Buttons"));

        var scenes = Find<SceneManager>("Buttons");
        // Loading by name reaches the real map, and its Door object is then present.
        scenes.SceneLoad("1-ilk map");
        Host.Frame();
        Assert.Equal("1-ilk map", Application.loadedLevelName);
        Assert.True(GameObject.Find("Door"));
    }

    [Fact]
    public void StoreLinksOpenMarketPagesAndTheNewGamePanelHidesFromTheNextLaunch()
    {
        NewGamePanelControl control = null;
        OpenPage page = null;
        // The builder runs again at 112, so control and page are captured variables. They end up
        // pointing at the objects of whichever load happened last.
        Action build = () =>
        {
            control = Scenes.Make<NewGamePanelControl>("NewGame");
            control.NewGamePanel = Scenes.Make("NewGamePanel");
            page = Scenes.Make<AudioSource>("Links").gameObject.AddComponent<OpenPage>();
            page.audio = new AudioClip { name = "tap" };
        };
        Level(2, build);
        Assert.True(control.NewGamePanel.activeSelf);
        page.OpenUrl("com.example.other");
        control.OpenURL();
        // OpenURL leaves the panel shown for now. Only the next load of the level, at 112, hides
        // it.
        Assert.True(control.NewGamePanel.activeSelf);
        Assert.Equal(new[] { "market://details?id=com.example.other", "market://details?id=com.example.newgame" }, Host.Urls);
        Assert.Equal("tap", page.GetComponent<AudioSource>().Played.Single().name);

        Level(2, build);
        Assert.False(control.NewGamePanel.activeSelf);
        // OpenURLCross writes NewGamePanelKontrol as 1 and adds a third URL.
        PlayerPrefs.SetInt("NewGamePanelKontrol", 0);
        control.OpenURLCross();
        Assert.Equal(1, PlayerPrefs.GetInt("NewGamePanelKontrol"));
        Assert.Equal(3, Host.Urls.Count);
    }

    [Fact]
    public void SocialMenuMoreGamesPanelAndButtonsToggleAndMoreGamesStartsHidden()
    {
        SocialMenu social = null;
        MoreGamesPanel more = null;
        ButtonsInactive buttons = null;
        Level(2, () =>
        {
            social = Scenes.Make<SocialMenu>("Social");
            social.anim = social.gameObject.AddComponent<Animator>();
            more = Scenes.Make<MoreGamesPanel>("MoreGames");
            more.Panel = Scenes.Make("MoreGamesPanel");
            buttons = Scenes.Make<ButtonsInactive>("Buttons");
            buttons.btn1 = Scenes.Make("Button1");
            buttons.btn2 = Scenes.Make("Button2");
        });
        Assert.False(more.Panel.activeSelf);
        // Two rounds of toggling: the first opens all three, with the animator's IsOpen true, the
        // panel active and both buttons hidden, and the second puts them back.
        for (int i = 0; i < 2; i++)
        {
            social.ChangeStatus();
            more.ChangePanelStatus();
            buttons.check();
            bool open = i == 0;
            Assert.Equal(open, social.anim.GetBool("IsOpen"));
            Assert.Equal(open, more.Panel.activeSelf);
            Assert.Equal(!open, buttons.btn1.activeSelf);
            Assert.Equal(!open, buttons.btn2.activeSelf);
        }
    }

    [Fact]
    public void TheMenuShowsTheSavedLanguageUnlockedLevelsHeartsAndQuality()
    {
        // The seeded progress drives the checks below. CurrentLevel 3 leaves the first three level
        // buttons interactable and locks the fourth. TotalHeart 5 shows as "5x". QualityLevelIndex
        // 3 is applied and lights the second of the three quality backgrounds.
        PlayerPrefs.SetString("Language", "TR");
        PlayerPrefs.SetInt("CurrentLevel", 3);
        PlayerPrefs.SetInt("TotalHeart", 5);
        PlayerPrefs.SetInt("QualityLevelIndex", 3);
        PlayerPrefs.SetInt("ControlIndex", 2);
        MainMenu();
        var prefs = Find<SettingPrefs>("MainCanvas");
        string[] labels = { "MainMenuHeaderText", "NewGameText", "Level1HeaderText", "KacisLevel10HeaderText", "ExitYesButtonText", "LoadingText" };
        Assert.Equal(new[] { "Ana Menü", "Yeni Oyun", "Bölüm 1", "Kaçış 10", "Evet", "Yükleniyor" }, labels.Select(n => Find<Text>(n).text));
        Assert.Equal(new[] { "Geri", "Tamam" }, new[] { prefs.text1.text, prefs.ThankPanelOkayText.text });
        Assert.Equal(new[] { true, true, true, false }, prefs.Butonlar.Take(4).Select(b => b.interactable));
        Assert.Equal(new[] { false, false, false, true }, prefs.Kilitler.Take(4).Select(k => k.activeSelf));
        Assert.Equal("5x", prefs.TotalHeartText.text);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.Equal(new[] { false, true, false }, prefs.KaliteArkaPlanlar.Select(b => b.activeSelf));
        // The ControlIndex of 2 seeded above reads back as 0 once the menu has loaded.
        Assert.Equal(0, PlayerPrefs.GetInt("ControlIndex"));

        // Switching to EN rewrites the same six labels and the thank-you panel's button in place,
        // with no reload.
        prefs.ChangeLanguage("EN");
        Assert.Equal(new[] { "Main Menu", "New Game", "Level 1", "Escape 10", "Yes", "Loading" }, labels.Select(n => Find<Text>(n).text));
        Assert.Equal("OK", prefs.ThankPanelOkayText.text);
    }

    [Fact]
    public void WithoutProgressOnlyLevelOneOpensAndAnUnlistedQualityKeepsTheBackground()
    {
        MainMenu();
        var prefs = Find<SettingPrefs>("MainCanvas");
        // With no CurrentLevel saved, only the first level button is open and the second is
        // locked.
        Assert.Equal(new[] { true, false }, prefs.Butonlar.Take(2).Select(b => b.interactable));
        Assert.Equal(new[] { false, true }, prefs.Kilitler.Take(2).Select(k => k.activeSelf));
        Assert.Equal(new[] { true, false, false }, prefs.KaliteArkaPlanlar.Select(b => b.activeSelf));

        // Quality 4 is requested and then 2; the final state is level 2, saved under
        // QualityLevelIndex, with the third background lit.
        prefs.GraphicSettings(4);
        prefs.GraphicSettings(2);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(2, PlayerPrefs.GetInt("QualityLevelIndex"));
        Assert.Equal(new[] { false, false, true }, prefs.KaliteArkaPlanlar.Select(b => b.activeSelf));
    }

    [Fact]
    public void QualityButtonsSetTheirLevelsAndTheFontSizeFollowsTheScreenWidth()
    {
        // The width is set before the level is built, so AutoFontSize reads 1080 when it starts
        // and gives the label a size of 65.
        Screen.width = 1080;
        SetQuality quality = null;
        Text text = null;
        Level(2, () =>
        {
            quality = Scenes.Make<SetQuality>("Quality");
            text = Scenes.Make<Text>("Label");
            text.gameObject.AddComponent<AutoFontSize>();
        });
        Assert.Equal(65, text.fontSize);
        quality.SetHigh();
        // The three buttons map to quality levels 5, 3 and 0.
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        quality.SetMedium();
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        quality.SetLow();
        Assert.Equal(0, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void HeadersFollowTheSavedDilAndTheTrAndEnButtons()
    {
        OyuncuTercihleri dil = null;
        Action build = () =>
        {
            dil = Scenes.Make<OyuncuTercihleri>("Tercihler");
            // The builder sets Dil to "Tr" on every load. A value already saved under the Dil key
            // still wins, as the reload at 231 shows.
            dil.Dil = "Tr";
            dil.MainMenuHeaderText = Scenes.Make<Text>("Header");
            dil.StartHeaderText = Scenes.Make<Text>("Start");
            dil.SettingsHeaderText = Scenes.Make<Text>("Settings");
        };
        Func<string[]> headers = () => new[] { dil.MainMenuHeaderText.text, dil.StartHeaderText.text, dil.SettingsHeaderText.text };
        Level(2, build);
        Assert.Equal(new[] { "Ana Menü", "Bölüm Seçin", "Ayarlar" }, headers());
        // The first load writes the field's value back to PlayerPrefs.
        Assert.Equal("Tr", PlayerPrefs.GetString("Dil"));
        dil.En();
        Assert.Equal(new[] { "Main Menu", "Select Level", "Settings" }, headers());

        Level(2, build);
        Assert.Equal("Main Menu", dil.MainMenuHeaderText.text);
        // A saved language that is neither Tr nor En leaves all three headers empty.
        PlayerPrefs.SetString("Dil", "De");
        Level(2, build);
        Assert.Equal(new[] { "", "", "" }, headers());
    }

    [Fact]
    public void TheStoryScrollsUpToItsEndUntilAClickInsideItsBounds()
    {
        AutoScrolling story = null;
        Level(2, () =>
        {
            // The mask object carries a RectTransform. A click at 960,540 counts as inside it and
            // a click at 10,10 does not.
            Scenes.Make("MaskScroolRect").AddComponent<RectTransform>();
            story = Scenes.Make<AutoScrolling>("StoryFullText");
            story.transform.localPosition = new Vector3(0, 2500, 0);
        });
        Func<float> y = () => story.transform.localPosition.y;
        // Nothing moves before StartScrol. After two seconds of scrolling, the text has risen from
        // 2500 to about 2598.
        Run(1);
        Assert.Equal(2500, y());
        story.StartScrol();
        Run(2);
        Assert.InRange(y(), 2597, 2599);

        // StopScrol does more than halt: it jumps the text straight to its end position, -1490.
        story.StopScrol();
        Assert.Equal(-1490, y());
        story.StartScrol();
        // A click outside the bounds does not stop the scroll, which climbs about 50 units in half
        // a second. The click inside at 960,540 freezes it at that height.
        Host.Click(10, 10);
        Run(0.5f);
        Assert.InRange(y(), -1441, -1439);
        Host.Click(960, 540);
        Run(0.5f);
        Assert.InRange(y(), -1441, -1439);
    }

    [Fact]
    public void NewGameWithoutASaveShowsTheVideoFillsTheBarAndStartsLevelOne()
    {
        MainMenu();
        Find<SettingPrefs>("MainCanvas").NewGameButtonBehavior();
        // Starting a new game with no save hides the banner, clearing bit 8, and plays a rewarded
        // video.
        Assert.Equal(0, Appodeal.Showing & 8);
        Assert.Equal(new[] { "rewardedVideo" }, Advertisement.Shown);
        Text percent = Find<Text>("LoadingPercent");
        Canvas canvas = Find<Canvas>("LoadingCanvas");
        // After 1.4 seconds the percent text is still empty. The loop then steps at most 20 frames
        // until it fills. At that point it reads 90 and the loading canvas is raised to sorting
        // order 2, but level 1 is not loaded yet.
        Run(1.4f);
        Assert.Equal("", percent.text);
        for (int i = 0; i < 20 && percent.text == ""; i++) Host.Frame();
        Assert.Equal("90", percent.text);
        Assert.Equal(2, canvas.sortingOrder);
        Assert.Equal(0, Application.loadedLevel);
        // One more frame brings 100 and level 1. After the next frame, CurrentLevel and
        // IsThereSave are both 1.
        Host.Frame();
        Assert.Equal("100", percent.text);
        Assert.Equal(1, Application.loadedLevel);
        Host.Frame();
        Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("CurrentLevel"), PlayerPrefs.GetInt("IsThereSave") });
    }

    [Fact]
    public void NewGameWithASaveAsksFirstAndConfirmingClearsTheProgress()
    {
        PlayerPrefs.SetInt("IsThereSave", 1);
        PlayerPrefs.SetInt("CurrentLevel", 4);
        MainMenu();
        // With a save present, the button opens NewGameMenu instead. There is no video and no
        // load.
        Find<SettingPrefs>("MainCanvas").NewGameButtonBehavior();
        Run(2);
        Assert.True(Find<Menu>("NewGameMenu").IsOpen);
        Assert.False(Find<Menu>("MainMenu").IsOpen);
        Assert.Empty(Advertisement.Shown);
        Assert.Equal(0, Application.loadedLevel);

        // Confirming writes CurrentLevel and IsThereSave as 0 straight away, then level 1 loads
        // within two seconds.
        Find<MenuManager>("MainCanvas").NewGameConfirm();
        Assert.Equal(new[] { 0, 0 }, new[] { PlayerPrefs.GetInt("CurrentLevel"), PlayerPrefs.GetInt("IsThereSave") });
        Run(2);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MiniLoadingHidesTheHudShowsAVideoOnListedLevelsElseAnInterstitialAndLoadsTheNext()
    {
        // Next levels 5 and 4 each get their own run. Host.Scene registers an empty scene at that
        // index so the final load has a target.
        foreach (int next in new[] { 5, 4 })
        {
            MiniLoading mini = null;
            Host.Scene(next, "Next", () => { });
            Level(2, () =>
            {
                Scenes.Make("ObjeToplamUI");
                Scenes.Make("SettingsButton");
                Scenes.Make<Text>("LoadingText");
                mini = Scenes.Make<MiniLoading>("MiniLoading");
                mini.NextLevelIndex = next;
                mini.CallAds = mini.gameObject.AddComponent<TumReklamlarınKombini>();
                mini.loadingBar = mini.gameObject.AddComponent<Image>();
                mini.percent = Scenes.Make<Text>("Percent");
            });
            // The HUD objects are gone and one video has been shown. Bit 1, the interstitial, is
            // set only when the next level is 4.
            Assert.False(GameObject.Find("ObjeToplamUI") || GameObject.Find("SettingsButton"));
            Assert.Equal("Loading", Find<Text>("LoadingText").text);
            Assert.Single(Advertisement.Shown);
            Assert.Equal(next == 4 ? 1 : 0, Appodeal.Showing & 1);
            // The bar waits at 90 and the next level loads one frame later.
            Assert.Equal("90", mini.percent.text);
            Host.Frame();
            Assert.Equal(next, Application.loadedLevel);
        }
    }

    [Fact]
    public void TheMenuBannerShowsAndAFinishedVideoAddsAHeartAndThanks()
    {
        MainMenu();
        // The ad component lives on the menu's SplashScreen 1 object, and it has the banner up
        // when the menu opens.
        var ads = Find<TumReklamlarınKombini>("SplashScreen 1");
        var prefs = Find<SettingPrefs>("MainCanvas");
        Assert.Equal(8, Appodeal.Showing);
        // With no TotalHeart saved the counter shows 1x, and a finished video raises it to 2 and
        // opens ThanksPanel.
        Assert.Equal("1x", prefs.TotalHeartText.text);
        ads.MainMenuRewardedVideo();
        Assert.Equal(2, PlayerPrefs.GetInt("TotalHeart"));
        Assert.Equal("2x", prefs.TotalHeartText.text);
        Assert.True(prefs.ThanksPanel.activeSelf);

        // The bits combine: hiding the banner gives 0, an interstitial gives 1, and adding the
        // banner back gives 1 | 8 = 9.
        ads.HideBanner();
        Assert.Equal(0, Appodeal.Showing);
        ads.ShowInterstitial();
        Assert.Equal(1, Appodeal.Showing);
        ads.ShowBanner();
        Assert.Equal(9, Appodeal.Showing);

        // With no Appodeal interstitial loaded, the AdMob one shows.
        Appodeal.Loaded = 0;
        ads.ShowInterstitial();
        // AdmobInterStatial is private, so reflection reads it to count its Shows.
        var admob = (GoogleMobileAds.Api.InterstitialAd)typeof(TumReklamlarınKombini)
            .GetField("AdmobInterStatial", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ads);
        Assert.Equal(1, admob.Shows);
    }

    [Fact]
    public void ASkippedOrFailedVideoGivesNoHeart()
    {
        MainMenu();
        var ads = Find<TumReklamlarınKombini>("SplashScreen 1");
        // Neither a Skipped nor a Failed result writes TotalHeart. The display stays at 1x and the
        // thanks panel stays hidden.
        Advertisement.Result = ShowResult.Skipped;
        ads.MainMenuRewardedVideo();
        Advertisement.Result = ShowResult.Failed;
        ads.MainMenuRewardedVideo();
        var prefs = Find<SettingPrefs>("MainCanvas");
        Assert.False(PlayerPrefs.HasKey("TotalHeart"));
        Assert.Equal("1x", prefs.TotalHeartText.text);
        Assert.False(prefs.ThanksPanel.activeSelf);
    }

    [Fact]
    public void TheBannerStaysOffWithModuleZeroAndNoAdShowsWithDurmadanOynamaKontrol()
    {
        TumReklamlarınKombini ads = null;
        // modul is captured by the builder, so changing it at 394 affects the second build.
        int modul = 0;
        Action build = () =>
        {
            ads = Scenes.Make<TumReklamlarınKombini>("Ads");
            // With ReklamModul 0 no banner comes up on start, and the rewarded video grants no
            // heart.
            ads.ReklamModul = modul;
        };
        Level(2, build);
        Assert.Equal(0, Appodeal.Showing);
        ads.MainMenuRewardedVideo();
        Assert.False(PlayerPrefs.HasKey("TotalHeart"));

        // With DurmadanOynamaKontrol set to 1 and module 1, none of the four show calls puts
        // anything up. Shown is cleared first so that entries from the first build cannot count.
        PlayerPrefs.SetInt("DurmadanOynamaKontrol", 1);
        modul = 1;
        Advertisement.Shown.Clear();
        Level(2, build);
        ads.ShowBanner();
        ads.ShowInterstitial();
        ads.ShowRewardedVideo();
        ads.ShowAppodealRewardedVideo();
        Assert.Equal(0, Appodeal.Showing);
        Assert.Empty(Advertisement.Shown);
    }
}
