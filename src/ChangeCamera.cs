/*
 * Cycles through four cameras, enabling one and disabling the one before it on each CameraChange
 * call.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour {

	
	public Camera c1;
	public Camera c2;
	public Camera c3;
	public Camera c4;
	public int camera_no=1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void CameraChange()
	{
		// camera_no starts at 1, so the first call shows c1 and hides c4. After the fourth call, 5
		// % 4 is 1 and the cycle repeats.
		if (camera_no%4 ==1) {
			camera_no+=1;
			c1.enabled=true;
			c4.enabled=false;
		
		}
		else if(camera_no%4==2)
		{
			camera_no+=1;
			c2.enabled=true;
			c1.enabled=false;
		}
		else if(camera_no%4==3)
		{
			camera_no+=1;
			c3.enabled=true;
			c2.enabled=false;
		}
		else if(camera_no%4==0)
		{
			camera_no+=1;
			c4.enabled=true;
			c3.enabled=false;
		}
		
	}
}
