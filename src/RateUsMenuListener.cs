/*
 * Rate prompt: Rate Now opens the store page and records the rating, while Later just closes it.
 * Both destroy the whole root object.
 */
using UnityEngine;

public class RateUsMenuListener : MonoBehaviour {

		void Start () {

		}
	
		public void RateNowButtonClicked(){

			
				IOS_SocialPluginManagerScript.OpenAppstoreUrlForId (GameConstants.ratepopubUrl);
				ControllerScript.userHasRatedApp ();

				Destroy (this.transform.root.gameObject);

		
		}
	
		public void LaterButtonClicked(){

			Destroy(this.transform.root.gameObject);

		}

}
