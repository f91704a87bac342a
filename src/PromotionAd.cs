using UnityEngine;

public class PromotionAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject adManager = GameObject.FindGameObjectWithTag("UI");
		if(adManager != null)
		{
			AdConstants.currentState = AdConstants.States.OnBecomeActive;
			adManager.GetComponent<AdManager>().ChangeState();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
