/*
 * A door that opens only once the static count of found objects reaches GerekliObjeSayisi.
 * KapıyıAc either plays sesler[0] and marks the door open, or plays sesler[1] and shows a
 * localized error label. Update then turns the door toward DoorOpenAngle around its local Z axis.
 * The count is static, so every door shares it.
 */
using UnityEngine;
using System.Collections;

public class AnahtarliBolumKapisi : MonoBehaviour {
    public string HataMesajiString;
    private string HataMesajı;
    private bool HataMesajıGoster;

    public int GerekliObjeSayisi;

    public static int BulunanObjeSayisi;

    public AudioClip[] sesler;
    public AudioSource audio;

    public Font myFont;


    public bool open;
    public float DoorOpenAngle = 90f;
    public float smooth = 2f;
    public bool once = true;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();

        // Each door's Start resets the shared count to zero.
        BulunanObjeSayisi = 0;

        // An empty field falls back to the "EksikAnahtar_Note" text.
        if (HataMesajiString != string.Empty)
        {
            HataMesajı = Language.Get(HataMesajiString);
        }
        else
        {
            HataMesajı = Language.Get("EksikAnahtar_Note");
        }
    }

    public static void BulunanObjeSayisiniArttir()
    {
        BulunanObjeSayisi = BulunanObjeSayisi + 1;
        Debug.Log(BulunanObjeSayisi);
    }

    public void KapıyıAc()
    {
        // Once open, further calls do nothing; with 3 required and 2 found the error plays, and
        // after one more increment the door opens.
        if (GerekliObjeSayisi <= BulunanObjeSayisi && open == false)
        {
            audio.clip = sesler[0];
            audio.Play();
            open = true;
        }
        else if(GerekliObjeSayisi>BulunanObjeSayisi && open == false)
        {
            audio.clip = sesler[1];
            audio.Play();
            HataMesajıGoster = true;
        }
    }
    void Update()
    {
        if (open == true && once == true)
        {
            Quaternion targetRotation = Quaternion.Euler(0, 0, DoorOpenAngle);
            // Each frame moves smooth * deltaTime of the remaining way, e.g. 2 / 60, about 3
            // percent at 60 fps, so the turn slows as it nears the target.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, targetRotation, smooth * Time.deltaTime);
            // Rotation stops once it equals the target under Quaternion's tolerance.
            if (transform.localRotation == targetRotation)
            {
                once = false;
            }
        }
    }


    void OnGUI()
    {
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.contentColor = Color.white;
        GUI.skin.font = myFont;


        GUI.skin.label.fontSize = Screen.height / 15;


        if (HataMesajıGoster)
        {
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 1.2f - Screen.height / 4, Screen.width / 2, Screen.height / 2), HataMesajı);
            // Each OnGUI call while the error shows starts a 10 s timer, so the label stays about
            // 10 s.
            StartCoroutine(Delay());
        }

    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(10f);

        if (HataMesajıGoster)
        {
            HataMesajıGoster = false;
        }
    }
}
