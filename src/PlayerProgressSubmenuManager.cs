/*
 * Computes the win percentage once in Awake and picks a star sprite by threshold: under 30 gives 0
 * stars, under 50 gives 1, under 90 gives 2, and up to 100 gives 3. With no matches played, it
 * shows 0% and 0 stars.
 */
using UnityEngine;

public class PlayerProgressSubmenuManager : MonoBehaviour {

	public UILabel winPercentageLabel;
	
	public UISprite starsSprite;
	
	// Use this for initialization
	void Awake () {
		float numberOfMatchedWon = ControllerScript.totalNumberOfMatchesWon();
		
		float numberOfMatchesPlayed = ControllerScript.totalNumberOfMatchesPlayed();
		float percentageOfWin=0;		
		if(numberOfMatchesPlayed > 0) {
			
			// For example, 9 wins out of 10 gives 90, which fails the < 90 test and gets 3_star.
			percentageOfWin=numberOfMatchedWon/numberOfMatchesPlayed *100;
			winPercentageLabel.text = string.Empty + (int)percentageOfWin + "%";
			if(percentageOfWin < 30){
				starsSprite.spriteName = "0_star";	
			}
			else if(percentageOfWin< 50){
				starsSprite.spriteName = "1_star";
			}
			else if(percentageOfWin< 90){
				starsSprite.spriteName = "2_star";	
			}
			else if(percentageOfWin <= 100){
				starsSprite.spriteName = "3_star";
			}
		}
		
		else {
			winPercentageLabel.text = "0%";
			starsSprite.spriteName = "0_star";
		}
	}
	
	
	public void PlayerchievementsButtonClicked() {
		
	}
}
