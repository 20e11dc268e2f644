using UnityEngine;

public class mobilebuttons : MonoBehaviour
{

	public bool forMobile; // Use this to toggle mobile functionality for Touch and Accelerometer controls (in the Inspector panel)
	public GUITexture focus ; 	
	public GUITexture shoot ;

	// Use this for initialization
    public virtual void Start()
    {
        Input.multiTouchEnabled = true;
    }


	// Update is called once per frame
    public virtual void Update()
    {
        if (forMobile)
        {  // If Use Mobile Controls is checked...
        foreach (Touch touch in Input.touches)
        {
        }
        }

    }


    public virtual void Main()
    {
        GUI.Box(new Rect(10f, 10f, 100f, 90f), "Loader Menu");
    }
}
