/*
 * Initializes Vungle on Start with the app ID from AdConstants, plays an ad on request when one is
 * available, and logs SDK lifecycle events. Handlers are attached in OnEnable and removed in
 * OnDisable, so events reach this component only while it is enabled.
 */
using UnityEngine;

public class VungleUIManager : MonoBehaviour 
{
	
	void Start () {
		
		Vungle.init(AdConstants.vungleAppID, "YOUR_VUNGLE_IOS_APP_ID");
		Debug.Log("vungle initalize called. ");
	}
	
	public void ShowVideo()
	{
		Debug.Log("is ad available: " + Vungle.isAdvertAvailable());
		
		if(Vungle.isAdvertAvailable())
		{
			Vungle.playAd(false, "");
			// Cleared only after playAd is called; when no ad is available, nothing changes.
			AdConstants.shouldAdDisplay = false;
		}
		else
		{
			
		}
	}
	
	
	void OnEnable () {
		Vungle.onAdStartedEvent += onAdStartedEvent;
		Vungle.onAdEndedEvent += onAdEndedEvent;
		Vungle.onAdViewedEvent += onAdViewedEvent;
		Vungle.onCachedAdAvailableEvent += onCachedAdAvailableEvent;
	}
	
	
	void OnDisable () {
		Vungle.onAdStartedEvent -= onAdStartedEvent;
		Vungle.onAdEndedEvent -= onAdEndedEvent;
		Vungle.onAdViewedEvent -= onAdViewedEvent;
		Vungle.onCachedAdAvailableEvent -= onCachedAdAvailableEvent;
	}
	
	
	void onAdStartedEvent()
	{
		Debug.Log( "onAdStartedEvent" );
	}
	
	
	void onAdEndedEvent()
	{
		Debug.Log( "onAdEndedEvent" );
		
	}
	
	
	void onAdViewedEvent( double watched, double length )
	{
		Debug.Log( "onAdViewedEvent. watched: " + watched + ", length: " + length );
	}
	
	
	void onCachedAdAvailableEvent()
	{
		Debug.Log( "onCachedAdAvailableEvent" );
	}
	
}
