/*
 * Drives a single-team picker. Start loads the team array, starts the music and shows
 * ControllerScript.team1, defaulting it to the first team when it is empty. The arrow methods step
 * a local index with wraparound, write the choice to ControllerScript.team1 and play a short
 * scale-up tween. OnClick instead routes the arrow objects to TeamSelectionManager.instance, which
 * keeps its own indices.
 */
using UnityEngine;

public class TeamSelectionMenuListener : MonoBehaviour {

	public UISprite team1Logo;

	/// <summary>
	/// The index starts at 0 whichever team Start displays, and the arrow methods step from this
	/// value.
	/// </summary>
	int indexOfTeam1;

	string [] arrayOfTeamLogo;

	
	

	private void Start() {
		arrayOfTeamLogo = ControllerScript.getArrayOfTeams();
		
		BackgroundMusicController.instance.play();
	
		if(ControllerScript.team1.Equals(string.Empty)) {
			ControllerScript.team1 = arrayOfTeamLogo[0];
		}

		team1Logo.spriteName = ControllerScript.team1;
}
	
	void OnClick() {
		if(gameObject.name.Equals("DownArrow_1")) {
			TeamSelectionManager.instance.selectNextTeam(1);
			Debug.Log(ControllerScript.team1);
		}
		
		else if(gameObject.name.Equals("UpArrow_1")) {
			TeamSelectionManager.instance.selectPreviousTeam(1);
			Debug.Log(ControllerScript.team1);
		}
		
		else if(gameObject.name.Equals("StartButton")) {
		
			if (ControllerScript.isTorunament)
			{
			}
		}
		
			else if(gameObject.name.Equals("BackButton")) {
		}
	}
	
		public void downArrowClicked() {
		// Moving past the last team wraps back to 0, so the modulo below leaves the index
		// unchanged.
		if(++indexOfTeam1 >= (arrayOfTeamLogo.Length)) {
			indexOfTeam1 =0;
		}
		Debug.Log("idnex2"+indexOfTeam1);
		
		team1Logo.spriteName = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];	
		// The logo collapses to zero scale and tweens back to 1 over 0.05 seconds to mark the
		// change.
		team1Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x",1, "y", 1, "z", 1, "Time", 0.05f));
	}
	
	public void upArrowClicked() {
		
		if(--indexOfTeam1 < 0) {
			indexOfTeam1 = arrayOfTeamLogo.Length -1;
		}

		
		team1Logo.spriteName =arrayOfTeamLogo[indexOfTeam1 %arrayOfTeamLogo.Length];
		ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1 %arrayOfTeamLogo.Length];
			team1Logo.gameObject.transform.localScale = new Vector3(0,0,0);
			iTween.ScaleTo(team1Logo.gameObject, iTween.Hash("x",1, "y", 1, "z", 1, "Time", 0.05f, "EaseType", "easeOutBounce"));
	
	}
	
	
	public void backButtonClicked() {
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);		
	}
	
	/// <summary>
	/// Quick match goes on to the versus menu and tournament to the levels menu; the menu root is
	/// destroyed in either case.
	/// </summary>
	public void nextButtonClicked() {

		if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH) {
			Instantiate(Resources.Load("Menus/VersusMenu"));
		}
		else if(GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT) {
			Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
		}
		
		Destroy(transform.root.gameObject);
	}


}
