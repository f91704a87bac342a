/*
 * Shows the totals of matches won and played and the win rate, then animates a slider from 0 up to
 * the win fraction. The slider steps 0.005 per frame in Update and refreshes both percentage
 * labels as it climbs. Once the slider reaches the target, the AudioSource component is removed.
 */
using UnityEngine;

public class PlayerAchievementsMenu : MonoBehaviour {
	
	public UILabel totalMatchesWonLabel;
	public UILabel totalMatchesPlayedLabel;
	public UILabel winRateLabel;
	public UILabel percentageSliderLabel;
	public UISlider progressSlider;
	public AudioClip progressIncreaseSound;
	
	private float winPercentage;
	private bool isSoundEnabled;
	
	// Use this for initialization
	void Start () {
		isSoundEnabled = ControllerScript.isSoundOn();
		progressSlider.value = 0.0f;
		float totalNumberOfMatchesWon = ControllerScript.totalNumberOfMatchesWon();
		
		float totalNumberOfMatchesPlayed = ControllerScript.totalNumberOfMatchesPlayed();
		
		// With no matches played, the rate shows as 0% and the division below is skipped.
		if(totalNumberOfMatchesPlayed <= 0) {
			winPercentage = 0;
			
			totalMatchesWonLabel.text = "0";
			totalMatchesPlayedLabel.text = "0";
			winRateLabel.text = winPercentage + "%";
		}
		else {
			// The counts are floats, so this is not integer division: 3 wins out of 4 matches
			// gives 0.75 * 100 = 75.
			winPercentage = (totalNumberOfMatchesWon / totalNumberOfMatchesPlayed) * 100;
			
			totalMatchesWonLabel.text = string.Empty + totalNumberOfMatchesWon;
			totalMatchesPlayedLabel.text = string.Empty + totalNumberOfMatchesPlayed;
			// The rate is truncated for display, so 66.67 shows as 66%.
			winRateLabel.text = (int)winPercentage + "%";
		}
	}
	
	
	void Update () {
		
		
		// At 0.005 per frame, a 75% target takes 150 frames, and the sound plays on each of those
		// frames if sound was on at Start.
		if(progressSlider.value < (winPercentage/100)) {
			if(isSoundEnabled) {
				GetComponent<AudioSource>().PlayOneShot(progressIncreaseSound);
			}
			
			progressSlider.value += 0.005f;
			
			percentageSliderLabel.text = string.Empty + (int)(progressSlider.value * 100.0f) + "%";
			winRateLabel.text =string.Empty + (int)(progressSlider.value * 100.0f) + "%";
		}
		else {
			if(GetComponent<AudioSource>() != null) {
				Debug.Log ("23232");
				Destroy(this.gameObject.GetComponent<AudioSource>());
			}
		}
	}
	
	public void backButtonClicked() {
		Instantiate(Resources.Load("Menus/MainMenu"));
		Destroy(transform.root.gameObject);		
	}
	
	/// <summary>
	/// The static dialog settings are assigned before the dialog prefab is created.
	/// </summary>
	public void progressBarHelpButton() {
		AlertDialogManager.descriptionText = "Progress tracker lets you find out your over all progress. * 1 Star rewarded when your win percentage is 30%. ** 2 Stars are rewarded for 50%.  *** 3 Stars for 100%";
		AlertDialogManager.enableCloseButton = false;
		Instantiate(Resources.Load("SubMenus/AlertDialog"));
	}
	
}
