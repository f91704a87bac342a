/*
 * Pause overlay: Start freezes time, and each exit path restores timeScale to 1 before leaving.
 * Outside quick matches, ending asks for confirmation through AlertDialogManager's static event.
 * That subscription is removed when this overlay is destroyed.
 */
using UnityEngine;

public class PauseMenuListener : MonoBehaviour {



	void Start () {
			Time.timeScale = 0;

		}

		public void ResumeButtonClicked(){
			
			Time.timeScale = 1;
			Destroy(this.transform.root.gameObject);
			
		}
		
		public void EndMatchButtonClicked(){


				if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH) {

						Time.timeScale = 1;
						Application.LoadLevel ("MainMenuScene");
				} else {
			
			
						// Removing before adding keeps a single subscription even if End Match is
						// pressed repeatedly.
						AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
						AlertDialogManager.AlertDialogConfirmButtonClicked += AlertDialogConfirmButtonClicked;

						// Must be set before Instantiate, because the dialog reads these statics
						// in its Awake.
						AlertDialogManager.descriptionText = "Are you sure you want to quit Tournament?";
						AlertDialogManager.enableCloseButton = true;

						Instantiate (Resources.Load ("SubMenus/AlertDialog"));
			
				}

			
				
				
		}
		
		public void RestartButtonClicked(){
			Time.timeScale = 1;
			ControllerScript.LoadGamePlayScene();
		}
		
		public void MoreGamesButtonCLicked(){
		GameObject ui = GameObject.FindGameObjectWithTag("UI");
		if(ui != null){
			AdConstants.currentState = AdConstants.States.OnMoreScreens;
			ui.GetComponent<AdManager>().ChangeState();
		}
			
		}
		

		/// <summary>
		/// Resets menu state and tournament statics before loading the main menu, so the next visit
		/// starts clean.
		/// </summary>
		private void QuitTournament(){
		
		
				MenuManager.state = MenuManager.MenuState.MAIN_MENU;
				GameModeManager.tournamentQuitAndResetStaticVariables ();
				Time.timeScale = 1;
				Application.LoadLevel ("MainMenuScene");
		}



		private void AlertDialogConfirmButtonClicked () {
				Debug.Log ("onclick Event recieved in button listener");
				QuitTournament ();
		}

		/// <summary>
		/// Unsubscribes so the static event doesn't keep calling a destroyed listener.
		/// </summary>
		void OnDestroy () {
				Debug.Log ("Removed From Listener");
				AlertDialogManager.AlertDialogConfirmButtonClicked -= AlertDialogConfirmButtonClicked;
		}

}
