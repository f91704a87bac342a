/*
 * Builds the tournament bracket screen from the static tournament state in GameModeManager. Start
 * fills one row per match with a flag and a title, shows the opponent name and skill percentage
 * only for matches reached so far, and points a pulsing arrow at the current match. The next
 * button stores the current opponent in ControllerScript.team2 and replaces this menu with the
 * versus menu. The back button opens a confirm dialog, and its confirm event resets the tournament
 * and returns to team selection; OnDestroy removes that handler from the event.
 */
using UnityEngine;

public class TorunamentLevelsMenuManager : MonoBehaviour {
	public GameObject arrowPointingCurrentMatch;
	// Use this for initialization
	void Start () {
        //if tournament is not restarted and just quit and start again.
        //then we need to select new random teams for tournament. 
        if (GameModeManager.tournamentMatchNumber == 0 && GameModeManager.tornamentPlayingTeams.Count<=0)
        {
            // Teams are drawn only when both checks pass; once the match number is above zero, the
            // stored list is kept.
            GameModeManager.tournamentRandomTeamSelection();
        }

        matchTitleLabel.text = GameModeManager.tournamentMatchTitle(GameModeManager.tournamentMatchNumber);
        iTween.ScaleFrom(matchTitleLabel.gameObject, iTween.Hash("x", 2, "y", 2, "isLocal", true, "Time", 0.7f, "EaseType", "easeOutBounce"));
        // The container needs at least tournamentTotalMatches children, and tornamentPlayingTeams
        // needs as many entries, or GetChild or the indexer fails.
        for (int x = 0; x < GameModeManager.tournamentTotalMatches; x++)
        {
            Transform child = tournamentTeamContainer.transform.GetChild(x);
            child.GetChild(0).gameObject.GetComponent<UISprite>().spriteName = GameModeManager.tornamentPlayingTeams[x].ToString();
            child.GetChild(1).gameObject.GetComponent<UILabel>().text = GameModeManager.tournamentMatchTitle(x);
            // Rows up to and including the current match are revealed; with match number 1, rows 0
            // and 1 show name and skill, and later rows show "---". Child 4 is destroyed only for
            // revealed rows.
            if (x <= GameModeManager.tournamentMatchNumber)
            {
                Destroy(child.GetChild(4).gameObject);
                child.GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text = GameModeManager.tornamentPlayingTeams[x].ToString();
                child.GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text = GameModeManager.tournamentTeamsSkillLevelPercentage(x);
            }
            else{
                child.GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text = "---";
                child.GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text = "---";
            }

        }

        // tournamentMatchNumber must be a valid child index here; the arrow is placed 0.28 world
        // units left of that row's flag.
        Vector3 position = tournamentTeamContainer.transform.GetChild(GameModeManager.tournamentMatchNumber).GetChild(0).position;

        arrowPointingCurrentMatch.transform.position = new Vector3(position.x-0.28f, position.y, position.z); 
        // Looping ScaleFrom regrows the arrow from half size on every cycle.
        iTween.ScaleFrom(arrowPointingCurrentMatch.gameObject, iTween.Hash("x", 0.5f, "y", 0.5f, "z", 0.5f, "loopType", "loop", "isLocal", true, "Time", 0.6f));

    }

    public GameObject tournamentTeamContainer;

    public void nextButtonClicked () {
		// Indexing by the current match number selects this round's opponent.
		ControllerScript.team2 = GameModeManager.tornamentPlayingTeams [GameModeManager.tournamentMatchNumber].ToString ();


		Instantiate (Resources.Load("Menus/VersusMenu"));
		// Destroying the root removes the whole menu hierarchy, including this script.
		Destroy (transform.root.gameObject);
	}
	public void backButtonClicked () {
        // This subscription lasts until OnDestroy, so a destroyed menu no longer reacts to the
        // dialog.
        AlertDialogManager.AlertDialogConfirmButtonClicked+=AlertDialogConfirmButtonClicked;
        AlertDialogManager.descriptionText = "Are you sure you want to quit Tournament?";
        AlertDialogManager.enableCloseButton = true;
        // The description and close-button flags are set before the dialog is created.
        Instantiate(Resources.Load("SubMenus/AlertDialog"));

      
	}

    private void QuitTournament()
    {

        // Static tournament state is reset before team selection, so a new tournament starts
        // empty.
        GameModeManager.tournamentQuitAndResetStaticVariables();
        Instantiate(Resources.Load("Menus/TeamSelectMenu"));
        Destroy(transform.root.gameObject);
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


    public UILabel matchTitleLabel;
}
