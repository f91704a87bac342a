/*
 * Main menu button handlers. On start, the menu reports an ad state to the AdManager on the object
 * tagged UI and starts the background music. Each button then either sets static game state and
 * swaps this menu for another prefab, opens a menu on top, or sends the player to ads, rating or
 * an external page. Menu swaps create the new prefab before destroying this menu's root object, so
 * the whole menu hierarchy is replaced.
 */
using UnityEngine;
using System;



public class MainMenuListener : MonoBehaviour {


	public MainMenuListener() {
	}

	// Use this for initialization
	void Start () {
		// Ad state changes happen only when an object tagged UI exists; the music starts in either
		// case.
		GameObject adGameObject = GameObject.FindGameObjectWithTag ("UI");	
		if (adGameObject != null) {
			// The static first-time flag is cleared here, so only the first main menu shown after
			// launch reports OnBecomeActive, and each later return reports OnMainMenu.
			if(AdConstants.isfirstTime){
				AdConstants.isfirstTime = false;
				AdConstants.currentState = AdConstants.States.OnBecomeActive;
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
			}
			else{
				AdConstants.currentState = AdConstants.States.OnMainMenu;
				GameObject.FindGameObjectWithTag ("UI").GetComponent<AdManager> ().ChangeState ();
			}

		}
		BackgroundMusicController.instance.play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void tournamentButtonClicked(){
		ControllerScript.isTorunament = true;
		GameModeManager.mode = GameModeManager.GameMode.TOURNAMENT;
		// Tournament and quick start load the same team select prefab and differ only in the flags
		// set first; later menus read GameModeManager.mode to choose their path.
		Instantiate (Resources.Load ("Menus/TeamSelectMenu"));
		Destroy (transform.root.gameObject);

	
		
	}
	
	
	public void quickStartButtonClicked() {
		ControllerScript.isTorunament = false;
		GameModeManager.mode = GameModeManager.GameMode.QUICK_MATCH;
		Instantiate (Resources.Load ("Menus/TeamSelectMenu"));
		Destroy (transform.root.gameObject);

	}

	/// <summary>
	/// Settings opens as an overlay, so this menu is kept.
	/// </summary>
	public void settingsButtonClicked() {
		Instantiate (Resources.Load ("SubMenus/SettingsMenu"));
	}
		
	public void moreGamesButtonClicked() {
		Debug.Log ("moreGamesButtonClicked");
		GameObject adGameObject = GameObject.FindGameObjectWithTag ("UI");	
		if (adGameObject != null) {
			AdConstants.currentState = AdConstants.States.OnMoreScreens;
			adGameObject.GetComponent<AdManager> ().ChangeState ();	
		}	
	}
	
	public void RateUsButtonClicked(){
		ControllerScript.userHasRatedApp ();
	}
	
	
	
	
	
	
	public void MoreGamesButtonClicked(){
		
		GameObject adGameObject = GameObject.FindGameObjectWithTag ("UI");	
		if (adGameObject != null) {
			AdConstants.currentState = AdConstants.States.OnMoreScreens;
			adGameObject.GetComponent<AdManager> ().ChangeState ();	
		}		
	}
	
	public void FacebookButtonClicked(){
		MainMenuListener.OpenFacebookPage();
	}
	
	public void LeaderboardButtonClicked(){
		
	}
	
	
	public void facebokFanpageLikeButtonClicked() {
	}
	
	public void playerProgressButtonClicked() {
		Instantiate(Resources.Load("Menus/PlayerAchievementsMenu"));
		Destroy(transform.root.gameObject);
	}
	
	
	
	/// <summary>
	/// Gets the current activity's package manager through the Android bridge and compares each
	/// installed package name with the argument, returning true on the first exact match and false
	/// if none matches. Each package info object is disposed before its name is compared. The
	/// bridge classes are Android-only.
	/// </summary>
	private static bool checkPackageAppIsPresent(string package)
	{
		AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject pm = ca.Call<AndroidJavaObject>("getPackageManager");
		AndroidJavaObject packageInfos = pm.Call<AndroidJavaObject>("getInstalledPackages", 0);
		int packageCount = packageInfos.Call<int>("size");
		
		for (int i = 0; i < packageCount; i++)
		{
			
			AndroidJavaObject packageInfo = packageInfos.Call<AndroidJavaObject>("get", i);
			string appName = packageInfo.Get<string>("packageName");
			packageInfo.Dispose();
			if(appName.CompareTo(package) == 0)
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Opens the app link when the package checked here is installed, and the web page otherwise.
	/// </summary>
	public static void OpenFacebookPage()
	{
		if (checkPackageAppIsPresent("com.facebook.katana"))
		{
			Application.OpenURL("fb://profile/100000000000000");
		}
		else
		{
			Application.OpenURL("http://facebook.com/mitetec");
		}     
	}
}
