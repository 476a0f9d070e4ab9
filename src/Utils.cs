/*
 * Screen-scaling helpers that map positions and scales laid out for fixed reference sizes onto the
 * current screen, plus a back-key check and a network check. getX, percX, getY and percY scale
 * proportionally from an 800x480 layout. The multires methods first normalise by a 960x640
 * reference and then multiply by the current width-to-height ratio. Every method except
 * isBackKeyPressed is static.
 */
using UnityEngine;

public class Utils {

	
	
	public Utils() {}

	// Get value from 800x480 landscape to current device
	public static float getX(float valX) {
        // The percent step cancels out: 400 gives 50, then half of Screen.width, so 640 on a
        // 1280-wide screen.
        float ratioPerc=(valX/800f)*100;
		return (ratioPerc/100)*Screen.width;
	}
	public static float getY(float valY) {
        float ratioPerc = (valY / 480f) * 100;
		return (ratioPerc/100)*Screen.height;
	}

	
	// returns true if the back button was pressed
	public bool isBackKeyPressed() {
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static float percX(float valX) {
        float ratioPerc = (valX / 800f) * 100;
		return (ratioPerc/100)*Screen.width;
	}
	
	public static float percY(float valY) {
        float ratioPerc = (valY / 480f) * 100;
		return (ratioPerc/100)*Screen.height;
	}

    public static Vector3 getVector3(Vector3 vect)
    {
        // Multiplying by 480/800 removes the reference aspect, then the current aspect is applied:
        // on 1920x1080, x = 10 gives 6 and then about 10.67.
        vect.x = (vect.x * 480f) / 800f;

        vect.x = (vect.x * Screen.width)/Screen.height;

        return vect;
    }
	// FIXING THE WHOLE SETUP BASED ON THE HEIGHT. O.O.P.S!
	public static void makeMultiresObject(Transform obj) {
       
        
		float x = obj.localScale.x;
        
		// Scale x is multiplied by 640/960 and then by the screen aspect: on 1920x1080 a scale of
		// 3 becomes 2 and then about 3.56; the position x gets the same treatment below.
		float ratXO = ((x * 640f)/960f);

        float ratioX = (ratXO * Screen.width) / Screen.height;
		obj.localScale = new Vector3(ratioX,obj.localScale.y,obj.localScale.z);
        
        float outposX = obj.localPosition.x * 640f ;
    
        outposX = outposX / 960f;

        float pos = (outposX * Screen.width) / Screen.height;
       

		obj.localPosition = new Vector3(pos, obj.localPosition.y, obj.localPosition.z);


	}
	public static float getMultiObjectX(Transform obj) {
		float x = obj.localScale.x;
		float ratXO = ((x * 640)/960);
		float ratioX = (ratXO * Screen.width) / Screen.height;
		return ratioX;
	}
	
	public static float getMultiObjectY(Transform obj) {
		float y = obj.localScale.y;
		float ratYO = ((y * 960)/640);
		float ratioY = (ratYO * Screen.width) / Screen.height;
		return ratioY;
	}
	
	public static float getMultiObjPosX(float x) {
		float outX = x * 640f ;
		
		outX = outX / 960f;
		float pos = outX*Screen.width/Screen.height;
		return pos;
	}
	
	public static bool isInternetConnected() {
		// Returns true for local-network or carrier-data reachability and false for NotReachable.
		return (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork);	
	}
}
