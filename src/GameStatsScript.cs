/*
 * Keeps per-match counters for both teams in static fields shared across the game. resetStatsData
 * zeroes all eight, so call it before a new match or the previous totals carry over.
 */
using UnityEngine;

public class GameStatsScript
{
    public static int ownTeamGoals = 0;
    public static int otherTeamGoals = 0;
    public static int ownTeamAttacks = 0;
    public static int otherTeamAttacks = 0;
    public static int ownTeamCorner = 0;
    public static int otherTeamCorner = 0;
    public static int ownTeamPasses = 0;
    public static int otherTeamPasses = 0;

    public static void resetStatsData()
    {
        ownTeamGoals = 0;
        otherTeamGoals = 0;
        ownTeamAttacks = 0;
        otherTeamAttacks = 0;
        ownTeamCorner = 0;
        otherTeamCorner = 0;
        ownTeamPasses = 0;
        otherTeamPasses = 0;
    }
}
