/*
 * Tests the game's cutscene, trigger and timer scripts. Each test builds its objects in a Level
 * callback, steps time with Host.Frame or Run, and asserts which objects are on, which cameras and
 * animators are enabled, and what is saved or loaded. Box places trigger colliders along x for a
 * non-trigger player box to walk into. On packs activeSelf flags into a digit string, so one
 * assertion checks a whole set of objects.
 */
using AppodealAds.Unity.Api;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;
using static Scenes;

public class CutsceneTests : HostTest
{
    /// <summary>
    /// Named object at (x, 0, 0) with a BoxCollider that is a trigger unless told otherwise; the
    /// player box is built with trigger false.
    /// </summary>
    static GameObject Box(float x, string name = "T", bool trigger = true)
    {
        GameObject g = Make(name);
        g.transform.position = new Vector3(x, 0, 0);
        g.AddComponent<BoxCollider>().isTrigger = trigger;
        return g;
    }

    /// <summary>
    /// Digits follow argument order and read activeSelf only, so a child of an inactive parent
    /// still gives 1.
    /// </summary>
    static string On(params GameObject[] g) { return string.Concat(g.Select(o => o.activeSelf ? 1 : 0)); }

    [Fact]
    public void KnifeThrowFliesACameraToItsTargetAndBackThenGivesControlBack()
    {
        BıcakFırlatma knife = null;
        GameObject player = null;
        Level(2, () =>
        {
            // The player starts at x -9 and is moved onto the knife trigger at 0 only after
            // loading.
            player = Box(-9, "Player", false);
            knife = Box(0).AddComponent<BıcakFırlatma>();
            knife.anim = Make<Animator>("Knife");
            knife.PlayerCamera = Make("PlayerCamera");
            knife.TargetCamera = Make("TargetCamera");
            knife.TargetCamera.transform.position = new Vector3(0, 0, 20);
            knife.GeciciKamera = Make("GeciciKamera", null, false);
            knife.Kontroller = Make("Controls");
            knife.OtherUI = Make("OtherUI");
        });
        GameObject cam = knife.GeciciKamera;
        GameObject[] hidden = { knife.PlayerCamera, knife.Kontroller, knife.OtherUI };
        Assert.False(knife.anim.enabled);

        player.transform.position = new Vector3(0, 0, 0);
        // One frame on the trigger turns the camera and animator on and turns the player camera,
        // controls and other UI off.
        Host.Frame();
        Assert.True(cam.activeSelf && knife.anim.enabled);
        Assert.Equal("000", On(hidden));
        Run(3);
        // Assert.Equal goes through Vector3.Equals, so the camera only has to come within 1e-5 of
        // (0, 0, 20).
        Assert.Equal(new Vector3(0, 0, 20), cam.transform.position);
        // At 5.5 s in all, the player camera, controls and other UI are back, the camera is off
        // and the animator speed is 5. The knife script is destroyed, so it reads false.
        Run(2.5f);
        Assert.Equal("111", On(hidden));
        Assert.False(cam.activeSelf);
        Assert.Equal(5, knife.anim.speed);
        Assert.False(knife);
    }

    [Fact]
    public void BasementSceneShowsMarthaThenTheStranglingAndCountsOneFoundObject()
    {
        // The counter is static, so it is zeroed before the scene raises it to 1.
        AnahtarliBolumKapisi.BulunanObjeSayisi = 0;
        BodrumKızımızAksiyon s = null;
        GameObject controls = null;
        Level(2, () =>
        {
            Make<AudioSource>("Cevre");
            controls = Make("Controls");
            s = Box(0).AddComponent<BodrumKızımızAksiyon>();
            s.Player = Box(-9, "Player", false);
            s.Camera = Make("AnimCamera", null, false);
            s.Camera.AddComponent<Animator>().enabled = false;
            s.Martha = Make("Martha", null, false);
            s.PlayerCopy = Make("PlayerCopy", null, false);
            s.BogazlanmaPref = Make("Bogazlanma", null, false);
            s.Kızımız = Make("Kızımız");
        });
        s.Player.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.False(GameObject.Find("Cevre").GetComponent<AudioSource>().enabled || controls.activeSelf || s.Player.activeSelf);
        Assert.True(s.Camera.activeSelf && s.Camera.GetComponent<Animator>().enabled);

        // Digit order below: Martha, PlayerCopy, BogazlanmaPref, Camera, Kızımız; times add up
        // from the trigger frame.
        GameObject[] cast = { s.Martha, s.PlayerCopy, s.BogazlanmaPref, s.Camera, s.Kızımız };
        // Martha appears by 6.2 s; by 9.2 s she is replaced by PlayerCopy and BogazlanmaPref; by
        // 9.7 s only BogazlanmaPref remains.
        Run(5.8f);
        Assert.Equal("00011", On(cast));
        Run(0.4f);
        Assert.Equal("10011", On(cast));
        Run(3);
        Assert.Equal("01111", On(cast));
        Run(0.5f);
        Assert.Equal("00100", On(cast));
        Assert.Equal(1, AnahtarliBolumKapisi.BulunanObjeSayisi);
    }

    [Fact]
    public void WalkingIntoTriggersFiresEachOnceAndTheComputerViewEndsOnTime()
    {
        GameObject player = null;
        GameObject[] o = null;
        Camera[] cam = null;
        Animator[] anim = null;
        BilgisayarTetikler pc = null;
        Level(2, () =>
        {
            // Widened to 50 along x, the player at the origin reaches the triggers from x 0 to 20
            // in a single frame.
            player = Box(0, "Player", false);
            player.GetComponent<BoxCollider>().size = new Vector3(50, 1, 1);
            player.transform.position = new Vector3(0, 0, 9);
            // o: 0 Plane, 1 Plane2, 2 "20", 3 Obje, 4 Follower, 5 Splash, 6 Pickup, 7 Pickup1, 8
            // Kol, 9 Kol2, 10 Compt1, 11 Compt2, 12 Move, 13 Look; 4, 5, 10 and 11 start inactive.
            o = "Plane,Plane2,20,Obje,Follower,Splash,Pickup,Pickup1,Kol,Kol2,Compt1,Compt2,Move,Look".Split(',')
                .Select(n => Make(n)).ToArray();
            foreach (int i in new[] { 4, 5, 10, 11 }) o[i].SetActive(false);
            cam = Enumerable.Range(0, 4).Select(i => Make<Camera>("Cam" + i)).ToArray();
            anim = Enumerable.Range(0, 3).Select(i => Make<Animator>("Anim" + i)).ToArray();
            cam[1].enabled = cam[3].enabled = anim[1].enabled = anim[2].enabled = false;
            // A one-second clip; after 1.2 s this animator must be off again.
            anim[2].runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 1 } } };

            var change = Box(0).AddComponent<CameraChangeTrigger>();
            change.camera1 = cam[0];
            change.camera2 = cam[1];
            var later = Box(0).AddComponent<CameraChangeTrigger>();
            later.transform.position = new Vector3(0, 0, 20);
            later.camera1 = cam[2];
            later.camera2 = cam[3];
            Box(2).AddComponent<Trigger>().anim = anim[0];
            Box(4).AddComponent<AnimasyonSinirsizTetik>().anim = anim[1];
            Box(6).AddComponent<AnimasyonTrigger>().anim = anim[2];
            var car = Box(8).AddComponent<ArabaSilTrigger>();
            car.pickup = o[6];
            car.pickup1 = o[7];
            Box(10).AddComponent<ArkanaBakTuzakScript>().Plane = o[0];
            Box(12).AddComponent<ArkanaBakTuzakScript2>().Plane = o[1];
            Box(14).AddComponent<ObjeOnOff>().Obje = o[3];
            Box(16).AddComponent<PlayerFollowTetik>().TakipEdenObje = o[4];
            Box(18).AddComponent<OrmanNextLevel>().SplashScreen = o[5];
            pc = Box(20).AddComponent<BilgisayarTetikler>();
            pc.camera1 = cam[2];
            pc.camera2 = cam[3];
            pc.Kol = o[8];
            pc.Kol2 = o[9];
            pc.Compt1 = o[10];
            pc.Compt2 = o[11];
            pc.TotalAnimTime = 3;
            pc.AnimTime1 = 1;
            pc.AnimTime2 = 2;
            pc.AltyaziZemin = Make<AltyazilarZemin>("Altyazi");
        });
        // The test hid none of these, so loading alone switched them off.
        Assert.False(anim[0].enabled || o[0].activeSelf || o[7].activeSelf || o[9].activeSelf);

        player.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        // Each camera pair swaps: 0 to 1 from the first trigger, 2 to 3 from the computer trigger.
        Assert.Equal(new[] { false, true, false, true }, cam.Select(c => c.enabled));
        Assert.True(anim.All(a => a.enabled));
        // "100011010100" means Plane, Follower, Splash, Pickup1 and Kol2 are on and the rest are
        // off; Look shrinks to zero scale.
        Assert.Equal("100011010100", On(o.Take(12).ToArray()));
        Assert.Equal(new Vector3(0, 0, 0), o[13].transform.localScale);

        // Stepping off and back on must fire nothing twice; Obje stays off.
        player.transform.position = new Vector3(0, 0, 9);
        Host.Frame();
        player.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.False(o[3].activeSelf);

        // With AnimTime1 1, AnimTime2 2 and TotalAnimTime 3, only Compt1 is on at 1.2 s. At 3.2 s
        // Kol2 alone of the four is off, cameras 2 and 3 swap back, Move is full size and the
        // collider is disabled.
        Run(1.2f);
        Assert.Equal("10", On(o[10], o[11]));
        Assert.False(anim[2].enabled);
        Run(2);
        Assert.Equal("1110", On(o[10], o[11], o[8], o[9]));
        Assert.True(cam[2].enabled && !cam[3].enabled && o[12].transform.localScale == Vector3.one);
        Assert.False(pc.GetComponent<BoxCollider>().enabled);

        // A later camera trigger keeps its camera.
        player.transform.position = new Vector3(0, 0, 20);
        Host.Frame();
        Host.Frame();
        Assert.True(!cam[2].enabled && cam[3].enabled);
    }

    [Fact]
    public void TimedScriptsSwitchOnAtTheirDelaysAndTheForestIntroRunsFastUntilControls()
    {
        GameObject[] o = null;
        Animator delayed = null, stopped = null;
        AudioSource sound = null;
        Blur2 blur = null;
        Level(2, () =>
        {
            // o: 0 Hands, 1 Left, 2 Right, 3 Hands2, 4 Thing, 5 Controls, 6 OldHand, 7 NewHand.
            o = "Hands,Left,Right,Hands2,Thing,Controls,OldHand,NewHand".Split(',').Select(n => Make(n)).ToArray();
            o[4].SetActive(false);
            var forest = Make<OrmanBaslangic>("Orman");
            forest.CountDown = 32.8f;
            forest.Controls = o[5];
            forest.eskiel = o[6];
            forest.yeniel = o[7];
            var hands = Make<EllerSonradanGelsin>("Eller");
            hands.Countdown = 1;
            hands.Hands = o[0];
            var joy = Make<JoystickCreate>("Joystick");
            joy.countdown = 1;
            joy.JoystickLeft = o[1];
            joy.JoystickRight = o[2];
            joy.Hands = o[3];
            delayed = Make<Animator>("Anim");
            delayed.enabled = false;
            delayed.gameObject.AddComponent<ZamanAyarlamaScript>().GecikmeSuresi = 2;
            var later = Make<ZamanAyarlamaScript>("Later");
            later.Objetipi = ZamanAyarlamaScript.GecikicekObje.Obje;
            later.GecikmeSuresi = 2;
            later.Objeler = new[] { o[4] };
            var bell = Make<ZamanAyarlamaScript>("Sound");
            bell.Objetipi = ZamanAyarlamaScript.GecikicekObje.Audio;
            bell.GecikmeSuresi = 2;
            (sound = bell.gameObject.AddComponent<AudioSource>()).clip = new AudioClip();
            stopped = Make<Animator>("Stopped");
            stopped.gameObject.AddComponent<ZamanliAnimDurdurma>().AnimTime = 3;
            blur = Make<Blur2>("Blur");
            blur.enabled = false;
            blur.blurShader = new Shader();
            var blurIcın = Make<BlurIcın>("BlurIcın");
            blurIcın.Sure = 2;
            blurIcın.Blur = blur;
        });
        // Loading sets the time scale to 1.1; it is back to 1 once Controls and NewHand appear
        // after 30 s in all.
        Assert.Equal(1.1f, Time.timeScale);
        Assert.Equal("000010", On(o[0], o[3], o[4], o[5], o[6], o[7]));
        Assert.Equal(new Vector3(0, 0, 0), o[1].transform.localScale);

        // At 1.5 s the one-second countdowns are done: Hands and Hands2 are on, the right joystick
        // is full size and OldHand is off. The two-second delays still wait.
        Run(1.5f);
        Assert.Equal("11000", On(o[0], o[3], o[4], o[5], o[6]));
        Assert.Equal(Vector3.one, o[2].transform.localScale);
        Assert.False(delayed.enabled || blur.enabled);
        Assert.Empty(sound.Played);
        // At 2.5 s every two-second delay has fired, the sound exactly once; the animator given
        // AnimTime 3 still runs until 3 s.
        Run(1);
        Assert.True(delayed.enabled && o[4].activeSelf && blur.enabled && stopped.enabled);
        Assert.Single(sound.Played);
        Run(0.5f);
        Assert.False(stopped.enabled);
        Assert.True(blur.iterations > 3);
        Run(27);
        Assert.Equal("11", On(o[5], o[7]));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FreeLookIntrosEndOnTheFixedCameraThenShowTheSplashOrAnAdAndTheNextMap()
    {
        // Registers the name the intros load next, for the loadedLevelName check.
        Host.Scene(2, "1-ilk map devamı", () => { });
        CameraFreeLook a = null;
        CameraFreeLook2 b = null;
        Level(3, () =>
        {
            a = Make<CameraFreeLook>("FreeLook");
            a.timer = 53;
            a.FreeCam = Make<Camera>("FreeCam");
            a.FixedCam = Make<Camera>("FixedCam");
            a.CarAnim = Make<Animator>("Car");
            a.Reklamlar = Make<TumReklamlarınKombini>("Ads");
            b = Make<CameraFreeLook2>("FreeLook2");
            b.timer = 51;
            b.FreeCam = Make<Camera>("FreeCam2");
            b.FixedCam = Make<Camera>("FixedCam2");
            b.SplashScreen = Make("Splash", null, false);
            a.FixedCam.enabled = b.FreeCam.enabled = b.FixedCam.enabled = false;
        });
        // By 43.5 s both views are on their fixed cameras, the splash shows, the car animator runs
        // and the scale is 1.
        Assert.Equal(1.2f, Time.timeScale);
        Run(43.5f);
        Assert.True(b.SplashScreen.activeSelf && b.FixedCam.enabled);
        Assert.True(a.FixedCam.enabled && !a.FreeCam.enabled && a.CarAnim.enabled);
        Assert.Equal(1, Time.timeScale);

        // 1.5 s later the next map has loaded, the lowest bit of Appodeal.Showing is set and the
        // car animator is off.
        Run(1.5f);
        Assert.Equal("1-ilk map devamı", Application.loadedLevelName);
        Assert.Equal(1, Appodeal.Showing & 1);
        Assert.False(a.CarAnim.enabled);
    }

    [Fact]
    public void TasvirSavesLevelTenAndShowsItsEndCanvasInTheLanguageAt67Seconds()
    {
        // TR selects the expected label texts; scene 13 is registered as MainAwake for
        // OpenMainMenu to load.
        PlayerPrefs.SetString("Language", "TR");
        Host.Scene(13, "MainAwake", () => { });
        TasvirScript t = null;
        Text[] labels = null;
        Level(2, () =>
        {
            t = Make<TasvirScript>("Tasvir");
            t.Canvas = Make("Canvas", null, false);
            t.Video = Make("Video");
            labels = new[] { Make<Text>("BackToMainMenuButtonText", t.Canvas), Make<Text>("ReplayButtonText", t.Canvas) };
        });
        // Loading scene 2 saves CurrentLevel 10, not the scene index; the canvas replaces the
        // video between 66.9 and 67.1 s.
        Assert.Equal(10, PlayerPrefs.GetInt("CurrentLevel"));
        Run(66.9f);
        Assert.Equal("01", On(t.Canvas, t.Video));
        Run(0.2f);
        Assert.Equal("10", On(t.Canvas, t.Video));
        Assert.Equal(new[] { "Devam Et", "Tekrar İzle" }, labels.Select(l => l.text));

        t.OpenMainMenu();
        Host.Frame();
        Assert.Equal(13, Application.loadedLevel);
    }

    [Fact]
    public void AnimationLoopRespawnsItsCloneAfterTheClipLength()
    {
        AnimasyonLoop loop = null;
        Level(2, () =>
        {
            // The prefab sits under an inactive holder and has one clip of length 2.
            GameObject prefab = Make("KapıyaVurmaPrefab", Make("Prefabs", null, false));
            prefab.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 2 } } };
            loop = Make<AnimasyonLoop>("Loop");
            loop.MarthaAttack = prefab;
        });
        // A first copy is already child 0; it lives at 1.9 s and is destroyed by 2.1 s, replaced
        // by a new copy.
        GameObject first = loop.transform.GetChild(0).gameObject;
        Run(1.9f);
        Assert.True(first);
        Run(0.2f);
        GameObject second = loop.transform.GetChild(0).gameObject;
        Assert.False(first);
        Assert.True(second && second != first);
    }

    [Fact]
    public void RandomSpawnUsesEveryPointOnceAndTheShuffleRepeatsNoNumber()
    {
        RandomSpawn spawn = null;
        Level(2, () =>
        {
            // The first three Host.Log entries, sorted, must be 0, 1 and 2, so the shuffle repeats
            // none.
            Make<NewBehaviourScript>("Shuffle");
            spawn = Make<RandomSpawn>("Spawner");
            spawn.maxNumbers = spawn.Spawn = 4;
            // Points at x 0, 5, 10 and 15 with Spawn 4: the sorted x values of the children show
            // each point used once.
            spawn.teleport = Enumerable.Range(0, 4).Select(i => Box(5 * i).transform).ToArray();
            spawn.Cenevar = new[] { Make("Cenevar", Make("Prefabs", null, false)) };
        });
        Assert.Equal(new[] { 0, 1, 2 }, Host.Log.Take(3).Select(int.Parse).OrderBy(i => i));
        Assert.Equal(new float[] { 0, 5, 10, 15 }, Enumerable.Range(0, 4).Select(i => spawn.transform.GetChild(i).position.x).OrderBy(x => x));
    }
}
