/*
 * In TeamSelectionScene, creates the tournament menu when the static tournament flag is set and
 * the team select menu otherwise; in other scenes, Awake does nothing.
 */
using UnityEngine;

public class SceneManager : MonoBehaviour {


	public SceneManager() {
	}

	// Use this for initialization
	void Awake () {

		if(Application.loadedLevelName=="TeamSelectionScene")
		{
		
			if (ControllerScript.isTorunament)
			{
				
		
				Instantiate(Resources.Load("Menus/TournamentMenu"));					
			}
			else
			{
				
		
				Instantiate(Resources.Load("Menus/TeamSelectMenu"));											
			}
		}
		
	}
	
	void Start()
	{
		if (ControllerScript.isTorunament)
		{

		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
