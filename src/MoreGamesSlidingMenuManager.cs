/*
 * A sliding side panel toggled by a knob button. Opening pauses the game by setting Time.timeScale
 * to 0, slides the panel in and turns the knob arrow, then reveals the Facebook and rate buttons
 * once the slide completes. Closing hides those buttons, slides the panel back and restores the
 * time scale to 1. Every tween passes ignoretimescale so the animations still run while the game
 * is paused. In the Football_Match scene, the mobile joystick is hidden while the panel is open
 * and shown again on close or destroy.
 */
using UnityEngine;
using System;

public class MoreGamesSlidingMenuManager : MonoBehaviour {

	public UISprite knobArrowSprite;
	public GameObject slidingBackground;
	public GameObject transparentBackgroudImage;
	public GameObject facebookButton;
	public GameObject rateUsButton;

	private bool isMenuOpen;
	private GameObject joystick;

	// Use this for initialization

	void Awake () {
		Debug.Log ("--->>> "+(Application.loadedLevelName));
		if(Application.loadedLevelName.Equals("Football_Match")){
			// The joystick is looked up only in this scene, and the open, close and destroy paths
			// use it under the same scene check.
			joystick	=  GameObject.FindGameObjectWithTag("MobileJoystick");
		}
		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);
		// The panel starts closed, which also hides the buttons and sets the time scale to 1.
		closeSlidingMenu(true);
	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void knobArrowButtonClicked() {
		if(isMenuOpen) {
			closeSlidingMenu(true);
		}
		else {
			openSlidingMenu(true);
		}
	}
	
	public void facebookButtonClicked() {
	}
	
	public void rateusButtonClicked() {
		ControllerScript.userHasRatedApp();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyvetor.play.real.basketball.games.league");
	}
	
	
	
	private void openSlidingMenu(bool animated) {
	
		Time.timeScale=0;
		isMenuOpen = true;
		transparentBackgroudImage.SetActive(true);
		
		float animationTime = 0.7f;
		
		if(!animated) {
			animationTime = 0.0f; // instantaneously animation.
		}
		
		// The arrow turns to 180 degrees on open and back to 0 on close over one second, whatever
		// the animated flag says.
		iTween.RotateTo(knobArrowSprite.gameObject, iTween.Hash("x",0, "y",0, "z", 180, "Time", 1, "isLocal", true, "ignoretimescale", true));
		// oncomplete calls displayOtherButtons on this object after the slide ends, so the extra
		// buttons appear only once the panel is in place; 28.18 and -334.9 are the local x targets
		// for the open and closed positions.
		iTween.MoveTo(slidingBackground, iTween.Hash("x", 28.18f, "y",0,"z",0, "Time", animationTime, "isLocal",true, "EaseType", "easeOutBounce", "oncomplete", "displayOtherButtons", "oncompletetarget", gameObject, "ignoretimescale", true));
		if(Application.loadedLevelName.Equals("Football_Match")){
			joystick.SetActive(false);
		}
	}
	
	private void closeSlidingMenu(bool animated) {
		Time.timeScale=1;
		isMenuOpen = false;
		
		transparentBackgroudImage.SetActive(false);
		// On close, the buttons are hidden at once rather than animated away.
		facebookButton.SetActive(false);
		rateUsButton.SetActive(false);
		
		
		float animationTime = 0.7f;
		
		if(!animated) {
			animationTime = 0.0f; // instantaneously animation.
		}
		
		iTween.RotateTo(knobArrowSprite.gameObject, iTween.Hash("x",0, "y",0, "z", 0, "Time", 1, "isLocal", true, "ignoretimescale", true));
		
		iTween.MoveTo(slidingBackground, iTween.Hash("x", -334.9f, "y",0,"z",0, "Time", animationTime, "isLocal",true, "EaseType", "easeOutBounce", "ignoretimescale", true));
		if(Application.loadedLevelName.Equals("Football_Match")){
			joystick.SetActive(true);
		}		
	}
	
	
	/// <summary>
	/// Each button scales up from zero to its current scale over 0.6 seconds.
	/// </summary>
	private void displayOtherButtons() {
		facebookButton.SetActive(true);
		rateUsButton.SetActive(true);
		iTween.ScaleFrom(facebookButton, iTween.Hash("x",0, "y",0,"z",0, "Time", 0.6f, "isLocal", true, "ignoretimescale", true));
		iTween.ScaleFrom(rateUsButton, iTween.Hash("x",0, "y",0,"z",0, "Time", 0.6f, "isLocal", true, "ignoretimescale", true));
	}

	private void OnDestroy(){
		if(Application.loadedLevelName.Equals("Football_Match")){
			joystick.SetActive(true);
		}
	}
}
