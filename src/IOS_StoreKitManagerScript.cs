/*
 * Bridges Unity to native iOS in-app purchase functions and handles their results by product key.
 * PurchaseItem and RestoreProducts pass straight through to the native side. When a purchase or
 * restore of the remove-ads key succeeds, ads are turned off through ControllerScript; other keys
 * are only logged.
 */
using System;
using UnityEngine;
using System.Runtime.InteropServices;

public class IOS_StoreKitManagerScript : MonoBehaviour {
	
	//----------------------------------------
    // get references to c funcations from the iOS framework
    //----------------------------------------	
	
	[DllImport ("__Internal")]
    private static extern void _purchaseItem(string inApp_id);
	
	/// <summary>
	/// "__Internal" binds to functions linked into the iOS app binary itself.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void _restoreNonConsumableItems();
	
	void Awake () {
			
	}
	

	
	void Start () {
	
	}
	
	
	
	
	

	void Update () {
	}
	
	
	public static void PurchaseItem(string itemID)
	{
		_purchaseItem(itemID);
	}
	
	
	public static void RestoreProducts()
	{
		_restoreNonConsumableItems();
		
	}
	

	void InAppSuccessfull( string name)
	{
		Debug.Log(name+" InAppSuccessfull KEY "+name);
		
		if(name.Equals(GameConstants.REMOVE_ADS_KEY))
		{
			ControllerScript.turnOffAds();
		}
	}
	
	

	void InAppFailed( string name)
	{
		Debug.Log(name+" InAppFailed KEY "+name);
	}
	
	void RestoreSuccessfull( string name)
	{
		if(name.Equals(GameConstants.REMOVE_ADS_KEY))
		{
			
			ControllerScript.turnOffAds();
		
			
		}
	}

	void RestoreFailed( string name)
	{
		Debug.Log(name+" RestoreFailed");

	}
}
