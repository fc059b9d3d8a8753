/*
 * A chaser that needs a Patrol and an Animator on the same object. Within SeekRange on unpaused
 * frames it stops the patrol, closes in, and shows the run note and chase audio. Within
 * AttackRange it catches the player once, playing the catch animation and sound and hiding
 * settings and controls. Out of range it clears the animation flags and resumes the patrol only if
 * it had stopped it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerSeekAndAttack : MonoBehaviour
{

    public float SeekRange;
    public float AttackRange;

    public GameObject Player;
    private Vector3 direction;
    public bool ReturnPatrol;
    public float Speed;

    AudioSource SesKaynagı;
    public TumReklamlarınKombini CallAds;
    public GameObject DeadPanel;
    public GameObject SettingButton;

    public GameObject Controls;

    public bool Die;
    string DieNote;
    GUIStyle LabelGuiStyle = new GUIStyle();
    public Font myFont;


    public AudioSource ChaseAudioSource;
    bool ChaseNote;
    string RunNote;


    void Start()
    {
        SesKaynagı = GetComponent<AudioSource>();
        LabelGuiStyle.fontSize = Screen.height / 8;
        LabelGuiStyle.normal.textColor = Color.white;
        LabelGuiStyle.font = myFont;
        LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
        DieNote = Language.Get("Die_Note");
        RunNote = Language.Get("Run_Note");
    }
    void Update()
    {
        // Paused frames fall to the else branch, so pausing silences the chase and turns the
        // patrol back on. Patrol itself stays idle until time runs at 1.
        if (Vector3.Distance(Player.transform.position, transform.position) <= SeekRange && Time.timeScale == 1)
        {
            GetComponent<Patrol>().PatrolOff();
            // Records that this component paused the patrol, so the else branch hands control back
            // only once.
            ReturnPatrol = true;
            direction = transform.position - Player.transform.position;
            direction.y = 0;
            // direction points from the player to this object, so the object faces away and
            // Translate along -Z closes in. Speed is in units per frame.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 0.1f);
            if (direction.magnitude > AttackRange)
            {
                transform.Translate(0, 0, -Speed);
                GetComponent<Animator>().SetBool("IsFound", true);
                GetComponent<Animator>().SetBool("IsCatched", false);
                ChaseNote = true;
                ChaseAudioSource.enabled = true;
            }
            else
            {
                // Die guards the catch so the sound, animation and UI changes happen once per
                // death.
                if (Die == false)
                {
                    ChaseNote = false;
                    ChaseAudioSource.enabled = false;
                    GetComponent<Animator>().SetBool("IsFound", false);
                    GetComponent<Animator>().SetBool("IsCatched", true);
                    SesKaynagı.enabled = true;
                    Die = true;
                    SettingButton.SetActive(false);
                    Controls.SetActive(false);
                }
            }
        }
        else
        {
            ChaseNote = false;
            ChaseAudioSource.enabled = false;
            GetComponent<Animator>().SetBool("IsFound", false);
            GetComponent<Animator>().SetBool("IsCatched", false);
            if (ReturnPatrol == true)
            {
                GetComponent<Patrol>().PatrolOn();
                ReturnPatrol = false;
            }
        }
    }

    void OnGUI()
    {
        if (Die == true)
        {
            // At 1920x1080 this is x 910, y 515, 100 by 50, centring the note on screen. The font
            // is height/8, which gives 135 at 1080.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 38.4f, Screen.height / 2 - Screen.height / 43.2f, Screen.width / 19.2f, Screen.height / 21.6f), DieNote, LabelGuiStyle);
            SettingButton.SetActive(false);
            StartCoroutine(Delay());
        }

        if(ChaseNote == true)
        {
            // At 1920x1080 the box is x 480, y 630, 960 by 540. It is horizontally centred with
            // its top below mid-screen, so the run note sits low.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height/4, Screen.width / 2, Screen.height / 2), RunNote, LabelGuiStyle);
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(3);
        if (Die == true)
        {
            // Clearing Die stops the death note from being drawn.
            Die = false;
        }
        DeadPanel.SetActive(true);
        GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get("Retry_Note");
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
    }
}
