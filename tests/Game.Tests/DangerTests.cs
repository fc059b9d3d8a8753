/*
 * Drives each danger, trap and sound script through a few seconds of simulated play and asserts on
 * what shows: drawn text, active objects, enabled audio and blur, animator flags, time scale and
 * saved prefs. Most tests build their scene with Stage inside the Level callback, and Stage fills
 * the panel, settings, controls and player fields that the assertions read afterwards. Time passes
 * through Run in 1/60 s frames, so Run(3) is 180 frames, or through single Host.Frame calls.
 */
using System.Collections.Generic;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class DangerTests : HostTest
{
    /// <summary>
    /// Only Stage sets these, so a test that doesn't call Stage must not read them.
    /// </summary>
    GameObject panel, settings, controls, player;

    // A level's HUD, dead panel, ads and struggle, the player 3 m off and a danger at the origin, wired by field name.
    T Stage<T>() where T : MonoBehaviour, new()
    {
        // Make's false argument leaves the dead panel inactive, so a test can check that it stays
        // hidden until its delay has passed.
        panel = Scenes.Make("DeadPanel", null, false);
        Scenes.Make<Text>("RetryButtonText", panel);
        Scenes.Make<Text>("BackToMainMenuButtonText", panel);
        (player = Scenes.Make("Player")).AddComponent<BoxCollider>();
        // At 3 m from the danger at the origin, the player is within the SeekRange of 10 wired
        // below but outside the AttackRange of 1.
        player.transform.position = new Vector3(0, 0, -3);
        T m = Scenes.Make<T>("Danger");
        // The danger's own Animator carries the IsFound and IsCatched flags the tests read back.
        m.gameObject.AddComponent<Animator>();
        m.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        // Entries are matched to fields by exact name, so both "Player" and "player" are listed,
        // and an entry with no matching field on T is silently ignored.
        var wires = new Dictionary<string, object>
        {
            ["Player"] = player, ["player"] = player, ["DeadPanel"] = panel, ["SettingButton"] = settings = Scenes.Make("SettingButton"),
            ["Controls"] = controls = Scenes.Make("Controls"), ["CallAds"] = Scenes.Make<TumReklamlarınKombini>("Ads"),
            ["audio"] = m.gameObject.AddComponent<AudioSource>(), ["SeekRange"] = 10f, ["AttackRange"] = 1f, ["Speed"] = 1f
        };
        // Each struggle stage gets a disabled Animator with a single 2 s clip, wired twice: the
        // animator under name+"Anim" and its object under name+"Item".
        foreach (string n in new[] { "Bogusma", "Olme", "Kurtulma" })
        {
            var a = Scenes.Make<Animator>(n);
            a.enabled = false;
            a.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { length = 2 } } };
            wires[n + "Anim"] = a;
            wires[n + "Item"] = a.gameObject;
        }
        // GetFields returns public fields only, so a private field is never wired.
        foreach (var f in typeof(T).GetFields())
            if (wires.TryGetValue(f.Name, out object v)) f.SetValue(m, v);
        // Disabled after wiring, so a later enabled value shows that the danger itself switched
        // its sound on.
        m.GetComponent<AudioSource>().enabled = false;
        return m;
    }

    /// <summary>
    /// Joins the two dead-panel labels with "/". A label that isn't found adds an empty part, and
    /// if neither is found the result is "/", so "Retry/Main Menu" shows that both were found with
    /// their English texts.
    /// </summary>
    static string DeadPanel() => string.Join("/", new[] { "RetryButtonText", "BackToMainMenuButtonText" }.Select(n => GameObject.Find(n)?.GetComponent<Text>().text));

    [Fact]
    public void AChaserRunsAtThePlayerCatchesHimAndShowsTheDeadPanel()
    {
        PlayerSeekAndAttack m = null;
        Level(2, () =>
        {
            m = Stage<PlayerSeekAndAttack>();
            m.gameObject.AddComponent<Patrol>();
            m.ChaseAudioSource = Scenes.Make<AudioSource>("Chase");
        });
        // The first frame alone puts the chaser into its found state: "Run!" is drawn, the chase
        // sound plays and IsFound is set.
        Assert.Contains("Run!", Host.Drawn);
        Assert.True(m.ChaseAudioSource.enabled && m.GetComponent<Animator>().GetBool("IsFound"));

        // Six frames are enough for the catch, which swaps the chase sound for the danger's own
        // audio.
        Run(0.1f);
        Assert.Contains("You died", Host.Drawn);
        Assert.True(m.GetComponent<AudioSource>().enabled && m.GetComponent<Animator>().GetBool("IsCatched"));
        // At the moment of the catch the settings button, controls and chase sound are off, and
        // the dead panel is still hidden.
        Assert.False(settings.activeSelf || controls.activeSelf || m.ChaseAudioSource.enabled || panel.activeSelf);
        // The panel and its labels appear only after the following 3 s.
        Run(3);
        Assert.Equal("Retry/Main Menu", DeadPanel());
    }

    [Fact]
    public void APatrolWalksItsNodesInALoopOnlyAtFullTimeScale()
    {
        Patrol p = null;
        Level(2, () =>
        {
            p = Scenes.Make<Patrol>("Guard");
            p.Nodes = new[] { Scenes.Make("A").transform, Scenes.Make("B").transform };
            // The two nodes are 4 m apart along x, at z -4.
            p.Nodes[0].position = new Vector3(0, 0, -4);
            p.Nodes[1].position = new Vector3(4, 0, -4);
            p.PatrolSpeed = 0.1f;
            p.Patrol_ = true;
        });
        // After 45 frames the guard targets node 1, and 30 frames later node 0 again, so the index
        // wraps back to the start.
        Run(0.75f);
        Assert.Equal(1, p.NodeIndex);
        Run(0.5f);
        Assert.Equal(0, p.NodeIndex);

        // At half time scale the guard is expected not to move at all during a whole second.
        Time.timeScale = 0.5f;
        Vector3 at = p.transform.position;
        Run(1);
        Assert.Equal(at, p.transform.position);
    }

    [Fact]
    public void TheFirePatrolBurnsOnlyThePlayerAndFreezesOnTheDeadPanel()
    {
        PatrolAtes f = null;
        Blur blur = null;
        Level(2, () =>
        {
            f = Stage<PatrolAtes>();
            f.PlayerMainCamera = (blur = Scenes.Make<Blur>("Main Camera")).gameObject;
            blur.enabled = false;
            // A second, non-player collider, used to show that the fire ignores anything but the
            // player.
            Scenes.Make<BoxCollider>("Box");
        });
        // Moving the plain box into the fire for one frame draws no burn message.
        GameObject.Find("Box").transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.DoesNotContain("You burned", Host.Drawn);

        // Once the player itself overlaps the fire, the next frame shows the burn with sound and
        // camera blur.
        player.transform.position = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.Contains("You burned", Host.Drawn);
        Assert.True(f.GetComponent<AudioSource>().enabled && blur.enabled);
        Assert.False(settings.activeSelf || controls.activeSelf || panel.activeSelf);
        // The panel appears after about 3 s and then holds the time scale at 0.
        Run(3.1f);
        Assert.Equal("Retry/Main Menu", DeadPanel());
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void TheDream8CatchBlursThenWakesAndRespawnsThePlayer()
    {
        Dream8Manager d = null;
        Blur blur = null;
        Level(2, () =>
        {
            var m = Stage<Dream8OzelPlayerSeekAndAttack>();
            // A patrol whose only node is the danger's own transform, so it has nowhere to move.
            m.gameObject.AddComponent<Patrol>().Nodes = new[] { m.transform };
            // The blurred camera is a child of the player and is hidden along with it.
            blur = Scenes.Make<Camera>("Main Camera", player).gameObject.AddComponent<Blur>();
            blur.enabled = false;
            d = m.gameObject.AddComponent<Dream8Manager>();
            d.Player = player;
            d.SettingsButton = settings;
            d.Controls = controls;
            // These three objects start inactive, and the catch sequence shows or hides them.
            d.PlayerEl = Scenes.Make("Hands", null, false);
            d.UyanmaAnim = Scenes.Make("WakeUp", null, false);
            d.MarthaCıglıkAnim = Scenes.Make("Scream", null, false);
            (d.PlayerIsınlanmaNoktası = Scenes.Make("Respawn").transform).position = new Vector3(0, 0, -40);
        });
        // One second in, the catch has blurred the view and hidden the settings and controls, and
        // the player is still active.
        Run(1);
        Assert.True(blur.enabled && player.activeSelf && !settings.activeSelf && !controls.activeSelf);

        // At 4.5 s total the wake-up and scream objects are shown and the player is hidden.
        Run(3.5f);
        Assert.True(d.UyanmaAnim.activeSelf && d.MarthaCıglıkAnim.activeSelf && !player.activeSelf);

        // At 15 s total the sequence has undone itself: scream and blur off, IsCatched cleared,
        // player, hands and controls back, patrol resumed, and the player moved to the respawn
        // point at z -40.
        Run(10.5f);
        Assert.False(d.MarthaCıglıkAnim.activeSelf || blur.enabled || d.GetComponent<Animator>().GetBool("IsCatched"));
        Assert.True(player.activeSelf && d.PlayerEl.activeSelf && controls.activeSelf && d.GetComponent<Patrol>().Patrol_);
        Assert.Equal(new Vector3(0, 0, -40), player.transform.position);
    }

    [Fact]
    public void TheGrowingMonsterChasesOnlyWhenFullGrownThenShowsTheDeadPanel()
    {
        DreamAraziTakipSaldırı m = null;
        Level(2, () => m = Stage<DreamAraziTakipSaldırı>());
        // After 12.7 s the monster still stands at the origin, with its x scale just under 3.
        Run(12.7f);
        Assert.Equal(new Vector3(0, 0, 0), m.transform.position);
        Assert.InRange(m.transform.localScale.x, 2.9f, 3);

        // Only 12 more frames pass before the catch against a player 3 m away.
        Run(0.2f);
        Assert.Contains("You died", Host.Drawn);
        Assert.True(m.GetComponent<AudioSource>().enabled && m.GetComponent<Animator>().GetBool("IsCatched"));
        // Here the panel needs 4.5 s after the catch.
        Run(4.5f);
        Assert.Equal("Retry/Main Menu", DeadPanel());
    }

    [Fact]
    public void AFollowerKeepsItsDistanceAndScreamsOnceWhenThePlayerFacesIt()
    {
        FollowPlayer f = null;
        PlayerHareketIzleme w = null;
        Level(2, () =>
        {
            f = Stage<FollowPlayer>();
            f.FollowDistance = 3;
            // The player stands at z -10 facing yaw 180, away from the follower, which starts at
            // the origin.
            player.transform.position = new Vector3(0, 0, -10);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            // A watcher placed 5 m to the player's side; its rotation is asserted after the first
            // second.
            w = Scenes.Make<PlayerHareketIzleme>("Eyes");
            w.Player = player;
            w.transform.position = new Vector3(5, 0, -10);
        });
        Animator look = f.GetComponent<Animator>();
        // The follower's Animator is switched off by hand so that turning it on marks the scream.
        look.enabled = false;
        Run(1);
        // The follower stops at z -7, exactly FollowDistance 3 from the player at z -10.
        Assert.Equal(new Vector3(0, 0, -7), f.transform.position);
        Assert.Equal(Quaternion.Euler(0, 90, 0), w.transform.rotation);
        Assert.False(look.enabled);

        // A half-metre sidestep; the follower's yaw is expected between 340 and 360 afterwards,
        // and there is still no scream.
        player.transform.position = new Vector3(0.5f, 0, -10);
        Run(1);
        Assert.InRange(f.transform.localEulerAngles.y, 340, 360);
        Assert.False(look.enabled);
        // Turning the player to yaw 5 makes it face the follower, and within one frame the
        // animator is on while the sound is not.
        player.transform.rotation = Quaternion.Euler(0, 5, 0);
        Host.Frame();
        Assert.True(look.enabled && !f.GetComponent<AudioSource>().enabled);
        // The scream sound follows within 36 frames.
        Run(0.6f);
        Assert.True(f.GetComponent<AudioSource>().enabled);

        // Switching the animator off again for a frame leaves it off, so facing the follower sets
        // off the scream only once.
        look.enabled = false;
        Host.Frame();
        Assert.False(look.enabled);
    }

    [Fact]
    public void TwelveTapsWithinFiveSecondsEscapeTheStruggleAndElevenDie()
    {
        QuickEvent q = null;
        Level(2, () => q = Stage<QuickEvent>());
        // The same struggle runs twice, once with 12 taps and once with 11.
        foreach (int taps in new[] { 12, 11 })
        {
            // Reloading level 2 makes each pass start from a new struggle.
            Host.Load(2);
            // Stepping onto the trigger at the origin starts the struggle: player and controls
            // hide, and the stage object and audio come on.
            player.transform.position = new Vector3(0, 0, 0);
            Host.Frame();
            Assert.True(q.BogusmaItem.activeSelf && q.audio.enabled);
            Assert.False(player.activeSelf || controls.activeSelf);
            for (int i = 0; i < taps; i++)
            {
                // One tap at the screen centre per frame, so even 12 taps take only 12 frames.
                Host.Click(960, 540);
                Host.Frame();
            }
            // Six seconds outlasts the 5 s window, so each pass has reached its outcome before the
            // asserts.
            Run(6);
            // Twelve taps bring back the player, controls and settings; eleven show the death
            // stage and "You died".
            Assert.Equal(taps == 12, player.activeSelf && controls.activeSelf && settings.activeSelf);
            Assert.Equal(taps == 11, q.OlmeItem.activeSelf && Host.Drawn.Contains("You died"));
            Assert.False(q.BogusmaItem.activeSelf || q.KurtulmaItem.activeSelf || panel.activeSelf);
        }
        Run(1);
        // After both passes the test expects Showing to read 8 and exactly one banner log line.
        Assert.Equal(8, Appodeal.Showing);
        Assert.Single(Host.Log, l => l == "Banner gösterdim");
        Assert.Equal("Retry/Main Menu", DeadPanel());
    }

    [Fact]
    public void TheBladeTrapBlursHidesTheControlsAndKills()
    {
        BicakTetik b = null;
        Blur blur = null;
        Level(2, () =>
        {
            (blur = Scenes.Make<Blur>("Main Camera")).enabled = false;
            b = Scenes.Make<BicakTetik>("Blade");
            // The blade trap kills through a staged QuickEvent held in CallDie.
            b.CallDie = Stage<QuickEvent>();
            b.ElAnimasyonu = Scenes.Make<Animation>("Hands");
            b.gameObject.AddComponent<AudioSource>();
            b.gameObject.AddComponent<BoxCollider>().isTrigger = true;
            b.transform.position = new Vector3(0, 0, -6);
        });
        // Moving the player onto the blade's trigger fires it in one frame: one sound, controls
        // scaled to zero, blur on and "You died".
        player.transform.position = b.transform.position;
        Host.Frame();
        Assert.Single(b.GetComponent<AudioSource>().Played);
        Assert.Equal(new Vector3(0, 0, 0), controls.transform.localScale);
        Assert.True(blur.enabled);
        Assert.Contains("You died", Host.Drawn);
    }

    [Fact]
    public void TheBasementTrapShowsTheAdAndTheFrozenDeadPanelAfter18Seconds()
    {
        Level(2, () =>
        {
            Stage<BodrumTuzakScript>();
            panel.AddComponent<DeadMenuTimeStop>();
        });
        player.transform.position = new Vector3(0, 0, 0);
        // Just before 18 s the controls are already scaled to zero, but there is no ad and the
        // panel is hidden.
        Run(17.9f);
        Assert.Equal(new Vector3(0, 0, 0), controls.transform.localScale);
        Assert.False(panel.activeSelf || Appodeal.Showing > 0);
        // Crossing 18 s brings up one ad and the panel, and DeadMenuTimeStop has frozen time.
        Run(0.2f);
        Assert.Equal(1, Appodeal.Showing);
        Assert.Equal("Retry/Main Menu", DeadPanel());
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ASoundTriggerPlaysItsSoundOnce()
    {
        AudioSource a = null;
        Level(2, () =>
        {
            a = Stage<SesTrigger>().GetComponent<AudioSource>();
            a.enabled = true;
            a.clip = new AudioClip { length = 1 };
            // A collider on a child of the player, at the player's own position, enters and leaves
            // the trigger.
            Scenes.Make<BoxCollider>("Body", player).transform.localPosition = new Vector3(0, 0, 0);
        });
        for (int i = 0; i < 4; i++)
        {
            // i % 2 * 3 gives z 0, 3, 0, 3, so the body enters the trigger twice and leaves it
            // twice.
            player.transform.position = new Vector3(0, 0, i % 2 * 3);
            Run(1);
        }
        // Despite two entries the clip is recorded only once.
        Assert.Equal(new[] { a.clip }, a.Played);
    }

    [Fact]
    public void AnIntervalSoundPlaysAfterItsFirstDelayThenOnEachInterval()
    {
        AudioSource a = null;
        Level(2, () =>
        {
            var s = Scenes.Make<BelliAralıklarlaSes>("Clock");
            s.Dongu1 = 2;
            s.Dongu2 = 1;
            a = s.gameObject.AddComponent<AudioSource>();
        });
        // With a first delay of 2 s and an interval of 1 s, plays fall at 2, 3 and 4 s: none by
        // 1.5 s, one by 2.5 s, three by 4.5 s.
        Run(1.5f);
        Assert.Empty(a.Played);
        Run(1);
        Assert.Single(a.Played);
        Run(2);
        Assert.Equal(3, a.Played.Count);
    }

    [Fact]
    public void FootstepsPlayEveryThirtyStepsAClipOtherThanTheLastOne()
    {
        FootStepSound f = null;
        Level(2, () => f = Scenes.Make<FootStepSound>("Feet"));
        AudioClip a = new AudioClip(), b = new AudioClip();
        f.m_FootstepSounds = new[] { a, b };
        var played = f.GetComponent<AudioSource>().Played;
        // Integer division i / 30 means the count goes up by one exactly at calls 30, 60 and 90.
        for (int i = 1; i <= 90; i++)
        {
            f.FootStepSound_();
            Assert.Equal(i / 30, played.Count);
        }
        // The b, a, b order shows that each clip differs from the one before it.
        Assert.Equal(new[] { b, a, b }, played);
    }

    [Fact]
    public void TheFactoryReturnStartsTheNextLoadAtTheReturnPointOnce()
    {
        Transform p = null, door = null;
        Level(5, () =>
        {
            p = Scenes.Make<FabrikaStartPosition>("Player").transform;
            p.gameObject.AddComponent<BoxCollider>();
            // The return point that the next load is expected to move the player to.
            Scenes.Make("DonusBaslangic").transform.position = new Vector3(10, 0, 5);
            door = Scenes.Make<Fabrika1eDonus>("Return").transform;
            door.position = new Vector3(0, 0, 3);
            door.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        });
        // Walking into the door trigger for one frame arms the return.
        p.position = door.position;
        Host.Frame();
        // The next load places the player at the return point facing yaw 180.
        Host.Load(5);
        Assert.Equal(new Vector3(10, 0, 5), p.position);
        Assert.Equal(Quaternion.Euler(0, 180, 0), p.rotation);
        // A second load leaves the player at the origin, so the return applies only once.
        Host.Load(5);
        Assert.Equal(new Vector3(0, 0, 0), p.position);
    }

    [Fact]
    public void TheStartPositionPlacesThePlayerAtTheSavedDoorForOneLoad()
    {
        Transform p = null;
        // The door index is saved before the level loads, because it is read on load.
        PlayerPrefs.SetInt("StartPositionIndex", 1);
        Level(3, () =>
        {
            p = Scenes.Make<StartPosition>("Player").transform;
            p.rotation = Quaternion.Euler(0, 90, 0);
            Scenes.Make("UstKatKapisiYeri").transform.position = new Vector3(1, 2, 3);
            Scenes.Make("BodrumKapisiYeri").transform.position = new Vector3(4, 0, 6);
        });
        // Index 1 puts the player at UstKatKapisiYeri, and its starting yaw of 90 ends up as 270.
        Assert.Equal(new Vector3(1, 2, 3), p.position);
        Assert.Equal(Quaternion.Euler(0, 270, 0), p.rotation);

        PlayerPrefs.SetInt("StartPositionIndex", 2);
        // Index 2 instead uses BodrumKapisiYeri and leaves the rotation at identity.
        Host.Load(3);
        Host.Frame();
        Assert.Equal(new Vector3(4, 0, 6), p.position);
        Assert.Equal(Quaternion.identity, p.rotation);

        // Once used, the saved index is reset to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("StartPositionIndex"));
    }
}
