/*
 * On start, shows a rewarded video when the next level is 5, 10, 26 or 32 and an interstitial for
 * any other level. It then hides HUD objects and loads NextLevelIndex asynchronously, activating
 * it once the bar fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class MiniLoading : MonoBehaviour {
    public float loadingTime;
    public Image loadingBar;
    public Text percent;
    public int NextLevelIndex;
    AsyncOperation sceneLoadingOperation;
    public TumReklamlarınKombini CallAds;

    void Start()
    {
        // GameObject.Find only returns active objects, so ObjeToplamUI, LoadingText and
        // SettingsButton must be active when Start runs, or the call throws.
        GameObject.Find("ObjeToplamUI").SetActive(false);
        if (NextLevelIndex == 5 || NextLevelIndex == 10 || NextLevelIndex == 26 || NextLevelIndex == 32)
        {
        CallAds.ShowRewardedVideo();
        }
        else
        {
            CallAds.ShowInterstitial();
        }
        GameObject.Find("LoadingText").GetComponent<Text>().text = Language.Get("Loading_Title");
        GameObject.Find("SettingsButton").SetActive(false);
        
        sceneLoadingOperation = Application.LoadLevelAsync(NextLevelIndex);
        sceneLoadingOperation.allowSceneActivation = false;
        loadingBar.fillAmount = 0;

       
    }

    void Update()
    {
        if (loadingBar.fillAmount <= 1f)
        {
            // The clamped bar grows by the load progress each frame, and reaching exactly 1 lets
            // the scene activate.
            loadingBar.fillAmount += sceneLoadingOperation.progress;
        }
        if (loadingBar.fillAmount == 1)
        {
            sceneLoadingOperation.allowSceneActivation = true;
            
        }

        percent.text = (loadingBar.fillAmount * 100).ToString("f0");
    }


}
