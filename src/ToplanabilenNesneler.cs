/*
 * An item is collected only once. GetItem plays its sound and toggles a single outline or raises a
 * counted one. If the parent's NesnelerinHareketi is open, it also counts the item for
 * AnahtarliBolumKapisi and destroys it after the clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ToplanabilenNesneler : MonoBehaviour
{
    public bool Check;
    public GameObject Babası;
    bool Bikere;

    // Outline
    public bool TekilOutlineAcilacakMi;
    public cakeslice.Outline TekilOutlineObje;

    public bool AdetliOutlineAcilacakMi;
    public AdetliOutlineEffect AdetliOutlineObje;

    public void GetItem()
    {
        if (!Bikere)
        {
            Bikere = true;
            Check = true;
            GetComponent<AudioSource>().Play();

            // The single outline takes priority; the counted outline is used only when the single
            // flag is off.
            if (TekilOutlineAcilacakMi)
            {
                if (TekilOutlineObje.enabled)
                {
                    TekilOutlineObje.enabled = false;
                }
                else
                    TekilOutlineObje.enabled = true;
            }
            else if (AdetliOutlineAcilacakMi)
            {
                AdetliOutlineObje.AdetArttir();
            }

            // Check is always true at this point, so only the parent's open flag decides. If that
            // flag is false, the item stays in place, and Bikere stops any later call from
            // counting it.
            if (Check && Babası.GetComponentInParent<NesnelerinHareketi>().open == true )
            {
                AnahtarliBolumKapisi.BulunanObjeSayisiniArttir();
                StartCoroutine(Delay());
            }
        }
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        Destroy((gameObject));
    }




}
