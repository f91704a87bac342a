/*
 * Shows the end-of-match summary. Start fills team names, flags and goals from static state,
 * bounces the background in, and reports OnGameOver when a UI-tagged object exists. Two seconds
 * later it reveals the content and may offer a rating dialog. Continue either closes the summary
 * and resumes time, or opens the quick or tournament match end menu according to
 * GameModeManager.mode and removes this one.
 */
using UnityEngine;

public class SummaryMenuManager : MonoBehaviour {
	
	public UILabel title;
	
	public UILabel name_team1;
	public UILabel name_team2;
	
	public UILabel goals_team1;
	public UILabel goals_team2;
	
	public UISprite flag_team1;
	public UISprite flag_team2;


	
	public GameObject content;
	public GameObject background;
	private bool isHalfTime;

	/// <summary>
	/// Performs the same hiding, title and ad-state steps that Start performs.
	/// </summary>
	void Awakes(){

		content.SetActive(false);
		title.text = "SUMMARY";

		GameObject adGameObject = GameObject.FindGameObjectWithTag ("UI");	
		if (adGameObject != null) {
			AdConstants.currentState = AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
	}

	void Start () {

		updateData ();
		
		iTween.ScaleFrom (background, iTween.Hash("x",0, "y",0, "z", 0, "Time", 1, "EaseType", "easeOutBounce"));
		// showContent is invoked by name two seconds later; the content is hidden on the lines
		// below in the same frame, so it stays hidden until then.
		Invoke("showContent", 2);
		 
		content.SetActive(false);
		title.text = "SUMMARY";


		GameObject adGameObject = GameObject.FindGameObjectWithTag ("UI");	
		if (adGameObject != null) {
			AdConstants.currentState = AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
		}
	}
	
	private void updateData() {
		
		 name_team1.text = ControllerScript.team1 ;
		  
		 name_team2.text = ControllerScript.team2 ;
		 
		flag_team1.spriteName = ControllerScript.team1 ;
		flag_team2.spriteName = ControllerScript.team2 ;
		
		 goals_team1.text = "" + GameStatsScript.ownTeamGoals ;
		 goals_team2.text = "" + GameStatsScript.otherTeamGoals ;
		
	}
	
	
	private void showContent(){
		content.SetActive(true);
		
		displayRateUsDialog();
	}
	
	/// <summary>
	/// At half time, only this summary closes and time resumes; otherwise the matching match end
	/// menu is created before this root is destroyed.
	/// </summary>
	public void continueButtonClicked() {
		
		if(isHalfTime){
			Time.timeScale=1.0f;
			Destroy(gameObject.transform.root.gameObject);
		}else{




			if(GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH) {
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Quick"));
			}
			else if(GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT) {
				Instantiate(Resources.Load("SubMenus/MatchEndMenu_Tournament"));
			}
			
			
			Destroy (transform.root.gameObject);
		}
	}
	
	
	
		private void displayRateUsDialog() {
		// The rating prompt appears only after an even, non-zero number of matches played, never
		// at half time, and only if the user has not rated: 4 matches can show it, 3 cannot.
		if( ControllerScript.totalNumberOfMatchesPlayed() != 0 && !isHalfTime &&
		   ControllerScript.totalNumberOfMatchesPlayed()%2 == 0) {
			if(!ControllerScript.hasUserRatedApp()) {
				Instantiate(Resources.Load("SubMenus/RateUsDialog"));
			}
		}
		else {
		}
	}
}
