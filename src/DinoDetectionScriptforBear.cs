using UnityEngine;

public class DinoDetectionScriptforBear : MonoBehaviour {
	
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
		
		// Unlike the other detectors, this one does not check that the enemy is set or active.
		if (other.transform.root.tag == "Dino")
		{
			
			
			enemy.animation.Play("run");
			enemy.GetComponent<SWS.splineMove>().enabled=true;
			
		}
		
	}
	
}
