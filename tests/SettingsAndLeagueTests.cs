/*
 * Exercises the settings menu, the store callbacks, the achievement and progress screens, level
 * and country selection, the tournament manager, the rate dialog, the sliding menu and a store
 * button through the HostTest harness. Each test first seeds PlayerPrefs or static flags, then
 * builds or wires its objects, then advances frames with Player. It asserts on sprites, labels,
 * saved flags, the menus recorded in spawned, and the lines logged to Output. A check like "menu
 * == null" relies on Unity's overloaded equality, which reports a destroyed object as null once
 * the frame has ended.
 */
using UnityEngine;
using Xunit;

public class SettingsAndLeagueTests : HostTest
{
	/// <summary>
	/// Builds the settings menu and gives each of its eight buttons a UISprite and a
	/// SettingsMenuListener. It then activates the menu and runs one frame, so the listeners have
	/// already picked their sprites or removed buttons before a test reads them.
	/// </summary>
	static GameObject Settings ()
	{
		GameObject menu = Scenes.Inactive ("SettingsMenu");
		foreach (string name in new[] { "CloseButton", "FacebookButton", "RateUsButton", "MusicButton", "FacebookShareButton", "RemoveAds", "RestorePurchases", "MoreGamesButton" }) {
			GameObject button = Node (menu, name);
			button.AddComponent<UISprite> ();
			button.AddComponent<SettingsMenuListener> ();
		}
		// Activation comes after the loop so that every button already carries both components
		// when the menu starts.
		menu.SetActive (true);
		Player.Frame ();
		return menu;
	}

	// The start's loading scene reads the shipped config, then opens the main menu.
	static void LoadShippedConfig ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		// Tests that assert opened addresses call this first, because those addresses are only
		// expected once this boot has run.
		Player.Frames (2);
	}

	[Fact]
	public void TheSettingsShowAndToggleMusicAndSharing ()
	{
		// Sound starts on and sharing starts off, so the two toggles begin on opposite sprites and
		// each click flips only its own setting.
		PlayerPrefs.SetInt ("soundEnabled", 1);
		PlayerPrefs.SetInt ("FacebookSharing", 0);
		AudioSource music = Music ().GetComponent<AudioSource> ();
		GameObject menu = Settings ();
		GameObject musicButton = Find (menu, "MusicButton");
		GameObject share = Find (menu, "FacebookShareButton");
		Assert.Equal ("OnButton", musicButton.GetComponent<UISprite> ().spriteName);
		Assert.Equal ("OffButton", share.GetComponent<UISprite> ().spriteName);
		// The first click turns sound off, stops the music and shows OffButton; the second click
		// starts the music again.
		musicButton.SendMessage ("OnClick");
		Assert.False (ControllerScript.isSoundOn ());
		Assert.False (music.isPlaying);
		Assert.Equal ("OffButton", musicButton.GetComponent<UISprite> ().spriteName);
		musicButton.SendMessage ("OnClick");
		Assert.True (music.isPlaying);
		share.SendMessage ("OnClick");
		Assert.True (ControllerScript.isFacebookSharingEnabled ());
		Assert.Equal ("OnButton", share.GetComponent<UISprite> ().spriteName);
	}

	[Fact]
	public void TheSettingsOpenTheirAddressesAndClose ()
	{
		LoadShippedConfig ();
		GameObject menu = Settings ();
		foreach (string button in new[] { "FacebookButton", "RateUsButton", "MoreGamesButton", "CloseButton" })
			Find (menu, button).SendMessage ("OnClick");
		// Close destroys the menu, and the frame lets both the destroy and the logged OpenURL
		// lines land before the asserts.
		Player.Frame ();
		Assert.Contains ("OpenURL http://facebook.com/mitetec\n", Output);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.", Output);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=", Output);
		Assert.True (menu == null);
	}

	[Fact]
	public void TheStoreRefusesRemoveAdsAndBothButtonsGoOnceAdsAreOff ()
	{
		// ADS_KEY 1 keeps ads on, which is the state in which the menu keeps its purchase buttons.
		PlayerPrefs.SetInt ("ADS_KEY", 1);
		new GameObject ("StoreKitManager").AddComponent<IOS_StoreKitManagerScript> ();
		GameObject menu = Settings ();
		Find (menu, "RemoveAds").SendMessage ("OnClick");
		Find (menu, "RestorePurchases").SendMessage ("OnClick");
		Player.Frame ();
		// Both store requests come back as failures in Output, so ads stay on and all 8 buttons
		// remain.
		Assert.Contains (GameConstants.REMOVE_ADS_KEY + " InAppFailed", Output);
		Assert.Contains (" RestoreFailed", Output);
		Assert.True (ControllerScript.shouldDisplayAds ());
		Assert.Equal (8, menu.transform.childCount);
		// Once ads are off, a freshly built menu drops RemoveAds and RestorePurchases within one
		// frame.
		ControllerScript.turnOffAds ();
		menu = Settings ();
		Player.Frame ();
		Assert.Null (Find (menu, "RemoveAds"));
		Assert.Null (Find (menu, "RestorePurchases"));
	}

	[Fact]
	public void TheStoresCallbacksTurnAdsOffForTheRemoveAdsKeyOnly ()
	{
		GameObject store = new GameObject ("StoreKitManager");
		store.AddComponent<IOS_StoreKitManagerScript> ();
		PlayerPrefs.SetInt ("ADS_KEY", 1);
		// A success for any other product id changes nothing; only REMOVE_ADS_KEY turns ads off.
		store.SendMessage ("InAppSuccessfull", "inapp.other");
		store.SendMessage ("RestoreSuccessfull", "inapp.other");
		Assert.True (ControllerScript.shouldDisplayAds ());
		store.SendMessage ("InAppSuccessfull", GameConstants.REMOVE_ADS_KEY);
		Assert.False (GameConstants.shoudDisplayAds ());
		// The flag is set back to 1 so that the restore path is tested on its own.
		PlayerPrefs.SetInt ("ADS_KEY", 1);
		store.SendMessage ("RestoreSuccessfull", GameConstants.REMOVE_ADS_KEY);
		Assert.False (AdConstants.shoudDisplayAds ());
		// Failure callbacks only log the id together with the event name.
		store.SendMessage ("InAppFailed", "x");
		store.SendMessage ("RestoreFailed", "y");
		Assert.Contains ("x InAppFailed KEY x", Output);
		Assert.Contains ("y RestoreFailed", Output);
	}

	static PlayerAchievementsMenu Achievements ()
	{
		// The menu gets an AudioSource and a clip named tick before activation; the slider test
		// expects that AudioSource to be gone once the animation finishes.
		PlayerAchievementsMenu menu = Wired<PlayerAchievementsMenu> ("PlayerAchievementsMenu");
		menu.gameObject.AddComponent<AudioSource> ();
		menu.progressIncreaseSound = new AudioClip { name = "tick" };
		menu.gameObject.SetActive (true);
		Player.Frame ();
		return menu;
	}

	[Fact]
	public void TheProgressSliderClimbsToTheWinRateFrameByFrame ()
	{
		PlayerPrefs.SetInt ("soundEnabled", 1);
		// With 1 won out of 4 played the target is 0.25. After 20 frames the slider sits partway,
		// between 0.05 and 0.15. By 60 frames both labels read 25%, the tick has played once, and
		// the AudioSource has been removed.
		PlayerPrefs.SetInt ("MatchedPlayed", 4);
		PlayerPrefs.SetInt ("MatchedWon", 1);
		PlayerAchievementsMenu menu = Achievements ();
		Assert.Equal ("1", menu.totalMatchesWonLabel.text);
		Assert.Equal ("4", menu.totalMatchesPlayedLabel.text);
		Player.Frames (20);
		Assert.InRange (menu.progressSlider.value, 0.05f, 0.15f);
		Player.Frames (40);
		Assert.Equal ("25%", menu.winRateLabel.text);
		Assert.Equal ("25%", menu.percentageSliderLabel.text);
		Assert.Contains ("plays once tick", Output);
		Assert.Null (menu.GetComponent<AudioSource> ());
	}

	[Fact]
	public void NoMatchPlayedShowsNoneAndHelpAndBackOpenTheirMenus ()
	{
		// With 0 matches played the rate label reads 0%.
		PlayerPrefs.SetInt ("MatchedPlayed", 0);
		AlertDialog ();
		Spawns ("Menus/MainMenu");
		PlayerAchievementsMenu menu = Achievements ();
		Assert.Equal ("0", menu.totalMatchesPlayedLabel.text);
		Assert.Equal ("0%", menu.winRateLabel.text);
		menu.progressBarHelpButton ();
		Player.Frame ();
		Assert.True (Dialog ().closeButton == null);
		// Back spawns only the main menu and destroys the achievements menu.
		menu.backButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { "Menus/MainMenu" }, spawned);
		Assert.True (menu == null);
	}

	/// <summary>
	/// The cases bracket each star step: 20% still shows 0_star, 30% shows 1_star, 50% shows 2_star
	/// and 100% shows 3_star, while 0 of 0 shows 0%.
	/// </summary>
	[Theory]
	[InlineData (0, 0, "0%", "0_star")]
	[InlineData (10, 2, "20%", "0_star")]
	[InlineData (10, 3, "30%", "1_star")]
	[InlineData (10, 5, "50%", "2_star")]
	[InlineData (10, 10, "100%", "3_star")]
	public void ProgressShowsTheWinRateAndItsStars (int played, int won, string rate, string stars)
	{
		PlayerPrefs.SetInt ("MatchedPlayed", played);
		PlayerPrefs.SetInt ("MatchedWon", won);
		// Activating the object alone fills both labels, with no frame run.
		PlayerProgressSubmenuManager progress = Wired<PlayerProgressSubmenuManager> ("PlayerProgress");
		progress.gameObject.SetActive (true);
		Assert.Equal (rate, progress.winPercentageLabel.text);
		Assert.Equal (stars, progress.starsSprite.spriteName);
	}

	[Fact]
	public void OneLevelSelectionKeepsTheLeaguesProgress ()
	{
		PlayerPrefs.SetString ("SELECTED_OWN_TEAM", "BRA");
		LevelSelectionManager levels = new GameObject ("LevelSelection").AddComponent<LevelSelectionManager> ();
		// Only the first LevelSelectionManager survives the frame and becomes instance; the copy
		// is destroyed.
		LevelSelectionManager copy = new GameObject ("LevelSelection").AddComponent<LevelSelectionManager> ();
		Player.Frame ();
		Assert.Same (levels, LevelSelectionManager.instance);
		Assert.True (copy == null);
		Assert.Equal ("BRA", levels.selectedOwnCountry);
		// Continent 3 holds AUS alone.
		Assert.Equal (new[] { "AUS" }, levels.teamsForContinent (3));
		levels.setHighestUnlockedMap (2);
		levels.setHighestUnlockedCountryForMap (2, 1);
		Assert.Equal (1, levels.highestUnlockedCountryForMap (levels.highestUnlockedMap ()));
		levels.setStarsForCountry ("AUS", 2);
		// A country's stars keep the higher value, so setting 2 and then 1 leaves 2.
		levels.setStarsForCountry ("AUS", 1);
		Assert.Equal (2, levels.getStarsForCountry ("AUS"));
		// Unlocking everything gives map 5, country 7 on map 1, and 3 stars for a country such as
		// GRE.
		levels.unlockAllItems ();
		Assert.Equal (5, levels.highestUnlockedMap ());
		Assert.Equal (7, levels.highestUnlockedCountryForMap (1));
		Assert.Equal (3, levels.getStarsForCountry ("GRE"));
		// A reset zeroes maps, countries and stars, and clears the selected own team to an empty
		// string.
		levels.resetLevelData ();
		Assert.Equal (0, levels.highestUnlockedMap ());
		Assert.Equal (0, levels.highestUnlockedCountryForMap (1));
		Assert.Equal (0, levels.getStarsForCountry ("AUS"));
		Assert.Equal (string.Empty, levels.selectedOwnTeam ());
	}

	[Fact]
	public void TheCountryMenuShowsTheContinentsTeamsAndRemovesTheRest ()
	{
		// Map 4 fixes the continent. Of the five buttons added, three remain, and the second of
		// them is named JPN with matching normal and pressed sprites.
		new GameObject ("LevelSelection").AddComponent<LevelSelectionManager> ().selectedMapNumber = 4;
		Spawns ("Menus/MapSelectionMenu");
		CountrySelectionMenuListener listener = Wired<CountrySelectionMenuListener> ("CountrySelectionMenu");
		GameObject menu = listener.gameObject;
		for (int i = 0; i < 5; i++) Child<UISprite> (listener.countryButtonsParent, "Button").gameObject.AddComponent<UIButton> ();
		menu.SetActive (true);
		Player.Frame ();
		Transform buttons = listener.countryButtonsParent.transform;
		Assert.Equal (3, buttons.childCount);
		Assert.Equal ("JPN", buttons.GetChild (1).name);
		Assert.Equal ("JPN", buttons.GetChild (1).GetComponent<UISprite> ().spriteName);
		Assert.Equal ("JPN", buttons.GetChild (1).GetComponent<UIButton> ().pressedSprite);
		listener.backButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { "Menus/MapSelectionMenu" }, spawned);
		Assert.True (menu == null);
	}

	[Fact]
	public void ACountryButtonPicksTheOpponentAndLoadsTheMatch ()
	{
		new GameObject ("LevelSelection").AddComponent<LevelSelectionManager> ();
		Spawns ("SubMenus/LoadingMenu");
		// The button's GameObject name is taken as the opponent code.
		GameObject button = new GameObject ("JPN");
		button.AddComponent<CountrySelectionButtonListener> ();
		button.SendMessage ("OnClick");
		Player.Frame ();
		Assert.Equal ("JPN", LevelSelectionManager.instance.selectedOponentCountry);
		Assert.Equal (new[] { "SubMenus/LoadingMenu" }, spawned);
		// One click stores JPN as the opponent, spawns the loading menu and loads Basket_Match.
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (true, "Menus/TournamentMenu")]
	[InlineData (false, "Menus/TeamSelectMenu")]
	public void TheTeamSelectionSceneOpensTheMenuOfTheMode (bool tournament, string menu)
	{
		// isTorunament decides which menu the scene's SceneManager spawns: the tournament menu or
		// the team select menu.
		ControllerScript.isTorunament = tournament;
		Spawns (menu);
		Player.Scene ("TeamSelectionScene", () => new GameObject ("SceneManager").AddComponent<SceneManager> ());
		Application.LoadLevel ("TeamSelectionScene");
		Player.Frame ();
		Assert.Equal (new[] { menu }, spawned);
	}

	[Fact]
	public void OneTournamentManagerLivesOnlyInATournamentAndDrawsTheOpponent ()
	{
		ControllerScript.isTorunament = false;
		// A manager created outside a tournament is destroyed, and so is a second one created
		// inside it.
		TorunametManagerScript none = new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ();
		ControllerScript.isTorunament = true;
		ControllerScript.team1 = "ARG";
		// team2 starts empty, so a non-empty value other than ARG afterwards shows that an
		// opponent was drawn for team1.
		ControllerScript.team2 = string.Empty;
		TorunametManagerScript manager = new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ();
		TorunametManagerScript copy = new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ();
		Player.Frame ();
		Assert.True (none == null);
		Assert.True (copy == null);
		Assert.Same (manager, TorunametManagerScript.instance);
		Assert.NotEqual (string.Empty, ControllerScript.team2);
		Assert.NotEqual ("ARG", ControllerScript.team2);
	}

	[Fact]
	public void RateNowOpensTheStoreAndRemembersItAndLaterJustCloses ()
	{
		LoadShippedConfig ();
		PlayerPrefs.SetInt ("isRatesUS", 0);
		RateUsMenuListener rate = new GameObject ("RateUsDialog").AddComponent<RateUsMenuListener> ();
		RateUsMenuListener later = new GameObject ("RateUsDialog").AddComponent<RateUsMenuListener> ();
		// Later destroys only its own dialog and leaves the rated flag unset.
		later.LaterButtonClicked ();
		Player.Frame ();
		Assert.True (later == null);
		Assert.False (ControllerScript.hasUserRatedApp ());
		// Rate now opens the store page, sets the rated flag and destroys its own dialog.
		rate.RateNowButtonClicked ();
		Player.Frame ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.", Output);
		Assert.True (ControllerScript.hasUserRatedApp ());
		Assert.True (rate == null);
	}

	[Fact]
	public void TheSlidingMenuStopsTimeWhileOpenAndShowsItsButtonsOnceSlid ()
	{
		PlayerPrefs.SetInt ("isRatesUS", 0);
		MoreGamesSlidingMenuManager menu = Wired<MoreGamesSlidingMenuManager> ("MoreGamesSlidingMenu");
		menu.gameObject.SetActive (true);
		Assert.False (menu.facebookButton.activeInHierarchy);
		// Opening stops time at timeScale 0, slides the background to x 28.18 and shows the
		// buttons. The second click restores timeScale 1 and hides them again.
		menu.knobArrowButtonClicked ();
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (28.18f, menu.slidingBackground.transform.localPosition.x);
		Assert.True (menu.facebookButton.activeInHierarchy && menu.rateUsButton.activeInHierarchy);
		menu.knobArrowButtonClicked ();
		Assert.Equal (1, Time.timeScale);
		Assert.False (menu.rateUsButton.activeInHierarchy);
		// The rate button works while the menu is closed: it marks the app as rated and opens the
		// store page.
		menu.rateusButtonClicked ();
		Assert.True (ControllerScript.hasUserRatedApp ());
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=", Output);
	}

	[Fact]
	public void AStoreButtonOpensItsPageAndThePromotionSendsBecomeActive ()
	{
		GameObject button = Scenes.Inactive ("StoreButton");
		// The androidURL is appended to the store details address that OpenURL logs.
		button.AddComponent<OpenUrlOnButtonClick> ().androidURL = "com.example.game";
		button.SetActive (true);
		button.SendMessage ("OnClick");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.game", Output);
		AdsManager ();
		// Starting from OnPause, a new PromotionAd moves the shared ad state to OnBecomeActive
		// within one frame.
		AdConstants.currentState = AdConstants.States.OnPause;
		new GameObject ("Promotion").AddComponent<PromotionAd> ();
		Player.Frame ();
		Assert.Equal (AdConstants.States.OnBecomeActive, AdConstants.currentState);
	}
}
