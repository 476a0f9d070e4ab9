/*
 * Starts an enemy running when the dinosaur enters this trigger. The enemy plays "run" and begins
 * its spline movement, but only if it is assigned and active.
 */
using UnityEngine;

public class DinoDetectionScript : MonoBehaviour {

	public GameObject enemy ;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

	}


	void OnTriggerEnter(Collider other)
	{

		// The activeSelf check keeps a deactivated enemy from being restarted.
		if (other.transform.root.tag == "Dino" && enemy!=null && enemy.activeSelf==true ) 
		{


			enemy.animation.Play("run");
			enemy.GetComponent<SWS.splineMove>().StartMove();
			
		}

	}


	void start_new_function()
	{

		enemy.GetComponent<SWS.splineMove>().restart_current_point();
		enemy.GetComponent<SWS.splineMove>().Resume();
	}


}
