/*
 * Keeps one persistent sound object across scene loads: Awake keeps the first instance, marks it
 * DontDestroyOnLoad and destroys the GameObjects of later copies. Start adds a looping music
 * source when Music is 0 and a one-shot button source. Other scripts drive it through SendMessage
 * calls to Play_FxSound, Set_BackGround and Stop_Background, and for both Music and FX a stored 0
 * means enabled.
 */
using System;
using UnityEngine;

public class Sound : MonoBehaviour
{
    [System.NonSerialized]
	private static Sound instance; // getting main script infor other scripts 
	
    private float originalWidth = 1024f; // originak screen width 
	private float originalHeight = 768f;  // original screen height
	private Vector3 scale;

	public AudioClip backGround_Music ;
	public AudioClip button_Sound ; 
	
	private AudioSource backGround ; 
	private AudioSource button ; 
	
	public static Sound  GetInstance()
	{
		return instance ; 
	}

    public virtual void Awake()
    {
        // Destroy removes the duplicate's whole GameObject, so a scene reloaded with its own Sound
        // object keeps using the first one.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

	// Use this for initialization
	public virtual void Start () 
	{
		Set_BackGround ();
		Set_Audio ();
	}

	public virtual void Update ()
	{
	}


	public virtual void Set_BackGround()
	{
		// Music 0 means on. Playback also needs BackSound at 0; otherwise the source is set up but
		// left stopped.
		if(PlayerPrefs.GetInt ("Music") == 0)
		{
			backGround = gameObject.AddComponent(typeof(AudioSource))as AudioSource;
			backGround.loop = true ; 
			backGround.clip = backGround_Music ;
			backGround.volume = 1.0f;
			if(PlayerPrefs.GetInt ("BackSound") == 0)
				backGround.Play() ; 
		}
	}
	
	public virtual void OnGUI () 
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;  
		scale.z = 1;
		var svMat =GUI.matrix; // save current matrix 
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// restore matrix before returning 
		GUI.matrix = svMat ; // restore matrix * /
	}

	public virtual void Play_BackGround()
	{
		backGround.Play() ; 
	}

	public virtual void Stop_Background()
	{
		backGround.Stop() ; 
	}

	public virtual void Set_Audio()
	{			
		button = gameObject.AddComponent(typeof(AudioSource))as AudioSource;
		button.loop = false ; 
		button.clip = button_Sound ;
		button.volume = 1.0f;
	}

	public virtual void Play_FxSound()
	{	
		if(PlayerPrefs.GetInt ("FX") == 0)
			button.Play () ; 
	}
}
