// Stand-in for the Chartboost plugin, an ad service, not rebuilt: once started, a cache request is
// filled with a blank placeholder ad at once, and showing one prints a line. No network is
// reached.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		static bool started, interstitial, rewardedVideo;

		static Chartboost ()
		{
			Player.restarting += () => started = interstitial = rewardedVideo = false;
		}

		public static void init (string appId, string appSignature)
		{
			started = true;
		}

		public static void cacheInterstitial ()
		{
			interstitial = started;
		}

		public static bool hasInterstitial ()
		{
			return interstitial;
		}

		public static void showInterstitial ()
		{
			interstitial = false;
			Console.WriteLine ("[Chartboost] interstitial shown");
		}

		public static void cacheRewardedVideo ()
		{
			rewardedVideo = started;
		}

		public static bool hasRewardedVideo ()
		{
			return rewardedVideo;
		}

		public static void showRewardedVideo ()
		{
			rewardedVideo = false;
			Console.WriteLine ("[Chartboost] video shown");
		}

		public static void showMoreApps ()
		{
			Console.WriteLine ("[Chartboost] more apps shown");
		}
	}
}
