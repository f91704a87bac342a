// Stand-in for the Amazon Mobile Ads plugin, an ad service, not rebuilt: a request is filled at
// once with a blank placeholder ad, and showing one prints a line. No network is reached.
using System;
using UnityEngine;

public class AmazonAds
{
	static AmazonAds mCurrent = new AmazonAds ();
	bool bannerShown;

	static AmazonAds ()
	{
		Player.restarting += () => mCurrent = new AmazonAds ();
	}

	public static AmazonAds current {
		get { return mCurrent; }
	}

	public bool InterstitialLoaded { get; private set; }

	public void CreateBanner ()
	{
		bannerShown = true;
		Console.WriteLine ("[Amazon] banner shown");
	}

	public void HideBanner (bool hide)
	{
		if (!bannerShown) return;
		bannerShown = false;
		Console.WriteLine ("[Amazon] banner hidden");
	}

	public void RequestInterstitials ()
	{
		InterstitialLoaded = true;
	}

	public void ShowInterstitials ()
	{
		InterstitialLoaded = false;
		Console.WriteLine ("[Amazon] interstitial shown");
	}
}
