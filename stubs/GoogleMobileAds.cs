// Stand-in for the mobile ads SDK's GoogleMobileAds.Api (an ad service, not rebuilt): no network and
// nothing displayed. A load succeeds on the next frame; what is shown or hidden can be read.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>Shown and not hidden since (stand-in only).</summary>
        public bool Showing;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request) { Host.later.Add(() => OnAdLoaded?.Invoke(this, EventArgs.Empty)); }
        public void Show() { Showing = true; }
        public void Hide() { Showing = false; }
    }

    public class InterstitialAd
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        bool loaded;

        /// <summary>How many times it was shown (stand-in only).</summary>
        public int Shows;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            Host.later.Add(() =>
            {
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded() { return loaded; }
        public void Destroy() { loaded = false; }

        public void Show()
        {
            if (loaded) Shows++;
        }
    }
}
