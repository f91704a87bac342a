/*
 * Picks and shows ads from several networks when the game reports a state change, driven by static
 * settings and flags held in AdConstants. Awake creates the network manager prefabs. After that,
 * ChangeState reads AdConstants.currentState and rolls a random number against that state's
 * threshold. It then runs numbered passes, writing each pass number into the shared static
 * AdConstants.adPriorityNumber before calling that state's IOn… (full-screen) or BOn… (banner)
 * method. Those methods compare each network's priority string with the pass number and call the
 * matching manager component on the object tagged "UI"; shouldAdDisplay and shouldBannerAdDisplay
 * gate every call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Expects one scene object tagged "UI" that carries the ChartbhoostUIManager, AmazonUIManager,
/// AdmobUIManager, UnityAdUIManager, AdColonyUIManager, PlayHavenUIManger and VungleUIManager
/// components. Every show or hide call looks that object up again with FindGameObjectWithTag. If no
/// object has the tag, or the needed component is missing, the call throws and the checks after it
/// in that method do not run.
/// </summary>
public class AdManager : MonoBehaviour {
	
	private static Dictionary<string, int> cn;
	
	/// <summary>
	/// Creates one instance of each of seven ad-network prefabs loaded from Resources under the
	/// AdsManager folder, in the order listed. Awake runs before Start on the objects loaded with
	/// this one. If a path does not resolve, Resources.Load returns null and Instantiate throws, so
	/// the prefabs listed after it are not created.
	/// </summary>
	void Awake ()
	{

		Instantiate (Resources.Load ("AdsManager/CBManager"));
		Instantiate (Resources.Load ("AdsManager/AdMobManager_IOS"));
		Instantiate (Resources.Load ("AdsManager/PlayHavenManger"));
		Instantiate (Resources.Load ("AdsManager/AmazonManger"));
		Instantiate (Resources.Load ("AdsManager/AdColonyManager"));
		Instantiate (Resources.Load ("AdsManager/UnityAdManager"));
		Instantiate (Resources.Load ("AdsManager/VungleManager"));
	}
	
	void Start ()
	{
		StartCoroutine ("Hold");
	}
	
	void Update ()
	{
		
	}
	
	private IEnumerator Hold ()
	{
		yield return new WaitForSeconds (2f);	
	}
	
	/// <summary>
	/// Returns a float from 0 to 1 with both ends included, as UnityEngine.Random.Range does for
	/// floats. ChangeState draws a fresh value for every comparison, so the full-screen and banner
	/// decisions for one state are independent rolls.
	/// </summary>
	private float findRandomNumber ()
	{
		return UnityEngine.Random.Range (0f, 1f);
	}
	
	/// <summary>
	/// Entry point that other scripts call after setting AdConstants.currentState. A call with a
	/// state that matches no branch below does nothing after the two gates. Each branch first sets
	/// the matching display flag to true and then loops over the priority numbers. The order of
	/// networks within a pass therefore comes from the fixed order of checks inside the called
	/// method, not from the settings.
	/// </summary>
	public void ChangeState ()
	{
		// The more-games screen skips this check, so it still runs when shoudDisplayAds() returns
		// false. Every other state needs that call to return true.
		if (AdConstants.currentState != AdConstants.States.OnMoreScreens) {
			if (AdConstants.shoudDisplayAds () == false) {
				return;
			}
		}
		
		// This gate applies to every state, including the more-games screen. An adVersion of 0 or
		// below stops everything that follows.
		if (AdConstants.adVersion < 1) {
			return;
		}
		/// State for interstitial of Become Active
		if (AdConstants.currentState == AdConstants.States.OnBecomeActive) {
			// The threshold works as a probability. A value of 0.25 passes when the draw is at
			// most 0.25, about a quarter of the time. A value of 1 or more passes on every call, 0
			// passes only on an exact zero draw, and a negative value never passes.
			if (AdConstants.fOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				// Runs six passes with priorities 1 to 6. In each pass, IOnBecomeActiveAd fires
				// every network whose configured priority equals the pass number, so networks fire
				// in ascending priority. A network set to 0 or 7 is never reached.
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnBecomeActiveAd ();
				}
			}
			if (AdConstants.bOnBecomeActiveShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				// Banner passes stop at 4. A banner priority of 5 or 6 is accepted by the parse
				// but is never shown.
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnBecomeActiveAd ();
				}
			}
			
		} else if (AdConstants.currentState == AdConstants.States.OnGameOver) {
			// Same pattern as the become-active branch, using the game-over thresholds and
			// methods.
			if (AdConstants.fOnGameoverShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnGameoverAd ();
				}
			}
			if (AdConstants.bOnGameoverShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnGameoverAd ();
				}
			}
		} else if (AdConstants.currentState == AdConstants.States.OnRound1) {
			// The full-screen threshold for this state is read from fOnRound1ShowAfterRound, not a
			// …ShowAfterCount field; the comparison works the same way.
			if (AdConstants.fOnRound1ShowAfterRound >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnRound1Ad ();
				}
			}
			if (AdConstants.bOnRound1ShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnRound1Ad ();
				}
			}
		} else if (AdConstants.currentState == AdConstants.States.OnMoreScreens) {
			// This branch has no random roll. Once the two gates at the top pass, the more-games
			// passes start with shouldAdDisplay set to true.
			AdConstants.shouldAdDisplay = true;	
			// Runs only two passes, so only more-screens priorities 1 and 2 are ever used.
			// MoreGames can clear shouldAdDisplay in the first pass, and then the second pass
			// shows nothing.
			for (int i = 1; i < 3; i++) {
				AdConstants.adPriorityNumber = i;
				MoreGames ();
			}
		} else if (AdConstants.currentState == AdConstants.States.OnPause) {
			if (AdConstants.fOnPauseShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnPauseAd ();
				}
			}
			if (AdConstants.bOnPauseShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnPauseAd ();
				}
			}
		} else if (AdConstants.currentState == AdConstants.States.OnRound3) {
			// Round 3 also reads a …ShowAfterRound field for its full-screen roll and a
			// …ShowAfterCount field for its banner roll.
			if (AdConstants.fOnRound3ShowAfterRound >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnRound3Ad ();
				}
			}
			if (AdConstants.bOnRound3ShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnRound3Ad ();
				}
			}
		} else if (AdConstants.currentState == AdConstants.States.OnPlaying) {
			if (AdConstants.fOnPlayingShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					AdConstants.adPriorityNumber = i;
					IOnPlayingAd ();
				}
			}
			if (AdConstants.bOnPlayingShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnPlayingAd ();
				}
			}
		} else if (AdConstants.currentState == AdConstants.States.OnMainMenu) {
			if (AdConstants.fOnMainMenuShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldAdDisplay = true;	
				for (int i = 1; i <7; i ++) {
					// Logs once per pass, six times for each successful roll, whether or not any
					// network matches that pass.
					Debug.Log ("/////////////////  main menu ad called.");
					AdConstants.adPriorityNumber = i;
					IOnMainMenuAd ();
				}
			}
			if (AdConstants.bOnMainMenuShowAfterCount >= findRandomNumber ()) {
				AdConstants.shouldBannerAdDisplay = true;	
				for (int i = 1; i <5; i ++) {
					AdConstants.adPriorityNumber = i;
					BOnMainMenuAd ();
				}
			}
		}
	}
	
	/// <summary>
	/// Fires every full-screen network whose game-over priority string parses to the current
	/// adPriorityNumber, checked in a fixed order. Two networks with the same priority both fire in
	/// the same pass, with the Chartboost interstitial first. An empty string skips the network. A
	/// null or non-numeric string, such as "x", reaches int.Parse, which throws and stops both the
	/// remaining checks and ChangeState's loop.
	/// </summary>
	public void IOnGameoverAd ()
	{
		// The empty-string check has to come before int.Parse because int.Parse("") throws. The &&
		// short-circuit is what keeps an empty setting from being parsed.
		if (AdConstants.fOnGameoverChartbhoost != string.Empty && int.Parse (AdConstants.fOnGameoverChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnGameoverChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnGameoverChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnGameoverAmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnGameoverAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnGameoverAdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnGameoverAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnGameoverUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnGameoverUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnGameoverAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnGameoverAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			// Full-screen AdColony calls pass adColonyZone1. Only MoreGames uses adColonyZone2.
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnGameoverPlayhaven != string.Empty && int.Parse (AdConstants.fOnGameoverPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnGameoverVungleVideo != string.Empty && int.Parse (AdConstants.fOnGameoverVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner counterpart for game over. It shows the AdMob or Amazon banner, or both, whose
	/// priority equals the current pass. Two banners with the same priority are both shown in one
	/// pass, AdMob first.
	/// </summary>
	public void BOnGameoverAd ()
	{
		if (AdConstants.bOnGameoverAdmob != string.Empty && int.Parse (AdConstants.bOnGameoverAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnGameoverAmazon != string.Empty && int.Parse (AdConstants.bOnGameoverAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	
	/// <summary>
	/// Same checks as IOnGameoverAd but reads the fOnPlaying… settings. ChangeState calls it for
	/// OnPlaying with adPriorityNumber set from 1 to 6.
	/// </summary>
	public void IOnPlayingAd ()
	{
		if (AdConstants.fOnPlayingChartbhoost != string.Empty && int.Parse (AdConstants.fOnPlayingChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnPlayingChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnPlayingChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnPlayingAmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnPlayingAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnPlayingAdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnPlayingAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnPlayingUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnPlayingUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnPlayingAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnPlayingAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnPlayingPlayhaven != string.Empty && int.Parse (AdConstants.fOnPlayingPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnPlayingVungleVideo != string.Empty && int.Parse (AdConstants.fOnPlayingVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner checks for the playing state. They use shouldBannerAdDisplay, not shouldAdDisplay, so
	/// full-screen and banner choices do not block each other.
	/// </summary>
	public void BOnPlayingAd ()
	{
		if (AdConstants.bOnPlayingAdmob != string.Empty && int.Parse (AdConstants.bOnPlayingAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnPlayingAmazon != string.Empty && int.Parse (AdConstants.bOnPlayingAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	/// <summary>
	/// Same checks as the other full-screen methods, using the fOnMainMenu… settings. The one
	/// difference is a debug log before the Chartboost interstitial.
	/// </summary>
	public void IOnMainMenuAd ()
	{
		if (AdConstants.fOnMainMenuChartbhoost != string.Empty && int.Parse (AdConstants.fOnMainMenuChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			Debug.Log ("Show Main Menu CHartboost");
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnMainMenuChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnMainMenuChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnMainMenuAmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnMainMenuAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnMainMenuAdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnMainMenuAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnMainMenuUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnMainMenuUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnMainMenuAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnMainMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnMainMenuPlayhaven != string.Empty && int.Parse (AdConstants.fOnMainMenuPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnMainMenuVungleVideo != string.Empty && int.Parse (AdConstants.fOnMainMenuVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Unlike the other banner methods, this one ends by hiding both banners after its show checks.
	/// </summary>
	public void BOnMainMenuAd ()
	{
		if (AdConstants.bOnMainMenuAdmob != string.Empty && int.Parse (AdConstants.bOnMainMenuAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnMainMenuAmazon != string.Empty && int.Parse (AdConstants.bOnMainMenuAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
		// Until a banner of this round shows, the banners shown before stay hidden.
		if (AdConstants.shouldBannerAdDisplay == true) {
			// ChangeState sets the flag to true before this loop, and nothing in this class clears
			// it. As a result, this hide runs on each of the four passes, after that pass's show
			// calls.
			HideBannerAds ();
		}
	}
	
	/// <summary>
	/// Full-screen checks for the become-active state, using the fOnBecomeActive… settings.
	/// </summary>
	public void IOnBecomeActiveAd ()
	{
		if (AdConstants.fOnBecomeActiveChartbhoost != string.Empty && int.Parse (AdConstants.fOnBecomeActiveChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnBecomeActiveChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnBecomeActiveChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnBecomeActiveAmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnBecomeActiveAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnBecomeActiveAdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnBecomeActiveAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnBecomeActiveUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnBecomeActiveUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnBecomeActiveAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnBecomeActiveAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnBecomeActivePlayhaven != string.Empty && int.Parse (AdConstants.fOnBecomeActivePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			// PlayHaven is shown here with ShowPlayhavenOnBecomeActive; every other state calls
			// ShowPlayhavenInterstital.
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenOnBecomeActive ();
		}
		if (AdConstants.fOnBecomeActiveVungleVideo != string.Empty && int.Parse (AdConstants.fOnBecomeActiveVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner checks for the become-active state, called with pass numbers 1 to 4.
	/// </summary>
	public void BOnBecomeActiveAd ()
	{
		if (AdConstants.bOnBecomeActiveAdmob != string.Empty && int.Parse (AdConstants.bOnBecomeActiveAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnBecomeActiveAmazon != string.Empty && int.Parse (AdConstants.bOnBecomeActiveAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	
	/// <summary>
	/// Hides both the AdMob and the Amazon banner no matter which one was shown. It finds the "UI"
	/// object once for each hide call. It is public, so other scripts can call it without going
	/// through ChangeState.
	/// </summary>
	public void HideBannerAds ()
	{
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().HideAdmobBanner ();
		GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().hideAmazonBanner ();
	}
	
	/// <summary>
	/// Full-screen checks for the pause state, using the fOnPause… settings.
	/// </summary>
	public void IOnPauseAd ()
	{
		if (AdConstants.fOnPauseChartbhoost != string.Empty && int.Parse (AdConstants.fOnPauseChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnPauseChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnPauseChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnPauseAmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnPauseAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnPauseAdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnPauseAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnPauseUnityAdVideo != string.Empty && int.Parse (AdConstants.fOnPauseUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnPauseAdColonyVideo != string.Empty && int.Parse (AdConstants.fOnPauseAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnPausePlayhaven != string.Empty && int.Parse (AdConstants.fOnPausePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnPauseVungleVideo != string.Empty && int.Parse (AdConstants.fOnPauseVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner checks for the pause state.
	/// </summary>
	public void BOnPauseAd ()
	{
		if (AdConstants.bOnPauseAdmob != string.Empty && int.Parse (AdConstants.bOnPauseAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnPauseAmazon != string.Empty && int.Parse (AdConstants.bOnPauseAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	
	/// <summary>
	/// Full-screen checks for round 1, using the fOnRound1… settings.
	/// </summary>
	public void IOnRound1Ad ()
	{
		if (AdConstants.fOnRound1Chartbhoost != string.Empty && int.Parse (AdConstants.fOnRound1Chartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnRound1ChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnRound1ChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnRound1AmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnRound1AmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnRound1AdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnRound1AdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnRound1UnityAdVideo != string.Empty && int.Parse (AdConstants.fOnRound1UnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnRound1AdColonyVideo != string.Empty && int.Parse (AdConstants.fOnRound1AdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnRound1Playhaven != string.Empty && int.Parse (AdConstants.fOnRound1Playhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnRound1VungleVideo != string.Empty && int.Parse (AdConstants.fOnRound1VungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner checks for round 1.
	/// </summary>
	public void BOnRound1Ad ()
	{
		if (AdConstants.bOnRound1Admob != string.Empty && int.Parse (AdConstants.bOnRound1Admob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnRound1Amazon != string.Empty && int.Parse (AdConstants.bOnRound1Amazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	
	/// <summary>
	/// Full-screen checks for round 3, using the fOnRound3… settings.
	/// </summary>
	public void IOnRound3Ad ()
	{
		if (AdConstants.fOnRound3Chartbhoost != string.Empty && int.Parse (AdConstants.fOnRound3Chartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
		}
		if (AdConstants.fOnRound3ChartbhoostVideoAd != string.Empty && int.Parse (AdConstants.fOnRound3ChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
		}
		if (AdConstants.fOnRound3AmazonFullScreen != string.Empty && int.Parse (AdConstants.fOnRound3AmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
		}
		if (AdConstants.fOnRound3AdmobFullScreen != string.Empty && int.Parse (AdConstants.fOnRound3AdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
		}
		if (AdConstants.fOnRound3UnityAdVideo != string.Empty && int.Parse (AdConstants.fOnRound3UnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
		}
		if (AdConstants.fOnRound3AdColonyVideo != string.Empty && int.Parse (AdConstants.fOnRound3AdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
		}
		if (AdConstants.fOnRound3Playhaven != string.Empty && int.Parse (AdConstants.fOnRound3Playhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
		}
		if (AdConstants.fOnRound3VungleVideo != string.Empty && int.Parse (AdConstants.fOnRound3VungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
	}
	
	/// <summary>
	/// Banner checks for round 3.
	/// </summary>
	public void BOnRound3Ad ()
	{
		if (AdConstants.bOnRound3Admob != string.Empty && int.Parse (AdConstants.bOnRound3Admob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().showAdmobBanner ();
		}
		if (AdConstants.bOnRound3Amazon != string.Empty && int.Parse (AdConstants.bOnRound3Amazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().showAmazonBanner ();
		}
	}
	
	/// <summary>
	/// Shows the more-games choice whose moreScreens… priority equals the current pass. ChangeState
	/// calls it with passes 1 and 2 only. Besides ad calls, two settings open a URL with
	/// Application.OpenURL. Opening a link clears shouldAdDisplay, which cuts off every check that
	/// comes after it.
	/// </summary>
	public void MoreGames ()
	{
		if (AdConstants.moreScreensChartbhoost != string.Empty && int.Parse (AdConstants.moreScreensChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostMoreGames ();
		}
		if (AdConstants.moreScreensPlayhaven != string.Empty && int.Parse (AdConstants.moreScreensPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenMoreGames ();
		}
		if (AdConstants.moreScreensAdColonyVideo != string.Empty && int.Parse (AdConstants.moreScreensAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			// This is the only call that passes adColonyZone2 instead of adColonyZone1.
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone2);
		}
		if (AdConstants.moreScreensDeveloperAccountLink != string.Empty && int.Parse (AdConstants.moreScreensDeveloperAccountLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			Application.OpenURL (AdConstants.moreGamesDeveloperAccountLink);
			// Clearing the flag stops the Vungle and feature-link checks below in this pass, and
			// all checks in the next pass. For example, with the developer link set to "1" and the
			// feature link set to "2", only the developer link opens. Chartboost, PlayHaven and
			// AdColony entries with priority 1 still fire, because they are checked earlier in the
			// pass.
			AdConstants.shouldAdDisplay = false;
		}
		if (AdConstants.moreScreensVungleVideo != string.Empty && int.Parse (AdConstants.moreScreensVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
		}
		// If both links share a priority, only the developer link opens, because it is checked
		// first and clears the flag.
		if (AdConstants.moreScreensFeatureGameLink != string.Empty && int.Parse (AdConstants.moreScreensFeatureGameLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay == true) {
			Application.OpenURL (AdConstants.moreGamesFeatureLink);
			// This clear matters only for pass 1; it stops pass 2 from showing anything.
			AdConstants.shouldAdDisplay = false;
		}
	}
	/// <summary>
	/// Shows one network's full-screen ad directly by name. It skips ChangeState's gates, the
	/// random roll, the priority settings and both display flags. Names must match exactly,
	/// including case, so an unmatched name such as "Admob " with a trailing space does nothing.
	/// </summary>
	public void testAds (string ad) {
		switch (ad) {
		case "Chartbhoost":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostInterstitial ();
			break;
		case "Playhaven":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<PlayHavenUIManger> ().ShowPlayhavenInterstital ();
			break;
		case "AdColony":
			// Uses zone 1, the same zone as the state-driven AdColony calls.
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdColonyUIManager> ().PlayAVideo (AdConstants.adColonyZone1);
			break;
		case "Unity":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<UnityAdUIManager> ().PlayAVideo ();
			break;
		case "Amazon":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AmazonUIManager> ().ShowAmazonInterstital ();
			break;
		case "Admob":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<AdmobUIManager> ().ShowInterstitalAdmob ();
			break;
		case "ChartbhoostVideo":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<ChartbhoostUIManager> ().ShowChartBhoostVideo ();
			break;
		case "Vungle":
			GameObject.FindGameObjectWithTag ("UI").GetComponent<VungleUIManager> ().ShowVideo ();
			break;
		}
	}
	
	
}
