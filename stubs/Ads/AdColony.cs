// Stand-in for the AdColony plugin, an ad service, not rebuilt: the zones it is configured with
// always hold a blank placeholder video, and playing one prints a line. No network is reached.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	static readonly List<string> zones = new List<string> ();

	static AdColony ()
	{
		Player.restarting += () => zones.Clear ();
	}

	public static void Configure (string appVersion, string appId, params string[] zoneIds)
	{
		foreach (string zone in zoneIds)
			if (zone != string.Empty) zones.Add (zone);
	}

	public static bool IsVideoAvailable (string zoneId)
	{
		return zones.Contains (zoneId);
	}

	public static void ShowVideoAd (string zoneId)
	{
		Console.WriteLine ("[AdColony] video shown in zone " + zoneId);
	}
}
