using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Activates an animator or a set of objects, or plays the object's sound, after GecikmeSuresi
/// seconds.
/// </summary>
public class ZamanAyarlamaScript : MonoBehaviour
{
    public GecikicekObje Objetipi;

    public float GecikmeSuresi;
    public GameObject[] Objeler;
    public enum GecikicekObje { Anim, Obje, Audio }
    // Start is called before the first frame update
    void Start()
    {
        if(Objetipi == GecikicekObje.Anim)
        {
            StartCoroutine(AnimDelay());
        }
        else if(Objetipi == GecikicekObje.Obje)
        {
            StartCoroutine(ObjeDelay());
        }
        else if(Objetipi == GecikicekObje.Audio)
        {
            StartCoroutine(AudioDelay());
        }
        
    }


    IEnumerator AnimDelay() // animasyon delay
    {
        // WaitForSeconds uses scaled time, so a pause with timeScale 0 holds the delay.
        yield return new WaitForSeconds(GecikmeSuresi);
        GetComponent<Animator>().enabled = true;
    }

    IEnumerator ObjeDelay() // obje delay
    {
        yield return new WaitForSeconds(GecikmeSuresi);
        foreach (GameObject obje in Objeler)
        {
            obje.SetActive(true);
        }
    }

    IEnumerator AudioDelay() // ses delay
    {
        yield return new WaitForSeconds(GecikmeSuresi);
        GetComponent<AudioSource>().Play();
    }
}
