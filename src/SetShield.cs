using UnityEngine;

public class SetShield : MonoBehaviour {

	// Use this for initialization
    public string localOrVisiting;
	void Start () {
        // localOrVisiting names a PlayerPrefs key; its stored short name picks the
        // Textures/Shield_ sprite.
        string teamShortName = PlayerPrefs.GetString(localOrVisiting);
        Sprite shieldSheet = Resources.Load<Sprite>("Textures/Shield_"+teamShortName);
        SpriteRenderer spriteRenderer = (SpriteRenderer)GetComponent<Renderer>();
        spriteRenderer.sprite = shieldSheet;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
