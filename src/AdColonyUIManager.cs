/*
 * Starts AdColony with the app ID and both zones from AdConstants, and plays a zone's video only
 * when one is available.
 */
using UnityEngine;

public class AdColonyUIManager : MonoBehaviour
{
	void Start ()
	{
		//Initializes AdColony SDK with both zones
		AdColony.Configure("version:1.0,store:google", AdConstants.adColonyAppID, AdConstants.adColonyZone1, AdConstants.adColonyZone2);
	}
	
	public void PlayAVideo(string zone)
	{
		if(AdColony.IsVideoAvailable(zone))
		{
			AdColony.ShowVideoAd(zone);
			AdConstants.shouldAdDisplay = false;
		}
	}
}
