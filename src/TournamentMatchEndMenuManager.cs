/*
 * Shows the result screen after a tournament match: team names, flags and score from
 * ControllerScript and GameStatsScript, plus a star rating and a message when team1 won. The
 * next-match button is removed after a loss or the final match. Otherwise it bounces, and clicking
 * it advances tournamentMatchNumber and reloads the main menu scene at the versus menu. Quitting
 * after the final match resets at once; earlier quits go through a confirm dialog whose event is
 * unsubscribed in OnDestroy. The restart, next and quit handlers set Time.timeScale back to 1
 * before leaving.
 */
using UnityEngine;

public class TournamentMatchEndMenuManager : MonoBehaviour {
	
    public UILabel goalsLabel;
    public UILabel team1Label;
    public UILabel team2Label;
    public UILabel menuTitleLabel;

    public UISprite team1Sprite;
    public UISprite team2Sprite;
    public UISprite starsSprite;
    public UILabel matchSummaryText;


    public GameObject nextMatchButton;
    private bool isPlayerWonMatch=false;

    void Start () {

            // A win is decided by comparing team names, not goals.
            if (ControllerScript.winningTeam.Equals(ControllerScript.team1))
            {
                isPlayerWonMatch = true;
            }

            if(isPlayerWonMatch){
                // For a 5-1 result the difference is 4, and the message reports 4 goals.
                int goalDifference = GameStatsScript.ownTeamGoals - GameStatsScript.otherTeamGoals;
                matchSummaryText.text="Yayy!!!... You won the Match by "+goalDifference+" Goals";
                // The cap applies after the message, so the text keeps the real margin while the
                // sprite name never goes above "3_star".
                if (goalDifference > 3) goalDifference = 3;

                starsSprite.spriteName = "" + goalDifference + "_star";

                iTween.ScaleFrom(starsSprite.gameObject, iTween.Hash("x", 3, "y", 3, "isLocal", true, "Time", 1f, "EaseType", "easeOutBounce"));
            }
		
        menuTitleLabel.text = GameModeManager.tournamentMatchTitle(GameModeManager.tournamentMatchNumber);

        Debug.Log("" + GameModeManager.tournamentMatchNumber +" " +GameModeManager.tournamentTotalMatches);

        // With 3 total matches the numbers run from 0 to 2, so match 2 gets no next button. A loss
        // also removes it.
        if (GameModeManager.tournamentMatchNumber == GameModeManager.tournamentTotalMatches - 1 || isPlayerWonMatch==false)
        {
            Destroy(nextMatchButton);
        }
        else{
            // The looping MoveFrom slides the button's first child in from local y 81 again and
            // again.
            iTween.MoveFrom(nextMatchButton.gameObject.transform.GetChild(0).gameObject, iTween.Hash("y", 81, "loopType", "loop", "isLocal", true, "Time", 1f));
        }

        team1Label.text = ControllerScript.team1;
        team2Label.text = ControllerScript.team2;

        team1Sprite.spriteName = ControllerScript.team1;
        team2Sprite.spriteName = ControllerScript.team2;

        goalsLabel.text = "" + GameStatsScript.ownTeamGoals + " - " + GameStatsScript.otherTeamGoals;

        dispayStoreItemDialog();


	}

	
    public void restartButtonClicked () {
        Time.timeScale = 1.0f;
        ControllerScript.LoadGamePlayScene();
    }

    public void nextMatchButtonClicked()
    {
        Time.timeScale = 1.0f;

        MenuManager.state =  MenuManager.MenuState.VERSUS_MENU;
        // The match number is incremented before the scene loads, so the next menus read the new
        // round.
        GameModeManager.tournamentMatchNumber++;
        Application.LoadLevel("MainMenuScene");

    }

	public void tellFriendButtonClicked () {

	}

	public void QuitMatchButtonClicked()
    {
        Time.timeScale = 1.0f;

        // After the final match the tournament ends without a confirm dialog.
        if(GameModeManager.tournamentMatchNumber==GameModeManager.tournamentTotalMatches-1){
            QuitTournament();
        }
        else{
            AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;
            AlertDialogManager.descriptionText = "Are you sure you want to quit Tournament?";
            AlertDialogManager.enableCloseButton = true;
            Instantiate(Resources.Load("SubMenus/AlertDialog"));
        }

    }
    void dispayStoreItemDialog()
    {
    }
    private void QuitTournament()
    {
        // The menu state is set before loading, so the main menu scene opens at the main menu.
        MenuManager.state = MenuManager.MenuState.MAIN_MENU;
        GameModeManager.tournamentQuitAndResetStaticVariables();
        Application.LoadLevel("MainMenuScene");
    }
    void AlertDialogConfirmButtonClicked()
    {
        Debug.Log("onclick Event recieved in button listener");
        QuitTournament();
    }

    private void OnDestroy()
    {
        Debug.Log("Removed From Listener");
        AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
    }
}
