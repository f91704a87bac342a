// Stand-in for the Vungle plugin, an ad service, not rebuilt: init caches a blank placeholder
// video; playing it prints a line and raises the started, viewed and ended events, and another is
// cached. No network is reached.
using System;
using UnityEngine;

public static class Vungle
{
	static bool cached;

	public static event Action onAdStartedEvent;
	public static event Action onAdEndedEvent;
	public static event Action<double, double> onAdViewedEvent;
	public static event Action onCachedAdAvailableEvent;

	static Vungle ()
	{
		Player.restarting += () => cached = false;
	}

	public static void init (string androidAppId, string iosAppId)
	{
		Cache ();
	}

	public static bool isAdvertAvailable ()
	{
		return cached;
	}

	public static void playAd (bool incentivized, string user)
	{
		if (!cached) return;
		cached = false;
		Console.WriteLine ("[Vungle] video shown");
		if (onAdStartedEvent != null) onAdStartedEvent ();
		if (onAdViewedEvent != null) onAdViewedEvent (15, 15);
		if (onAdEndedEvent != null) onAdEndedEvent ();
		Cache ();
	}

	static void Cache ()
	{
		cached = true;
		if (onCachedAdAvailableEvent != null) onCachedAdAvailableEvent ();
	}
}
