/*
 * Holds game-wide settings as static fields (coin prices and rewards, store product identifiers,
 * share and rate-popup text) and wraps PlayerPrefs reads and writes for persistent player
 * progress. The persistence helpers come in pairs: each unlock or update writes an integer flag
 * and saves at once, and the matching check reads it back with a default that applies when nothing
 * has been stored. The selected team lives in a static field that must be set before
 * saveMySelectedTeam and is refreshed from storage only when loadMySelectedTeam is called.
 */
using UnityEngine;

public class GameConstants
{
    public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";

    public const string twitterConsumerKey = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitterConsumerSecret = "YOUR_TWITTER_CONSUMER_SECRET";

    public static int TOTAL_NUMBER_OF_TEAMS = 5;
    public static string leaderBoardKey = "leaderboard_score";
    public static string REMOVE_ADS_KEY = "inapp.removeads.streetsoccer";
    public static string INAPPKEY_UNLIMITED_ENERGY = "inapp.removeads.streetsoccer";
    public static string INAPPKEY_100_COINS = "inapp.removeads.streetsoccer";
    public static string INAPPKEY_300_COINS = "inapp.RemoveAds.300";
    public static string INAPPKEY_500_COINS = "inapp.removeads.streetsoccer";
    public static string INAPPKEY_RESTART_MATCH = "inapp.removeads.streetsoccer";
    public static string FACEBOOK_SHARING_MESSAGE = "Hooray..! Street Soccer! Download and Play Street Soccer 3D game in your phone ";
    public static string INAPPKEY_GERMANY_STADIUM = "ZalbeVel.PlayFootballMatch.GermanyStadium";
    public static string INAPPKEY_BRAZIL_STADIUM = "ZalbeVel.PlayFootballMatch.BrazilStadium";
    public static bool isHalfTimeAnimationRunning;
    public static bool isDev = true;
    public static int perfectSnatchAvailableCount = 2;
    public static bool isfirstTime = true;
    /// <summary>
    /// 86400 seconds is one day.
    /// </summary>
    public static int comeBackMessageAfterSeconds = 86400;
    public static string storeAppID = string.Empty;
    public static int ratepopubRateMeAfter = 3;
    public static string ratepopubTitle = "a";
    public static string ratepopubMessage = "a";
    public static string ratepopubOkButtonText = "a";
    public static string ratepopubLaterButtonText = "a";
    public static string ratepopubMoreGamesButtonText = "a";
    public static string ratepopubUrl = string.Empty;
    public static string ratepopubMoreGamesUrl = string.Empty;

    public static int signupGooglePlayServices;
    public static int getEmail;

    public static string shareFacebook = string.Empty;
    public static string shareTwitter = string.Empty;
    public static string shareGooglePlus = string.Empty;
    public static string shareWebsite = string.Empty;
    public static string googleAnalyticsKey = string.Empty;

    public static int matchesNeedToUpgradeLevel = 5;
    public static int coinsToUnlockTournament = 200;
    public static int coinsToUnlockKnockOut = 150;
    public static int coinsToUnlockStadium3 = 200;
    public static int coinsToUnlockStadium2 = 250;

    public static int CoinsEarnQuickMatchWin = 50;
    public static int CoinsEarnQuickMatchLose = 20;

    public static int coinsEarnKnockoutWin = 50;
    public static int coinsEarnKnockoutLose = 20;
    public static int coinsToRestartKnockoutMatch = 99;

    public static int coinsEarntournamentMatchWin = 50;
    public static int coinsEarntournamentMatchLose = 20;
    public static int coinsEarntournamentMatchDraw = 30;


    public static string mySelectedTeam = string.Empty;

    void Start()
    {

    }

    public static bool shoudDisplayAds()
    {
        // Ads show by default: with no stored "ADS_KEY" the fallback 1 makes this true until
        // disableAds writes 0.
        return PlayerPrefs.GetInt("ADS_KEY", 1) == 1;
    }

    public static void disableAds()
    {
        PlayerPrefs.SetInt("ADS_KEY", 0);
        // Save flushes PlayerPrefs to disk right away, so the change survives a crash or forced
        // quit.
        PlayerPrefs.Save();
    }

    public static bool isKnockoutUnlocked()
    {
        // Knockout starts locked, and only a stored value of exactly 1 counts as unlocked.
        return PlayerPrefs.GetInt("KNOCKOUT", 0) == 1;
    }

    public static void unlockKnockout()
    {
        PlayerPrefs.SetInt("KNOCKOUT", 1);
        PlayerPrefs.Save();
    }

    public static bool isTournamentUnlock()
    {
        return PlayerPrefs.GetInt("TOURNAMENT", 0) == 1;
    }

    public static void unLockTournament()
    {
        PlayerPrefs.SetInt("TOURNAMENT", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Overwrites the stored balance rather than adding to it, so callers pass the new total, e.g.
    /// getCoins() + CoinsEarnQuickMatchWin after a quick-match win.
    /// </summary>
    public static void updateCoins(int coins)
    {
        PlayerPrefs.SetInt("COINS_KEY", coins);
        PlayerPrefs.Save();
    }

    public static int getCoins()
    {
        // A new player starts with 100 coins, the fallback when "COINS_KEY" has never been
        // written.
        return PlayerPrefs.GetInt("COINS_KEY", 100);
    }

    public static void saveMySelectedTeam()
    {
        // Unlike the other setters this does not call Save, so the value reaches disk only when
        // PlayerPrefs is saved elsewhere or the application quits normally.
        PlayerPrefs.SetString("mySelectedTeam", mySelectedTeam);
    }

    public static void loadMySelectedTeam()
    {
        // A missing key yields an empty string, matching the field's initial value.
        mySelectedTeam = PlayerPrefs.GetString("mySelectedTeam", string.Empty);
    }

    public static int comeBackMessagesArraySize;
    public static string comeBackTitle;
    public static string[] comeBackMessages;
}
