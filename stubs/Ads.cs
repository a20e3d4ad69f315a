// Stand-in for the ad networks: Unity Ads (UnityEngine.Advertisements) and Google Mobile Ads
// (GoogleMobileAds.Api). No network and no ads: each prints what it would show. Not their code.
using System;
using GoogleMobileAds.Api;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>A video is ready while the device is online.</summary>
        public static bool IsReady(string placementId) => Application.internetReachability != NetworkReachability.NotReachable;

        /// <summary>Plays the video and reports how it ended, Finished unless Host.VideoResult says otherwise.</summary>
        public static void Show(string placementId, ShowOptions options)
        {
            Host.Print("[video] " + placementId + (Host.VideoResult == ShowResult.Finished ? " played" : " " + Host.VideoResult));
            options.resultCallback?.Invoke(Host.VideoResult);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly AdPosition position;
        bool loaded, shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) => this.position = position;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Say();
        }

        public void Show()
        {
            shown = true;
            Say();
        }

        public void Hide()
        {
            shown = false;
            Say();
        }

        void Say() => UnityEngine.Host.Print("[banner] " + (loaded ? "loaded" : "not loaded") + ", " + (shown ? "shown at " + position : "hidden"));
    }

    public class InterstitialAd
    {
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request) => loaded = true;

        /// <summary>A loaded ad shows once.</summary>
        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                UnityEngine.Host.Print("[interstitial] shown");
            }
        }
    }
}
