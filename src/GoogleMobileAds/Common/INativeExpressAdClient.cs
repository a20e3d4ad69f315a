using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents a client which is able to produce A Native Express Ad.
    /// </summary>
    public interface INativeExpressAdClient
    {
        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventNativeExpress.onAdLoaded event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventNativeExpress.onFailedToReceiveAd event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventNativeExpress.onAdOpened event.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventNativeExpress.onAdClosed event.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// This mirrors AdMob
        /// GoogleMobileAds.mediation.customevent.CustomEventNativeExpress.onAdLeftApplication event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the native express ad view.
        /// </summary>
        /// <param name="adUnitId">The ad UnitI D.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="position">The position.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates the native express ad view.
        /// </summary>
        /// <param name="adUnitId">The ad UnitI D.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="x">The x pixel to place the NativeExpressAdView at.</param>
        /// <param name="y">The y pixel to place the NativeExpressAdView at.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Initiates a new ad load operation to this loader.
        /// </summary>
        /// <param name="request">The request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the native express ad view.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the native express ad view.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroies the native express ad view.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
