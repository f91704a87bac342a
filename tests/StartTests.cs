/*
 * Boots from level 0 with ads on, sound on and the first-run flag set, then runs three frames. It
 * checks that the shipped config filled AdConstants, and that the main menu scene loaded with its
 * ad manager and listener. It also checks that the become-active interstitial was logged and that
 * the background music is playing.
 */
using UnityEngine;
using Xunit;

public class StartTests : HostTest
{
	[Fact]
	public void TheLoadingSceneReadsTheShippedConfigAndOpensTheMainMenu ()
	{
		PlayerPrefs.SetInt ("ADS_KEY", 1);
		PlayerPrefs.SetInt ("soundEnabled", 1);
		AdConstants.isfirstTime = true;
		MenuManager.state = MenuManager.MenuState.MAIN_MENU;
		Scenes.Register ();
		Application.LoadLevel (0);
		Player.Frames (3);

		Assert.Equal ("YOUR_CHARTBOOST_APP_ID", AdConstants.chartbhoostAppID);
		Assert.Equal ("1", AdConstants.fOnBecomeActiveChartbhoost);
		Assert.Equal ("MainMenuScene", Application.loadedLevelName);
		Assert.NotNull (GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ());
		Assert.NotNull (Object.FindObjectOfType (typeof (MainMenuListener)));
		Assert.Equal (AdConstants.States.OnBecomeActive, AdConstants.currentState);
		Assert.Contains ("[Chartboost] interstitial shown", Output);
		Assert.True (BackgroundMusicController.instance.GetComponent<AudioSource> ().isPlaying);
	}
}
