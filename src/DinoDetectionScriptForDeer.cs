/*
 * Wakes a deer when the dinosaur enters this trigger. If the deer is assigned and active, it plays
 * its trotting animation and has its splineMove component enabled. A roar sound is also played
 * from the object named "Dino Roar".
 */
using UnityEngine;

public class DinoDetectionScriptForDeer : MonoBehaviour {
	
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
		
		if (other.transform.root.tag == "Dino" && enemy!=null && enemy.activeSelf == true) 
		{
			
			
			enemy.animation.Play("deer_trotting");

				enemy.GetComponent<SWS.splineMove>().enabled=true;
			GameObject.Find ("Dino Roar").GetComponent<AudioSource>().Play();
			
		}
		
	}
	
}
