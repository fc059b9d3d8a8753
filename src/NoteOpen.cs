/*
 * When ChangeOpenStatus is called, shows the note's own texture full screen with a localized back
 * button, playing a sound on open and on close. The first viewing uses a narrower layout; once the
 * note has been closed, later viewings use a wider one. OpenAble controls whether the note can be
 * opened again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class NoteOpen : MonoBehaviour {

    GUIStyle guiStyle = new GUIStyle();
    public bool open;
    public bool OpenAble;
    public Texture aTexture;
    AudioSource audio;

    public bool FirstOpen = true;
    string BackButtonHeaader;
    Vector3 EskiYer;
  

   
    
    void Start()
   {
       // Requires a Renderer with a material; the note displays whatever main texture that
       // material has.
       aTexture = GetComponent<Renderer>().material.mainTexture;

       guiStyle.fontSize = Screen.width / 20;
       guiStyle.normal.textColor = Color.black;
       guiStyle.alignment = TextAnchor.MiddleCenter;
       
       audio = GetComponent<AudioSource>();

       
       BackButtonHeaader = Language.Get("RetunButton_Header");
       

        
   }

    public void ChangeOpenStatus()
   {
       if (!open && OpenAble)
       {
           audio.Play();
           open = true;
       }

   }

   public void OnGUI()
   {
        if (open && FirstOpen == true)
        {
            // OpenAble is cleared on every GUI call while the note is shown, and each call starts
            // a Gecikme that sets it back to true six seconds later.
            OpenAble = false;
            StartCoroutine(Gecikme());
            // At 1920x1080 this is a 685.7x900 rectangle at (617.1, 90), centred horizontally.
            GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/5.6f), (Screen.height/2) - (Screen.height/2.4f), Screen.width/2.8f, Screen.height/1.2f), aTexture, ScaleMode.StretchToFill, true, 10);
            if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width / 12), Screen.height - (Screen.height/5),(Screen.width/6),(Screen.height/8)), BackButtonHeaader, guiStyle))
            {


                audio.Play();
                open = false;
                // open is cleared first, so the second block below does not draw during this same
                // call.
                FirstOpen = false;


            }

        }
        if (open && FirstOpen == false)
        {
            OpenAble = false;
            StartCoroutine(Gecikme());
            GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 4),(Screen.height /2) - (Screen.height/2.2f) , Screen.width / 2, Screen.height/1.1f), aTexture, ScaleMode.StretchToFill, true, 10);
            if (GUI.Button(new Rect((Screen.width / 2) - (Screen.width/16), Screen.height - (Screen.height/5), (Screen.width/10), (Screen.height/8)), BackButtonHeaader, guiStyle))
            {

                audio.Play();
                open = false;
                StartCoroutine(Gecikme());

            }
        }
    }


    IEnumerator Gecikme()
    {
        yield return new WaitForSeconds(6);
        OpenAble = true;
    }
   
}
