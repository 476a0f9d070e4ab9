using UnityEngine;

/// <summary>
/// Plain holder; GetHealthCount returns HealthCount as set, with no clamping.
/// </summary>
public class health : MonoBehaviour {

    public float HealthCount;
    public GameObject Enemy;
	
    ///This function will return the health count
	public float GetHealthCount() {
		
		return HealthCount;
	}
	
}
