using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Represents a client which is able to produce a banner ad.
    /// </summary>
    public interface IBannerClient
    {
        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventBanner.onAdLoaded event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventBanner.onFailedToReceiveAd event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventBanner.onAdOpened event.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// This mirrors AdMob GoogleMobileAds.mediation.customevent.CustomEventBanner.onAdClosed event.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// This mirrors AdMob
        /// GoogleMobileAds.mediation.customevent.CustomEventBanner.onAdLeftApplication event.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The ad UnitI D.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="position">The position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The ad UnitI D.</param>
        /// <param name="adSize">The ad size.</param>
        /// <param name="x">The x pixel to place the banner at.</param>
        /// <param name="y">The y pixel to place the banner at.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);
        /// <summary>
        /// Initiates a new ad load operation to this loader.
        /// </summary>
        /// <param name="request">The request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroies the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
