namespace GoogleMobileAds.Common
{
    using UnityEngine;
    using GoogleMobileAds.Api;

    /// <summary>
    /// A dummy client that implements the ad client interfaces so that Unity editor can run a scene
    /// with GoogleMobileAds objects in it.
    /// </summary>
    internal class DummyClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// The listener is not stored, so no load, failure or close events are ever raised through
        /// it.
        /// </summary>
        public DummyClient(IAdListener listener)
        {
        }

        // Creates a banner view.
        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        // Load an add and display on the banner view when it has been loaded.
        public void LoadAd(AdRequest request)
        {
        }

        // Show the banner view on the screen.
        public void ShowBannerView()
        {
        }

        // Hide the banner view from the view of the user.
        public void HideBannerView()
        {
        }

        // Destroy the banner view.
        public void DestroyBannerView()
        {
        }

        // Creates an intersititial ad.
        public void CreateInterstitialAd(string adUnitId)
        {
        }

        // Returns whether an ad has finished loading and is ready to be shown.
        public bool IsLoaded()
        {
            // Always reports loaded, so code that waits on IsLoaded goes on to ShowInterstitial,
            // which does nothing.
            return true;
        }

        // Shows an interstitial ad when it has finished loading.
        public void ShowInterstitial()
        {
        }

        // Destroy the interstitial ad.
        public void DestroyInterstitial()
        {
        }

    }
}
