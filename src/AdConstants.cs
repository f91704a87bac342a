/// <summary>
/// Holds the ad setup as static fields shared by the whole program: the current game state, display
/// flags, each network's IDs, and per-state priority strings and counts for banners, interstitials
/// and more screens. The UI managers read their IDs in Start, so those IDs must be set before the
/// adsManager object's components start. After showing an ad, the managers set shouldAdDisplay to
/// false. Being static, the values outlive scene loads, and the class registers no reset of its
/// own.
/// </summary>
public class AdConstants
{
	/// <summary>
	/// There is one value per moment an ad may be shown: every value but OnMoreScreens has its own
	/// b and f field groups below, and OnMoreScreens matches the more screens group.
	/// </summary>
	public enum States { OnBecomeActive, OnMainMenu, OnPlaying, OnPause, OnGameOver, OnRound1, OnRound3, OnMoreScreens }

	/// <summary>
	/// Starts as OnBecomeActive, the enum's first value, until something assigns it.
	/// </summary>
	public static States currentState;
	/// <summary>
	/// The only flag that starts true; the other two start false.
	/// </summary>
	public static bool isfirstTime = true;
	/// <summary>
	/// Starts false; AdColonyUIManager.PlayAVideo and ChartbhoostUIManager's three show methods set
	/// it to false once they show something.
	/// </summary>
	public static bool shouldAdDisplay;
	public static bool shouldBannerAdDisplay;
	public static int adPriorityNumber;
	public static float adVersion;

	/// <summary>
	/// Each ID starts as an empty string rather than null, so a network started before its value is
	/// set gets an empty ID, not a null one.
	/// </summary>
	public static string amazonAppID = string.Empty;
	/// <summary>
	/// ChartbhoostUIManager.Start passes this ID and the signature below to Chartboost.init, so
	/// both must be set before that Start runs.
	/// </summary>
	public static string chartbhoostAppID = string.Empty;
	public static string chartbhoostAppSignature = string.Empty;
	public static string flurryAppID = string.Empty;
	public static string admobBannerId = string.Empty;
	public static string admobIntersitialId = string.Empty;
	public static string playhavenAppID = string.Empty;
	public static string playhavenAppSecret = string.Empty;
	public static string unityAdsAppID = string.Empty;
	public static string vungleAppID = string.Empty;
	public static string tapjoyAppID = string.Empty;
	public static string tapjoyAppSecret = string.Empty;
	/// <summary>
	/// These three are read once, by AdColonyUIManager.Start, so a change after that Start does not
	/// reach AdColony.
	/// </summary>
	public static string adColonyAppID = string.Empty;
	public static string adColonyZone1 = string.Empty;
	public static string adColonyZone2 = string.Empty;

	// Banner priorities: a number from 1, empty when the network is off.
	public static string bOnBecomeActiveApplovin = string.Empty;
	public static string bOnBecomeActiveAdmob = string.Empty;
	public static string bOnBecomeActiveAmazon = string.Empty;
	/// <summary>
	/// Each banner group holds three network priorities, Applovin, Admob and Amazon, followed by a
	/// float count, and the groups repeat this shape for all seven states.
	/// </summary>
	public static float bOnBecomeActiveShowAfterCount;
	public static string bOnRound3Applovin = string.Empty;
	public static string bOnRound3Admob = string.Empty;
	public static string bOnRound3Amazon = string.Empty;
	public static float bOnRound3ShowAfterCount;
	/// <summary>
	/// Field names write Gameover where the enum has OnGameOver, so names built from the enum's
	/// text would not match these.
	/// </summary>
	public static string bOnGameoverApplovin = string.Empty;
	public static string bOnGameoverAdmob = string.Empty;
	public static string bOnGameoverAmazon = string.Empty;
	public static float bOnGameoverShowAfterCount;
	public static string bOnRound1Applovin = string.Empty;
	public static string bOnRound1Admob = string.Empty;
	public static string bOnRound1Amazon = string.Empty;
	public static float bOnRound1ShowAfterCount;
	public static string bOnMainMenuApplovin = string.Empty;
	public static string bOnMainMenuAdmob = string.Empty;
	public static string bOnMainMenuAmazon = string.Empty;
	public static float bOnMainMenuShowAfterCount;
	public static string bOnPauseApplovin = string.Empty;
	public static string bOnPauseAdmob = string.Empty;
	public static string bOnPauseAmazon = string.Empty;
	public static float bOnPauseShowAfterCount;
	public static string bOnPlayingApplovin = string.Empty;
	public static string bOnPlayingAdmob = string.Empty;
	public static string bOnPlayingAmazon = string.Empty;
	public static float bOnPlayingShowAfterCount;

	// Interstitial priorities.
	public static string fOnBecomeActiveApplovin = string.Empty;
	/// <summary>
	/// Each interstitial group lists nine entries, from Applovin to AdColony video, with Chartboost
	/// counted twice, once for its interstitial and once for its video, matching
	/// ChartbhoostUIManager's separate methods, then a float.
	/// </summary>
	public static string fOnBecomeActiveChartbhoost = string.Empty;
	public static string fOnBecomeActiveChartbhoostVideoAd = string.Empty;
	public static string fOnBecomeActiveAmazonFullScreen = string.Empty;
	public static string fOnBecomeActiveAdmobFullScreen = string.Empty;
	public static string fOnBecomeActiveVungleVideo = string.Empty;
	public static string fOnBecomeActivePlayhaven = string.Empty;
	public static string fOnBecomeActiveUnityAdVideo = string.Empty;
	public static string fOnBecomeActiveAdColonyVideo = string.Empty;
	public static float fOnBecomeActiveShowAfterCount;
	public static string fOnRound3Applovin = string.Empty;
	public static string fOnRound3Chartbhoost = string.Empty;
	public static string fOnRound3ChartbhoostVideoAd = string.Empty;
	public static string fOnRound3AmazonFullScreen = string.Empty;
	public static string fOnRound3AdmobFullScreen = string.Empty;
	public static string fOnRound3VungleVideo = string.Empty;
	public static string fOnRound3Playhaven = string.Empty;
	public static string fOnRound3UnityAdVideo = string.Empty;
	public static string fOnRound3AdColonyVideo = string.Empty;
	/// <summary>
	/// Round3 ends in ShowAfterRound where most interstitial groups end in ShowAfterCount; Round1
	/// does the same.
	/// </summary>
	public static float fOnRound3ShowAfterRound;
	public static string fOnGameoverApplovin = string.Empty;
	public static string fOnGameoverChartbhoost = string.Empty;
	public static string fOnGameoverChartbhoostVideoAd = string.Empty;
	public static string fOnGameoverAmazonFullScreen = string.Empty;
	public static string fOnGameoverAdmobFullScreen = string.Empty;
	public static string fOnGameoverVungleVideo = string.Empty;
	public static string fOnGameoverPlayhaven = string.Empty;
	public static string fOnGameoverUnityAdVideo = string.Empty;
	public static string fOnGameoverAdColonyVideo = string.Empty;
	public static float fOnGameoverShowAfterCount;
	public static string fOnRound1Applovin = string.Empty;
	public static string fOnRound1Chartbhoost = string.Empty;
	public static string fOnRound1ChartbhoostVideoAd = string.Empty;
	public static string fOnRound1AmazonFullScreen = string.Empty;
	public static string fOnRound1AdmobFullScreen = string.Empty;
	public static string fOnRound1VungleVideo = string.Empty;
	public static string fOnRound1Playhaven = string.Empty;
	public static string fOnRound1UnityAdVideo = string.Empty;
	public static string fOnRound1AdColonyVideo = string.Empty;
	public static float fOnRound1ShowAfterRound;
	public static string fOnMainMenuApplovin = string.Empty;
	public static string fOnMainMenuChartbhoost = string.Empty;
	public static string fOnMainMenuChartbhoostVideoAd = string.Empty;
	public static string fOnMainMenuAmazonFullScreen = string.Empty;
	public static string fOnMainMenuAdmobFullScreen = string.Empty;
	public static string fOnMainMenuVungleVideo = string.Empty;
	public static string fOnMainMenuPlayhaven = string.Empty;
	public static string fOnMainMenuUnityAdVideo = string.Empty;
	public static string fOnMainMenuAdColonyVideo = string.Empty;
	public static float fOnMainMenuShowAfterCount;
	public static string fOnPauseApplovin = string.Empty;
	public static string fOnPauseChartbhoost = string.Empty;
	public static string fOnPauseChartbhoostVideoAd = string.Empty;
	public static string fOnPauseAmazonFullScreen = string.Empty;
	public static string fOnPauseAdmobFullScreen = string.Empty;
	public static string fOnPauseVungleVideo = string.Empty;
	public static string fOnPausePlayhaven = string.Empty;
	public static string fOnPauseUnityAdVideo = string.Empty;
	public static string fOnPauseAdColonyVideo = string.Empty;
	public static float fOnPauseShowAfterCount;
	public static string fOnPlayingApplovin = string.Empty;
	public static string fOnPlayingChartbhoost = string.Empty;
	public static string fOnPlayingChartbhoostVideoAd = string.Empty;
	public static string fOnPlayingAmazonFullScreen = string.Empty;
	public static string fOnPlayingAdmobFullScreen = string.Empty;
	public static string fOnPlayingVungleVideo = string.Empty;
	public static string fOnPlayingPlayhaven = string.Empty;
	public static string fOnPlayingUnityAdVideo = string.Empty;
	public static string fOnPlayingAdColonyVideo = string.Empty;
	public static float fOnPlayingShowAfterCount;

	// More screens: priorities, and the addresses they open.
	public static string moreScreensChartbhoost = string.Empty;
	public static string moreScreensPlayhaven = string.Empty;
	public static string moreScreensDeveloperAccountLink = string.Empty;
	public static string moreScreensFeatureGameLink = string.Empty;
	public static string moreScreensAdColonyVideo = string.Empty;
	public static string moreScreensVungleVideo = string.Empty;
	/// <summary>
	/// Spelled moreScreen, without the s of the fields above it.
	/// </summary>
	public static float moreScreenShowAfterCount;
	/// <summary>
	/// The moreGames fields hold a featured link, five numbered links, a developer account link and
	/// three sprite strings, all empty until assigned.
	/// </summary>
	public static string moreGamesFeatureLink = string.Empty;
	public static string moreGamesLink1 = string.Empty;
	public static string moreGamesLink2 = string.Empty;
	public static string moreGamesLink3 = string.Empty;
	public static string moreGamesLink4 = string.Empty;
	public static string moreGamesLink5 = string.Empty;
	public static string moreGamesHudSprite = string.Empty;
	public static string moreGamesHudSpriteClickedOpen = string.Empty;
	public static string moreGamesFeatureSprite = string.Empty;
	public static string moreGamesDeveloperAccountLink = string.Empty;

	/// <summary>
	/// Adds no check of its own; it returns whatever GameConstants.shoudDisplayAds returns, so
	/// callers of either get the same answer.
	/// </summary>
	public static bool shoudDisplayAds()
	{
		return GameConstants.shoudDisplayAds();
	}
}
