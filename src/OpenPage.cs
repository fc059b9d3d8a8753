using UnityEngine;

/// <summary>
/// Opens a store page; Url is a package id appended to the market scheme.
/// </summary>
public class OpenPage : MonoBehaviour {
    
    public AudioClip audio;

    public void OpenUrl(string Url)
    {
        Application.OpenURL("market://details?id=" + Url);
        GetComponent<AudioSource>().PlayOneShot(audio);
    }

}
