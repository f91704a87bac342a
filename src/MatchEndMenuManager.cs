/*
 * Fills the match end screen from static match results: team names and flags from ControllerScript
 * and the score from GameStatsScript. When team1 is the winning team, it also shows a win title
 * and a bouncing star sprite.
 */
using UnityEngine;

public class MatchEndMenuManager : MonoBehaviour {

	public UILabel goalsLabel;
	public UILabel team1Label;
	public UILabel team2Label;
	public UISprite team1Sprite;
	public UISprite team2Sprite;
	public UISprite starsSprite;
	public UILabel matchSummaryTitle;



	private bool  isPlayerWonMatch;

	
	void Start () {
		// isPlayerWonMatch starts false and is set only here, so on a loss the title and stars
		// keep what the prefab shows.
		if(ControllerScript.winningTeam.Equals(ControllerScript.team1)){
			isPlayerWonMatch=true;
			 
		}
		
		if(isPlayerWonMatch){
			int  scoreDiffrennce=GameStatsScript.ownTeamGoals-GameStatsScript.otherTeamGoals;

			matchSummaryTitle.text = "You won the Match by "+scoreDiffrennce+" Buckets";
			
			// Stars are the goal margin capped at 3. For example, a 5-1 win has a margin of 4, so
			// the sprite is 3_star while the title still says 4.
			if(scoreDiffrennce>3){
				scoreDiffrennce=3;
			}
			starsSprite.spriteName = ""+scoreDiffrennce+"_star";
			iTween.ScaleFrom(starsSprite.gameObject, iTween.Hash("x",3, "y",3,"isLocal", true, "Time", 1f, "EaseType", "easeOutBounce"));
		}


		team1Label.text = ControllerScript.team1;
		team2Label.text = ControllerScript.team2;
		team1Sprite.spriteName = ControllerScript.team1;
		team2Sprite.spriteName = ControllerScript.team2;
		
		
		
		goalsLabel.text = GameStatsScript.ownTeamGoals + " - " + GameStatsScript.otherTeamGoals; 
		dispayStoreItemDialog();
	}
	
	
	public void restartButtonClicked() {

		// Time scale is reset to 1 before leaving so the reloaded scene does not start paused or
		// slowed.
		Time.timeScale=1.0f;
		
		ControllerScript.LoadGamePlayScene ();
		
	}
	
	public void tellFriendButtonClicked() {
	}
	
	public void QuitMatchButtonClicked() {
		Time.timeScale=1.0f;
		Application.LoadLevel("MainMenuScene");
	}
	
	
	
	private void dispayStoreItemDialog() {
	
	}
}
