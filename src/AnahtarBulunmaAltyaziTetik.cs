/*
 * Shows a localized note in the lower middle of the screen the first time something enters its
 * trigger, and hides it about five seconds later.
 */
using UnityEngine;
using System.Collections;

public class AnahtarBulunmaAltyaziTetik : MonoBehaviour
{
    public bool TriggerEnter;
    public string TriggerNote;

    public Font myFont;



    // Use this for initialization
    void Start()
    {
        TriggerNote = Language.Get("Subtitle14");

    }

    public void OnTriggerEnter()
    {
        TriggerEnter = true;
        // Removing the collider lets the note fire only once.
        Destroy(GetComponent<Collider>());
    }

    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;
        GUI.skin.font = myFont;


        GUI.skin.label.fontSize = Screen.height / 15;


        if (TriggerEnter)
        {
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), TriggerNote);
            // Each OnGUI call while the note is visible starts another 5 s timer; the first to
            // finish clears the flag.
            StartCoroutine(Delay(5f));
        }

    }

    IEnumerator Delay(float Value)
    {
        yield return new WaitForSeconds(Value);

        TriggerEnter = false;
    }

}
