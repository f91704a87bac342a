/*
 * Singleton that owns the two team indices into ControllerScript's team array and keeps
 * ControllerScript.team1 and team2 in step with the two logos. In a tournament, Awake keeps any
 * teams already chosen and picks a random second team when none is set; otherwise it resets to the
 * first two teams. selectNextTeam and selectPreviousTeam move one team's index and skip the other
 * team's slot, so with more than one team the two picks stay different. Start then removes team
 * 1's arrows and sets the caption for the semi final and final stages.
 */
using UnityEngine;

public class TeamSelectionManager : MonoBehaviour {
	string [] arrayOfTeamLogo;
	int indexOfTeam1;

	public UISprite team1Logo;
	public UISprite team2Logo;
	public UISprite arrowUp1; 
	public UISprite arrowUp2; 
	public UISprite arrowDown1; 
	public UISprite arrowDown2; 
	/// <summary>
	/// indexOfTeam1 defaults to 0 and indexOfTeam2 to 1, so a quick match starts with the first two
	/// teams.
	/// </summary>
	int indexOfTeam2 = 1;
	
	
	private static  TeamSelectionManager mInstance = null;

	public static TeamSelectionManager instance{
		get{
			return mInstance;
		}
	}

	public  void Awake(){
			
		if(mInstance == null){
			arrayOfTeamLogo= ControllerScript.getArrayOfTeams();
			
			
			if (ControllerScript.isTorunament)
			{	
				if(ControllerScript.team1 != string.Empty)
					indexOfTeam1 = System.Array.IndexOf(arrayOfTeamLogo, ControllerScript.team1);
				if(ControllerScript.team2 == string.Empty){
					// With ints, Range(1, Length) returns 1 to Length-1, so the offset is never 0.
					// For example, with 8 teams and team 1 at index 5, an offset of 4 gives
					// (5+4)%8 = 1.
					indexOfTeam2 = (indexOfTeam1 + UnityEngine.Random.Range(1,arrayOfTeamLogo.Length)) % arrayOfTeamLogo.Length;
					ControllerScript.team2 =arrayOfTeamLogo[indexOfTeam2];
					
				}
				else
					indexOfTeam2 = System.Array.IndexOf(arrayOfTeamLogo, ControllerScript.team2);
				
				
				
				if(ControllerScript.team1 == string.Empty){
					ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
					
				}
				
			}
			else
			{
				
				// Outside a tournament, the stored teams are overwritten with the default indices.
				ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1];
				ControllerScript.team2 =arrayOfTeamLogo[indexOfTeam2];
				
			}
			
			team1Logo.spriteName = ControllerScript.team1 ;
			team2Logo.spriteName = ControllerScript.team2  ;
			// The instance is set only after setup; a second copy destroys its GameObject instead.
			mInstance = this;	



			}
		else{
			Destroy(gameObject);
		}
	}
	
	void Start()
	{
		configurrUIForTournament ();
		
	}
	public void selectNextTeam(int team){
		Debug.Log("idnex"+indexOfTeam1+"  "+indexOfTeam2);
		if(team == 1)
		{
				// The index grows without wrapping and is reduced modulo the length only when
				// used, and it advances once more if it lands on team 2's slot. For example, with
				// 4 teams, team1 at 1 and team2 at 2, ++ gives 2, which collides, so the index
				// becomes 3.
				if ((++indexOfTeam1) % arrayOfTeamLogo.Length == indexOfTeam2 % arrayOfTeamLogo.Length)
							indexOfTeam1++;

			Debug.Log("idnex2"+indexOfTeam1+"  "+indexOfTeam2);
			team1Logo.spriteName =arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
			ControllerScript.team1 = arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
			
		}
		else
		{
				if ((++indexOfTeam2) % arrayOfTeamLogo.Length == indexOfTeam1 % arrayOfTeamLogo.Length)
							indexOfTeam2++;

			team2Logo.spriteName =  arrayOfTeamLogo[indexOfTeam2 % arrayOfTeamLogo.Length];
			ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2 % arrayOfTeamLogo.Length];
		}

	}
	
	public void selectPreviousTeam(int team){
		if(team == 1)
		{
			
				// Stepping back wraps -1 to the last index, then steps once more on a collision.
				// For example, with 4 teams, team1 at 0 and team2 at 3, -1 wraps to 3, which
				// collides, so (3+4-1)%4 = 2.
				if(--indexOfTeam1 < 0)
						indexOfTeam1 = arrayOfTeamLogo.Length -1;
			
			if(indexOfTeam1 % arrayOfTeamLogo.Length == indexOfTeam2 % arrayOfTeamLogo.Length)
				indexOfTeam1 = (indexOfTeam1 + arrayOfTeamLogo.Length - 1) % arrayOfTeamLogo.Length;
			
			team1Logo.spriteName =  arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
			ControllerScript.team1 =arrayOfTeamLogo[indexOfTeam1 % arrayOfTeamLogo.Length];
		}
		else
		{
			
				if(--indexOfTeam2 < 0)
						indexOfTeam2 = arrayOfTeamLogo.Length -1;
			
			if(indexOfTeam2 % arrayOfTeamLogo.Length == indexOfTeam1 % arrayOfTeamLogo.Length)
				indexOfTeam2 = (indexOfTeam2 + arrayOfTeamLogo.Length - 1) % arrayOfTeamLogo.Length;
			
			team2Logo.spriteName =  arrayOfTeamLogo[indexOfTeam2 % arrayOfTeamLogo.Length];
			ControllerScript.team2 = arrayOfTeamLogo[indexOfTeam2 % arrayOfTeamLogo.Length];
		}
		
	}
	
	public string[] getArrayOfTeams(){
		return arrayOfTeamLogo;
	}
	
	private void configurrUIForTournament()
	{
		
		if(ControllerScript.isTorunament) 
		{
			// At progress status 2 or the tournament depth, team 1's arrows are destroyed, so team
			// 1 can no longer be changed on this screen.
			if(TorunametManagerScript.instance.tournamentProgressStatus==2 ||
			   TorunametManagerScript.instance.tournamentProgressStatus==TorunametManagerScript.depthOfTournament)
			{
				Destroy(arrowUp1.gameObject);
				Destroy(arrowDown1.gameObject);
				
			}
			
			
			// In a tournament, this needs an object tagged MatchCaption that carries a UISprite.
			UISprite matchCaptionSprite = GameObject.FindGameObjectWithTag("MatchCaption").GetComponent<UISprite>();	
			
			
			if(TorunametManagerScript.instance.tournamentProgressStatus==2)
			{

				matchCaptionSprite.spriteName = "tournament_semiFinal";
				
			}
			
			else if(TorunametManagerScript.instance.tournamentProgressStatus==TorunametManagerScript.depthOfTournament)
			{

				matchCaptionSprite.spriteName = "tournament_Final";
			}
		}
	}
	
}
