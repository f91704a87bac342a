/*
 * On click, stores this button's object name as the chosen opponent country and starts loading the
 * match scene.
 */
using UnityEngine;

public class CountrySelectionButtonListener : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	void OnClick () {
        LevelSelectionManager.instance.selectedOponentCountry = this.gameObject.name;
        Debug.Log("--->>>> " + LevelSelectionManager.instance.selectedOponentCountry);
        ControllerScript.LoadGamePlayScene();
	}
}
