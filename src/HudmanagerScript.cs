/*
 * Relays HUD button presses to the Sphere component. Press and release set or clear its pass and
 * shoot flags, and the joystick dummy button hides itself when clicked.
 */
using UnityEngine;

public class HudmanagerScript : MonoBehaviour {
    public GameObject sphere;
    public GameObject joystickDummyButton;
	// Use this for initialization
	void Start () {
	
	}
    public void passButtonClicked(){
        sphere.GetComponent<Sphere>().passButtonEnded = true;
    }
    public void passButtonReleased()
    {
        sphere.GetComponent<Sphere>().passButtonEnded = false;
    }
    public void throwButtonClicked(){
        sphere.GetComponent<Sphere>().shootButtonEnded = true;
    }

    public void throwButtonReleased()
    {
        sphere.GetComponent<Sphere>().shootButtonEnded = false;
    }
    public void joystickDummyButtonClicked() {
        this.joystickDummyButton.SetActive(false);
    }
}
