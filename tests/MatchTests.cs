/*
 * Drives the match screens: the HUD, the pause menu, the summary, the quick and tournament end
 * menus, the result headings, music and sound effects, saved progress and the tournament rules.
 * Result fills the static team names, winner, draw flag and goal counts that these screens read at
 * startup, so tests call it before building a screen. Screens are assembled with Wired or plain
 * components, a Player.Frame runs their startup, and outcomes are read from labels, sprites,
 * Time.timeScale, the ad state, the loaded level and the prefab paths recorded by Spawns.
 */
using UnityEngine;
using Xunit;

public class MatchTests : HostTest
{
	/// <summary>
	/// Team 1 is always "ARG" and team 2 "BRA"; the draw flag comes only from equal goals. Example:
	/// Result("ARG", 3, 1) is an ARG win with no draw, while Result("BRA", 1, 1) is a draw even
	/// though a winner is named.
	/// </summary>
	static void Result (string winner, int own, int other)
	{
		ControllerScript.team1 = "ARG";
		ControllerScript.team2 = "BRA";
		ControllerScript.winningTeam = winner;
		ControllerScript.matchDraw = own == other;
		GameStatsScript.ownTeamGoals = own;
		GameStatsScript.otherTeamGoals = other;
	}

	[Fact]
	public void TheHudNamesTheTeamsAndPausesOnlyWhileTimeRuns ()
	{
		// The ads object must exist before the pause click, which changes
		// AdConstants.currentState.
		AdsManager ();
		Spawns ("SubMenus/PauseMenu");
		Result ("ARG", 1, 0);
		UILabel one = new GameObject ("Team1Name").AddComponent<UILabel> ();
		one.gameObject.AddComponent<HudScript> ();
		UILabel two = new GameObject ("Team2Name").AddComponent<UILabel> ();
		two.gameObject.AddComponent<HudScript> ();
		GameObject pause = new GameObject ("PauseButton");
		pause.AddComponent<HudScript> ();
		Player.Frame ();
		Assert.Equal ("ARG", one.text);
		Assert.Equal ("BRA", two.text);
		// With time stopped the pause button must do nothing; the still empty spawned list shows
		// no pause menu was created.
		Time.timeScale = 0;
		pause.SendMessage ("OnClick");
		Assert.Empty (spawned);
		Time.timeScale = 1;
		// Only with time running does the click open the pause menu and switch the ad state to
		// OnPause.
		pause.SendMessage ("OnClick");
		Assert.Equal (AdConstants.States.OnPause, AdConstants.currentState);
		Assert.Equal (new[] { "SubMenus/PauseMenu" }, spawned);
	}

	[Fact]
	public void TheHudButtonsDriveTheBallAndTheHudShowsScoreAndShield ()
	{
		Sphere sphere = new GameObject ("Sphere").AddComponent<Sphere> ();
		HudmanagerScript hud = Wired<HudmanagerScript> ("Hud");
		hud.sphere = sphere.gameObject;
		hud.gameObject.SetActive (true);
		// Pressing sets both of the ball's ended flags and releasing clears them, so each pair is
		// checked after it runs.
		hud.passButtonClicked ();
		hud.throwButtonClicked ();
		Assert.True (sphere.passButtonEnded && sphere.shootButtonEnded);
		hud.passButtonReleased ();
		hud.throwButtonReleased ();
		Assert.False (sphere.passButtonEnded || sphere.shootButtonEnded);
		// Wired gave the HUD a joystickDummyButton child; its click must deactivate that child.
		hud.joystickDummyButtonClicked ();
		Assert.False (hud.joystickDummyButton.activeInHierarchy);

		InGameState state = new GameObject ("InGameState").AddComponent<InGameState> ();
		state.score_local = 3;
		state.score_visiting = 1;
		UILabel score = new GameObject ("Score").AddComponent<UILabel> ();
		score.gameObject.AddComponent<ScoreHUD> ();
		// SetShield reads the team code stored under the key named by localOrVisiting, here
		// "Local" holding "BRA", and must end up with the sprite registered for that code.
		PlayerPrefs.SetString ("Local", "BRA");
		Sprite shield = new Sprite ();
		Player.Asset ("Textures/Shield_BRA", shield);
		GameObject local = Scenes.Inactive ("Shield");
		SpriteRenderer renderer = local.AddComponent<SpriteRenderer> ();
		local.AddComponent<SetShield> ().localOrVisiting = "Local";
		local.SetActive (true);
		// One frame lets ScoreHUD and SetShield start; the score reads local, " - ", visiting, so
		// 3 and 1 give "3 - 1".
		Player.Frame ();
		Assert.Equal ("3 - 1", score.text);
		Assert.Same (shield, renderer.sprite);
	}

	/// <summary>
	/// The pause menu's startup needs the frame; that startup is what sets Time.timeScale to 0,
	/// checked by the callers.
	/// </summary>
	static PauseMenuListener Pause ()
	{
		PauseMenuListener pause = new GameObject ("PauseMenu").AddComponent<PauseMenuListener> ();
		Player.Frame ();
		return pause;
	}

	[Fact]
	public void PauseStopsTimeAndResumesRestartsOrShowsMoreGames ()
	{
		AdsManager ();
		Spawns ("SubMenus/LoadingMenu");
		PauseMenuListener pause = Pause ();
		Assert.Equal (0, Time.timeScale);
		// More games switches the ad state to OnMoreScreens while the menu stays open.
		pause.MoreGamesButtonCLicked ();
		Assert.Equal (AdConstants.States.OnMoreScreens, AdConstants.currentState);
		// Resume restores time and destroys the menu at frame end, which the null check after the
		// frame relies on.
		pause.ResumeButtonClicked ();
		Player.Frame ();
		Assert.Equal (1, Time.timeScale);
		Assert.True (pause == null);
		// Restart from a fresh pause menu reloads "Basket_Match" with time restored, passing
		// through the loading menu exactly once.
		Pause ().RestartButtonClicked ();
		Player.Frame ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
		Assert.Equal (new[] { "SubMenus/LoadingMenu" }, spawned);
	}

	[Fact]
	public void EndingAQuickMatchGoesToTheMenuAndATournamentAsksFirst ()
	{
		// In a quick match, ending goes straight to "MainMenuScene" with no dialog.
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		Pause ().EndMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		// The tournament half needs the alert prefab registered, since ending there asks first.
		AlertDialog ();
		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		GameModeManager.tournamentMatchNumber = 2;
		MenuManager.state = MenuManager.MenuState.VERSUS_MENU;
		PauseMenuListener pause = Pause ();
		// The first end opens the dialog and close dismisses it without confirming; the two
		// further end presses must leave time stopped and the round at 2 until ok is pressed.
		pause.EndMatchButtonClicked ();
		Dialog ().closeButtonClicked ();
		pause.EndMatchButtonClicked ();
		pause.EndMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (2, GameModeManager.tournamentMatchNumber);
		// Confirming restores time, sets MAIN_MENU, resets the round to 0 and loads
		// "MainMenuScene"; the output must hold one "onclick Event" line despite three end
		// presses, and two scene loads across both halves of the test.
		Dialog ().okButtonClicked ();
		Player.Frame ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Output.Split ("onclick Event").Length - 1);
		Assert.Equal (MenuManager.MenuState.MAIN_MENU, MenuManager.state);
		Assert.Equal (0, GameModeManager.tournamentMatchNumber);
		Assert.Equal (2, Output.Split ("(MainMenuScene)").Length - 1);
	}

	/// <summary>
	/// Wired supplies the title, team, flag, goal labels and the content child; the frame runs the
	/// summary's startup.
	/// </summary>
	static SummaryMenuManager Summary ()
	{
		SummaryMenuManager summary = Wired<SummaryMenuManager> ("SummaryMenu");
		summary.gameObject.SetActive (true);
		Player.Frame ();
		return summary;
	}

	[Fact]
	public void TheSummaryShowsTheMatchAndAfterTwoSecondsItsContentAndTheRateUsDialog ()
	{
		AdsManager ();
		Spawns ("SubMenus/RateUsDialog");
		Result ("ARG", 3, 1);
		// An even match count of 2 with no rating is the case that shows the rate-us dialog; the
		// theory below covers the cases that hide it.
		PlayerPrefs.SetInt ("MatchedPlayed", 2);
		PlayerPrefs.SetInt ("isRatesUS", 0);
		SummaryMenuManager summary = Summary ();
		Assert.Equal ("SUMMARY", summary.title.text);
		Assert.Equal ("BRA", summary.name_team2.text);
		Assert.Equal ("ARG", summary.flag_team1.spriteName);
		Assert.Equal ("3", summary.goals_team1.text);
		Assert.Equal ("1", summary.goals_team2.text);
		Assert.Equal (AdConstants.States.OnGameOver, AdConstants.currentState);
		// The content must still be hidden after 98 more frames and shown after 3 more, so it
		// appears between 99 and 102 frames after startup.
		Player.Frames (98);
		Assert.False (summary.content.activeInHierarchy);
		Player.Frames (3);
		Assert.True (summary.content.activeInHierarchy);
		Assert.Equal (new[] { "SubMenus/RateUsDialog" }, spawned);
	}

	[Theory]
	[InlineData (3, 0, GameModeManager.GameMode.QUICK_MATCH, "SubMenus/MatchEndMenu_Quick")]
	[InlineData (4, 1, GameModeManager.GameMode.TOURNAMENT, "SubMenus/MatchEndMenu_Tournament")]
	public void NoRateUsOnAnOddMatchOrOnceRatedAndContinueOpensTheModesEnd (int played, int rated, GameModeManager.GameMode mode, string end)
	{
		// Both paths are registered, yet spawned must hold only the end menu: 3 matches played, an
		// odd count, or an isRatesUS of 1 each keep the rate-us dialog away.
		Spawns ("SubMenus/RateUsDialog", end);
		Result ("ARG", 3, 1);
		PlayerPrefs.SetInt ("MatchedPlayed", played);
		PlayerPrefs.SetInt ("isRatesUS", rated);
		SummaryMenuManager summary = Summary ();
		// 110 frames passes the content delay before continue is pressed.
		Player.Frames (110);
		GameModeManager.mode = mode;
		summary.continueButtonClicked ();
		// Continue opens the end menu of the current mode and destroys the summary at frame end.
		Player.Frame ();
		Assert.Equal (new[] { end }, spawned);
		Assert.True (summary == null);
	}

	static MatchEndMenuManager QuickEnd ()
	{
		// Builds the quick end menu inactive so its labels and sprites exist before startup fills
		// them.
		MatchEndMenuManager end = Wired<MatchEndMenuManager> ("MatchEndMenu_Quick");
		end.gameObject.SetActive (true);
		Player.Frame ();
		return end;
	}

	/// <summary>
	/// Worked cases: 5 to 1 is a margin of 4 and earns "3_star"; 2 to 1 is a margin of 1 and earns
	/// "1_star"; the title quotes the margin.
	/// </summary>
	[Theory]
	[InlineData (5, "You won the Match by 4 Buckets", "3_star")]
	[InlineData (2, "You won the Match by 1 Buckets", "1_star")]
	public void AWinsTitleHasItsMarginAndStarsUpToThree (int own, string title, string stars)
	{
		Result ("ARG", own, 1);
		MatchEndMenuManager end = QuickEnd ();
		Assert.Equal (title, end.matchSummaryTitle.text);
		Assert.Equal (stars, end.starsSprite.spriteName);
		Assert.Equal (own + " - 1", end.goalsLabel.text);
		Assert.Equal ("BRA", end.team2Label.text);
		Assert.Equal ("ARG", end.team1Sprite.spriteName);
	}

	[Fact]
	public void ALossHasNoTitleAndRestartReloadsTheMatchAndQuitGoesToTheMenu ()
	{
		Result ("BRA", 0, 2);
		MatchEndMenuManager end = QuickEnd ();
		// A loss sets no title, so the label text stays null.
		Assert.Null (end.matchSummaryTitle.text);
		// Time is stopped here so the final check shows that leaving the end menu sets it back to
		// 1.
		Time.timeScale = 0;
		end.restartButtonClicked ();
		Player.Frame ();
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
		QuickEnd ().QuitMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	static TournamentMatchEndMenuManager TournamentEnd (int round, string winner)
	{
		// The round and result are set before the menu is built, since its startup reads them.
		GameModeManager.tournamentMatchNumber = round;
		Result (winner, 2, 1);
		TournamentMatchEndMenuManager end = Wired<TournamentMatchEndMenuManager> ("MatchEndMenu_Tournament");
		// Adds an Arrow sprite under the wired next-match button to complete the button's layout.
		Child<UISprite> (end.nextMatchButton, "Arrow");
		end.gameObject.SetActive (true);
		Player.Frame ();
		return end;
	}

	[Theory]
	[InlineData (1, "ARG", true)]
	[InlineData (1, "BRA", false)]
	[InlineData (3, "ARG", false)]
	public void TheNextMatchButtonStaysOnlyAfterAWinBeforeTheFinal (int round, string winner, bool stays)
	{
		TournamentMatchEndMenuManager end = TournamentEnd (round, winner);
		// A second frame lets any destroy of the next-match button complete before the null check.
		Player.Frame ();
		Assert.Equal (GameModeManager.tournamentMatchTitle (round), end.menuTitleLabel.text);
		Assert.Equal ("2 - 1", end.goalsLabel.text);
		// Worked cases: round 1 won by ARG keeps the button, round 1 won by BRA removes it, and
		// round 3, the final, removes it even after a win.
		Assert.Equal (stays, end.nextMatchButton != null);
	}

	[Fact]
	public void NextMatchGoesOnARoundAndQuitAsksUnlessInTheFinal ()
	{
		// Next match moves the round from 1 to 2, sets VERSUS_MENU and loads "MainMenuScene".
		TournamentEnd (1, "ARG").nextMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal (MenuManager.MenuState.VERSUS_MENU, MenuManager.state);
		Assert.Equal (2, GameModeManager.tournamentMatchNumber);
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		AlertDialog ();
		// Quitting in round 2 asks through the alert, so the round stays 2 until ok resets it to
		// 0.
		TournamentEnd (2, "ARG").QuitMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal (2, GameModeManager.tournamentMatchNumber);
		Dialog ().okButtonClicked ();
		Assert.Equal (0, GameModeManager.tournamentMatchNumber);
		// In round 3, the final, quit resets at once with no dialog and sets MAIN_MENU.
		TournamentEnd (3, "ARG").QuitMatchButtonClicked ();
		Assert.Equal (0, GameModeManager.tournamentMatchNumber);
		Assert.Equal (MenuManager.MenuState.MAIN_MENU, MenuManager.state);
	}

	/// <summary>
	/// The same listener serves every heading and button here; the tests vary only the object name,
	/// and their assertions show the listener acts differently by it.
	/// </summary>
	static GameObject Heading (string name)
	{
		GameObject go = Scenes.Inactive (name);
		go.AddComponent<UISprite> ();
		go.AddComponent<MatchSummaryMenuListener> ();
		go.SetActive (true);
		return go;
	}

	/// <summary>
	/// Worked cases: ARG 2 to 1 shows ARG won and BRA lost; BRA 0 to 1 swaps them; 1 to 1 is a
	/// draw, the logos stay ARG then BRA, and the won-or-lost heading is removed instead of the
	/// draw heading.
	/// </summary>
	[Theory]
	[InlineData ("ARG", 2, "ARG", "BRA")]
	[InlineData ("BRA", 0, "BRA", "ARG")]
	[InlineData ("BRA", 1, "ARG", "BRA")]
	public void TheLogosShowTheWinnerOrTheDrawAndOneResultHeadingRemains (string winner, int own, string won, string lost)
	{
		Result (winner, own, 1);
		ControllerScript.isTorunament = false;
		GameObject wonLogo = Heading ("WonLogo"), lostLogo = Heading ("LostLogo");
		GameObject wonOrLost = Heading ("WonOrLost"), draw = Heading ("MatchDraw");
		Player.Frame ();
		Assert.Equal (won, wonLogo.GetComponent<UISprite> ().spriteName);
		Assert.Equal (lost, lostLogo.GetComponent<UISprite> ().spriteName);
		Assert.Equal (ControllerScript.matchDraw, wonOrLost == null);
		Assert.Equal (!ControllerScript.matchDraw, draw == null);
		// The result screen stops time.
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void ATournamentWinMakesTheRematchTheNextMatchUpToTheFinal ()
	{
		// Tournament progress 2 with a win hides the subtitle, relabels the rematch button as next
		// match and the main-menu button as quit tournament.
		Result ("ARG", 2, 1);
		ControllerScript.isTorunament = true;
		TorunametManagerScript tournament = new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ();
		tournament.tournamentProgressStatus = 2;
		GameObject subtitle = Heading ("TournamentSubTitle"), rematchLabel = Heading ("RematchLabel");
		GameObject mainMenuLabel = Heading ("MainMenuButtonLabel"), rematch = Heading ("RematchButton");
		Player.Frame ();
		Assert.Equal (0, subtitle.GetComponent<UISprite> ().alpha);
		Assert.Equal ("nextMatchButtonTitle", rematchLabel.GetComponent<UISprite> ().spriteName);
		Assert.Equal ("quitTournament", mainMenuLabel.GetComponent<UISprite> ().spriteName);
		// Two presses must advance the progress only once, from 2 to 3, and load
		// "TeamSelectionScene".
		rematch.SendMessage ("OnClick");
		rematch.SendMessage ("OnClick");
		Player.Frame ();
		Assert.Equal (3, tournament.tournamentProgressStatus);
		Assert.Equal ("TeamSelectionScene", Application.loadedLevelName);
	}

	/// <summary>
	/// Worked cases: a 1 to 1 draw in a tournament, or a 2 to 1 win in a quick match, both make
	/// rematch reload the match instead of advancing.
	/// </summary>
	[Theory]
	[InlineData (true, 1)]
	[InlineData (false, 2)]
	public void ADrawOrAQuickMatchReplaysTheMatch (bool tournament, int own)
	{
		Result ("ARG", own, 1);
		ControllerScript.isTorunament = tournament;
		new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ().tournamentProgressStatus = 1;
		// The LostLogo heading's startup stops time, so the checks after each button show it
		// restored to 1.
		Heading ("LostLogo");
		Player.Frame ();
		Heading ("RematchButton").SendMessage ("OnClick");
		Player.Frame ();
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		// The tournament progress must stay 1 if its manager is still alive after the reload.
		Assert.True (TorunametManagerScript.instance == null || TorunametManagerScript.instance.tournamentProgressStatus == 1);
		Heading ("LostLogo");
		Player.Frame ();
		Heading ("MainMenuButton").SendMessage ("OnClick");
		Player.Frame ();
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void OneMusicControllerLivesAcrossScenesAndPlaysOnlyWithSoundOn ()
	{
		Spawns ("SubMenus/LoadingMenu");
		PlayerPrefs.SetInt ("soundEnabled", 0);
		// The scene factory builds a new music controller on every load of "MainMenuScene".
		Player.Scene ("MainMenuScene", () => Music ());
		Application.LoadLevel ("MainMenuScene");
		Player.Frames (2);
		BackgroundMusicController music = BackgroundMusicController.instance;
		// With sound off the first controller stays silent.
		Assert.False (music.GetComponent<AudioSource> ().isPlaying);
		// The second load builds another controller, which must print "DESTROY" and leave the
		// first as the instance.
		Application.LoadLevel ("MainMenuScene");
		Player.Frames (2);
		Assert.Same (music, BackgroundMusicController.instance);
		Assert.Contains ("DESTROY", Output);
		// Only one loading menu is instantiated across both loads.
		Assert.Single (spawned);
		PlayerPrefs.SetInt ("soundEnabled", 1);
		// play reads the sound setting when called, so turning it on afterwards makes the same
		// controller play.
		music.play ();
		Assert.True (music.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void SoundEffectsPlayOnlyWithSoundOn ()
	{
		GameObject go = Scenes.Inactive ("SoundEffects");
		go.AddComponent<AudioSource> ();
		SoundEffectManager effects = go.AddComponent<SoundEffectManager> ();
		// The clips are named so each play shows in the output as "plays once" plus the name.
		effects.goalSoundClip = new AudioClip { name = "goal" };
		effects.whistleSoundClip = new AudioClip { name = "whistle" };
		go.SetActive (true);
		PlayerPrefs.SetInt ("soundEnabled", 0);
		SoundEffectManager.instance.playGoalSound ();
		SoundEffectManager.instance.playWhistleSound ();
		Assert.DoesNotContain ("plays once", Output);
		PlayerPrefs.SetInt ("soundEnabled", 1);
		SoundEffectManager.instance.playGoalSound ();
		SoundEffectManager.instance.playWhistleSound ();
		Assert.Contains ("plays once goal", Output);
		Assert.Contains ("plays once whistle", Output);
	}

	[Fact]
	public void ProgressAndSettingsOutliveARestart ()
	{
		// Deleting every key exposes the defaults: 100 coins, both modes locked, not rated, and
		// ads, sharing and sound all on.
		foreach (string key in new[] { "COINS_KEY", "KNOCKOUT", "TOURNAMENT", "ADS_KEY", "MatchedPlayed", "MatchedWon", "isRatesUS", "FacebookSharing", "soundEnabled" })
			PlayerPrefs.DeleteKey (key);
		Assert.Equal (100, GameConstants.getCoins ());
		Assert.False (GameConstants.isKnockoutUnlocked () || GameConstants.isTournamentUnlock () || ControllerScript.hasUserRatedApp ());
		Assert.True (GameConstants.shoudDisplayAds () && ControllerScript.isFacebookSharingEnabled () && ControllerScript.isSoundOn ());
		GameConstants.updateCoins (150);
		GameConstants.unlockKnockout ();
		GameConstants.unLockTournament ();
		GameConstants.disableAds ();
		GameConstants.mySelectedTeam = "BRA";
		GameConstants.saveMySelectedTeam ();
		ControllerScript.recordAMatchComplete ();
		ControllerScript.recordAMatchComplete ();
		ControllerScript.recordAMatchWon ();
		ControllerScript.userHasRatedApp ();
		ControllerScript.toggleFacebookSharingOnOff (0);
		// A live music controller is set up before sound is turned off.
		Music ();
		ControllerScript.toggleSoundOnOff (false);
		// Restart resets the engine but keeps the PlayerPrefs file, so every value read after it
		// comes from saved preferences; the team is blanked by hand so loadMySelectedTeam must
		// restore "BRA".
		Player.Restart ();
		GameConstants.mySelectedTeam = string.Empty;
		GameConstants.loadMySelectedTeam ();
		Assert.Equal ("BRA", GameConstants.mySelectedTeam);
		Assert.Equal (150, GameConstants.getCoins ());
		Assert.True (GameConstants.isKnockoutUnlocked () && GameConstants.isTournamentUnlock () && ControllerScript.hasUserRatedApp ());
		Assert.False (ControllerScript.shouldDisplayAds () || ControllerScript.isFacebookSharingEnabled () || ControllerScript.isSoundOn ());
		// Two recorded matches and one recorded win must come back as 2 and 1.
		Assert.Equal (2, ControllerScript.totalNumberOfMatchesPlayed ());
		Assert.Equal (1, ControllerScript.totalNumberOfMatchesWon ());
	}

	[Fact]
	public void TheTournamentRulesGiveRoundTitlesSkillsAndFourOpponents ()
	{
		string[] titles = { "Qualifying", "First Round", "Semi Final", "Final" };
		for (int round = 0; round < 4; round++) {
			Assert.Equal (titles [round], GameModeManager.tournamentMatchTitle (round));
			for (int i = 0; i < 20; i++)
				Assert.InRange (int.Parse (GameModeManager.tournamentTeamsSkillLevelPercentage (round).TrimEnd ('%')), 60 + 10 * round, 68 + 10 * round);
		}
		ControllerScript.team1 = "BRA";
		// With team 1 "BRA", every one of 20 draws must give four distinct opponents that include
		// neither "BRA" nor "USA".
		for (int i = 0; i < 20; i++) {
			GameModeManager.tournamentQuitAndResetStaticVariables ();
			GameModeManager.tournamentRandomTeamSelection ();
			object[] teams = GameModeManager.tornamentPlayingTeams.ToArray ();
			Assert.Equal (4, new System.Collections.Generic.HashSet<object> (teams).Count);
			Assert.DoesNotContain ("BRA", teams);
			Assert.DoesNotContain ("USA", teams);
		}
		GameModeManager.tournamentMatchNumber = 2;
		// Quitting empties the playing teams and resets the round to 0; resetStatsData zeroes
		// goals and passes alike.
		GameModeManager.tournamentQuitAndResetStaticVariables ();
		Assert.Empty (GameModeManager.tornamentPlayingTeams);
		Assert.Equal (0, GameModeManager.tournamentMatchNumber);
		GameStatsScript.ownTeamGoals = GameStatsScript.otherTeamPasses = 4;
		GameStatsScript.resetStatsData ();
		Assert.Equal (0, GameStatsScript.ownTeamGoals + GameStatsScript.otherTeamPasses);
	}
}
