using UnityEngine;

public class ScoreHUD : MonoBehaviour {
    InGameState inGame;
	// Use this for initialization
	void Start () {
        inGame = FindObjectOfType(typeof(InGameState)) as InGameState;
	}
	
	// Update is called once per frame
	void LateUpdate () {
        // Set in LateUpdate, after every Update has run, so scores changed this frame show at
        // once.
        this.gameObject.GetComponent<UILabel>().text = inGame.score_local + " - " + inGame.score_visiting;
	}
}
