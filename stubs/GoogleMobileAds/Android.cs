// Stand-in for the Google Mobile Ads plugin's Android clients, an ad service, not rebuilt: a
// load is filled with a blank placeholder ad on the next frame unless destroyed first, and showing
// or destroying one prints a line.
// No network is reached.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		readonly IAdListener listener;
		string adUnitId;
		bool loaded, shown, destroyed;

		public AndroidBannerClient (IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Player.Later (() => {
				if (destroyed) return;
				loaded = true;
				listener.FireAdLoaded ();
			});
		}

		public void ShowBannerView ()
		{
			if (!loaded) return;
			shown = true;
			Console.WriteLine ("[AdMob] banner shown: " + adUnitId);
		}

		public void HideBannerView ()
		{
			if (!shown) return;
			shown = false;
			Console.WriteLine ("[AdMob] banner hidden: " + adUnitId);
		}

		public void DestroyBannerView ()
		{
			loaded = shown = false;
			destroyed = true;
			Console.WriteLine ("[AdMob] banner destroyed: " + adUnitId);
		}
	}

	internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		readonly IAdListener listener;
		string adUnitId;
		bool loaded, destroyed;

		public AndroidInterstitialClient (IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateInterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Player.Later (() => {
				if (destroyed) return;
				loaded = true;
				listener.FireAdLoaded ();
			});
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void ShowInterstitial ()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine ("[AdMob] interstitial shown: " + adUnitId);
		}

		public void DestroyInterstitial ()
		{
			loaded = false;
			destroyed = true;
			Console.WriteLine ("[AdMob] interstitial destroyed: " + adUnitId);
		}
	}
}
