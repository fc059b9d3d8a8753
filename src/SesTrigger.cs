using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SesTrigger : MonoBehaviour
{
    bool Birkez;
    /// <summary>
    /// On first entry, removes the collider and plays the object's sound; Birkez stops any repeat.
    /// </summary>
    public void OnTriggerEnter()
    {
        if (!Birkez)
        {
            Destroy(gameObject.GetComponent<Collider>());
            AudioSource audio = gameObject.GetComponent<AudioSource>();
            audio.Play();

            StartCoroutine(Delay(audio.clip.length));

            

            Birkez = true;
        }

        
    }


    /// <summary>
    /// Once the clip's length has passed, the coroutine also destroys the object's BoxCollider.
    /// </summary>
    IEnumerator Delay(float value)
    {
        yield return new WaitForSeconds(value);
        Destroy(gameObject.GetComponent<BoxCollider>());
    }
}
