/*
 * Runs a tap-to-escape struggle. Entering the trigger hides the player and controls, removes the
 * collider and starts the struggle animation. OnGUI counts taps on a near-fullscreen button while
 * Update counts down five seconds. Reaching 12 taps in time switches to the escape animation, and
 * KurtulmaAnimDelay restores the player afterwards. Otherwise the death animation plays, Die shows
 * the death note, and Delay brings up a banner and the dead panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuickEvent : MonoBehaviour {
    public Animator BogusmaAnim;
    public Animator OlmeAnim;
    public Animator KurtulmaAnim;
    public GameObject BogusmaItem;
    public GameObject OlmeItem;
    public GameObject KurtulmaItem;
    public GameObject player;

    bool Trigger;
    public AudioSource audio;
    public bool Die;
    int Counter;
    bool DelayStarted;
    public Font myFont;

    public TumReklamlarınKombini CallAds;
    public GameObject DeadPanel;
    public GameObject SettingButton;
    string DieNote;
    public GameObject Controls;

    public GUIStyle ButtonGuiStyle = new GUIStyle();
    GUIStyle LabelGuiStyle = new GUIStyle();                            

    /// <summary>
    /// Length of the struggle in seconds, counted in scaled time.
    /// </summary>
    float timeLeft = 5;

    void Start()
    {
        BogusmaItem.SetActive(false);
        OlmeItem.SetActive(false);
        KurtulmaItem.SetActive(false);
        ButtonGuiStyle.fontSize = Screen.height / 15;
        LabelGuiStyle.fontSize = Screen.height / 10;
        LabelGuiStyle.normal.textColor = Color.white;
        LabelGuiStyle.font = myFont;
        LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
        DieNote = Language.Get("Die_Note");

        if (Controls == null)
        {
            // Falls back to a scene object named "Controls", which GameObject.Find only finds
            // while it is active.
            Controls = GameObject.Find("Controls");
        }
    }

    public void OnTriggerEnter ()
    {
        audio.enabled = true;
        Destroy(GetComponent<Collider>());
        Controls.SetActive(false);
        Trigger = true;
        BogusmaItem.SetActive(true);
        BogusmaAnim.enabled = true;
        // Hides the player during the animated struggle; KurtulmaAnimDelay reactivates it on
        // success.
        player.SetActive(false);
    }

    void OnGUI()
    {
        if(Trigger==true)
        {
            // At 1920x1080 the rect is x -240, y 216, 2400 by 1350. It spans the full width and
            // everything below the top fifth, so a tap almost anywhere counts. With empty text it
            // draws nothing visible unless ButtonGuiStyle is given a background.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width/1.6f, Screen.height - Screen.height/1.25f, Screen.width / 0.8f, Screen.height / 0.8f), "", ButtonGuiStyle))
            {
                Counter += 1;
                Debug.Log(Counter);
            }
        }
        if (Die == true)
        {
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 38.4f, Screen.height / 2 - Screen.height / 43.2f, Screen.width / 19.2f, Screen.height / 21.6f), DieNote, LabelGuiStyle);
            SettingButton.SetActive(false);
            // OnGUI runs several times a frame, so the death sequence is started only once.
            if (!DelayStarted)
            {
                DelayStarted = true;
                StartCoroutine(Delay());
            }
        }
    }



    void Update () {
        if(Trigger == true)
        {
            timeLeft -= Time.deltaTime;
            // Several taps can land in one frame, so 12 or more escape.
            if(Counter>=12 && timeLeft>0)
            {               
                BogusmaItem.SetActive(false);
                BogusmaAnim.enabled = false;
                KurtulmaItem.SetActive(true);
                KurtulmaAnim.enabled = true;
                KurtulmaItem.SetActive(true);
                KurtulmaAnim.enabled = true;
                StartCoroutine(KurtulmaAnimDelay());
                Trigger = false;
            }

            else if(timeLeft<0 && Counter < 12)
            {
                // Reached only when time has fallen below zero with fewer than 12 taps. The
                // success branch is checked first in the same frame.
                BogusmaAnim.enabled = false;
                BogusmaItem.SetActive(false);
                OlmeItem.SetActive(true);
                OlmeAnim.enabled = true;
                Trigger = false;
                Die = true;
            }
        }

 
    }

    IEnumerator KurtulmaAnimDelay()
    {
        // StartCoroutine runs this up to its first yield before Update clears Trigger, so the block runs.
        if(Trigger==true)
        {
            // The wait lasts as long as the first clip in KurtulmaAnim's controller.
            yield return new WaitForSeconds(KurtulmaAnim.runtimeAnimatorController.animationClips[0].length);
            Destroy(GetComponent<Collider>());
            KurtulmaItem.SetActive(false);
            player.SetActive(true);
            Controls.SetActive(true);
        }
    }

    IEnumerator Delay()
    {
        // The dead panel waits as long as the first clip in OlmeAnim's controller.
        yield return new WaitForSeconds(OlmeAnim.runtimeAnimatorController.animationClips[0].length);
        if (Die == true)
        {
            Die = false;
        }
        // CallAds is used here without a null check, so it must be assigned.
        CallAds.ShowBanner();
        DeadPanel.SetActive(true);
        GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get("Retry_Note");
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
    }

}
