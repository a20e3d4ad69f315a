/*
 * Loads a Google Mobile Ads interstitial and a bottom banner at start, and shows Unity rewarded
 * videos on request, reporting each result to the scene's GamePlayManager. Start must run before
 * ShowBanner, HideBanner or ShowInterstitialAd, since they use the ad objects it creates. Each
 * interstitial show at once requests the next, so one is kept loaded ahead.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour
{
    GamePlayManager GamePlayMgr;
    InterstitialAd interstitial;
    BannerView bannerView;


	// Use this for initialization
	void Start ()
    {
        // Looked up once here, and HandleShowResult relies on it being found.
        GamePlayMgr = FindObjectOfType(typeof(GamePlayManager)) as GamePlayManager;
        RequestInterstitial();
        RequestBanner();
        HideBanner();
	}

    public void ShowAd()
    {
        ShowRewardedAd();
    }

    public void ShowRewardedAd()
    {
        // When no rewarded video is ready, nothing is shown and no result callback runs, so
        // GamePlayManager hears nothing.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only a finished video reports the video as watched; a skipped or failed one ends the game.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result) {
        case ShowResult.Finished:
            Debug.Log ("The ad was successfully shown.");
            GamePlayMgr.VideoWatchedStatus (true);
            break;
        case ShowResult.Skipped:
            GamePlayMgr.VideoWatchedStatus (false);
            Debug.Log ("The ad was skipped before reaching the end.");
            break;
        case ShowResult.Failed:
            GamePlayMgr.VideoWatchedStatus (false);
            Debug.LogError ("The ad failed to be shown.");
            break;
        }
    }

    public void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder()
                   .Build();
        bannerView.LoadAd(request);
        // Hidden right after loading, so the banner stays off screen until ShowBanner is called.
        HideBanner();
    }

    public void RequestInterstitial()
    {

        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder()
                   .Build();
        interstitial.LoadAd(request);
    }

    public void ShowInterstitialAd()
    {
        interstitial.Show();
        RequestInterstitial();
    }

    public void ShowBanner()
    {
        bannerView.Show();
    }

    public void HideBanner()
    {
        bannerView.Hide();
    }
}
