using UnityEngine;

[System.Serializable]
public class cameraMovement : MonoBehaviour {
	
	private float rotatePosition = 1;
	public int speed = 2;
	// Use this for initialization
	void Start () 
	{
		transform.Rotate(new Vector3(0, 0, 0));
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(rotatePosition <= 360)
		{
			rotatePosition = rotatePosition + speed * Time.deltaTime;
			transform.Rotate(new Vector3(0, rotatePosition, 0));
		}
		
		else
		{
			rotatePosition = 0;
		}
	}
}
