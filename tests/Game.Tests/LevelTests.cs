/*
 * Tests the levels' language, pause menu and click interactions. Each test builds a scene through
 * Level or loads a prebuilt one, drives frames, clicks and key presses, and checks labels, active
 * objects, played clips, prefs, time scale and Appodeal.Showing. Box creates tagged, colliding
 * objects with audio; a Box at z 0 is the looking player, and clicks aim along +z at boxes at z 2.
 * Pause builds the level 3 pause menu that two tests share. Localized text is asserted directly in
 * English or Turkish, depending on the language switched to beforehand.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Scenes;

public class LevelTests : HostTest
{
    /// <summary>
    /// Three 1 s clips named "0", "1" and "2", so concatenating a source's played clips gives
    /// strings like "021".
    /// </summary>
    static readonly AudioClip[] Sounds = "012".Select(c => new AudioClip { name = "" + c, length = 1 }).ToArray();
    /// <summary>
    /// The end panel's four labels, in the order the expected texts are listed.
    /// </summary>
    static readonly string[] EndLabels = { "DevamEtButtonText", "RetryButtonText", "BackToMainMenuButtonText", "BitisPanelMesajText" };

    static string Label(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

    // A tagged box with a sound at (x, 1.5, z); at z 0 it is the player, looking along +z through InteractScripts.
    static GameObject Box(string tag, float x, float z = 2)
    {
        // The object's name and tag are the same, so GameObject.Find by tag name also works.
        GameObject g = Make(tag);
        g.tag = tag;
        g.transform.position = new Vector3(x, 1.5f, z);
        // The collider is what a click hits, and the audio source records which clips a script
        // plays.
        g.AddComponent<BoxCollider>();
        g.AddComponent<AudioSource>();
        if (z == 0) g.AddComponent<InteractScripts>().Camera_ = g.transform;
        return g;
    }

    /// <summary>
    /// Builds level 3 with an InGameSettings whose three menus start inactive, each with its named
    /// labels as children, and returns the script.
    /// </summary>
    static InGameSettings Pause()
    {
        InGameSettings s = null;
        Level(3, () =>
        {
            s = Make<InGameSettings>("Settings");
            s.CallAds = Make<TumReklamlarınKombini>("Ads");
            s.InGameMenu = Make("InGameMenu", null, false);
            s.QuitMenu = Make("QuitMenu", null, false);
            s.ControlsMenu = Make("ControlsMenu", null, false);
            // Each tuple pairs a menu with a space-separated list of the label names created under
            // it.
            foreach (var (menu, names) in new[] { (s.InGameMenu, "ResumeButtonText LowQualityButtonText MediumQualityButtonText HighQualityButtonText SensivityText RestartButtonText BackToMainMenuButtonText"),
                (s.QuitMenu, "QuitConfirm QuitYesButtonText QuitNoButtonText"), (s.ControlsMenu, "SelectVirtualJoystickText SelectTouchButtonsText BackToMenuText") })
                foreach (string n in names.Split())
                    Make<Text>(n, menu);
            Make<Slider>("SensivitySlider", s.InGameMenu);
            s.RestartBtn = Make<Button>("Restart");
            s.ToMainMenuBtn = Make<Button>("ToMenu");
            s.VirtualJoystick = Make("VirtualJoystick");
            s.TouchButtons = Make("TouchButtons");
            s.CameraBlur = Make("Camera");
            // The blur starts off, so its enabled state shows whether the game is paused.
            s.CameraBlur.AddComponent<Blur>().enabled = false;
            s.KaliteArkaPlanlar = new[] { Make("Low"), Make("Medium"), Make("High") };
            // TouchPadControl is never assigned here, yet the tests read its axis speeds, so the
            // settings take them from this touch pad.
            Make<ETCTouchPad>("TouchPad");
            s.SensivityValueText = Make<Text>("Value");
        });
        return s;
    }

    [Fact]
    public void TheLanguageChosenAtLaunchLabelsWallsSignsAndTheEndPanel()
    {
        Host.Load(0);
        Host.Frame();
        // Turkish is chosen on the launch scene and still applies in level 2, built afterwards.
        GameObject.Find("FirstOpen").GetComponent<FirstOpen>().ChangeLanguage("TR");
        Duvaryazilari walls = null;
        Text3D[] signs = null;
        Level(2, () =>
        {
            var ads = Make<TumReklamlarınKombini>("Ads");
            walls = Make<Duvaryazilari>("Walls");
            walls.TrTextureleri = Make("TR", null, false);
            walls.EnTextureleri = Make("EN", null, false);
            signs = Enumerable.Range(1, 6).Select(i => Make<TextMesh>("Sign" + i).gameObject.AddComponent<Text3D>()).ToArray();
            var floor = Make<ZeminKat>("Floor");
            (floor.Note1, floor.Note2, floor.Note3, floor.Note4, floor.Note5, floor.Note6) = (signs[0], signs[1], signs[2], signs[3], signs[4], signs[5]);
            var end = Make<BitisButtonlariKendiCevirisi>("EndPanel");
            end.CallAds = ads;
            foreach (string n in EndLabels)
                Make<Text>(n, end.gameObject);
            Make<Button>("DevamEtButton", end.gameObject);
        });

        // Turkish shows only the Turkish wall textures.
        Assert.True(walls.TrTextureleri.activeSelf && !walls.EnTextureleri.activeSelf);
        // Each of the six floor signs gets its Turkish text with its number.
        Assert.Equal(Enumerable.Range(1, 6).Select(i => "Tabela " + i), signs.Select(s => s.GetComponent<TextMesh>().text));
        Assert.Equal(new[] { "Devam Et", "Yeniden Başla", "Ana Menü", "Kazandın" }, EndLabels.Select(Label));
        // With the continue button left interactable, the end panel reads the win, and the test
        // expects Showing to be 8.
        Assert.Equal(8, Appodeal.Showing);
    }

    [Fact]
    public void AnUnlistedLanguageShowsNoWallTextsAndALockedContinueReadsTheLoss()
    {
        // An unlisted language code leaves both wall texture sets hidden.
        Language.SwitchLanguage("JA");
        Duvaryazilari walls = null;
        Level(2, () =>
        {
            walls = Make<Duvaryazilari>("Walls");
            walls.TrTextureleri = Make("TR", null, false);
            walls.EnTextureleri = Make("EN", null, false);
            GameObject end = Make("EndPanel");
            foreach (string n in EndLabels)
                Make<Text>(n, end);
            // A non-interactable continue button turns the end message into the loss text, shown
            // in English.
            Make<Button>("DevamEtButton", end).interactable = false;
            end.AddComponent<BitisButtonlariKendiCevirisi>();
        });

        Assert.False(walls.TrTextureleri.activeSelf || walls.EnTextureleri.activeSelf);
        Assert.Equal("You lost", Label("BitisPanelMesajText"));
        Assert.Equal(0, Appodeal.Showing);
    }

    [Fact]
    public void EscapePausesIntoTheLocalizedMenuAndResumes()
    {
        Language.SwitchLanguage("TR");
        // These prefs are saved before the level is built, because the settings read them on load.
        PlayerPrefs.SetInt("ControlIndex", 2);
        PlayerPrefs.SetInt("QualityLevelIndex", 4);
        PlayerPrefs.SetFloat("ControlSensivity", 40);
        InGameSettings s = Pause();
        // ControlIndex 2 shows the touch buttons and hides the joystick.
        Assert.True(s.TouchButtons.activeSelf && !s.VirtualJoystick.activeSelf);
        // Quality level 4 marks the third background, the one for high quality.
        Assert.Equal(new[] { false, false, true }, s.KaliteArkaPlanlar.Select(g => g.activeSelf));
        Assert.Equal((4, 40f, "40"), (QualitySettings.GetQualityLevel(), s.TouchPadControl.axisY.speed, s.SensivityValueText.text));

        // The first Escape pauses: time scale and volume drop to 0, the menu and blur come on, and
        // the slider is at the saved 40.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal((0f, 0f, 8), (Time.timeScale, AudioListener.volume, Appodeal.Showing));
        Assert.True(s.InGameMenu.activeSelf && s.CameraBlur.GetComponent<Blur>().enabled);
        Assert.Equal(("Devam Et", 40f), (Label("ResumeButtonText"), GameObject.Find("SensivitySlider").GetComponent<Slider>().value));

        // A second Escape undoes all of it and Showing goes back to 0.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal((1f, 1f, 0), (Time.timeScale, AudioListener.volume, Appodeal.Showing));
        Assert.False(s.InGameMenu.activeSelf || s.CameraBlur.GetComponent<Blur>().enabled);
    }

    [Fact]
    public void ThePauseMenuAsksBeforeQuittingSwitchesControlsAndRestartsWithTimeRunning()
    {
        InGameSettings s = Pause();
        // The quit confirmation disables Restart and To Menu until it is answered; QuitDenied
        // enables them again.
        s.BackToMainMenuConfirmOpen();
        Assert.Equal("Are you sure you want to quit?", Label("QuitConfirm"));
        Assert.False(s.RestartBtn.interactable || s.ToMainMenuBtn.interactable);
        s.QuitDenied();
        Assert.True(s.RestartBtn.interactable && s.ToMainMenuBtn.interactable && !s.QuitMenu.activeSelf);

        s.OpenControlsMenu();
        Assert.Equal("Select", Label("SelectTouchButtonsText"));
        // Control 1 shows only the joystick, and control 3 shows neither input.
        s.ControlChange(1);
        Assert.True(s.VirtualJoystick.activeSelf && !s.TouchButtons.activeSelf);
        s.ControlChange(3);
        Assert.False(s.VirtualJoystick.activeSelf || s.TouchButtons.activeSelf);
        s.SetSensivity(55);
        // Sensitivity, control choice and quality are each saved to prefs; quality 3 marks the
        // middle background.
        s.GraphicSettings(3);
        Assert.Equal((3, 55f, 55f, 3), (PlayerPrefs.GetInt("ControlIndex"), s.TouchPadControl.axisX.speed, PlayerPrefs.GetFloat("ControlSensivity"), PlayerPrefs.GetInt("QualityLevelIndex")));
        Assert.Equal(new[] { false, true, false }, s.KaliteArkaPlanlar.Select(g => g.activeSelf));

        // The restart happens while paused, to show that it sets time and volume running again.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        s.RestartCurrentLevel();
        Host.Frame();
        // The old settings object no longer exists after the restart, which reloaded level 3.
        Assert.False(s);
        Assert.Equal((3, 1f, 1f, 1), (Application.loadedLevel, Time.timeScale, AudioListener.volume, Appodeal.Showing));
        // The settings from the reloaded scene are looked up by name to quit to level 0.
        GameObject.Find("Settings").GetComponent<InGameSettings>().QuitConfirmed();
        Host.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void PauseWithoutControlsRestoresTheSlowMotionAndQuitsWithoutAnInterstitial()
    {
        InGameSettingsWithoutControls s = null;
        Level(4, () =>
        {
            s = Make<InGameSettingsWithoutControls>("Settings");
            s.CallAds = Make<TumReklamlarınKombini>("Ads");
            s.InGameMenu = Make("InGameMenu", null, false);
            foreach (string n in "ResumeButtonText LowQualityButtonText MediumQualityButtonText HighQualityButtonText RestartButtonText BackToMainMenuButtonText".Split())
                Make<Text>(n, s.InGameMenu);
        });
        // A slowed time scale set before pausing is restored after resuming, instead of being set
        // to 1.
        Time.timeScale = 0.5f;
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal((0f, 0f, 8, "Resume"), (Time.timeScale, AudioListener.volume, Appodeal.Showing, Label("ResumeButtonText")));
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.Equal((0.5f, 1f, 0), (Time.timeScale, AudioListener.volume, Appodeal.Showing));
        Assert.False(s.InGameMenu.activeSelf);

        s.QuitConfirmed();
        Host.Frame();
        // After quitting to level 0, the test expects the lowest bit of Showing to be clear.
        Assert.Equal((0, 0), (Application.loadedLevel, Appodeal.Showing & 1));
    }

    [Fact]
    public void LookingAtTheDoorShowsTheHandAndAClickOpensIt()
    {
        // Level 1 is a prebuilt scene containing a Door that the player looks at from the start.
        Host.Load(1);
        Host.Frame();
        Assert.Contains("<hand>", Host.Drawn);

        Host.Click(960, 540);
        Run(1);
        GameObject door = GameObject.Find("Door");
        // Its played clip is the one named "door", and the door is left turned.
        Assert.Equal("door", string.Concat(door.GetComponent<AudioSource>().Played));
        Assert.NotEqual(Quaternion.identity, door.transform.localRotation);
    }

    [Fact]
    public void TheHandHidesForAFarOrPlainObjectThatAClickLeavesAlone()
    {
        Host.Load(1);
        GameObject door = GameObject.Find("Door");
        // At 3.5 m the door is out of reach and no hand is drawn.
        door.transform.position = new Vector3(0, 1.5f, 3.5f);
        Host.Frame();
        Assert.DoesNotContain("<hand>", Host.Drawn);

        // Back within reach but untagged, the door draws no hand and ignores the click.
        door.transform.position = new Vector3(0, 1.5f, 2);
        door.tag = "Untagged";
        Host.Click(960, 540);
        Host.Frame();
        Assert.DoesNotContain("<hand>", Host.Drawn);
        Assert.Empty(door.GetComponent<AudioSource>().Played);
    }

    [Fact]
    public void ClickingTheKeySavesItAndItsCounterReadsOneOfOne()
    {
        Level(2, () =>
        {
            // The player's eyes look down at the key on the floor.
            Transform eyes = Make("Eyes", Make("Player")).transform;
            // A 45° ray down from 1.5 m is at height 0.3 by z 1.2, inside the key's unit box
            // centred at y 0.6.
            eyes.localPosition = new Vector3(0, 1.5f, 0);
            eyes.localRotation = Quaternion.Euler(45, 0, 0);
            eyes.parent.gameObject.AddComponent<InteractScripts>().Camera_ = eyes;
            // Box's default z of 2 is overridden on the next line to put the key on the floor.
            var key = Box("Key", 0).AddComponent<KeyScript>();
            key.transform.position = new Vector3(0, 0.6f, 1.2f);
            key.PlayerPrefsKeyName = "DownStairsKey";
            key.AnahtarGui = Make<AnahtarAlmakGui>("KeyGui");
        });
        // The key's counter is drawn from the first frame, before anything is taken.
        Assert.Contains("0/1", Host.Drawn);

        // A click at the screen corner still takes the key, which is saved, counted and then
        // removed.
        Host.Click(0, 0);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("DownStairsKey"));
        Assert.Contains("1/1", Host.Drawn);
        Assert.False(GameObject.Find("Key"));
    }

    [Fact]
    public void TheEscapeItemEndsTheLevelOnlyOnceEnoughItemsAreCounted()
    {
        GameObject passed = null;
        Toggle settings = null;
        Button next = null;
        ToplanabilenNesnelerBabasız item = null;
        Level(2, () =>
        {
            Box("Player", 0, 0);
            // The exit needs one collected object, and on success saves level index 4.
            var exit = Box("KacısObjeleri", 0).AddComponent<KacisBolumleriItemGecme>();
            exit.GerekliObjeSayisi = 1;
            exit.LevelSelectButtonIndex = 4;
            settings = Make<Toggle>("SettingsButton");
            passed = Make("Passed", Make("BolumGecmeVeZamanPaneli"), false);
            next = Make<Button>("DevamEtButton");
            next.interactable = false;
            item = Box("Item", 5).AddComponent<ToplanabilenNesnelerBabasız>();
            item.GetComponent<AudioSource>().clip = Sounds[0];
        });
        // With nothing collected, clicking the exit neither shows the passed panel nor changes
        // time or prefs.
        Host.Click(0, 0);
        Host.Frame();
        Assert.False(passed.activeSelf || next.interactable);
        Assert.Equal((1f, 0), (Time.timeScale, PlayerPrefs.GetInt("KacisCurrentLevel")));

        // Collecting the item directly meets the count, so the next click ends the level and
        // freezes time.
        item.GetItem();
        Host.Click(0, 0);
        Host.Frame();
        Assert.True(passed.activeSelf && next.interactable && !settings.interactable);
        Assert.Equal((0f, 4), (Time.timeScale, PlayerPrefs.GetInt("KacisCurrentLevel")));
    }

    [Fact]
    public void ClickingTheLightSwitchTurnsOnItsLights()
    {
        GameObject lamp = null;
        Level(2, () =>
        {
            Box("Player", 0, 0);
            lamp = Make("Lamp", null, false);
            // The lamp starts inactive and is switched on by clicking the switch.
            Box("İsiklar", 0).AddComponent<IsıklarinAcılmasi>().Isıklar = new[] { lamp };
        });
        Host.Click(0, 0);
        Host.Frame();
        Assert.True(lamp.activeSelf);
    }

    [Fact]
    public void ALockedDoorRefusesWithItsHintUntilItsKeyIsSavedThenOpensToTheLoadingScreen()
    {
        DoorLockedScript door = null;
        // The same build runs twice, before and after the key is saved.
        Action build = () =>
        {
            Box("Player", 0, 0);
            door = Box("LockedDoorObject", 0).AddComponent<DoorLockedScript>();
            door.PlayerPrefsKeyName = "ExitKey";
            door.DoorIndex = 4;
            door.TipText = "Find the key";
            door.sesler = Sounds;
            door.GenelScreen = Make("Genel", null, false);
            door.LoadingScreen = Make("Loading", null, false);
        };
        Level(2, build);
        Host.Click(0, 0);
        Host.Frame();
        // Without the key the door plays clip "1" and shows its hint, which is gone after 8.1 s.
        Assert.Equal("1", string.Concat(door.audio.Played));
        Assert.Contains("Find the key", Host.Drawn);
        Run(8.1f);
        Assert.DoesNotContain("Find the key", Host.Drawn);

        PlayerPrefs.SetInt("ExitKey", 1);
        // The key pref is saved before the rebuild, so the door opens with clip "0", shows both
        // screens and saves start position 2.
        Level(2, build);
        Host.Click(0, 0);
        Run(1);
        Assert.Equal("0", string.Concat(door.audio.Played));
        Assert.NotEqual(Quaternion.identity, door.transform.localRotation);
        Assert.True(door.GenelScreen.activeSelf && door.LoadingScreen.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("StartPositionIndex"));
    }

    [Fact]
    public void TheTrapDoorOpensThenShutsBehindThePlayer()
    {
        MartaKapıyıArkadanKapatıcak door = null;
        Level(2, () =>
        {
            Box("Player", 0, 0);
            door = Box("TuzakKapı", 0).AddComponent<MartaKapıyıArkadanKapatıcak>();
            door.OpenValues = new Vector3(0, 90, 0);
            door.SesKontrol = true;
            door.sesler = Sounds;
        });
        // Two clicks 1 s apart, then 4 s to settle: the clips come in the order 0, 2, 1 and the
        // door ends closed.
        Host.Click(0, 0);
        Run(1);
        Host.Click(0, 0);
        Run(4);
        Assert.Equal("021", string.Concat(door.GetComponent<AudioSource>().Played));
        Assert.Equal(Quaternion.identity, door.transform.localRotation);
    }

    [Fact]
    public void AutomaticDoorsOpenOneByOneAndAToggleClosesOne()
    {
        DreamOtomatikOzelKapı[] doors = null;
        Level(2, () =>
        {
            // Seven doors at x 0, 2, … 12, each 2 m ahead.
            doors = Enumerable.Range(0, 7).Select(i => Box("Door" + i, i * 2).AddComponent<DreamOtomatikOzelKapı>()).ToArray();
            var manager = Make<RasgaleKapıManager>("Doors");
            manager.Kapılar = doors.Select(d => d.gameObject).ToArray();
            manager.DegisiklikZamanAralıgı = 3;
            foreach (var d in doors)
            {
                d.DoorOpenAngle = 90;
                d.transform.localRotation = Quaternion.Euler(270, 0, 0);
            }
        });
        // The first door opens between 1.9 and 2.1 s, and the next 3 s later, matching
        // DegisiklikZamanAralıgı.
        Run(1.9f);
        Assert.Equal(0, doors.Count(d => d.Acik));
        Run(0.2f);
        Assert.Equal(1, doors.Count(d => d.Acik));
        Run(3);
        Assert.Equal(2, doors.Count(d => d.Acik));
        // At 3 s apart the seventh door opens near 20 s, so by 30.1 s all of them are open at yaw
        // 90 on top of their 270 tilt.
        Run(25);
        Assert.All(doors, d => Assert.True(!d.Birkez && d.transform.localRotation == Quaternion.Euler(270, 90, 0)));

        // Toggling door 0 closes it again; one opening sound plus one closing sound make two.
        doors[0].ChangeDoorState();
        Run(5);
        Assert.True(!doors[0].Birkez && doors[0].transform.localRotation == Quaternion.Euler(270, 0, 0));
        Assert.Equal(2, doors[0].GetComponent<AudioSource>().Played.Count);
    }

    [Fact]
    public void AClickAnywhereStartsTheDoorAnimation()
    {
        Animator anim = null;
        Level(2, () =>
        {
            anim = Make<Animator>("Door");
            anim.enabled = false;
            anim.gameObject.AddComponent<DoorOpenTrigger>().anim = anim;
        });
        // A frame without a click leaves the door animation off; a click anywhere starts it.
        Host.Frame();
        Assert.False(anim.enabled);
        Host.Click(0, 0);
        Host.Frame();
        Assert.True(anim.enabled);
    }

    [Fact]
    public void AMovableObjectSlidesToItsTargetOnceAndLosesItsCollider()
    {
        NesnelerinHareketi drawer = null;
        Level(2, () =>
        {
            Box("Player", 0, 0);
            drawer = Box("InteractifNesne", 0).AddComponent<NesnelerinHareketi>();
            (drawer.ValueY, drawer.ValueZ, drawer.SesKontrol) = (1.5f, 3, true);
        });
        // Half a second after the click the drawer is still moving and keeps its collider.
        Host.Click(0, 0);
        Run(0.5f);
        Assert.NotNull(drawer.GetComponent<Collider>());
        // By 1.1 s it has reached (0, 1.5, 3), and its collider is gone.
        Run(0.6f);
        Assert.Equal(new Vector3(0, 1.5f, 3), drawer.transform.position);
        Assert.Null(drawer.GetComponent<Collider>());
        // Another toggle adds no sound: only the first slide played a clip.
        drawer.ChangeDoorState();
        Assert.Single(drawer.GetComponent<AudioSource>().Played);
    }

    [Fact]
    public void TheFoundObjectDoorRefusesWithItsMessageUntilEnoughAreFound()
    {
        GameObject player = null;
        AnahtarliBolumKapisi door = null;
        Level(2, () =>
        {
            player = Box("Player", 0, 0);
            door = Box("KacısKapıları", 0).AddComponent<AnahtarliBolumKapisi>();
            (door.GerekliObjeSayisi, door.HataMesajiString, door.sesler) = (1, "", Sounds);
            // A trigger clue 5 m to the side that the player can walk into.
            Box("Clue", 5).AddComponent<TetikliObjeler>().GetComponent<BoxCollider>().isTrigger = true;
        });
        // Without the clue the door shows its refusal and stays closed.
        Host.Click(0, 0);
        Host.Frame();
        Assert.Contains("You need to find the key", Host.Drawn);
        Assert.Equal(Quaternion.identity, door.transform.localRotation);

        // Walking into the clue's trigger counts it, after which KapıyıAc plays "1" then "0" and
        // opens the door.
        player.transform.position = new Vector3(5, 1.5f, 2);
        Host.Frame();
        door.KapıyıAc();
        Run(1);
        Assert.Equal("10", string.Concat(door.audio.Played));
        Assert.NotEqual(Quaternion.identity, door.transform.localRotation);
    }
}
