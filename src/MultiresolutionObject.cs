/*
 * At Start, resizes a GUITexture for the screen. The inset's x and width are rescaled through
 * Utils.getX and its y and height through Utils.getY. A GUITexture must be present on the same
 * object.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {

	private GUITexture texture;
	
	// Use this for initialization
	void Start () 
	{
		
		texture = transform.GetComponent<GUITexture>();
		texture.pixelInset = new Rect( Utils.getX(texture.pixelInset.x) ,Utils.getY(texture.pixelInset.y), Utils.getX(texture.pixelInset.width) , Utils.getY(texture.pixelInset.height) );
		
	}
}
