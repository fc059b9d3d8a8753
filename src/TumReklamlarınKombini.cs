/*
 * Manages banner, interstitial and rewarded ads from Unity Ads, AdMob and Appodeal, and skips them
 * all while the PlayerPrefs flag DurmadanOynamaKontrol is 1. Awake reads that flag, requests AdMob
 * ads, initializes Appodeal, hooks the load events that set the ready flags, and shows or hides
 * the banner by ReklamModul. Each Show method first hides the banner, then tries providers in a
 * fixed order. A finished main-menu rewarded video adds one heart in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;
using GoogleMobileAds.Api;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class TumReklamlarınKombini : MonoBehaviour
{
    private BannerView AdmobBanner;
    private InterstitialAd AdmobInterStatial;

    private AdRequest InterstatialAl;
    public AdRequest BannerAl;

    /// <summary>
    /// Set by the AdMob OnAdLoaded handlers, and by ShowBanner when it forces a load.
    /// </summary>
    private bool AdmobBannerReady;
    private bool AdmobInterstatialReady;
    private string AppodealAppKey = "YOUR_APPODEAL_APP_KEY";

    public int ReklamModul; // 0 kapalı acık 1
    /// <summary>
    /// A cached copy of the no-ads flag, read in Awake and again only in ReklamsizlikKontrolEt, so
    /// later changes to the pref apply after that call.
    /// </summary>
    int NoAdsKontrol;

    public SettingPrefs AnaMenuSettings;
    



    private void Awake()
    {
        AdmobBannerReady = false;
        AdmobInterstatialReady = false;

        
        NoAdsKontrol = PlayerPrefs.GetInt("DurmadanOynamaKontrol");
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        


        // When the flag is 1, no AdMob objects are created and both stay null; HideBanner checks
        // for null before hiding.
        if (NoAdsKontrol != 1)
        {
            //Interstatials Reklam
            AdmobInterStatial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            InterstatialAl = new AdRequest.Builder().Build();
            AdmobInterStatial.LoadAd(InterstatialAl);

            //Banner Reklam
            AdmobBanner = new BannerView("YOUR_ADMOB_BANNER_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
            BannerAl = new AdRequest.Builder().Build();
            AdmobBanner.LoadAd(BannerAl);


            Appodeal.initialize(AppodealAppKey, 9);

            



            AdmobInterStatial.OnAdLoaded += HandleInterstitialLoaded;
            AdmobBanner.OnAdLoaded += HandleAdLoaded;

            // A ReklamModul of 1 shows the banner here. A value of 0 hides it here and again in
            // Start.
            if (ReklamModul == 1)
            {
                ShowBanner();
            }
            else
            {
                HideBanner();
            }

        }

       
    }

    public void ReklamsizlikKontrolEt()
    {
        NoAdsKontrol = PlayerPrefs.GetInt("DurmadanOynamaKontrol");
    }

    private void Start()
    {
        if (ReklamModul == 0)
        {
            HideBanner();
        }
    }


    public void ShowBanner()
    {
        // Hiding first clears any banner from either provider before one is shown.
        HideBanner();


        if (NoAdsKontrol != 1)
        {
            // Appodeal is used when isLoaded(8) is true, the same type AppodealShowBanner shows.
            // Otherwise AdMob is used, with a fresh request first if its load event has not fired.
            if (Appodeal.isLoaded(8) == true)
            {
                // göster
                AppodealShowBanner();
            }
            else if(AdmobBannerReady == true)
            {
                //Goster
                AdmobShowBanner();
            }
            else if(AdmobBannerReady == false)
            {
                AdmobBanner.LoadAd(BannerAl);
                AdmobShowBanner();
                // The ready flag is set without waiting for the load event, so the next call takes
                // the direct AdMob path.
                AdmobBannerReady = true;
            } 

            Debug.Log("Banner gösterdim");
        }
    }

    public void HideBanner()
    {
        if(AdmobBanner != null)
        {
            AdmobBanner.Hide();
        }
        
        Appodeal.hide(8);
        Debug.Log("Banner gizledim");
    }


    public void ShowInterstitial()
    {
        HideBanner();
        if (NoAdsKontrol != 1)
        {
            // If neither provider is ready, nothing is shown, and the banner stays hidden.
            if (Appodeal.isLoaded(1) == true)
            {
                AppodealShowInterstitial();
            }
            else if (AdmobInterstatialReady == true)
            {
                AdmobInterstitial();
            }
            
        }
       
        
    }


    public void ShowRewardedVideo()
    {
        HideBanner();
        if (NoAdsKontrol != 1)
        {
            // Unity Ads comes first. When it has no rewarded video ready, the method falls back to
            // Appodeal or AdMob interstitials, and no reward handler is attached on any of these
            // paths.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                Advertisement.Show("rewardedVideo");
            }

            else if (Appodeal.isLoaded(1) == true)
            {
                AppodealShowInterstitial();
            }

            else if (AdmobInterstatialReady == true)
            {
                AdmobInterstitial();
            }
        }
        
        
    }

    /// <summary>
    /// Unlike ShowRewardedVideo, this skips the no-ads and readiness checks and passes
    /// HandleShowResult, so a finished view grants the reward.
    /// </summary>
    public void MainMenuRewardedVideo()
    { 
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
        
    }


    public void HandleAdLoaded(object sender, EventArgs args)
    {
        AdmobBannerReady = true;
        
    }
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        AdmobInterstatialReady = true;
    }




    public void AppodealShowInterstitial()
    {
        // 1 is interstitial
        if (NoAdsKontrol != 1)
        {
            Appodeal.show(1);
        }
        
    }

   
    public void AdmobInterstitial()
    {
        if (NoAdsKontrol != 1)
        {
            if (AdmobInterStatial.IsLoaded())
            {
                AdmobInterStatial.Show();
            }

            if (AdmobInterStatial != null)
            {
                // Destroyed and reloaded after the show, for the next time.
                AdmobInterStatial.Destroy();
                InterstatialAl = new AdRequest.Builder().Build();
                AdmobInterStatial.LoadAd(InterstatialAl);
            }
        }
       
    }



    public void AppodealShowBanner()
    {
        if (NoAdsKontrol != 1)
        {
            Appodeal.show(8);
        }
    }
   
    public void AppodealHideBanner()
    {
        Appodeal.hide(8);
    }



    public void AdmobShowBanner()
    {
        if (NoAdsKontrol != 1)
        {
            AdmobBanner.LoadAd(BannerAl);
            AdmobBanner.Show();
        }
    }

    public void AdmobHideBanner()
    {
        AdmobBanner.Hide();
    }


    public void ShowAppodealRewardedVideo()
    {
        if (NoAdsKontrol != 1)
        {
            Appodeal.show(128);
        }
    }



    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            
            // Mainmenu reward kodu
            if (AnaMenuSettings != null)
            {
                // A missing TotalHeart reads as 1, so the first finished video stores 2.
                int TempTotalHeart = PlayerPrefs.GetInt("TotalHeart", 1);
                TempTotalHeart += 1;
                PlayerPrefs.SetInt("TotalHeart", TempTotalHeart);
                AnaMenuSettings.SetHeart();
                AnaMenuSettings.OpenThanksPanel();
            }



        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }



}
