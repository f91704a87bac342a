/*
 * Tests of the ad code, run headless on the Player stub. Each test first resets the static
 * AdConstants fields by reflection, builds the ads object with AdsManager and runs one frame. It
 * then drives the object through ChangeState, a network's UI manager or an OnGUI button, and
 * checks the log lines gathered in Output. Several checks call a network twice with a frame
 * between, because some networks only load on the first call. The last tests serve the config from
 * a local TcpListener, refuse the connection or never answer, then run frames until the main menu
 * loads and check which Chartboost app ID was read.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class AdsTests : HostTest
{
	/// <summary>
	/// The ads object ResetAds builds; tests reach each network's manager through its components.
	/// </summary>
	GameObject ui;

	// The object tagged UI from the start's prefab, with every priority off and ads on.
	void ResetAds ()
	{
		PlayerPrefs.SetInt ("ADS_KEY", 1);
		// Each public float field goes to 0, and each string field whose name starts with f, b or
		// moreScreens goes empty. These are statics, so without this reset one test's priorities
		// would leak into the next. Other strings, such as the links and app IDs, keep their
		// value.
		foreach (FieldInfo field in typeof (AdConstants).GetFields ())
			if (field.FieldType == typeof (float)) field.SetValue (null, 0f);
			else if (field.FieldType == typeof (string) && (field.Name [0] == 'f' || field.Name [0] == 'b' || field.Name.StartsWith ("moreScreens")))
				field.SetValue (null, string.Empty);
		// adVersion below 1 turns every ad off (see AnAdVersionBelowOneShowsNothing). The zone
		// names are the ones the AdColony checks expect.
		AdConstants.adVersion = 1;
		AdConstants.adColonyZone1 = "zone1";
		AdConstants.adColonyZone2 = "zone2";
		ui = AdsManager ();
		// Start only runs at the next Player.Frame, so the managers are ready only after this
		// frame.
		Player.Frame ();
	}

	/// <summary>
	/// The theory builds field names such as "f" + "OnPause" + "Chartbhoost". A name that doesn't
	/// exist gives null from GetField, and the test fails with a NullReferenceException.
	/// </summary>
	static void Set (string field, object value)
	{
		typeof (AdConstants).GetField (field).SetValue (null, value);
	}

	/// <summary>
	/// ChangeState reads currentState, so the state must be set first.
	/// </summary>
	void Change (AdConstants.States state)
	{
		AdConstants.currentState = state;
		ui.GetComponent<AdManager> ().ChangeState ();
	}

	/// <summary>
	/// Each row gives the state, the fragment in its field names, and the counter that gates its
	/// interstitials (ShowAfterRound for the round states).
	/// </summary>
	[Theory]
	[InlineData (AdConstants.States.OnBecomeActive, "OnBecomeActive", "ShowAfterCount")]
	[InlineData (AdConstants.States.OnMainMenu, "OnMainMenu", "ShowAfterCount")]
	[InlineData (AdConstants.States.OnPlaying, "OnPlaying", "ShowAfterCount")]
	[InlineData (AdConstants.States.OnPause, "OnPause", "ShowAfterCount")]
	[InlineData (AdConstants.States.OnGameOver, "OnGameover", "ShowAfterCount")]
	[InlineData (AdConstants.States.OnRound1, "OnRound1", "ShowAfterRound")]
	[InlineData (AdConstants.States.OnRound3, "OnRound3", "ShowAfterRound")]
	public void TheLowestReadyNumberShowsAndStopsTheRestWhileEmptyIsOff (AdConstants.States state, string name, string count)
	{
		ResetAds ();
		// Interstitial numbers: AdMob 1, Chartboost 2, Playhaven 3. Banner numbers: AdMob 1,
		// Amazon 2. Both counters are 1, so every change may show.
		Set ("f" + name + "AdmobFullScreen", "1");
		Set ("f" + name + "Chartbhoost", "2");
		Set ("f" + name + "Playhaven", "3");
		Set ("f" + name + count, 1f);
		Set ("b" + name + "Admob", "1");
		Set ("b" + name + "Amazon", "2");
		Set ("b" + name + "ShowAfterCount", 1f);
		Change (state);

		// AdMob's first call only loads, so Chartboost, at 2, is the lowest ready interstitial and
		// the others stay silent. Amazon shows the banner for the same reason.
		Assert.Contains ("[Chartboost] interstitial shown", Output);
		Assert.DoesNotContain ("[Playhaven]", Output);
		Assert.DoesNotContain ("[UnityAds]", Output);
		Assert.DoesNotContain ("[Vungle]", Output);
		Assert.Contains ("[Amazon] banner shown", Output);
		// After a frame the AdMob interstitial is loaded, so the same change now shows it.
		Player.Frame ();
		Change (state);
		Assert.Contains ("[AdMob] interstitial shown", Output);

		Set ("b" + name + "Amazon", "1");
		Set ("b" + name + "Admob", "2");
		ui.GetComponent<AdmobUIManager> ().showAdmobBanner ();
		Player.Frame ();
		Change (state);
		// The banner numbers are swapped and an AdMob banner is loaded. Split giving 2 pieces
		// means "[AdMob] banner shown" appears exactly once in all the output, and no banner was
		// hidden.
		Assert.Equal (2, Output.Split ("[AdMob] banner shown").Length);
		Assert.DoesNotContain ("banner hidden", Output);
	}

	/// <summary>
	/// A counter of 0 shows nothing at all. With 1, two changes give two Chartboost lines: Split
	/// yields 3 pieces, minus 1 is 2.
	/// </summary>
	[Fact]
	public void ShowAfterCountZeroShowsNoneAndOneShowsEveryTime ()
	{
		ResetAds ();
		AdConstants.fOnPauseChartbhoost = "1";
		AdConstants.bOnPauseAmazon = "1";
		Change (AdConstants.States.OnPause);
		Assert.DoesNotContain ("shown", Output);

		AdConstants.fOnPauseShowAfterCount = 1;
		AdConstants.bOnPauseShowAfterCount = 1;
		Change (AdConstants.States.OnPause);
		Change (AdConstants.States.OnPause);
		Assert.Equal (2, Output.Split ("[Chartboost] interstitial shown").Length - 1);
		Assert.Contains ("[Amazon] banner shown", Output);
	}

	/// <summary>
	/// With ADS_KEY at 0 the playing interstitial stays off, while the more-screens Chartboost
	/// entry still runs.
	/// </summary>
	[Fact]
	public void WithAdsTurnedOffOnlyTheMoreScreensRun ()
	{
		ResetAds ();
		AdConstants.fOnPlayingChartbhoost = "1";
		AdConstants.fOnPlayingShowAfterCount = 1;
		AdConstants.moreScreensChartbhoost = "1";
		PlayerPrefs.SetInt ("ADS_KEY", 0);
		Change (AdConstants.States.OnPlaying);
		Assert.DoesNotContain ("[Chartboost] interstitial shown", Output);
		Change (AdConstants.States.OnMoreScreens);
		Assert.Contains ("[Chartboost] more apps shown", Output);
	}

	/// <summary>
	/// adVersion 0 silences even the more-screens entries that ads-off leaves running.
	/// </summary>
	[Fact]
	public void AnAdVersionBelowOneShowsNothing ()
	{
		ResetAds ();
		AdConstants.moreScreensChartbhoost = "1";
		AdConstants.adVersion = 0;
		Change (AdConstants.States.OnMoreScreens);
		Assert.DoesNotContain ("shown", Output);
	}

	/// <summary>
	/// The developer link at 1 wins over Chartboost at 2. Once that link is cleared, the feature
	/// game at 1 wins instead. Chartboost never shows in either case.
	/// </summary>
	[Fact]
	public void TheMoreScreensOpenTheDeveloperPageOrTheFeatureGameAndEndTheRound ()
	{
		ResetAds ();
		AdConstants.moreScreensDeveloperAccountLink = "1";
		AdConstants.moreGamesDeveloperAccountLink = "https://developer.example";
		AdConstants.moreScreensChartbhoost = "2";
		AdConstants.moreGamesFeatureLink = "https://feature.example";
		Change (AdConstants.States.OnMoreScreens);
		Assert.Contains ("[Application] OpenURL https://developer.example", Output);
		AdConstants.moreScreensDeveloperAccountLink = string.Empty;
		AdConstants.moreScreensFeatureGameLink = "1";
		Change (AdConstants.States.OnMoreScreens);
		Assert.Contains ("[Application] OpenURL https://feature.example", Output);
		Assert.DoesNotContain ("[Chartboost] more apps shown", Output);
	}

	/// <summary>
	/// testAds is called twice with a frame between, so that AdMob, which only loads on its first
	/// call, shows on the second. The check needs the line only once.
	/// </summary>
	[Theory]
	[InlineData ("Chartbhoost", "[Chartboost] interstitial shown")]
	[InlineData ("ChartbhoostVideo", "[Chartboost] video shown")]
	[InlineData ("Playhaven", "[Playhaven] content shown: interstital_ad")]
	[InlineData ("AdColony", "[AdColony] video shown in zone zone1")]
	[InlineData ("Unity", "[UnityAds] video shown")]
	[InlineData ("Amazon", "[Amazon] interstitial shown")]
	[InlineData ("Admob", "[AdMob] interstitial shown")]
	[InlineData ("Vungle", "[Vungle] video shown")]
	public void TestAdsShowsTheNamedNetwork (string network, string line)
	{
		ResetAds ();
		ui.GetComponent<AdManager> ().testAds (network);
		Player.Frame ();
		ui.GetComponent<AdManager> ().testAds (network);
		Assert.Contains (line, Output);
	}

	[Fact]
	public void TheTestButtonsCallTestAds ()
	{
		ResetAds ();
		// AddComponent on a live object sends Awake and OnEnable at once. In the next frame, Start
		// runs first, then OnGUI sees the press, and the press is cleared after OnGUI.
		new GameObject ("UIHandling").AddComponent<UIHandling> ();
		Player.Press ("Vungle");
		Player.Frame ();
		Assert.Contains ("[Vungle] video shown", Output);
	}

	[Fact]
	public void AdmobLoadsABannerOnTheFirstCallAndShowsItOnTheNext ()
	{
		ResetAds ();
		AdmobUIManager admob = ui.GetComponent<AdmobUIManager> ();
		AdConstants.shouldBannerAdDisplay = true;
		// The first call only loads the banner. After a frame, the next call shows it and clears
		// shouldBannerAdDisplay. A show after a hide logs that the old banner was destroyed.
		admob.showAdmobBanner ();
		Assert.DoesNotContain ("[AdMob] banner shown", Output);
		Player.Frame ();
		admob.showAdmobBanner ();
		Assert.Contains ("[AdMob] banner shown", Output);
		Assert.False (AdConstants.shouldBannerAdDisplay);
		admob.HideAdmobBanner ();
		Assert.Contains ("[AdMob] banner hidden", Output);
		admob.showAdmobBanner ();
		Assert.Contains ("[AdMob] banner destroyed", Output);

		AdConstants.shouldAdDisplay = true;
		// The interstitial likewise only loads first, leaving the flag true. After a frame it
		// shows, is destroyed and clears the flag.
		admob.ShowInterstitalAdmob ();
		Assert.True (AdConstants.shouldAdDisplay);
		Player.Frame ();
		admob.ShowInterstitalAdmob ();
		Assert.Contains ("[AdMob] interstitial shown", Output);
		Assert.Contains ("[AdMob] interstitial destroyed", Output);
		Assert.False (AdConstants.shouldAdDisplay);
	}

	[Fact]
	public void AmazonShowsAndHidesABannerAndShowsARequestedInterstitial ()
	{
		ResetAds ();
		AmazonUIManager amazon = ui.GetComponent<AmazonUIManager> ();
		// Amazon's banner shows and hides without a frame between.
		amazon.showAmazonBanner ();
		amazon.hideAmazonBanner ();
		Assert.Contains ("[Amazon] banner shown", Output);
		Assert.Contains ("[Amazon] banner hidden", Output);
		AdConstants.shouldAdDisplay = true;
		// Amazon's first interstitial call leaves the flag set. The second shows it and clears the
		// flag, still within the same frame.
		amazon.ShowAmazonInterstital ();
		Assert.True (AdConstants.shouldAdDisplay);
		amazon.ShowAmazonInterstital ();
		Assert.Contains ("[Amazon] interstitial shown", Output);
		Assert.False (AdConstants.shouldAdDisplay);
	}

	[Fact]
	public void ChartboostShowsItsCachedInterstitialAndVideoAndMoreGames ()
	{
		ResetAds ();
		ChartbhoostUIManager chartboost = ui.GetComponent<ChartbhoostUIManager> ();
		// Chartboost shows all three kinds at once, and the more-games call clears
		// shouldAdDisplay.
		chartboost.ShowChartBhoostInterstitial ();
		chartboost.ShowChartBhoostVideo ();
		AdConstants.shouldAdDisplay = true;
		chartboost.ShowChartBhoostMoreGames ();
		Assert.Contains ("[Chartboost] interstitial shown", Output);
		Assert.Contains ("[Chartboost] video shown", Output);
		Assert.Contains ("[Chartboost] more apps shown", Output);
		Assert.False (AdConstants.shouldAdDisplay);
	}

	[Fact]
	public void AdColonyPlaysTheVideoOfAConfiguredZoneOnly ()
	{
		ResetAds ();
		AdColonyUIManager adColony = ui.GetComponent<AdColonyUIManager> ();
		AdConstants.shouldAdDisplay = true;
		// A zone other than zone1 or zone2 shows nothing and leaves the flag set. zone2 comes from
		// ResetAds.
		adColony.PlayAVideo ("elsewhere");
		Assert.True (AdConstants.shouldAdDisplay);
		adColony.PlayAVideo ("zone2");
		Assert.Contains ("[AdColony] video shown in zone zone2", Output);
		Assert.False (AdConstants.shouldAdDisplay);
	}

	[Fact]
	public void PlayhavenShowsEachPlacement ()
	{
		ResetAds ();
		PlayHavenUIManger playhaven = ui.GetComponent<PlayHavenUIManger> ();
		playhaven.ShowPlayhavenInterstital ();
		playhaven.ShowPlayhavenMoreGames ();
		playhaven.ShowPlayhavenOnBecomeActive ();
		Assert.Contains ("[Playhaven] content shown: interstital_ad", Output);
		Assert.Contains ("[Playhaven] content shown: more_games", Output);
		Assert.Contains ("[Playhaven] content shown: onbecomeactive_ad", Output);
	}

	[Fact]
	public void UnityAdsPlaysAVideoAndHearsItFinish ()
	{
		ResetAds ();
		ui.GetComponent<UnityAdUIManager> ().PlayAVideo ();
		Assert.Contains ("[UnityAds] video shown", Output);
		// This matches a line logged when the video finishes, both spaces included.
		Assert.Contains ("unity ad  6", Output);
	}

	[Fact]
	public void VunglePlaysAVideoAndHearsItsEvents ()
	{
		ResetAds ();
		ui.GetComponent<VungleUIManager> ().ShowVideo ();
		Assert.Contains ("[Vungle] video shown", Output);
		// Contains checks only that each event was logged, not their order.
		Assert.Contains ("onAdStartedEvent", Output);
		Assert.Contains ("onAdViewedEvent. watched: 15, length: 15", Output);
		Assert.Contains ("onAdEndedEvent", Output);
	}

	// The loading scene of the start, its LoadPlistData set to the remote file; frames run until
	// the main menu's level is loaded.
	int LoadRemote (string url, int wait)
	{
		// Cleared so that the assertions see only the ID this load reads.
		AdConstants.chartbhoostAppID = string.Empty;
		Scenes.Register ();
		Application.LoadLevel (0);
		// After this frame the loading scene exists, but its Start has not run yet (Start waits
		// for the next frame). That leaves time to point the scene at the remote file and set the
		// wait below.
		Player.Frame ();
		LoadPlistData plist = (LoadPlistData)Object.FindObjectOfType (typeof (LoadPlistData));
		plist.isLocalXML = false;
		plist.androidLinkXML = url;
		plist.timeToWieghtForLoading = wait;
		int frames = 0;
		// The cap of 1000 frames is 20 game seconds at 0.02 s a frame and time scale 1. It keeps a
		// broken load from looping forever.
		while (Application.loadedLevelName != "MainMenuScene" && frames < 1000) {
			Player.Frame ();
			frames++;
		}
		return frames;
	}

	static TcpListener Listen ()
	{
		// Port 0 lets the system pick a free port; Url reads it back from LocalEndpoint.
		TcpListener listener = new TcpListener (IPAddress.Loopback, 0);
		listener.Start ();
		return listener;
	}

	static string Url (TcpListener listener)
	{
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/ads.xml";
	}

	/// <summary>
	/// The served text is the shipped config with the placeholder ID replaced. The second row adds
	/// a stray closing tag, so the file is broken and the shipped placeholder ID is expected
	/// instead.
	/// </summary>
	[Theory]
	[InlineData ("SERVER_CHARTBOOST_ID", "SERVER_CHARTBOOST_ID")]
	[InlineData ("SERVER_CHARTBOOST_ID</string>", "YOUR_CHARTBOOST_APP_ID")]
	public void TheServersConfigWinsAndABrokenOneFallsBack (string served, string id)
	{
		TcpListener server = Listen ();
		byte[] body = Encoding.UTF8.GetBytes (Scenes.ShippedConfig ().Replace ("YOUR_CHARTBOOST_APP_ID", served));
		// A one-shot server: it accepts one connection, reads only the request line, and answers
		// 200 with a Content-Length. Closing the client then ends the response.
		Task.Run (() => {
			using (TcpClient client = server.AcceptTcpClient ()) {
				NetworkStream stream = client.GetStream ();
				new StreamReader (stream).ReadLine ();
				byte[] head = Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				stream.Write (head, 0, head.Length);
				stream.Write (body, 0, body.Length);
			}
		});
		LoadRemote (Url (server), 5);
		server.Stop ();
		Assert.Equal (id, AdConstants.chartbhoostAppID);
		// Once the main menu is reached, an object tagged UI is active.
		Assert.NotNull (GameObject.FindGameObjectWithTag ("UI"));
	}

	[Fact]
	public void ARefusedAddressFallsBackToTheShippedFile ()
	{
		// The port is taken and then released, so the connection is refused and the download fails
		// quickly. The code then falls back and logs the local file line.
		TcpListener closed = Listen ();
		string url = Url (closed);
		closed.Stop ();
		LoadRemote (url, 5);
		Assert.Equal ("YOUR_CHARTBOOST_APP_ID", AdConstants.chartbhoostAppID);
		Assert.Contains ("local file open", Output);
	}

	[Fact]
	public void AServerThatNeverAnswersFallsBackAfterTheWait ()
	{
		// The listener accepts the connection but never answers, so the download stays open until
		// the wait gives up. A wait of 2 s at 0.02 s a frame is 100 frames; the range allows up to
		// 125.
		TcpListener silent = Listen ();
		int frames = LoadRemote (Url (silent), 2);
		silent.Stop ();
		Assert.Equal ("YOUR_CHARTBOOST_APP_ID", AdConstants.chartbhoostAppID);
		Assert.InRange (frames * Player.step, 2f, 2.5f);
	}
}
