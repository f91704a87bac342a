namespace GoogleMobileAds
{
    using UnityEngine;
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Android;
    using GoogleMobileAds.Common;

    // Creates Google Mobile Ads client objects.
    internal class GoogleMobileAdsClientFactory
    {
        // Creates a Google Mobile Ads banner view client interface.
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(
            IAdListener listener)
        {
            // Returns the Android client unconditionally; DummyClient is never chosen here.
            return new AndroidBannerClient(listener);
        }

        // Creates a Google Mobile Ads interstitial client interface.
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
            IAdListener listener)
        {
        	// As with banners, the Android interstitial client is returned without any platform
        	// check.
        	return new AndroidInterstitialClient(listener);
         }
    }
}
