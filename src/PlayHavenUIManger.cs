/*
 * Drives the Playhaven SDK. On Start it initializes the SDK with IDs from AdConstants and reports
 * an app open, and it reports another on every resume. Its public methods each request a named
 * content placement and then clear AdConstants.shouldAdDisplay at once, without waiting for a
 * result.
 */
using UnityEngine;

public class PlayHavenUIManger: MonoBehaviour
{
	void Start ()
	{
		//Initializes Playhaven SDK
		Playhaven.init(AdConstants.playhavenAppID, AdConstants.playhavenAppSecret, null);
		
		Playhaven.requestAppOpen();
		
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		if(!pauseStatus)
		{
			Playhaven.requestAppOpen();
		}
		
	}
	
	public void ShowPlayhavenInterstital()

	{
		
		Playhaven.sendContentRequest("interstital_ad",true,true,null);
		Debug.Log("///////////////// ad playhaven   4 ");
		
			Debug.Log("///////////////// ad playhaven   5 ");
			AdConstants.shouldAdDisplay = false;
	}
	
	public void ShowPlayhavenMoreGames()
	{
		
	Playhaven.sendContentRequest("more_games",true,true,null);
	AdConstants.shouldAdDisplay =false;
	}
	
	public void ShowPlayhavenOnBecomeActive()
	{
		Playhaven.sendContentRequest("onbecomeactive_ad",true,true,null);
		AdConstants.shouldAdDisplay = false;
	}

	
	void OnGUI()
	{
		
	}
}
