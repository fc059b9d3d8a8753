/*
 * An item is collected on the first GetItem: its sound plays, KacisBolumleriItemGecme counts it,
 * and a counted outline and note NotIndex are optionally opened. The object is then destroyed
 * after the clip's length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ToplanabilenNesnelerBabasız : MonoBehaviour
{
    public bool Check;
    public NotlarKontrol Notlar;
    public int ArayuzNotVarMi;
    public int NotIndex;

    public bool OutlineAcilacakMi;
    public AdetliOutlineEffect AdetliOutline;

    public void GetItem()
    {
        if (!Check)
        {
           //kacıs bolumleri ıtem geçme scriptin altına reference verilmeli inspectorda
            Check = true;
            GetComponent<AudioSource>().Play();
            KacisBolumleriItemGecme.BulunanObjeSayisiniArttir();
            

            if (OutlineAcilacakMi)
            {
                AdetliOutline.AdetArttir();
            }

            // Only the value 1 opens a note; any other value skips it.
            if (ArayuzNotVarMi == 1)
            {
                Notlar.NotuAc(NotIndex);
            }


            StartCoroutine(Delay());
        }
        
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
        Destroy((gameObject));
    }




}
