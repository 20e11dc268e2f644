/*
 * Draws a day-or-night selection menu with Unity's immediate-mode GUI, laid out in a fixed
 * 1024x768 space that is rescaled to the real screen every frame. Each of the three buttons plays
 * an effect sound when the "FX" preference is 0, loads a scene and asks the "admob" object to show
 * the interstitial that Start requested; the day and night buttons also store a "night"
 * preference.
 */
using UnityEngine;

[System.Serializable]
public class SelectMode_Script : MonoBehaviour {
	
	float originalWidth = 1024;
	float originalHeight = 768;
	public Texture bgTexture;
	public Texture selectTexture;
	public GUIStyle dayTexture;
	public GUIStyle nightTexture;
	
	private Vector3 scale;
	private bool night;
	public GUIStyle backButton;
	
	private Sound sound;
	
	void Start () {
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		sound = FindObjectOfType(typeof(Sound)) as Sound;
	}
	
	void Update ()
	{
		// Searches each frame until found; Unity's overloaded null check also treats a destroyed
		// object as missing.
		if(!cbads) 
		{
			cbads = GameObject.Find("Chartboostgameob");
		}
	}
	
	
public GameObject cbads;
	
	void OnGUI(){
		
		// Float division because originalWidth is a float: a 2048-wide screen gives an x scale of
		// 2.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(0,0, originalWidth, originalHeight), bgTexture);
		GUI.DrawTexture(new Rect((originalWidth-506)/2,75,526,75), selectTexture);
	
			if (GUI.Button(new Rect(140,230,335,400), "", dayTexture))
			{
				if(PlayerPrefs.GetInt("FX") == 0)
				sound.SendMessage("Play_FxSound");
				night = true;
				PlayerPrefs.SetInt("night", 0);
				Application.LoadLevel ("mission");
				GameObject.Find("admob").SendMessage("ShowInterstitial");
		}
			
		if (GUI.Button(new Rect(originalWidth-460 ,230,335,400), "", nightTexture))
		{
			if(PlayerPrefs.GetInt("FX") == 0)
			sound.SendMessage("Play_FxSound");
			night = false;
			PlayerPrefs.SetInt("night", 1);
			Application.LoadLevel ("mission_N");
			GameObject.Find("admob").SendMessage("ShowInterstitial");
		}
		
		if (GUI.Button(new Rect(10,620,124,95),"",backButton)) 
			{
			if(PlayerPrefs.GetInt("FX") == 0)
				sound.SendMessage("Play_FxSound");
				GameObject.Find("admob").SendMessage("ShowInterstitial");
				Application.LoadLevel ("mission");
				
		}
		
		GUI.matrix = svMat; // restore matrix before returning
		} 

	}
