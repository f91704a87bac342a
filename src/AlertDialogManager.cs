/*
 * Shows a modal alert whose text and close-button visibility come from static fields, which
 * callers must set before instantiating the prefab because Awake reads them once. Buttons destroy
 * the whole root object; OK first raises the static confirm event.
 */
using UnityEngine;

public class AlertDialogManager : MonoBehaviour {

	public delegate void OnClickEvent();

	public static string descriptionText;

	public UILabel descriptionLabel;
	public GameObject closeButton;
	public static bool enableCloseButton;

	public GameObject alertBoxBody;

	public static event OnClickEvent AlertDialogConfirmButtonClicked;


	void Awake(){


		// With the flag false the close button is removed, so only OK can dismiss the dialog.
		if (enableCloseButton == false) {
			Destroy(closeButton);
		}

		descriptionLabel.text = descriptionText;

		iTween.ScaleFrom (alertBoxBody, iTween.Hash ("x",0,"y",0,"z",0,"Time",0.6f,"ignoretimescale",true,"EaseType","easeOutBounce"));
		
	}

	public void closeButtonClicked(){
		// Dropping every subscriber means a later OK on another dialog won't fire this dialog's
		// confirm handler.
		AlertDialogConfirmButtonClicked = null;
		Destroy (this.transform.root.gameObject);
	}

	public void okButtonClicked(){
		Debug.Log("ok button taped on alertbox");
		if(AlertDialogConfirmButtonClicked != null){
			AlertDialogConfirmButtonClicked();

		}
		
		Destroy(this.transform.root.gameObject);
	}

}
