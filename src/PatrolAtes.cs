/*
 * A patrolling hazard that kills the player on contact. It walks Nodes like Patrol, turning
 * instantly. When an object named "Player" enters, it plays its sound, sets Die and hides settings
 * and controls. While Die is set, OnGUI draws the death note, starts Delay and blurs the player
 * camera. Delay then stops time and shows the dead panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PatrolAtes : MonoBehaviour {

    public bool Patrol_;

    private Vector3 direction;

    public Transform[] Nodes;
    public int NodeIndex;
    public float PatrolSpeed;

    AudioSource SesKaynagı;
    public TumReklamlarınKombini CallAds;
    public GameObject DeadPanel;
    public GameObject SettingButton;

    public GameObject Controls;

    public bool Die;
    string DieNote;
    GUIStyle LabelGuiStyle = new GUIStyle();
    public Font myFont;

    public GameObject PlayerMainCamera;

    private void Start()
    {
        SesKaynagı = GetComponent<AudioSource>();
        // Sizes the text to a tenth of screen height, 108 on a 1080-line screen.
        LabelGuiStyle.fontSize = Screen.height / 10;
        LabelGuiStyle.normal.textColor = Color.white;
        LabelGuiStyle.font = myFont;
        LabelGuiStyle.alignment = TextAnchor.MiddleCenter;
        DieNote = Language.Get("Burned_Note");
    }
    void Update()
    {
        if (Patrol_ == true && Time.timeScale == 1)
        {
            direction = transform.position - Nodes[NodeIndex].position;
            direction.y = 0;
            // A factor of 1 returns the target rotation, so the object snaps to face away from the
            // node.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 1f);
            if (direction.magnitude > 1)
            {
                transform.Translate(0, 0, -PatrolSpeed);

            }
            else
            {
                if (NodeIndex == Nodes.Length - 1)
                {
                    NodeIndex = 0;

                }
                else
                {
                    NodeIndex++;
                }
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.name=="Player")
        {
            SesKaynagı.enabled = true;
            Die = true;
            SettingButton.SetActive(false);
            Controls.SetActive(false);
            // Removing the collider keeps the kill from firing again.
            Destroy(GetComponent<Collider>());
        }
    }
    
    public void PatrolOff()
    {
        Patrol_ = false;
    }

    public void PatrolOn()
    {
        Patrol_ = true;
    }

    void OnGUI()
    {
        if (Die == true)
        {
            // At 1920x1080 the rect is x 910, y 515, 100 by 50, a small box at screen centre.
            // MiddleCenter alignment centres the larger text on it.
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 38.4f, Screen.height / 2 - Screen.height / 43.2f, Screen.width / 19.2f, Screen.height / 21.6f), DieNote, LabelGuiStyle);
            SettingButton.SetActive(false);
            StartCoroutine(Delay());
            PlayerMainCamera.GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = true;
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(3);
        if(Die == true)
        {
            // Clearing Die stops OnGUI from drawing the death note.
            Die=false;
        }
       
        // WaitForSeconds ran in scaled time at normal speed; stopping time here freezes the scene
        // behind the dead panel.
        Time.timeScale = 0;
        DeadPanel.SetActive(true);
        // GameObject.Find only sees active objects, so these texts must be active once DeadPanel
        // is shown.
        GameObject.Find("RetryButtonText").GetComponent<Text>().text = Language.Get("Retry_Note");
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = Language.Get("BackToMainMenu_Header");
    }

}
