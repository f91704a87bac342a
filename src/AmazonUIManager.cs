/*
 * Shows and hides Amazon banner and interstitial ads through AmazonAds.current, clearing shared
 * AdConstants display flags after each show. Showing an interstitial requests the next one whether
 * or not one was loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class AmazonUIManager : MonoBehaviour {

    void Start() {

    }

    void Update()
    {
    }

    //Banner methods
    public void showAmazonBanner()
    {
        AmazonAds.current.CreateBanner();
        // The flag clears as soon as the banner is created, without waiting for a load result.
        AdConstants.shouldBannerAdDisplay = false;
    }
    public void hideAmazonBanner()
    {
        AmazonAds.current.HideBanner(true);
    }

    public void ShowAmazonInterstital()
    {
        if (AmazonAds.current.InterstitialLoaded)
        {
            AmazonAds.current.ShowInterstitials();
            AdConstants.shouldAdDisplay = false;
        }
        //Request an another one
        RequestAmazonInterstital();
    }

    public void RequestAmazonInterstital()
    {
        AmazonAds.current.RequestInterstitials();
    }
}
