// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service, not rebuilt: once
// initialized it always has a blank placeholder video ready; showing one prints a line and
// reports it finished. No network is reached.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		static Advertisement ()
		{
			Player.restarting += () => initialized = false;
		}

		public static bool isSupported {
			get { return true; }
		}

		public static bool allowPrecache { get; set; }

		public static void Initialize (string appId, bool testMode)
		{
			initialized = true;
		}

		public static bool isReady ()
		{
			return initialized;
		}

		public static void Show (string zoneId, ShowOptions options)
		{
			Console.WriteLine ("[UnityAds] video shown");
			if (options.resultCallback != null) options.resultCallback (ShowResult.Finished);
		}
	}
}
