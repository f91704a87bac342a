/*
 * Keeps the first instance as a static singleton and destroys the GameObject of any later copy.
 * Its play methods fire one-shot goal and whistle clips on the attached AudioSource, and only when
 * ControllerScript reports that sound is on.
 */
using UnityEngine;

public class SoundEffectManager : MonoBehaviour {
	
	
	public AudioClip goalSoundClip;
	public AudioClip whistleSoundClip;
	private static SoundEffectManager mInstance = null;

	public static SoundEffectManager instance{
		get{
			return mInstance;
		}
	}
	public  void Awake(){

		// The first object to wake becomes the instance; a later copy removes its whole
		// GameObject, not just this component.
		if(mInstance == null){
			mInstance = this;

		}
		else{
			Debug.Log ("DESTROY");
			Destroy(gameObject);
		}
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void playGoalSound() {
		if(ControllerScript.isSoundOn()) {
			GetComponent<AudioSource>().PlayOneShot(goalSoundClip);
		}
	}
	
	public void playWhistleSound() {
		if(ControllerScript.isSoundOn()) {
			GetComponent<AudioSource>().PlayOneShot(whistleSoundClip);
		}
	}
}
