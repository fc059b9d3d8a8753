/*
 * A door reads a PlayerPrefs flag at start to decide whether it is locked. ChangeDoorState either
 * opens it with the first clip, or plays the second clip and raises a tip that OnGUI draws until a
 * coroutine clears it after eight seconds. While the door is open and unlocked, Update swings it
 * toward DoorOpenAngle, may store a start position index, and activates both screens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoorLockedScript : MonoBehaviour
{
    public bool open;
    public float DoorCloseAngle;
    public float DoorOpenAngle = 270f;
    public float smooth = 2.0f;
    bool once = true;
    public bool Locked;

    public AudioClip[] sesler;
    public AudioSource audio;

    public string PlayerPrefsKeyName;
    public GameObject GenelScreen;
    public GameObject LoadingScreen;

    public int DoorIndex;

    // Tip Text
    public Font myFont;
    public string TipText; //aya bilirsiniz yazıyor tipi nedir



    public bool TipTextOpen;

    private void Start()
    {
        audio = GetComponent<AudioSource>();

        // With no key name set, 1 is written under that empty name, so the read below returns 1
        // and the door starts unlocked.
        if (PlayerPrefsKeyName == string.Empty)
        {
            PlayerPrefs.SetInt(PlayerPrefsKeyName, 1);
        }

        if (PlayerPrefs.GetInt(PlayerPrefsKeyName) != 1)
        {
            Locked = true;
            // Only indexes 1 and 2 load a localized tip; other indexes keep the TipText set in the
            // Inspector.
            switch(DoorIndex)
            {
                case 0:
                    
                    break;

                case 1:
                    TipText = Language.Get("Subtitle11");
                    break;

                case 2:
                    TipText = Language.Get("Subtitle12"); ;
                    break;
            }
        }
        else
        {
            Locked = false;
        }

        
    }


    public void ChangeDoorState()
    {
        // A door opens only if it is closed and unlocked. Any other call, including one on an
        // already open door, plays sesler[1] and shows the tip, so sesler needs at least two
        // clips.
        if(open == false && Locked == false)
        {
            audio.clip = sesler[0];
            open = true;
            audio.Play();
        }
        else
        {
            audio.clip = sesler[1];
            audio.Play();
            TipTextOpen = true;
        }
    }
    void Update()
    {
        if (open == true && once && Locked == false)
        {
            Quaternion target = Quaternion.Euler(270, DoorOpenAngle, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);

            if (transform.localRotation == target)
            {
                once = false;
            }

            // Index 3 stores start position 1 and index 4 stores 2; other indexes leave the stored
            // value unchanged.
            switch (DoorIndex)
            {
                case 3:
                    PlayerPrefs.SetInt("StartPositionIndex", 1);
                    break;

                case 4:
                    PlayerPrefs.SetInt("StartPositionIndex", 2);
                    break;
            }

            GenelScreen.SetActive(true);
            LoadingScreen.SetActive(true);    
        }
    }



    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;
        GUI.skin.font = myFont;
        // The font size scales with screen height: a 1080-pixel-high screen gives 72.
        GUI.skin.label.fontSize = Screen.height / 15;
        if (TipTextOpen == true)
        {
            
            // The box is half the screen in width and height, centred horizontally, with its top
            // at about 58% of the height (1/1.2 − 1/4 ≈ 0.583).
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height/1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), TipText);
            StartCoroutine(Delay());

        }
    }

   

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(8.0f);
        if (TipTextOpen == true)
        {
            TipTextOpen = false;
        }
    }

}
