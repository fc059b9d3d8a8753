/*
 * Loads a chosen level asynchronously behind a fill bar. LevelİndexSelect hides the banner, plays
 * a rewarded video and, after 1.5 seconds, starts the load. The loaded scene is not activated
 * until the bar is full.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour
{

    public Image BackGround;
    public float loadingTime;
    public Image loadingBar;
    public Text percent;
    public int Levelİndex;
    public AsyncOperation sceneLoadingOperation;
    public bool OnLoad;

    public TumReklamlarınKombini CallAds;

    void Start()
    {
        loadingBar.fillAmount = 0;
    }


    void Update()
    {
        if (OnLoad)
        {
            if (loadingBar.fillAmount <= 1f)
            {
                // Adds the current progress each frame, and fillAmount is clamped to 0–1. With
                // progress 0.3 the bar reads 0.3, 0.6, 0.9 and then 1, and the scene activates on
                // that frame.
                loadingBar.fillAmount += sceneLoadingOperation.progress;
            }
            if (loadingBar.fillAmount == 1)
            {


                sceneLoadingOperation.allowSceneActivation = true;
            }

            percent.text = (loadingBar.fillAmount * 100).ToString("f0");
        }
    }

    public void LevelİndexSelect(int index)
    {
        CallAds.HideBanner();
        Levelİndex = index;
        CallAds.ShowRewardedVideo();
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {               
        yield return new WaitForSeconds(1.5f);
        OpenLevelWithoutAd();
    }

    public void OpenLevelWithoutAd()
    {       
        // Raised so the loading canvas draws above canvases with a lower sorting order.
        GetComponentInParent<Canvas>().sortingOrder = 2;
        sceneLoadingOperation = Application.LoadLevelAsync(Levelİndex);
        sceneLoadingOperation.allowSceneActivation = false;
        OnLoad = true;
    }
}
