/*
 * Builds the menu scene from the static state set before loading it. The matching prefab is
 * instantiated from Resources, and if an object tagged "UI" exists the ad manager is switched to
 * its main-menu state.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {
	
	public enum MenuState{MAIN_MENU, MAP_MENU, TOURNAMENT_MENU, VERSUS_MENU}
	/// <summary>
	/// As a static enum this defaults to MAIN_MENU, its first value, until something assigns it.
	/// </summary>
	public static MenuState state;
		// Use this for initialization
		void Start () {

				if (state == MenuState.MAIN_MENU) {

						Instantiate (Resources.Load ("Menus/MainMenu"));
						GameObject ui = GameObject.FindGameObjectWithTag ("UI");
						if (ui != null) {
								AdConstants.currentState = AdConstants.States.OnMainMenu;
								GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
						}
				} else if (state == MenuState.TOURNAMENT_MENU) {

						Instantiate (Resources.Load ("Menus/TorunamentLevelsMenu"));
						GameObject ui = GameObject.FindGameObjectWithTag ("UI");
						if (ui != null) {
								AdConstants.currentState = AdConstants.States.OnMainMenu;
								GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
						}
				} else if (state == MenuState.VERSUS_MENU) {

						// VERSUS_MENU loads the same prefab as TOURNAMENT_MENU.
						Instantiate (Resources.Load ("Menus/TorunamentLevelsMenu"));
						GameObject ui = GameObject.FindGameObjectWithTag ("UI");
						if (ui != null) {
								AdConstants.currentState = AdConstants.States.OnMainMenu;
								GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
						}
				} else {
			
						// Any other state, such as MAP_MENU, falls back to the main menu but
						// leaves the ad state unchanged.
						Instantiate (Resources.Load ("Menus/MainMenu"));
			
				}
		}
}
