using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents a client which is able to produce an interstitial ad.
    /// </summary>
    public interface IInterstitialClient
    {
        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventInterstitial.onAdLoaded event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventInterstitial.onFailedToReceiveAd event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventInterstitial.onAdOpened event.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventInterstitial.onAdClosed event.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// This mirrors AdMob
        /// GoogleMobileAds.mediation.customevent.CustomEventInterstitial.onAdLeftApplication event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Initiates a new ad load operation to this loader.
        /// </summary>
        /// <param name="request">The request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether the interstitial is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroies the interstitial view.
        /// </summary>
        void DestroyInterstitial();
    }
}
