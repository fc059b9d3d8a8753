/*
 * Exercises the level objective scripts: pickups, keys, doors, switch boxes, timers, subtitles,
 * notes and start messages. It does this inside the simulated Unity host that HostTest provides.
 * Each test builds a scene through Level, or through Stage when it needs the shared level UI and
 * player. It places trigger objects with Thing, then drives them by calling their methods
 * directly, moving the player and advancing with Frame or Run. The checks read drawn strings, UI
 * text, active objects, PlayerPrefs and Time.timeScale. Ended bundles every check that a finished
 * level must pass, so it only works after Stage has filled the shared fields.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using cakeslice;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;
using static UnityEngine.Host;

public class ObjectiveTests : HostTest
{
    /// <summary>
    /// Panel that must become active when a level ends. Ended reads it, so it is only valid in
    /// tests built through Stage.
    /// </summary>
    GameObject end;
    /// <summary>
    /// Counter text shared by several tests. Some also reuse it as the target text of a timer,
    /// message or note.
    /// </summary>
    Text count;
    /// <summary>
    /// Starts non-interactable, so Ended can only pass once the end logic has enabled it.
    /// </summary>
    Button devam;
    /// <summary>
    /// Ended requires this to be non-interactable, and the pause tests expect resuming to make it
    /// interactable again.
    /// </summary>
    Toggle settings;
    Transform player;
    /// <summary>
    /// Per-instance counter that spaces out Thing objects. xUnit builds a new instance for each
    /// test, so it restarts at 0 every time.
    /// </summary>
    int things;

    /// <summary>
    /// Wraps Level with the objects most objective scripts expect to find. The shared objects are
    /// created before build runs, so objects made in build can already see the player, counter and
    /// end panel.
    /// </summary>
    void Stage(int level, Action build)
    {
        Level(level, () =>
        {
            settings = Make<Toggle>("SettingsButton");
            count = Make<Text>("ObjeToplamUI");
            // The end panel is made inactive under its parent, so end.activeSelf turning true
            // shows the script under test ended the level.
            end = Make("EndButtons", Make("BolumGecmeVeZamanPaneli"), false);
            devam = Make<Button>("DevamEtButton", end);
            devam.interactable = false;
            player = Make<BoxCollider>("Player").transform;
            // Parks the player at (-9,-9,-9), away from every Thing, so no trigger fires until a
            // test moves the player onto one.
            player.position = Vector3.one * -9;
            build();
        });
    }

    /// <summary>
    /// Each call places a trigger collider 3 units further along z: the first at 0, the second at
    /// 3, the third at 6. It also gives the object an AudioSource with a 1-second clip, then adds
    /// the component under test to the same object.
    /// </summary>
    T Thing<T>(string name) where T : Component, new()
    {
        var box = Make<BoxCollider>(name);
        box.isTrigger = true;
        box.transform.position = Vector3.forward * 3 * things++;
        box.gameObject.AddComponent<AudioSource>().clip = new AudioClip { length = 1 };
        return box.gameObject.AddComponent<T>();
    }

    /// <summary>
    /// All five conditions must hold together. For example, Ended("Kacis", 4) also requires
    /// PlayerPrefs "KacisCurrentLevel" to equal 4.
    /// </summary>
    bool Ended(string mode, int level) =>
        end.activeSelf && devam.interactable && !settings.interactable && Time.timeScale == 0 && PlayerPrefs.GetInt(mode + "CurrentLevel") == level;

    [Fact]
    public void ATakenKeyIsSavedAndTheCountersReadOneOfOne()
    {
        KeyScript key = null;
        Level(2, () =>
        {
            key = Make<KeyScript>("Key");
            key.PlayerPrefsKeyName = "ExitKey";
            key.AnahtarGui = Make<AnahtarAlmakGui>("Gui");
            // Two extra GUIs with KeyIndex 1 and 2 join the key's own GUI. The asserts expect all
            // three counters to move together.
            for (int i = 1; i < 3; i++) Make<AnahtarAlmakGui>("Gui" + i).KeyIndex = i;
        });
        // Entries equal to "<>" are dropped before comparing, so only the three counter strings
        // are checked.
        Assert.Equal(new[] { "0/1", "0/1", "0/1" }, Drawn.Where(s => s != "<>"));
        key.GetKey();
        // The key object is expected to be gone only after a frame has passed following GetKey.
        Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("ExitKey"));
        Assert.Equal(new[] { "1/1", "1/1", "1/1" }, Drawn.Where(s => s != "<>"));
        Assert.False(GameObject.Find("Key"));
    }

    [Fact]
    public void PickupsCountOnceTowardTheDoorThenGo()
    {
        AnahtarliBolumKapisi door = null;
        BolumKapisiAnahtari key = null;
        FabrikaKacisBicaklarinHareketi blades = null;
        ToplanabilenNesneler shut = null, loose = null;
        Component spot = null;
        Outline glow = null;
        Stage(2, () =>
        {
            door = Thing<AnahtarliBolumKapisi>("Door");
            door.sesler = new[] { new AudioClip { name = "open" }, new AudioClip { name = "no" } };
            door.HataMesajiString = "";
            // The door needs four items. It must refuse the first open attempt and accept the
            // second, after the blades are also taken.
            door.GerekliObjeSayisi = 4;
            key = Thing<BolumKapisiAnahtari>("Key");
            key.TekilOutlineAcilacakMi = true;
            key.TekilOutlineObje = glow = Make<Outline>("Glow");
            glow.enabled = false;
            spot = Thing<TetikliObjeler>("Spot");
            spot.gameObject.AddComponent<OutlineEffectTrigger>().OutlineEffectObject = glow;
            blades = Thing<FabrikaKacisBicaklarinHareketi>("Knives");
            blades.Animator_ = Make<Animator>("Blades");
            shut = Thing<ToplanabilenNesneler>("Shut");
            loose = Thing<ToplanabilenNesneler>("Loose");
            shut.Babası = loose.Babası = Make<NesnelerinHareketi>("Drawer").gameObject;
        });
        // Taking the key twice must still count once, and it must switch the key's outline on.
        key.GetItem();
        key.GetItem();
        Assert.True(glow.enabled);
        // The player offset is 0, then 5 on every axis, then 0 again. So the player enters the
        // spot, leaves it, and enters once more, and the glow ends disabled.
        for (int i = 0; i < 3; i++)
        {
            player.position = spot.transform.position + Vector3.one * 5 * (i % 2);
            Frame();
        }
        Assert.False(glow.enabled);
        shut.GetItem();
        // Shut is taken before the drawer's state changes, Loose after it. The final Find check
        // expects only Shut to remain.
        shut.Babası.GetComponent<NesnelerinHareketi>().ChangeDoorState();
        loose.GetItem();
        door.KapıyıAc();
        blades.GetItem();
        door.KapıyıAc();
        // The door must play "no" on the first open attempt and "open" on the second, and nothing
        // else.
        Assert.Equal(new[] { "no", "open" }, door.audio.Played.Select(a => a.name));
        // The blades' IsTrue flag is checked only after 1.1 s of play.
        Run(1.1f);
        Assert.True(blades.Animator_.GetBool("IsTrue"));
        Assert.Equal(new[] { "Shut" }, new[] { "Key", "Knives", "Shut", "Loose" }.Where(n => GameObject.Find(n)));
    }

    [Fact]
    public void TheEscapeItemEndsTheLevelOnceAllAreFoundAndCornersCount()
    {
        // The counter is static, so it keeps its value between tests. Presetting it makes the
        // result here independent of test order.
        CornerRotater.BulunanRotatorSayisi = 2; // left by the last try
        KacisBolumleriItemGecme exit = null;
        ToplanabilenNesnelerBabasız a = null, b = null;
        CornerRotater corner = null;
        Outline glow = null;
        Stage(5, () =>
        {
            exit = Make<KacisBolumleriItemGecme>("Exit");
            exit.GerekliObjeSayisi = 2;
            exit.LevelSelectButtonIndex = 4;
            var outline = Make<AdetliOutlineEffect>("Outline");
            outline.OutlineEffectObject = glow = Make<Outline>("Glow");
            outline.IstenenAdet = 2;
            a = Thing<ToplanabilenNesnelerBabasız>("A");
            b = Thing<ToplanabilenNesnelerBabasız>("B");
            a.OutlineAcilacakMi = b.OutlineAcilacakMi = true;
            a.AdetliOutline = b.AdetliOutline = outline;
            corner = Thing<CornerRotater>("Rotator");
            corner.sesler = new[] { new AudioClip() };
            corner.Corner = Make("Corner");
            corner.RotateYValue = 90;
        });
        Assert.Equal("0/2", count.text);
        corner.RotateCorner();
        corner.RotateCorner();
        // A is taken twice, and the exit is tried while B is still missing. The level must not
        // end, and the counted outline must already be glowing.
        a.GetItem();
        a.GetItem();
        exit.BolumuGec();
        Assert.True(glow.enabled && !end.activeSelf);
        b.GetItem();
        // After B is taken and 3 s pass, both pickups and the rotator's collider are gone and the
        // glow is off.
        Run(3);
        Assert.False(glow.enabled || GameObject.Find("A") || GameObject.Find("B") || corner.GetComponent<BoxCollider>());
        Assert.Equal("1/2", count.text);
        // Two RotateCorner calls with RotateYValue 90 must leave the corner's local y angle at 90,
        // compared to 0 decimal places.
        Assert.Equal(90, corner.Corner.transform.localEulerAngles.y, 0);
        exit.BolumuGec();
        // The exit used LevelSelectButtonIndex 4, so Ended checks that "KacisCurrentLevel" was
        // saved as 4.
        Assert.True(Ended("Kacis", 4));
    }

    [Fact]
    public void TheKnifeLetsTheStabEndTheLevel()
    {
        Dream7BicakAlma knife = null;
        Dream7MarthaBicaklama m = null;
        Stage(7, () =>
        {
            knife = Thing<Dream7BicakAlma>("Knife");
            m = Thing<Dream7MarthaBicaklama>("Martha");
            m.gameObject.AddComponent<Animator>().enabled = false;
            m.MarthaIdleAnim = Make<Animator>("Idle");
            m.Player = player.gameObject;
            // All three sound slots share the object's AudioSource, which Thing added.
            m.SesKaynagı1 = m.SesKaynagı2 = m.SesKaynagı3 = m.GetComponent<AudioSource>();
            m.sesler = new AudioClip[4];
            m.GerekliObjeSayisi = 1;
            m.LevelSelectButtonIndex = 7;
        });
        Assert.Equal("0/1", count.text);
        // Stabbing before the knife is taken must only show the warning line. The line is still
        // drawn at 9.9 s and gone by 10.1 s.
        m.MarthayıBıcakla();
        Run(9.9f);
        Assert.Equal(new[] { "You have not found everything yet" }, Drawn);
        Run(0.2f);
        Assert.Empty(Drawn);
        knife.GetItem();
        Assert.Equal("1/1", count.text);
        // With the knife taken, the stab hides the player and disables the idle animator. The
        // level counts as ended 15.1 s later.
        m.MarthayıBıcakla();
        Assert.False(player.gameObject.activeSelf || m.MarthaIdleAnim.enabled);
        Run(15.1f);
        Assert.True(Ended("Kabus", 7));
    }

    [Fact]
    public void SwitchesCountToTheEndAndTheMainBoxWaitsForThem()
    {
        ElektirikKutusuYavru a = null, b = null;
        ElektirikKutulariAna early = null, main = null;
        OtomatikIsıklar spot = null;
        Stage(8, () =>
        {
            spot = Thing<OtomatikIsıklar>("Spot");
            spot.Isıklar = Make<IsıklarinAcılmasi>("Lights");
            spot.Isıklar.Isıklar = new[] { Make("L1", null, false), Make("L2", null, false) };
            a = Thing<ElektirikKutusuYavru>("A");
            b = Thing<ElektirikKutusuYavru>("B");
            a.SpotLight = Make("LightA", null, false);
            b.SpotLight = Make("LightB", null, false);
            a.GerekliSalterSayisi = b.GerekliSalterSayisi = 2;
            b.LevelSelectButtonIndex = 8;
            early = Thing<ElektirikKutulariAna>("Early");
            main = Thing<ElektirikKutulariAna>("Main");
            // In both boxes, clip 0 is named "fail" and clip 1 "on", so the played clip's name
            // shows which path each call took.
            early.Sesler = main.Sesler = new[] { new AudioClip { name = "fail" }, new AudioClip { name = "on" } };
            main.SpotLight = Make("Spot", null, false);
            main.Martha = Make("Martha");
            early.GerekliSalterSayisi = main.GerekliSalterSayisi = 2;
            main.LevelSelectButtonIndex = 9;
        });
        player.position = spot.transform.position;
        // The early box is tried before any switch is on and must play "fail". It still loses its
        // collider, as switch A does after its own call.
        early.IsigiAc();
        a.IsigiAc();
        Frame();
        // Standing on the spot for one frame must have switched on both lights.
        Assert.True(spot.Isıklar.Isıklar.All(l => l.activeSelf));
        Assert.Equal("fail", early.SesKaynagi.Played.Single().name);
        Assert.Null(early.GetComponent<BoxCollider>() ?? a.GetComponent<BoxCollider>());
        Assert.Equal("1/2", count.text);
        // Only A's spotlight is on, and one of two switches is not enough to end the level.
        Assert.True(a.SpotLight.activeSelf && !b.SpotLight.activeSelf && !end.activeSelf);
        // Switch B, the second of two, ends the level at once and saves 8 from its
        // LevelSelectButtonIndex.
        b.IsigiAc();
        Assert.Equal("2/2", count.text);
        Assert.True(Ended("Kabus", 8));
        // The main box then plays "on", lights its spotlight and hides Martha. It overwrites the
        // saved level with its own index 9.
        main.IsigiAc();
        Assert.Equal("on", main.SesKaynagi.Played.Single().name);
        Assert.True(main.SpotLight.activeSelf && !main.Martha.activeSelf);
        Assert.True(Ended("Kabus", 9));
    }

    [Fact]
    public void AFlickeringLightKeepsTogglingWithinItsIntervals()
    {
        GameObject light = null;
        Level(2, () => Make<SeyirenIsik>("Flicker").myLight = light = Make("Light"));
        int toggles = 0;
        // Counts how often the light's active state flips over 720 frames. Assert.InRange is
        // inclusive, so 3 to 13 flips pass.
        for (int i = 0; i < 720; i++)
        {
            bool was = light.activeSelf;
            Frame();
            if (light.activeSelf != was) toggles++;
        }
        Assert.InRange(toggles, 3, 13);
    }

    [Fact]
    public void TheTimeLimitEndsTheLevel()
    {
        Stage(9, () =>
        {
            var limit = Make<GerisayimBolumBitis>("Limit");
            // With a 2 s limit, the level has not ended after 1 s but has after 1.2 s, and Ended
            // expects index 5 saved under "KabusCurrentLevel".
            limit.BolumZamanSiniri = 2;
            limit.LevelSelectButtonIndex = 5;
        });
        Run(1);
        Assert.False(end.activeSelf);
        Run(0.2f);
        Assert.True(Ended("Kabus", 5));
    }

    [Fact]
    public void TheCountdownShowsMinutesAndSecondsThenEnds()
    {
        Stage(9, () =>
        {
            var timer = Make<ZamanBolumYoneticisi>("Timer");
            timer.GeriSayimText = count;
            // With a 126 s limit, the counter first reads "2:05". It reads "0:00" after 125 s
            // while the end panel stays hidden, and the end state appears 0.2 s later.
            timer.BolumZamanSiniri = 126;
        });
        Assert.Equal("2:05", count.text);
        Run(125);
        Assert.Equal("0:00", count.text);
        Assert.False(end.activeSelf);
        Run(0.2f);
        Assert.True(end.activeSelf && !settings.interactable && Time.timeScale == 0);
    }

    [Fact]
    public void TimedSubtitlesShowInTurnInTheChosenLanguage()
    {
        // Switching to TR first means the drawn lines below are the TR strings.
        Language.SwitchLanguage("TR");
        Level(2, () => Make<Altyazilar>("Subs"));
        // Nothing is drawn at 0.9 s. The second line appears by 1.1 s and is replaced by the third
        // 3 s later.
        Run(0.9f);
        Assert.Empty(Drawn);
        Run(0.2f);
        Assert.Equal(new[] { "Altyazı 2" }, Drawn);
        Run(3);
        Assert.Equal(new[] { "Altyazı 3" }, Drawn);
        Run(3.5f);
        Assert.Empty(Drawn);
    }

    [Fact]
    public void FloorAndCellarTriggersShowTheirLinesOnceForTheirTime()
    {
        AltyazilarZeminTetik1 note = null;
        AltyazilarBodrumTetikleri now = null, later = null, stray = null;
        Stage(3, () =>
        {
            // The player carries AltyazilarBodrum and each trigger is a Thing, so moving the
            // player onto one is what fires it.
            player.gameObject.AddComponent<AltyazilarBodrum>();
            note = Thing<AltyazilarZeminTetik1>("Note");
            note.Altyazi = Make<AltyazilarZemin>("Subs");
            now = Thing<AltyazilarBodrumTetikleri>("Now");
            later = Thing<AltyazilarBodrumTetikleri>("Later");
            stray = Thing<AltyazilarBodrumTetikleri>("Stray");
            now.AltyaziIndex = 1;
            stray.AltyaziIndex = 3;
        });
        // Standing on Stray draws nothing through 0.9 s. At 1.1 s the player moves on, and the
        // asserts after this show nothing from Stray.
        player.position = stray.transform.position;
        Run(0.9f);
        Assert.Empty(Drawn);
        Run(0.2f);
        player.position = note.transform.position;
        Frame();
        Assert.Equal(new[] { "Subtitle 8", "Subtitle 9" }, Drawn);
        Run(3);
        player.position = now.transform.position;
        Frame();
        // The Now line replaces the first of Note's two lines while Subtitle 9 stays. Both trigger
        // objects must then be gone.
        Assert.Equal(new[] { "Subtitle 16", "Subtitle 9" }, Drawn);
        Assert.False(GameObject.Find("Note") || GameObject.Find("Now"));
        Run(2.1f);
        // Subtitle 9 is gone 2.1 s later. Subtitle 16 is gone after one more second.
        Assert.Equal(new[] { "Subtitle 16" }, Drawn);
        Run(1);
        Assert.Empty(Drawn);
        player.position = later.transform.position;
        // Standing on Later draws nothing for 4.4 s, and Subtitle 15 appears by 4.6 s.
        Run(4.4f);
        Assert.Empty(Drawn);
        Run(0.2f);
        Assert.Equal(new[] { "Subtitle 15" }, Drawn);
    }

    [Fact]
    public void TriggeredLinesShowOnceAndCountedOnesAtTheirCount()
    {
        var cues = new GenelAltyaziTetik[3];
        Outline glow = null;
        Stage(4, () =>
        {
            var counted = Make<AdetliAltyaziTetik>("Counted");
            counted.AltyaziMesajiString = "Kacis_Note";
            counted.GerekliTriggerAdet = 2;
            counted.AdetliOutlineAcilacakMi = true;
            counted.OutlineEffectObject = glow = Make<Outline>("Glow");
            // Cues 0 and 1 are counted toward the two triggers Counted needs. Cue 2 is not counted
            // and also carries two more subtitle components.
            for (int i = 0; i < 3; i++)
            {
                cues[i] = Thing<GenelAltyaziTetik>("Cue" + i);
                cues[i].AltyaziMesajiString = "Run_Note";
                cues[i].AdetliMi = i < 2;
                cues[i].AdetliAltyazi = counted;
            }
            cues[2].gameObject.AddComponent<AltyaziTrigger>();
            cues[2].gameObject.AddComponent<AnahtarBulunmaAltyaziTetik>();
        });
        var shown = new string[5];
        for (int i = 0; i < 5; i++)
        {
            // The visits follow i % 3: cues 0, 1, 2, 0, 1. The last two repeat earlier cues, so
            // the display must stay as it was after cue 2.
            player.position = cues[i % 3].transform.position;
            Frame();
            shown[i] = string.Join(",", Drawn);
        }
        // The first counted cue shows nothing, the second reaches the count of 2 and shows
        // Counted's line, and cue 2 adds its own lines.
        Assert.Equal(new[] { "", "Escapes", "Escapes,Run!,Subtitle 13,Subtitle 14" }, shown.Take(3));
        Assert.Equal(shown[2], shown[4]);
        Assert.False(glow.enabled);
        // After 5 s only "Run!" remains, and 2 s later nothing is drawn.
        Run(5);
        Assert.Equal(new[] { "Run!" }, Drawn);
        Run(2);
        Assert.Empty(Drawn);
    }

    [Fact]
    public void TheIntroShowsItsLinesThenOpensTheStartMessage()
    {
        AnimCamController intro = null;
        BolumMesajıKontrol msg = null;
        Stage(4, () =>
        {
            msg = Make<Canvas>("Message").gameObject.AddComponent<BolumMesajıKontrol>();
            msg.GetComponent<Canvas>().enabled = false;
            msg.GecikmeVar = true;
            msg.BolumBaslangicMesajıText = msg.BolumMesajıText = count;
            intro = Make<AnimCamController>("Intro");
            // The intro is sampled once per second. Subtitles 1 to 3 show in turn, and nothing
            // shows at 4 s.
            intro.AltyaziCikisTime = new[] { 1f, 2, 3, 4 };
            intro.BolumMesaji = msg;
            intro.Controls = Make("Controls");
            intro.MainCamera = Make("Main Camera", null, false);
        });
        var lines = "";
        for (int i = 0; i < 4; i++)
        {
            Run(1);
            lines += string.Join(",", Drawn) + ";";
        }
        Assert.Equal("Subtitle 1;Subtitle 2;Subtitle 3;;", lines);
        Assert.True(intro.Controls.activeSelf && intro.MainCamera.activeSelf && msg.GetComponent<Canvas>().enabled);
        // By then the Intro object is gone, and the time scale has not been returned to 1.
        Assert.False(GameObject.Find("Intro") || Time.timeScale == 1);
    }

    [Fact]
    public void TheStartMessagePausesTheLevelAndOkResumesIt()
    {
        Language.SwitchLanguage("TR");
        BolumMesajıKontrol msg = null;
        Stage(3, () =>
        {
            msg = Make<Canvas>("Message").gameObject.AddComponent<BolumMesajıKontrol>();
            msg.BolumBaslangicMesajıText = count;
            msg.BolumMesajıText = Make<Text>("OkText");
        });
        // In TR the opening text and OK text are these strings, and the level starts paused with
        // settings locked.
        Assert.Equal(new[] { "BolumBaslangicMesajı3", "Tamam" }, new[] { count.text, msg.BolumMesajıText.text });
        Assert.False(settings.interactable || Time.timeScale == 1);
        // Closing the message must unlock settings, resume time and hide its canvas.
        msg.BaslangicMesajiniKapat();
        Assert.True(settings.interactable && Time.timeScale == 1);
        Assert.False(msg.GetComponent<Canvas>().enabled);
    }

    [Fact]
    public void AChapterNotePausesAndReopensOnlyWhileRunning()
    {
        OzelNotPaneli panel = null;
        Stage(3, () =>
        {
            panel = Make<Canvas>("Panel").gameObject.AddComponent<OzelNotPaneli>();
            panel.BolumNoteString = "Hikaye_Note";
            panel.BolumBaslangicMesajıText = count;
            panel.BolumMesajıOkText = Make<Text>("Ok");
            panel.Reklamlar = Make<TumReklamlarınKombini>("Ads");
        });
        Assert.Equal("Story", count.text);
        Assert.Equal(0, Time.timeScale);
        panel.BaslangicMesajiniKapat();
        // Forcing the time scale to 0 stands for a paused game. Neither the second close nor the
        // open may change the canvas or set the scale back to 1.
        Time.timeScale = 0;
        panel.BaslangicMesajiniKapat();
        panel.BaslangicMesajiniAc();
        Assert.False(panel.GetComponent<Canvas>().enabled || Time.timeScale == 1);
        Time.timeScale = 1;
        panel.BaslangicMesajiniAc();
        // Once running, opening shows the canvas, pauses time again and leaves Appodeal.Showing at
        // 8.
        Assert.True(panel.GetComponent<Canvas>().enabled && Appodeal.Showing == 8 && Time.timeScale == 0);
    }

    [Fact]
    public void NotesUnlockAndOpenWithAPause()
    {
        NotlarKontrol notes = null;
        Stage(3, () =>
        {
            notes = Make<NotlarKontrol>("Notes");
            notes.MesajButtons = new[] { Make<Button>("B0"), Make<Button>("B1") };
            notes.NotlarObject = new[] { Make("N0", null, false), Make("N1", null, false) };
            notes.NotlarText = new[] { Make<Text>("T0"), Make<Text>("T1") };
            notes.OkeyTexts = new[] { count };
            // Texts follow the start number plus index plus one: with start 4, note 0 reads
            // "OyunİciNotlar5" and note 1 reads "OyunİciNotlar6".
            notes.OyunİciNotlarBaslangicSeriNo = 4;
        });
        Assert.Equal(new[] { "OyunİciNotlar5", "OyunİciNotlar6", "OK" }, notes.NotlarText.Append(count).Select(t => t.text));
        // Unlocking note 1 makes only its button interactable.
        notes.NotuAc(1);
        Assert.Equal(new[] { false, true }, notes.MesajButtons.Select(b => b.interactable));
        notes.BaslangicMesajiniAc(1);
        // Note 0 was never unlocked, so opening it must not activate N0. Only N1 shows, with
        // settings locked and time paused.
        notes.BaslangicMesajiniAc(0);
        Assert.True(GameObject.Find("N1") && !GameObject.Find("N0") && !settings.interactable);
        Assert.Equal(0, Time.timeScale);
        // Closing note 1 hides it and restores settings and time.
        notes.BaslangicMesajiniKapat(1);
        Assert.True(settings.interactable && Time.timeScale == 1);
        Assert.False(GameObject.Find("N1"));
    }

    [Fact]
    public void ANotePageOpensAndItsBackButtonClosesIt()
    {
        NoteOpen note = null;
        DeleteNote bin = null;
        Stage(3, () =>
        {
            note = Thing<NoteOpen>("Note");
            note.gameObject.AddComponent<Renderer>().material = new Material { mainTexture = new Texture2D { name = "page" } };
            note.OpenAble = true;
            bin = Thing<DeleteNote>("Bin");
            bin.Note = note.gameObject;
        });
        // Runs the open, Back-click, close cycle twice. The AudioSource is expected to have played
        // twice per cycle, so 2 and then 4 sounds in total.
        for (int i = 1; i <= 2; i++)
        {
            note.ChangeOpenStatus();
            Frame();
            Assert.Equal(new[] { "<page>", "[Back]" }, Drawn);
            // The click at (960, 150) is followed by a frame before the note is toggled shut.
            Click(960, 150);
            Frame();
            note.ChangeOpenStatus();
            Frame();
            Assert.Empty(Drawn);
            Assert.Equal(2 * i, note.GetComponent<AudioSource>().Played.Count);
            Run(6);
        }
        // Stepping onto the Bin trigger must deactivate the note object it was given.
        player.position = bin.transform.position;
        Frame();
        Assert.False(note.gameObject.activeSelf);
    }
}
