/*
 * Shows the two teams before kickoff. In quick match mode, Awake hides the next button and runs a
 * timed shuffle that flashes random opponents, then keeps the last one as team2. In tournament
 * mode it shows the opponent already stored in ControllerScript.team2. Back opens the menu that
 * matches the current mode. Start switches the ad state to playing when a UI-tagged object exists,
 * then loads gameplay.
 */
using UnityEngine;

public class VersusMenuListener : MonoBehaviour {
    public UILabel team1Name;
    public UILabel team2Name;

    public UISprite team1Flag;
    public UISprite team2Flag;

    public AudioClip swipeSound;
    public GameObject nextButton;
	// Use this for initialization
	void Awake () {


        if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
        {
            nextButton.SetActive(false);
            // This begins the shuffle; the next button returns when the shuffle ends.
            selectRandomnTeamForQuickMatch();
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
        {
            team2Name.text = ControllerScript.team2;
            team2Flag.spriteName = ControllerScript.team2;
        }

        team1Name.text = ControllerScript.team1;
        team1Flag.spriteName = ControllerScript.team1;
	
	}
    public void backButtonClicked () {
        if (GameModeManager.mode == GameModeManager.GameMode.QUICK_MATCH)
        {
            Instantiate(Resources.Load("Menus/TeamSelectMenu"));
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.TOURNAMENT)
        {
            Instantiate(Resources.Load("Menus/TorunamentLevelsMenu"));
        }
        else if (GameModeManager.mode == GameModeManager.GameMode.LEAGUE)
        {
            Instantiate(Resources.Load("Menus/CountrySelectionMenu"));
        }
        // The root is destroyed in every mode, even when no mode matched and no menu was created.
        Destroy(transform.root.gameObject);
	}

	public void startMatchButtonClicked () {
        GameObject admanager = GameObject.FindGameObjectWithTag("UI");
        // Without a UI-tagged object, the match loads with no change to the ad state.
        if (admanager != null)
        {
            AdConstants.currentState = AdConstants.States.OnPlaying;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();     //ADS
        }
        
		ControllerScript.LoadGamePlayScene ();
	}

    void selectRandomnTeamForQuickMatch()
    {
        // The count rises on every draw, including draws rejected for equalling team1, so up to 30
        // flags are shown, each about 0.08 s apart.
        if (randonmAnimationCount < 30)
        {
            randonmAnimationCount++;
            string[] arrayOfTeamsAvailable = ControllerScript.getArrayOfTeams();
            int randomTeamIndex = Random.Range(0, arrayOfTeamsAvailable.Length);
            string randomTeam = arrayOfTeamsAvailable[randomTeamIndex];
            if (randomTeam.Equals(ControllerScript.team1))
            {
                selectRandomnTeamForQuickMatch();
            }
            else
            {
                team2Flag.spriteName = randomTeam;
                team2Name.text = randomTeam;
                // Setting the scale to zero makes each new flag pop to full size within 0.05 s.
                team2Flag.gameObject.transform.localScale = new Vector3(0, 0, 0);
                iTween.ScaleTo(team2Flag.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "Time", 0.05f));
                GetComponent<AudioSource>().PlayOneShot(swipeSound);
                // Invoke finds the method by its name string, so the string must match the method
                // name.
                Invoke("selectRandomnTeamForQuickMatch", 0.08f);
            }
        }
        else{
            nextButton.SetActive(true);
            // The sprite name holds the last team shown, which becomes the opponent.
            ControllerScript.team2 = team2Flag.spriteName;
            iTween.ScaleFrom(team2Name.gameObject, iTween.Hash("x", 2, "y", 2, "z", 2, "Time", 1, "EaseType", "easeOutBounce"));
        }
    }

    /// <summary>
    /// The counter is never reset, so the shuffle runs once for each menu instance.
    /// </summary>
    int randonmAnimationCount=0;
}
