/*
 * Draws the mission picker in the same scaled 1024x768 layout and steps through missions using the
 * static Main_Menu.missionNumber, which Main_Menu.Start sets to 1 while setting TOTALMISSIONS to
 * 4. Previous and next move the number between 1 and TOTALMISSIONS + 1; that extra value shows a
 * Coming Soon label instead of the play button. Play stores the number under SelectMission and
 * loads the scene named Level followed by that number. The bird object for the current mission is
 * shown and the others are hidden.
 */
using UnityEngine;

public class MissionSelection : MonoBehaviour
{
	private float originalWidth = 1024f; // originak screen width 
	private float originalHeight = 768f;  // original screen height
	private Vector3 scale;
	
	private Sound sound ; 
	
	public GUIStyle comingSoom ; 
	public Texture selectTexture ; 
	public Texture lockedTexture ;
	  
	public GUIStyle backButton ; 
	public GUIStyle next ; 
	public GUIStyle previous ; 
	
	public GUIStyle playLevel ; 
	public AudioClip buttonSound ; 


	public GameObject[] birds;

    public virtual void Awake()
    {
        UnityEngine.GameObject.Find("admob").SendMessage("RequestInterstitial");

        sound = (Sound)FindObjectOfType(typeof(Sound));
    }

	public virtual void OnGUI()
	
	{
		print("Music :"+PlayerPrefs.GetInt ("Music")+"Sound :"+PlayerPrefs.GetInt ("FX"));
		
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;  
		scale.z = 1;
		var svMat =GUI.matrix; // save current matrix 

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		GUI.DrawTexture(new Rect((originalWidth  - 506)/2, 75, 526, 75), selectTexture);
		
		if (GUI.Button (new Rect(10, 620,124,95),string.Empty,backButton))
		{
			UnityEngine.GameObject.Find("admob").SendMessage("ShowInterstitial");
			if (PlayerPrefs.GetInt("FX") == 0)
				sound.SendMessage ("Play_FxSound");
			Application.LoadLevel("mainmenu");
		}

		if(Main_Menu.missionNumber > 1){
		if (GUI.Button (new Rect(50, 310,64,78),string.Empty,previous))
		{
				if(Main_Menu.missionNumber > 0)
				{
					// Click sounds are sent only when FX is 0, the same on-value that
					// Sound.Play_FxSound checks.
					if (PlayerPrefs.GetInt("FX") == 0)
						sound.SendMessage ("Play_FxSound");
					Main_Menu.missionNumber --;
				}
		}
		}
		
		
		// Shown while the number is below TOTALMISSIONS + 1, so with 4 missions the last step goes
		// from 4 to 5, the Coming Soon position, where this button disappears.
		if(Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS+1)
		{
			if (GUI.Button (new Rect(originalWidth - 125, 310, 64, 78),string.Empty,next))
			{
				if(Main_Menu.missionNumber > 0 && Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS+1)
				{
					if (PlayerPrefs.GetInt("FX") == 0)
						sound.SendMessage ("Play_FxSound");
					
					Main_Menu.missionNumber ++;
				}
				
			}
		}
		
		
		if (Main_Menu.missionNumber < Main_Menu.TOTALMISSIONS + 1 )
		{
			if (GUI.Button (new Rect(originalWidth - 260, 630, 200, 78),string.Empty,playLevel))
			{
				UnityEngine.GameObject.Find("admob").SendMessage("ShowInterstitial");
				if (PlayerPrefs.GetInt("FX") == 0)
					sound.SendMessage ("Play_FxSound");
				
				PlayerPrefs.SetInt ("SelectMission", Main_Menu.missionNumber);
				print("SelectMission"+ Main_Menu.missionNumber);
				Loader();
				// Example: with missionNumber 2 this stores SelectMission = 2 and loads the scene
				// Level2.
				Application.LoadLevel("Level" + Main_Menu.missionNumber);
			}
		}
		
		if (Main_Menu.missionNumber == Main_Menu.TOTALMISSIONS+1)
		{
			GUI.Label(new Rect((originalWidth - 100) / 2, (originalHeight - 100) / 2, 100, 100), "Coming Soon !",comingSoom);	
		}


	// birds needs at least TOTALMISSIONS entries; at missionNumber 5 no index matches, so every
	// bird is hidden.
	for(var i = 0; i < Main_Menu.TOTALMISSIONS; i++)
	{
		if(i == Main_Menu.missionNumber-1)
		{
			birds[i].SetActive(true);
		}
		else
		{
			birds[i].SetActive(false);
		}
	}
	print("Birds :"+Main_Menu.missionNumber);
	
		// restore matrix before returning 
		GUI.matrix = svMat ; // restore matrix * /
		
	}
	
	public virtual void Loader()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);  
		Handheld.StartActivityIndicator();
	}
}
