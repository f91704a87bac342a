/*
 * Initializes Unity Ads in Awake with the ID from AdConstants when the platform supports it;
 * PlayAVideo shows an ad only if one is ready, pauses the game while it plays, and logs the
 * result.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdUIManager : MonoBehaviour {

	void Awake()
	{
		if(	Advertisement.isSupported)
		{
			
			Advertisement.allowPrecache = true;
			Advertisement.Initialize(AdConstants.unityAdsAppID,false);
		}
		else
		{
			Debug.Log("Platform not supported");
		}
	}
	public void PlayAVideo()
	{
		Debug.Log("///////////////// ad  unity ad  3 ");
		// shouldAdDisplay is cleared only when a video is actually shown.
		if (Advertisement.isReady())
		{
			AdConstants.shouldAdDisplay = false;
			Debug.Log("///////////////// ad  unity ad  4 ");
			ShowOptions options = new ShowOptions();
			options.pause = true;
			options.resultCallback = result => {
				OnVideoFinish(result.ToString());
			};
			
			Advertisement.Show(null, options);
		}
		else
		{
			Debug.Log("///////////////// ad  unity ad  5 ");
		}
	}
	
	
	public void OnVideoFinish(string result){
		Debug.Log("///////////////// ad  unity ad  6 ");
	}
	
}
