using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents a client capable of loading ads.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventNative.onFailedToReceiveAd event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This mirrors AdMob
        /// GoogleMobileAds.mediation.customevent.CustomEventNative.onReceivedNativeCustomTemplateAd event.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Initiates a new ad load operation to this loader.
        /// </summary>
        /// <param name="request">The request.</param>
        void LoadAd(AdRequest request);
    }
}
