using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using System;

public class AdmobUIManager : MonoBehaviour {
    private BannerView bannerView;
    private bool isBannerAdReady;
    private AdRequest request;
    private InterstitialAd interstitial;
    private bool IsInterstisialsAdReady;

    void Awake()
    {
        // Keeps this manager alive across scene loads so the banner and interstitial it holds
        // survive.
        DontDestroyOnLoad(this);
    }

    void Start() {

    }

    public void showAdmobBanner()
    {
        // A banner shows only after its load event, so a call without a ready banner only starts a
        // load. Showing clears the ready flag, so the next call loads a new banner in its place.
        if (bannerView != null && isBannerAdReady)
        {
            bannerView.Show();
            isBannerAdReady = false;
            AdConstants.shouldBannerAdDisplay = false;
        }
        else
        {
            loadBannerAdmob();
        }
    }

    public void HideAdmobBanner()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    public void loadBannerAdmob()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        bannerView = new BannerView(AdConstants.admobBannerId, AdSize.SmartBanner, AdPosition.Top);
        request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);

        // Called when an ad request has successfully loaded.
        bannerView.AdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.AdFailedToLoad += HandleAdFailedToLoad;
    }


    public void HandleAdLoaded(object sender, EventArgs args)
    {
        isBannerAdReady = true;
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, EventArgs args)
    {
        isBannerAdReady = false;
    }

    //Intersitials
    public void loadInterstitalAdmob()
    {
        if (interstitial != null)
        {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(AdConstants.admobIntersitialId);
        request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowInterstitalAdmob()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
            AdConstants.shouldAdDisplay = false;
        }
        // Runs whether or not an ad was shown, so a new interstitial is always requested.
        loadInterstitalAdmob();
    }
}
