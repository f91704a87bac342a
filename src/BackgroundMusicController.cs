/*
 * Keeps a single music player alive across scene loads. The first instance becomes the static
 * instance, survives loading and spawns the loading menu, while any later copy destroys itself.
 * play and stop drive the attached AudioSource, honouring the saved sound setting.
 */
using UnityEngine;

public class BackgroundMusicController : MonoBehaviour{
    private static BackgroundMusicController mInstance = null;

    public static BackgroundMusicController instance
    {
        get
        {
            return mInstance;
        }
    }

    public void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            Debug.Log("DontDestroyOnLoad");
            DontDestroyOnLoad(this.gameObject);
            Instantiate(Resources.Load("SubMenus/LoadingMenu"));
            
        }
        else
        {
            Debug.Log("DESTROY");
            Destroy(this.gameObject);
        }
    }
	// Use this for initialization
	void Start () {
        play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void play()
    {
        // The isPlaying check stops a repeat call, such as turning sound on while music runs, from
        // restarting the track.
        if (ControllerScript.isSoundOn() && !GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }
    }
    public void stop()
    {
       
        GetComponent<AudioSource>().Stop();
    }
}
