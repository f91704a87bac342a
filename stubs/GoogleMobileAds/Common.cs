// Stand-in for the Google Mobile Ads plugin's client interfaces, not the plugin itself: the
// members that the project's DummyClient implements, and the event the clients raise.
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IAdListener
	{
		void FireAdLoaded ();
	}

	public interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd (AdRequest request);
		void ShowBannerView ();
		void HideBannerView ();
		void DestroyBannerView ();
	}

	public interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd (string adUnitId);
		void LoadAd (AdRequest request);
		bool IsLoaded ();
		void ShowInterstitial ();
		void DestroyInterstitial ();
	}
}
