/*
 * Scales and shifts an object along X for the current aspect ratio, measured against an 800x480
 * reference layout. The X value is multiplied by 0.6 times the screen width divided by its height,
 * and the two flags choose whether scale, position or both are changed. For example, an X scale of
 * 1 on a 1280x720 screen becomes 1 × 0.6 × 1.778 ≈ 1.067, while an 800x480 screen leaves it at 1.
 */
using UnityEngine;

public class MultiResGameObject : MonoBehaviour {

	public bool MultiresPosition = true;
	public bool MultiresScale = true;
	
	// Use this for initialization
	void Start () 
	{
		
		float width = Screen.width;
		float height = Screen.height;
		
		float resizeWidth = transform.localScale.x;
		
		float multipleFactor1 = resizeWidth * 480.0f / 800.0f * (width / (height));
		// The Y scale is never changed.
		
		if (MultiresScale) {
			transform.localScale = new Vector3(multipleFactor1,transform.localScale.y,transform.localScale.z);
		}
		
		if (MultiresPosition) {
			float pos=transform.localPosition.x * 480.0f / 800.0f * (width / (height));
			transform.localPosition = new Vector3(pos,transform.localPosition.y,transform.localPosition.z);
		}
	
	}
}
