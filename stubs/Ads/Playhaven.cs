// Stand-in for the PlayHaven plugin, an ad service, not rebuilt: every content request is filled
// with a blank placeholder and shown, printing a line. No network is reached.
using System;

public static class Playhaven
{
	public static void init (string appId, string appSecret, object listener)
	{
	}

	public static void requestAppOpen ()
	{
	}

	public static void sendContentRequest (string placement, bool showsOverlay, bool immediately, object listener)
	{
		Console.WriteLine ("[Playhaven] content shown: " + placement);
	}
}
