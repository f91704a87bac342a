/*
 * Starts Chartboost with the ID and signature from AdConstants and caches an interstitial and a
 * rewarded video. The interstitial and video methods show an ad only when one is cached, clear
 * AdConstants.shouldAdDisplay after showing, and cache another either way. More apps shows and
 * clears the flag unconditionally.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartbhoostUIManager : MonoBehaviour
{
	void Start ()
	{
		//Initializes Chartboost SDK
		Chartboost.init(AdConstants.chartbhoostAppID, AdConstants.chartbhoostAppSignature);
		Chartboost.cacheInterstitial();
		Chartboost.cacheRewardedVideo();
	}
	
	public void ShowChartBhoostInterstitial()
	{
		if(Chartboost.hasInterstitial())
		{
			Chartboost.showInterstitial();
			AdConstants.shouldAdDisplay = false;
		}
		//Request an another one
		Chartboost.cacheInterstitial();
	}
	
	public void ShowChartBhoostVideo()
	{
		if(Chartboost.hasRewardedVideo())
		{
			Chartboost.showRewardedVideo();
			AdConstants.shouldAdDisplay = false;
		}
		Chartboost.cacheRewardedVideo();
	}
	
	public void ShowChartBhoostMoreGames()
	{
		Chartboost.showMoreApps();
		AdConstants.shouldAdDisplay = false;
	}
}
