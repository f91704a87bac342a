/*
 * Holds process-wide tournament state as statics: the current mode, the match counter, and the
 * list of opponents drawn for the run. Match numbers 0 to 3 index fixed title and skill tables.
 * The opponent list is filled by repeated random draws and cleared again on quit.
 */
using UnityEngine;
using System.Collections;

public class GameModeManager : MonoBehaviour {


		public enum GameMode{QUICK_MATCH, TOURNAMENT, LEAGUE}
		public static GameModeManager.GameMode mode;

		//tournament variables

		public static int tournamentMatchNumber = 0;

		public static int tournamentTotalMatches = 4;

		public static ArrayList tornamentPlayingTeams = new ArrayList ();


		public static string tournamentMatchTitle(int matchNumber){

				string[] matchTitles = new string[4]{"Qualifying","First Round","Semi Final","Final"};

				return matchTitles [matchNumber];
		}

		/// <summary>
		/// Adds 0 to 8 to the base value. For example, match 2 gives 80 plus a random 0 to 8, so
		/// "80%" through "88%".
		/// </summary>
		public static string tournamentTeamsSkillLevelPercentage(int matchNumber){

				int[] percentages = new int[4]{60,70,80,90};

				return string.Empty + (percentages [matchNumber] + Random.Range (0, 9)) + "%";

		}

		/// <summary>
		/// Recurses until the list holds tournamentTotalMatches teams. Any draw that repeats an
		/// opponent or equals the player's team is retried with another recursive call.
		/// </summary>
		public static void tournamentRandomTeamSelection(){

				if(tornamentPlayingTeams == null)
				tornamentPlayingTeams = new ArrayList ();

				string[] countriesArray = ControllerScript.getArrayOfTeams();

				// The integer overload excludes the upper bound, so only indexes 0 to 8 of the
				// team array can be picked.
				int randomNumber = Random.Range(0, 9);

				string newTeam = countriesArray [randomNumber];

				if (!tornamentPlayingTeams.Contains (newTeam) && !(newTeam.Equals (ControllerScript.team1))) {
			
						tornamentPlayingTeams.Add (newTeam);

						Debug.Log (ControllerScript.team1 + " VS " + newTeam);

						if (tornamentPlayingTeams.Count < tournamentTotalMatches)
								tournamentRandomTeamSelection (); 

				} else {
					
						tournamentRandomTeamSelection (); 
				}
		}

		/// <summary>
		/// Also used on quit so that a new tournament starts at match 0 with no opponents.
		/// </summary>
		public static void tournamentQuitAndResetStaticVariables(){

				tornamentPlayingTeams.Clear ();
				tournamentMatchNumber = 0;
		}

}
