/*
 * Declares an attribute for marking callbacks, and a HUD behaviour that fills in team name labels
 * and opens the pause menu. The script's object name selects which role it plays.
 */
using UnityEngine;


public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type)
	{
		
	}
}


public class HudScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (this.gameObject.name == "Team1Name")
        {
            this.gameObject.GetComponent<UILabel>().text = ControllerScript.team1;
        }
        else if(this.gameObject.name == "Team2Name")
        {
            this.gameObject.GetComponent<UILabel>().text = ControllerScript.team2;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick() {
        if (this.gameObject.name.Equals("PauseButton")) 
        {
            // Acts only while time is running, with a scale above zero, so presses while time is
            // stopped do nothing.
            if (Time.timeScale > 0)
            {
                GameObject uiParentObj = GameObject.FindGameObjectWithTag("UI");
                if (uiParentObj != null)
                {
                    // The state is set before ChangeState so that the ad manager reads OnPause.
                    AdConstants.currentState = AdConstants.States.OnPause;
                    GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
                }

                Instantiate(Resources.Load("SubMenus/PauseMenu"));
            }
        }
    }
 
    
    
}
