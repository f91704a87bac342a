/*
 * Covers the menus between launch and kickoff: the menu manager, main menu, team selection, versus
 * screen, tournament levels and the alert dialog. Tests register the prefab paths they expect
 * through Spawns, build menus from Resources or Wired, run a frame so startup code runs, then
 * press buttons by calling their handlers or sending OnClick. Static state in MenuManager,
 * ControllerScript, GameModeManager and AdConstants is set before a menu starts because its
 * startup reads it, and results are read back from that state, from spawned, and from whether the
 * menu was destroyed.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class MenusTests : HostTest
{
	[Theory]
	[InlineData (MenuManager.MenuState.MAIN_MENU, "Menus/MainMenu", AdConstants.States.OnMainMenu)]
	[InlineData (MenuManager.MenuState.TOURNAMENT_MENU, "Menus/TorunamentLevelsMenu", AdConstants.States.OnMainMenu)]
	[InlineData (MenuManager.MenuState.VERSUS_MENU, "Menus/TorunamentLevelsMenu", AdConstants.States.OnMainMenu)]
	[InlineData (MenuManager.MenuState.MAP_MENU, "Menus/MainMenu", AdConstants.States.OnPause)]
	public void TheMenuManagerOpensTheMenuOfItsState (MenuManager.MenuState state, string menu, AdConstants.States ad)
	{
		// Worked cases: MAIN_MENU opens the main menu and sets OnMainMenu; TOURNAMENT_MENU and
		// VERSUS_MENU both open the tournament levels menu; MAP_MENU opens the main menu but
		// leaves the OnPause state set just before.
		AdsManager ();
		Spawns ("Menus/MainMenu", "Menus/TorunamentLevelsMenu");
		AdConstants.currentState = AdConstants.States.OnPause;
		MenuManager.state = state;
		new GameObject ("MenuManager").AddComponent<MenuManager> ();
		Player.Frame ();
		Assert.Equal (new[] { menu }, spawned);
		Assert.Equal (ad, AdConstants.currentState);
	}

	static MainMenuListener MainMenu ()
	{
		// Registers the scenes and a music controller, instantiates the main menu prefab, and runs
		// its startup.
		Scenes.Register ();
		Music ();
		GameObject menu = (GameObject)Object.Instantiate (Resources.Load ("Menus/MainMenu"));
		Player.Frame ();
		return menu.GetComponent<MainMenuListener> ();
	}

	[Fact]
	public void TheMainMenuSendsBecomeActiveTheFirstTimeAndMainMenuAfter ()
	{
		AdsManager ();
		PlayerPrefs.SetInt ("soundEnabled", 1);
		// With isfirstTime set the first main menu sends OnBecomeActive; the second must send
		// OnMainMenu, and with sound on the music is playing.
		AdConstants.isfirstTime = true;
		MainMenu ();
		Assert.Equal (AdConstants.States.OnBecomeActive, AdConstants.currentState);
		MainMenu ();
		Assert.Equal (AdConstants.States.OnMainMenu, AdConstants.currentState);
		Assert.True (BackgroundMusicController.instance.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void QuickStartAndTournamentOpenTheTeamSelectionInTheirMode ()
	{
		MainMenuListener menu = MainMenu ();
		Spawns ("Menus/TeamSelectMenu");
		// The flag starts true so quick start's clearing of it is visible.
		ControllerScript.isTorunament = true;
		menu.quickStartButtonClicked ();
		Player.Frame ();
		Assert.False (ControllerScript.isTorunament);
		Assert.Equal (GameModeManager.GameMode.QUICK_MATCH, GameModeManager.mode);
		Assert.True (menu == null);
		// Tournament sets both the flag and the mode; each button opens the team select menu, so
		// spawned holds it twice.
		MainMenu ().tournamentButtonClicked ();
		Assert.True (ControllerScript.isTorunament);
		Assert.Equal (GameModeManager.GameMode.TOURNAMENT, GameModeManager.mode);
		Assert.Equal (new[] { "Menus/TeamSelectMenu", "Menus/TeamSelectMenu" }, spawned);
	}

	[Fact]
	public void TheOtherMainMenuButtonsOpenTheirMenusAndAds ()
	{
		MainMenuListener menu = MainMenu ();
		AdsManager ();
		Spawns ("SubMenus/SettingsMenu", "Menus/PlayerAchievementsMenu");
		// Starting unrated shows that the rate-us button records a rating.
		PlayerPrefs.SetInt ("isRatesUS", 0);
		menu.settingsButtonClicked ();
		menu.RateUsButtonClicked ();
		Assert.True (ControllerScript.hasUserRatedApp ());
		// The state is put back to OnPause before each of the two more-games handlers, so each
		// one's switch to OnMoreScreens is seen on its own.
		AdConstants.currentState = AdConstants.States.OnPause;
		menu.moreGamesButtonClicked ();
		Assert.Equal (AdConstants.States.OnMoreScreens, AdConstants.currentState);
		AdConstants.currentState = AdConstants.States.OnPause;
		menu.MoreGamesButtonClicked ();
		Assert.Equal (AdConstants.States.OnMoreScreens, AdConstants.currentState);
		// Player progress opens the achievements menu and destroys the main menu.
		menu.playerProgressButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { "SubMenus/SettingsMenu", "Menus/PlayerAchievementsMenu" }, spawned);
		Assert.True (menu == null);
	}

	[Fact]
	public void FacebookOpensTheWebPageUnlessTheAppIsInstalled ()
	{
		MainMenu ().FacebookButtonClicked ();
		Assert.Contains ("OpenURL http://facebook.com/mitetec", Output);
		Assert.DoesNotContain ("fb://", Output);
		Player.Install ("com.facebook.katana");
		MainMenuListener.OpenFacebookPage ();
		Assert.Contains ("OpenURL fb://profile/100000000000000", Output);
	}

	[Fact]
	public void TeamSelectionStartsOnTheFirstTeamAndItsArrowsWrapAround ()
	{
		Music ();
		Spawns ("Menus/MainMenu");
		// An empty team 1 makes the menu start on the first team, "ARG".
		ControllerScript.team1 = string.Empty;
		GameObject menu = Scenes.Inactive ("TeamSelectMenu");
		TeamSelectionMenuListener listener = menu.AddComponent<TeamSelectionMenuListener> ();
		listener.team1Logo = Child<UISprite> (menu, "Logo");
		menu.SetActive (true);
		Player.Frame ();
		Assert.Equal ("ARG", listener.team1Logo.spriteName);
		// Up from the first team wraps to the last, "USA"; down from there wraps back to "ARG",
		// and the logo follows.
		listener.upArrowClicked ();
		Assert.Equal ("USA", ControllerScript.team1);
		listener.downArrowClicked ();
		Assert.Equal ("ARG", ControllerScript.team1);
		Assert.Equal ("ARG", listener.team1Logo.spriteName);
		// Back opens the main menu and destroys the team menu at frame end.
		listener.backButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { "Menus/MainMenu" }, spawned);
		Assert.True (menu == null);
	}

	[Theory]
	[InlineData (GameModeManager.GameMode.QUICK_MATCH, "Menus/VersusMenu")]
	[InlineData (GameModeManager.GameMode.TOURNAMENT, "Menus/TorunamentLevelsMenu")]
	public void NextOpensTheMenuOfTheMode (GameModeManager.GameMode mode, string next)
	{
		Music ();
		// Next opens the menu of the mode: the versus menu for a quick match, the tournament
		// levels for a tournament.
		Spawns (next);
		GameModeManager.mode = mode;
		GameObject menu = Scenes.Inactive ("TeamSelectMenu");
		menu.AddComponent<TeamSelectionMenuListener> ().team1Logo = Child<UISprite> (menu, "Logo");
		menu.SetActive (true);
		Player.Frame ();
		menu.GetComponent<TeamSelectionMenuListener> ().nextButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { next }, spawned);
	}

	static TeamSelectionManager Teams ()
	{
		// Activation runs the manager's setup, so the static teams are set as soon as this
		// returns.
		TeamSelectionManager teams = Wired<TeamSelectionManager> ("TeamSelection");
		teams.gameObject.SetActive (true);
		return teams;
	}

	[Fact]
	public void QuickTeamsStartAsTheFirstTwoAndStepBackPastEachOther ()
	{
		Music ();
		ControllerScript.isTorunament = false;
		TeamSelectionManager teams = Teams ();
		// A quick match defaults to the first two teams. Stepping team 2 back from "AUS" reaches
		// "ARG", held by team 1, so it passes it and wraps to "USA".
		Assert.Equal ("ARG", ControllerScript.team1);
		Assert.Equal ("AUS", ControllerScript.team2);
		teams.selectPreviousTeam (2);
		Assert.Equal ("USA", ControllerScript.team2);
		Assert.Equal ("USA", teams.team2Logo.spriteName);
		// The down arrow is renamed and given the listener so an OnClick moves team 1: "ARG" to
		// "AUS", free now that team 2 is "USA".
		GameObject down = teams.arrowDown1.gameObject;
		down.name = "DownArrow_1";
		down.AddComponent<TeamSelectionMenuListener> ().team1Logo = teams.team1Logo;
		Player.Frame ();
		down.SendMessage ("OnClick");
		Assert.Equal ("AUS", ControllerScript.team1);
		GameObject up = teams.arrowUp1.gameObject;
		up.name = "UpArrow_1";
		up.AddComponent<TeamSelectionMenuListener> ().team1Logo = teams.team1Logo;
		Player.Frame ();
		// Team 2 steps from "USA" around to "ARG", so the up arrow then moves team 1 from "AUS"
		// past "ARG" to "USA".
		teams.selectNextTeam (2);
		up.SendMessage ("OnClick");
		Assert.Equal ("USA", teams.team1Logo.spriteName);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void CyclingTheTeamsNeverLandsOnTheOtherTeam (bool tournament)
	{
		ControllerScript.isTorunament = tournament;
		ControllerScript.team1 = "BRA";
		ControllerScript.team2 = "ESP";
		TeamSelectionManager teams = Teams ();
		// The fixed seed makes the 200 random steps, each picking a direction and team 1 or 2, the
		// same on every run.
		System.Random random = new System.Random (7);
		for (int i = 0; i < 200; i++) {
			if (random.Next (2) == 0) teams.selectNextTeam (1 + random.Next (2));
			else teams.selectPreviousTeam (1 + random.Next (2));
			Assert.NotEqual (ControllerScript.team1, ControllerScript.team2);
		}
	}

	[Fact]
	public void ATournamentDrawsTeamTwoOtherThanTheKeptTeamOne ()
	{
		ControllerScript.isTorunament = true;
		for (int i = 0; i < 100; i++) {
			// The 100 runs cycle through the first ten teams; team 2 is blanked so the manager
			// must draw it, and Restart resets the engine between runs.
			ControllerScript.team1 = ControllerScript.getArrayOfTeams () [i % 10];
			ControllerScript.team2 = string.Empty;
			Teams ();
			Assert.NotEqual (ControllerScript.team1, ControllerScript.team2);
			Player.Restart ();
		}
	}

	[Theory]
	[InlineData (2, "tournament_semiFinal")]
	[InlineData (3, "tournament_Final")]
	public void ALaterTournamentRoundKeepsTeamOneAndNamesTheRound (int status, string caption)
	{
		ControllerScript.isTorunament = true;
		ControllerScript.team1 = "BRA";
		ControllerScript.team2 = string.Empty;
		// Progress 2 or 3 names the round on the sprite tagged MatchCaption and locks team 1: its
		// arrows are destroyed while team 2's stay.
		new GameObject ("TournamentManager").AddComponent<TorunametManagerScript> ().tournamentProgressStatus = status;
		GameObject title = new GameObject ("Caption");
		title.tag = "MatchCaption";
		title.AddComponent<UISprite> ();
		TeamSelectionManager teams = Teams ();
		Player.Frame ();
		Assert.Equal ("BRA", ControllerScript.team1);
		Assert.NotEqual (string.Empty, ControllerScript.team2);
		Assert.Equal (caption, title.GetComponent<UISprite> ().spriteName);
		Assert.True (teams.arrowUp1 == null && teams.arrowDown1 == null);
		Assert.False (teams.arrowUp2 == null);
	}

	static VersusMenuListener Versus (GameModeManager.GameMode mode)
	{
		// The mode is set before the menu starts; the swipe clip is named so its plays can be
		// counted in the output.
		GameModeManager.mode = mode;
		VersusMenuListener versus = Wired<VersusMenuListener> ("VersusMenu");
		versus.gameObject.AddComponent<AudioSource> ();
		versus.swipeSound = new AudioClip { name = "swipe" };
		versus.gameObject.SetActive (true);
		return versus;
	}

	[Fact]
	public void AQuickMatchSpinsOpponentsOtherThanTeamOneThenShowsNext ()
	{
		ControllerScript.team1 = "ARG";
		VersusMenuListener versus = Versus (GameModeManager.GameMode.QUICK_MATCH);
		// Next stays hidden while the opponents spin; after 200 frames it is shown, the flag
		// matches team 2, which is not "ARG", and the swipe played 15 to 30 times.
		Assert.False (versus.nextButton.activeInHierarchy);
		Player.Frames (200);
		Assert.True (versus.nextButton.activeInHierarchy);
		Assert.Equal (versus.team2Flag.spriteName, ControllerScript.team2);
		Assert.NotEqual ("ARG", ControllerScript.team2);
		Assert.Equal ("ARG", versus.team1Name.text);
		Assert.InRange (Output.Split ("plays once swipe").Length - 1, 15, 30);
	}

	[Theory]
	[InlineData (GameModeManager.GameMode.QUICK_MATCH, "Menus/TeamSelectMenu")]
	[InlineData (GameModeManager.GameMode.TOURNAMENT, "Menus/TorunamentLevelsMenu")]
	[InlineData (GameModeManager.GameMode.LEAGUE, "Menus/CountrySelectionMenu")]
	public void BackFromTheVersusMenuReturnsByMode (GameModeManager.GameMode mode, string back)
	{
		// Back returns by mode: team select for a quick match, tournament levels for a tournament,
		// country selection for a league; the versus menu is destroyed.
		Spawns (back);
		VersusMenuListener versus = Versus (mode);
		versus.backButtonClicked ();
		Player.Frame ();
		Assert.Equal (new[] { back }, spawned);
		Assert.True (versus == null);
	}

	[Fact]
	public void ATournamentMatchShowsTheOpponentAndStartsTheMatch ()
	{
		AdsManager ();
		Spawns ("SubMenus/LoadingMenu");
		ControllerScript.team2 = "BRA";
		VersusMenuListener versus = Versus (GameModeManager.GameMode.TOURNAMENT);
		Assert.Equal ("BRA", versus.team2Name.text);
		// Starting a tournament match sets OnPlaying, goes through the loading menu and loads
		// "Basket_Match".
		versus.startMatchButtonClicked ();
		Player.Frame ();
		Assert.Equal (AdConstants.States.OnPlaying, AdConstants.currentState);
		Assert.Equal (new[] { "SubMenus/LoadingMenu" }, spawned);
		Assert.Equal ("Basket_Match", Application.loadedLevelName);
	}

	static TorunamentLevelsMenuManager Levels ()
	{
		TorunamentLevelsMenuManager levels = Wired<TorunamentLevelsMenuManager> ("TorunamentLevelsMenu");
		// Each of four rows gets Flag, Round, a Team pair, a Skill pair and Lock, so child index 0
		// is the flag, 1 the round, 2 the team, 3 the skill and 4 the lock.
		for (int x = 0; x < 4; x++) {
			GameObject row = Node (levels.tournamentTeamContainer, "Row");
			Child<UISprite> (row, "Flag");
			Child<UILabel> (row, "Round");
			foreach (string cell in new[] { "Team", "Skill" }) {
				GameObject pair = Node (row, cell);
				Child<UILabel> (pair, "Caption");
				Child<UILabel> (pair, "Value");
			}
			Child<UISprite> (row, "Lock");
		}
		levels.gameObject.SetActive (true);
		Player.Frame ();
		return levels;
	}

	static string Cell (TorunamentLevelsMenuManager levels, int row, int cell)
	{
		Transform child = levels.tournamentTeamContainer.transform.GetChild (row).GetChild (cell);
		// The round cell is a label itself; the team and skill cells hold Caption then Value, so
		// index 1 reads the value. Example: Cell(levels, 0, 3) is row 0's skill value.
		return (cell == 1 ? child : child.GetChild (1)).GetComponent<UILabel> ().text;
	}

	[Fact]
	public void ANewTournamentDrawsFourOpponentsAndShowsTheRoundsReached ()
	{
		ControllerScript.team1 = "ARG";
		// Emptying the playing teams makes the levels menu draw four fresh opponents.
		GameModeManager.tournamentQuitAndResetStaticVariables ();
		TorunamentLevelsMenuManager levels = Levels ();
		ArrayList teams = GameModeManager.tornamentPlayingTeams;
		Assert.Equal (4, teams.Count);
		Assert.Equal (4, new System.Collections.Generic.HashSet<object> (teams.ToArray ()).Count);
		Assert.DoesNotContain ("ARG", teams.ToArray ());
		Assert.Equal ("Qualifying", levels.matchTitleLabel.text);
		Assert.Equal ("Final", Cell (levels, 3, 1));
		Assert.Equal (teams [0], Cell (levels, 0, 2));
		Assert.Matches ("^6[0-8]%$", Cell (levels, 0, 3));
		// Rows past the reached round show "---"; row 0 has four children left, its lock removed,
		// while row 1 keeps all five.
		Assert.Equal ("---", Cell (levels, 1, 2));
		Assert.Equal ("---", Cell (levels, 1, 3));
		Assert.Equal (4, levels.tournamentTeamContainer.transform.GetChild (0).childCount);
		Assert.Equal (5, levels.tournamentTeamContainer.transform.GetChild (1).childCount);
	}

	[Fact]
	public void NextPlaysThisRoundsOpponentAndBackAsksBeforeQuitting ()
	{
		GameModeManager.tournamentMatchNumber = 1;
		// Round 1 with a fixed line-up: its skill cell must fall in 70 to 78 percent, and next
		// must pick the opponent at index 1, "BRA".
		GameModeManager.tornamentPlayingTeams = new ArrayList { "AUS", "BRA", "ESP", "FRA" };
		Spawns ("Menus/VersusMenu", "Menus/TeamSelectMenu");
		AlertDialog ();
		TorunamentLevelsMenuManager levels = Levels ();
		Assert.Matches ("^7[0-8]%$", Cell (levels, 1, 3));
		levels.nextButtonClicked ();
		Assert.Equal ("BRA", ControllerScript.team2);
		levels = Levels ();
		// Back asks through the alert; the round stays 1 until ok, which resets it to 0, empties
		// the teams and opens team select.
		levels.backButtonClicked ();
		Player.Frame ();
		Assert.Equal ("Are you sure you want to quit Tournament?", Dialog ().descriptionLabel.text);
		Assert.Equal (1, GameModeManager.tournamentMatchNumber);
		Dialog ().okButtonClicked ();
		Player.Frame ();
		Assert.Equal (0, GameModeManager.tournamentMatchNumber);
		Assert.Empty (GameModeManager.tornamentPlayingTeams);
		Assert.Equal (new[] { "Menus/VersusMenu", "Menus/TeamSelectMenu" }, spawned);
		Assert.True (levels == null);
	}

	[Fact]
	public void TheAlertShowsItsTextWithoutCloseAndOkRunsTheConfirmHandlers ()
	{
		AlertDialog ();
		bool confirmed = false;
		// Handlers on the static confirm event, the description and the close-button flag are set
		// before instantiating, since the dialog reads them at startup.
		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed = true;
		AlertDialogManager.descriptionText = "Sure?";
		AlertDialogManager.enableCloseButton = false;
		Object.Instantiate (Resources.Load ("SubMenus/AlertDialog"));
		AlertDialogManager dialog = Dialog ();
		Player.Frame ();
		Assert.Equal ("Sure?", dialog.descriptionLabel.text);
		// With enableCloseButton false the close button is removed.
		Assert.True (dialog.closeButton == null);
		dialog.okButtonClicked ();
		Player.Frame ();
		Assert.True (confirmed);
		Assert.True (dialog == null);
	}

	[Fact]
	public void CloseDropsTheConfirmHandlers ()
	{
		AlertDialog ();
		bool confirmed = false;
		AlertDialogManager.AlertDialogConfirmButtonClicked += () => confirmed = true;
		AlertDialogManager.enableCloseButton = true;
		Object.Instantiate (Resources.Load ("SubMenus/AlertDialog"));
		AlertDialogManager dialog = Dialog ();
		Assert.False (dialog.closeButton == null);
		// Close destroys the dialog and drops the handlers, so a later dialog's ok does not run
		// the earlier handler.
		dialog.closeButtonClicked ();
		Player.Frame ();
		Assert.True (dialog == null);
		Object.Instantiate (Resources.Load ("SubMenus/AlertDialog"));
		Dialog ().okButtonClicked ();
		Assert.False (confirmed);
	}
}
