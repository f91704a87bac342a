/*
 * Configures match-summary widgets by GameObject name, reading the static match result in
 * ControllerScript. Awake picks won or lost flag sprites and removes draw or win widgets. Start
 * adjusts tournament labels and freezes time. Clicks restore time before loading a scene.
 */
using UnityEngine;

public class MatchSummaryMenuListener : MonoBehaviour {

		void Awake () {

				if (gameObject.name == "WonLogo") {
			
						if (ControllerScript.winningTeam == ControllerScript.team1) {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team1;
				
						} else {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
				
						}
			
						// On a draw this overrides the earlier choice, so the won slot always
						// shows team1 and the lost slot team2.
						if (ControllerScript.matchDraw) {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team1;
			
						}

				} else if (gameObject.name == "LostLogo") {
			
						if (ControllerScript.winningTeam == ControllerScript.team1) {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
				
						} else {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team1;
				
						}
			
						if (ControllerScript.matchDraw) {
				
								gameObject.GetComponent<UISprite> ().spriteName = ControllerScript.team2;
				
						}

				} else if (gameObject.name == "WonOrLost") {

						if (ControllerScript.matchDraw)
								Destroy (this.gameObject);

				} else if (gameObject.name == "MatchDraw" && ControllerScript.matchDraw == false) {

						Destroy (this.gameObject);

				}

		

		}


		void Start () {
				if (gameObject.name == "TournamentSubTitle") {

						if (TorunametManagerScript.instance) {
								Debug.Log ("Exists");
						} else {
								Debug.Log ("Instance is null");
						}

						gameObject.GetComponent<UISprite> ().alpha = 0;
				}

				// When the player won a tournament match and the final depth isn't reached yet,
				// the rematch button becomes a next-match button.
				if (gameObject.name == "RematchLabel" && ControllerScript.isTorunament && ControllerScript.winningTeam.Equals (ControllerScript.team1) && TorunametManagerScript.instance.tournamentProgressStatus != TorunametManagerScript.depthOfTournament) {
			
						gameObject.GetComponent<UISprite> ().spriteName = "nextMatchButtonTitle";
				}

				if (gameObject.name == "MainMenuButtonLabel" && ControllerScript.isTorunament) {
						gameObject.GetComponent<UISprite> ().spriteName = "quitTournament";
				}


				if (gameObject.name == "LostLogo") {

						// Pauses game time on the summary screen; both click paths reset timeScale
						// to 1 before changing scene.
						Time.timeScale = 0;
			
			
				}

		}
	
		// Update is called once per frame
		void Update () {
			
		}
	
		void OnClick(){

				if (gameObject.name.Equals ("MainMenuButton")) {

						Time.timeScale = 1;
						Application.LoadLevel ("MainMenuScene");
			
				} else if (gameObject.name.Equals ("RematchButton")) {

						Time.timeScale = 1;
						if (ControllerScript.isTorunament) {
				
								// Only a non-draw win advances progress, capped at
								// depthOfTournament, and then returns to team selection. A loss or
								// draw replays the same match.
								if (ControllerScript.winningTeam.Equals (ControllerScript.team1) && !ControllerScript.matchDraw) {
					
										if (TorunametManagerScript.instance.tournamentProgressStatus < TorunametManagerScript.depthOfTournament)
												TorunametManagerScript.instance.tournamentProgressStatus++;

										Application.LoadLevel ("TeamSelectionScene");
					
								} else {
					
										ControllerScript.LoadGamePlayScene ();
					
								}
				
						} else {
				
								ControllerScript.LoadGamePlayScene ();
				
						}
				}

		}
	
	
	
}
