/*
 * One script shared by several settings buttons, choosing its behaviour from the GameObject's
 * name. Start removes the purchase buttons when ads are off and sets the toggle sprites from the
 * stored settings. OnClick then performs the action for the named button. The toggle buttons use
 * their own sprite name as their state, so the sprite set in Start must match the stored setting.
 */
using UnityEngine;

public class SettingsMenuListener : MonoBehaviour {
	public SettingsMenuListener() {
	}
	// Use this for initialization
	void Start () {

		// Both purchase buttons follow one rule: each destroys itself whenever shouldDisplayAds is
		// false.
		if(gameObject.name.Equals("RemoveAds")) {
			if(!ControllerScript.shouldDisplayAds()) {
				Destroy(gameObject);
			}
		} else if(gameObject.name.Equals("RestorePurchases")) {
			if(!ControllerScript.shouldDisplayAds()) {
				Destroy(gameObject);
			}
		}

		if(gameObject.name.Equals("FacebookShareButton")) {
			if(ControllerScript.isFacebookSharingEnabled()) {
				gameObject.GetComponent<UISprite>().spriteName = "OnButton";
			} else {
				gameObject.GetComponent<UISprite>().spriteName = "OffButton";
			}
		}
		else if(gameObject.name.Equals("MusicButton")) {
			if(ControllerScript.isSoundOn()) {
								gameObject.GetComponent<UISprite>().spriteName = "OnButton";
			} else {
				gameObject.GetComponent<UISprite>().spriteName = "OffButton";
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnClick() {
		// CloseButton destroys its root object, which removes the whole dialog hierarchy it sits
		// in.
		if(gameObject.name.Equals("CloseButton")) {
			Debug.Log("Close Dialog");
			Destroy(transform.root.gameObject);
		}
		else if(gameObject.name.Equals("FacebookButton")) {
			Application.OpenURL(GameConstants.shareFacebook);
		}
		else if(gameObject.name.Equals("RateUsButton")) {
			Application.OpenURL(GameConstants.ratepopubUrl);
		}
		else if(gameObject.name.Equals("MusicButton")) {
			// The current sprite is the toggle state: OnButton flips to OffButton and passes
			// false, and any other sprite flips to on and passes true.
			if(gameObject.GetComponent<UISprite>().spriteName == "OnButton") {
				gameObject.GetComponent<UISprite>().spriteName = "OffButton";
				ControllerScript.toggleSoundOnOff(false);
			} else {
				gameObject.GetComponent<UISprite>().spriteName = "OnButton";
				ControllerScript.toggleSoundOnOff(true);
			}
		}
		else if(gameObject.name.Equals("FacebookShareButton")) {
			if(gameObject.GetComponent<UISprite>().spriteName == "OnButton") {
				gameObject.GetComponent<UISprite>().spriteName = "OffButton";
				// Facebook sharing takes 0 or 1 here rather than a bool.
				ControllerScript.toggleFacebookSharingOnOff(0);
			} else {
				gameObject.GetComponent<UISprite>().spriteName = "OnButton";
				ControllerScript.toggleFacebookSharingOnOff(1);
			}
		}
		else if(gameObject.name.Equals("RemoveAds")) {
			// The purchase goes through IOS_StoreKitManagerScript using the remove-ads product
			// key.
			IOS_StoreKitManagerScript.PurchaseItem(GameConstants.REMOVE_ADS_KEY);
		}
		else if(gameObject.name.Equals("RestorePurchases")) {
			IOS_StoreKitManagerScript.RestoreProducts();
		}
		else if(gameObject.name.Equals("LeaderboardButton")) {
		}
		else if(gameObject.name.Equals("MoreGamesButton")) {
			Application.OpenURL(GameConstants.ratepopubMoreGamesUrl);
			
		}
	}
}
