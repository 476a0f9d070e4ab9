using UnityEngine;

public class EnemyLookAt : MonoBehaviour {

	public GameObject Target ;

	health hobj ;

	public float Distance ;

	// Use this for initialization
	void Start () 
	{
		hobj = GameObject.Find ("Health_Script").GetComponent<health>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		 Distance = Vector3.Distance(Target.transform.position, transform.position);

		// The enemy turns toward the target only beyond 16 units, so up close it keeps its last
		// facing.
		if (Distance > 16)
		{
			transform.LookAt(Target.transform);
		}

	}
}
