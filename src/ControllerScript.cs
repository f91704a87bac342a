/*
 * Holds match settings as static fields shared between scenes, and wraps PlayerPrefs for persisted
 * flags and counters, saving after each write. Toggling sound also forwards to the persistent
 * music controller, so that object must exist first.
 */
using UnityEngine;



public class ControllerScript : MonoBehaviour {
	public static string team1=string.Empty;
	public static string team2=string.Empty;
    public static string tournamentPlaayingTeam = string.Empty;
    public static string winningTeam;
    public static bool matchDraw=false;
    public static bool isTorunament=false;
    public static bool isRatesUS=false;
    public static int rateCount = 1;
    public static bool isGameEnd;
    public static bool sprintEnabled;
	void Start () {
       
	}
    public static void LoadGamePlayScene()
    {
        // The loading menu is spawned before the asynchronous level load starts, so it exists
        // while Basket_Match loads.
        GameObject.Instantiate(Resources.Load("SubMenus/LoadingMenu"));
        Application.LoadLevelAsync("Basket_Match");
    }
    public static string[] getArrayOfTeams()
    {
        return new string[]{"ARG","AUS","BRA","ESP","FRA","GRE","RUS","SRB","TUR","USA"};
    }
    public static bool isFacebookSharingEnabled()
    {
        // A missing key defaults to 1, so this flag, sound and ads start enabled for a new player.
        // Only an exact 1 counts as on, so any other stored value reads as off.
        return (PlayerPrefs.GetInt("FacebookSharing", 1) == 1);
    }
    public static void toggleFacebookSharingOnOff(int flag)
    {
        PlayerPrefs.SetInt("FacebookSharing", flag);
        PlayerPrefs.Save();
    }
    public static bool isSoundOn()
    {
        return (1 == PlayerPrefs.GetInt("soundEnabled", 1));
    }
    public static void toggleSoundOnOff(bool shouldSoundEnabled)
    {
        if (shouldSoundEnabled)
        {
            PlayerPrefs.SetInt("soundEnabled", 1);
            // Requires the music controller's Awake to have run. Otherwise instance is null and
            // this call throws.
            BackgroundMusicController.instance.play();
        }
        else {
            PlayerPrefs.SetInt("soundEnabled", 0);
            BackgroundMusicController.instance.stop();
        }
        PlayerPrefs.Save();
    }
    public static BackgroundMusicController getBGMController()
    {
        // Looks the controller up by tag rather than through the static instance, and throws if no
        // object carries the BGMController tag.
        return GameObject.FindGameObjectWithTag("BGMController").GetComponent<BackgroundMusicController>();
    }
    public static void userHasRatedApp()
    {
        PlayerPrefs.SetInt("isRatesUS", 1);
        PlayerPrefs.Save();
    }
    public static bool hasUserRatedApp()
    {
        return (PlayerPrefs.GetInt("isRatesUS", 0) == 1);
    }
    public static void submitScoreToLeaderBoard(int score, string leaderboard_key)
    {
    }
    public static void displayLeaderBoard(string leaderboard_key)
    {
    }
    public static bool shouldDisplayAds()
    {
        return (PlayerPrefs.GetInt("ADS_KEY", 1) == 1);
    }
    public static void turnOffAds()
    {
        PlayerPrefs.SetInt("ADS_KEY", 0);
        PlayerPrefs.Save();
    }

    public static int totalNumberOfMatchesPlayed()
    {
        return PlayerPrefs.GetInt("MatchedPlayed", 0);
    }
    public static void recordAMatchComplete()
    {
        // Reads, increments and writes back. With 4 stored, 5 is written and saved; a first match
        // goes from the default 0 to 1.
        int totalMatchesPlayed = totalNumberOfMatchesPlayed();
        totalMatchesPlayed++;
        PlayerPrefs.SetInt("MatchedPlayed", totalMatchesPlayed);
        PlayerPrefs.Save();
    }
    public static string getSocialSharingMessage()
    {
        return "wow";
    }
    public static int totalNumberOfMatchesWon()
    {
        return PlayerPrefs.GetInt("MatchedWon", 0);
    }
    public static void recordAMatchWon()
    {
        int totalMatchesWon = totalNumberOfMatchesWon();
        totalMatchesWon++;
        PlayerPrefs.SetInt("MatchedWon", totalMatchesWon);
        PlayerPrefs.Save();
    }
    
    
}
