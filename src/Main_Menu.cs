/*
 * Draws the start menu in a 1024x768 virtual layout scaled to the real screen, with Play, Music,
 * Sound and More buttons that slide in from the right one after another. Start resets the shared
 * mission selection to 1, stores it under SelectMission, sets TOTALMISSIONS to 4 and finds the
 * persistent Sound object. The buttons write the Music and FX flags, where 0 means on, and forward
 * playback requests to that object by SendMessage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


public class Main_Menu : MonoBehaviour
{
	private float originalWidth = 1024f; // originak screen width 
	private float originalHeight = 768f;  // original screen height
	private Vector3 scale;

	private Sound sound;

	public GUIStyle playStyle ; 
	public GUIStyle musicOnStyle ; 
	public GUIStyle musicOffStyle ; 
	public GUIStyle soundOnStyle ; 
	public GUIStyle soundOffStyle ; 
	public GUIStyle rateStyle ; 
	public GUIStyle moreStyle ; 
 
	public Texture2D logo ; 

    /// <summary>
    /// Static so MissionSelection reads and changes the same value after the scene switch; Start
    /// resets it to 1 each time this menu starts.
    /// </summary>
    [System.NonSerialized]
    public static int missionNumber ; 
    [System.NonSerialized]
    public static int TOTALMISSIONS ; 
    [System.NonSerialized]
    public static int TOTAL_LEVELS; 

	private float playRight;
	private float musicRight;
	private float soundRight;
	private float rateRight;
	public float speed = 1200; 

	public GameObject startappsplash;
	public virtual void Start () 
	{
		StartCoroutine (splashCall());
			    // A GameObject named admob must exist in this scene, because the result of Find is
			    // used directly.
			    UnityEngine.GameObject.Find ("admob").SendMessage ("RequestInterstitial") ; 

		missionNumber = 1 ; 
		PlayerPrefs.SetInt ("SelectMission", missionNumber);
        TOTALMISSIONS = 4;

		sound = (Sound)UnityEngine.Object.FindObjectOfType(typeof(Sound));
	}
	
	public virtual void Update () 
	{
		AnimatedButton();

		if(Input.GetKeyDown (KeyCode.Escape))
		{
			Application.Quit ();
		}

	}

	public virtual void OnGUI () 
	{
		// Example: on a 2048x1536 screen the scale is (2, 2), so the logo rect (40, 70, 400, 274)
		// is drawn at (80, 140) with size 800x548.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;  
		scale.z = 1;
		var svMat =GUI.matrix; // save current matrix 

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		GUI.DrawTexture (new Rect (40, 70, 400, 274), logo);

		// x starts at 1124, past the 1024 virtual width, and reaches 774 once playRight is clamped
		// at 350.
		if (GUI.Button (new Rect(originalWidth +100 -playRight, 335, 200,72),string.Empty,playStyle))
		{
			                    UnityEngine.GameObject.Find ("admob").SendMessage ("ShowInterstitial") ; 

			sound.SendMessage ("Play_FxSound");
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);  
			Handheld.StartActivityIndicator();
			Application.LoadLevel ("selectMode") ; 
		}

		// Music 1 means off: this button turns music on by writing 0 before Set_BackGround, which
		// starts playback only when Music reads 0.
		if(PlayerPrefs.GetInt ("Music") == 1)
		{
		if (GUI.Button (new Rect(originalWidth+100 -musicRight, 435, 200,72),string.Empty,musicOffStyle))
		{
				PlayerPrefs.SetInt ("Music", 0);
				sound.SendMessage ("Set_BackGround");
				sound.SendMessage ("Play_FxSound");
			
			}
		}
		if(PlayerPrefs.GetInt ("Music") == 0)
		{
		if (GUI.Button (new Rect(originalWidth+100 -musicRight, 435, 200,72),string.Empty,musicOnStyle))
		{
				PlayerPrefs.SetInt ("Music", 1);
				sound.SendMessage ("Stop_Background");
				sound.SendMessage ("Play_FxSound");
			}
		}

		// FX is written to 0 before Play_FxSound, so the click is heard; turning effects off plays
		// nothing.
		if(PlayerPrefs.GetInt ("FX") == 1)
		{	
			if(GUI.Button (new Rect(originalWidth+100 -soundRight, 535,200,72),string.Empty,soundOffStyle))
			{
				PlayerPrefs.SetInt ("FX", 0);
				sound.SendMessage ("Play_FxSound");
			}
		}
		
		if(PlayerPrefs.GetInt ("FX") == 0)
		{	
			if(GUI.Button (new Rect(originalWidth+100 -soundRight, 535,200,72),string.Empty,soundOnStyle))
			{
				PlayerPrefs.SetInt ("FX", 1);
			}
		}

		if(GUI.Button (new Rect(originalWidth+100 -rateRight, 635,200,72),string.Empty,moreStyle))
		{
			sound.SendMessage ("Play_FxSound");
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Developer");
		}
	
		// restore matrix before returning 
		GUI.matrix = svMat ; // restore matrix * /
	}

	public virtual void AnimatedButton()
	{
		if(playRight< 350)
	   {
			 playRight += speed *Time.deltaTime;
	      }
		else{
			playRight = 350;
	     }

	    // Each button waits until the one above is clamped to exactly 350; the else branch assigns
	    // 350 after any overshoot, so the float equality holds on the next frame. At speed 1200
	    // each slide lasts about 0.3 s.
	    if(playRight == 350)
	    {
		    if(musicRight < 350)
		    {
			   musicRight += speed *Time.deltaTime;
		        }
		    else{
			    musicRight = 350;
		        }
	        }
	     
			
	    if(musicRight == 350)
	    {
		    if(soundRight< 350)
		    {
			    soundRight += speed *Time.deltaTime;
		        }
		    else{
			    soundRight = 350;
		        }

	    }

	      if(soundRight == 350)
	       {
		    if(rateRight< 350)
		     {
			    rateRight += speed *Time.deltaTime;
		        }
		       else{
			    rateRight = 350;
		        }
	        }


        }
	
		

	public virtual IEnumerator splashCall()
	{
		yield return new WaitForSeconds (0.5f);
		startappsplash.SendMessage ("StartAppShowSplash");

	}
}
