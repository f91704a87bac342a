/*
 * Draws a debug IMGUI panel whose buttons ask the AdManager on the object tagged UI to show a test
 * ad from a chosen provider; the object persists across scene loads, so the panel stays available.
 */
using UnityEngine;

public class UIHandling : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(this);
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each button assigns AdConstants.currentState and then calls ChangeState on the AdManager
	/// found through the UI tag.
	/// </summary>
	void OnGUIs()
	{
		// The buttons span the screen width, are 70 pixels tall, and sit at y positions 0, 80, 160
		// and 250.
		if(GUI.Button(new Rect(0,0,Screen.width,70),"OnMainMenu" ))
		{
			AdConstants.currentState = AdConstants.States.OnMainMenu;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			Debug.Log("onMainMenu");
		}
		if(GUI.Button(new Rect(0,80,Screen.width,70),"OnPlaying" ))
		{
			AdConstants.currentState = AdConstants.States.OnPlaying;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			Debug.Log("OnPlaying");
		}
		if(GUI.Button (new Rect(0,160,Screen.width,70),"OnPause" ))
		{
			AdConstants.currentState = AdConstants.States.OnPause;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			Debug.Log("OnPause");
		}
		if(GUI.Button(new Rect(0,250,Screen.width,70),"OnGameOber" ))
		{
			AdConstants.currentState = AdConstants.States.OnGameOver;
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
			Debug.Log("OnPause");
		}
	}
	
	void OnGUI()
	{
		// Scaling the GUI matrix by four enlarges both the size and the position of every control,
		// so the default-size layout buttons appear four times as large, stacked down from the
		// top-left.
		GUI.matrix = Matrix4x4.Scale(new Vector3(4,4,4));
		// Each press passes its provider name to testAds; FindGameObjectWithTag returns null when
		// no object has the UI tag, so GetComponent would then throw.
		if(GUILayout.Button("Admob"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Admob");
				
		}
		
		if(GUILayout.Button("Chartbhoost"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Chartbhoost");
				
		}
		if(GUILayout.Button("Playhaven"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Playhaven");
				
		}
		if(GUILayout.Button("AdColony"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("AdColony");
			
		}
		if(GUILayout.Button("Unity"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Unity");
			
		}
		if(GUILayout.Button("Vungle"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Vungle");
			
		}if(GUILayout.Button("Amazon"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("Amazon");
			
		}
			if(GUILayout.Button("ChartbhoostVideo"))
		{
			GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().testAds("ChartbhoostVideo");
		}
	}
}
