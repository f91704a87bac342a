/*
 * Keeps one persistent object alive across scene loads during a tournament and uses it to pick an
 * opponent for team1. Awake destroys the object outside tournament mode. The first instance is
 * kept with DontDestroyOnLoad, and later instances are destroyed. The kept instance draws a random
 * team that is neither team1 nor already drawn, records it, and stores it in
 * ControllerScript.team2.
 */
using UnityEngine;
using System.Collections;

public class TorunametManagerScript : MonoBehaviour {

    public static int depthOfTournament = 3;

	private static TorunametManagerScript mInstance;
    private ArrayList arrayOfTeams;

    public int tournamentProgressStatus = 1;
	//1-> Player selected Next button from TeamMenu Scene or just need to set a team
	//2-> Player selected play button.



    public static TorunametManagerScript instance
    {
		get
		{
			// A null is only logged and is still returned, so callers must handle null before any
			// Awake has run.
			if (mInstance == null)
			{
				Debug.Log ("Instance is null");
			} 
			return mInstance;
		}
	}

	public void Awake () {
        if(!ControllerScript.isTorunament){
            Destroy (gameObject);
            return;
        }
		if (mInstance == null) {

			mInstance = this;
            // The list of drawn teams exists only on the kept instance.
            arrayOfTeams = new ArrayList();
            Debug.Log("DontDestroyOnLoad");
			DontDestroyOnLoad (gameObject);

            selectRandomTeamsForTournament();
		} else {
			Debug.Log ("DESTROY");
			Destroy (gameObject);
		}

    }
    void Start () {


	}
	void Update () {
	}

    public void selectRandomTeamsForTournament()
    {
        string[] arrayOfTeamsAvailable = ControllerScript.getArrayOfTeams();
        // The integer Random.Range excludes its maximum, so only indices 0 to 8 are drawn; the
        // array needs at least nine entries.
        int randomTeamIndex = Random.Range(0,9);
        string randomTeam = arrayOfTeamsAvailable[randomTeamIndex];
        if (!arrayOfTeams.Contains(randomTeam) && !randomTeam.Equals(ControllerScript.team1))
        {
            arrayOfTeams.Add(randomTeam);
            ControllerScript.team2 = randomTeam;
            Debug.Log(ControllerScript.team1 + " VS " + ControllerScript.team2);
        }
        else
        {
            // Recursion repeats until a team that is neither team1 nor already in the list is
            // drawn.
            selectRandomTeamsForTournament();
        }
    }
}
