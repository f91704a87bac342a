using UnityEngine;

/// <summary>
/// Holds only a public team name; it has no behaviour of its own.
/// </summary>
public class ShieldMenu : MonoBehaviour {

    public string nameTeam;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
