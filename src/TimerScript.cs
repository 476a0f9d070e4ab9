using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Counts down from 2:30; when seconds fall below 1 with a minute left, they refill to 60.
/// </summary>
public class TimerScript : MonoBehaviour 
{
	public float timeleft;
	public float min;
	
	public Text timer;
	public GameObject gamefail;

	// Use this for initialization


	void Start () 
	{

		timeleft = 30.0f;
		min = 2.0f;

		timer.text = ""+ min + ":"+ timeleft;
	}
	
	// Update is called once per frame
	void Update () 
	{
		timeleft -= Time.deltaTime;  

		
		if(timeleft<1.0f && min>=1.0f)
		{
			timeleft = 60.0f;
			min--;
		}
		if(timeleft<1.0f && min ==0.0f)
		{
			gamefail.SetActive(true);
			// A near-zero time scale all but stops deltaTime-driven play while Update keeps
			// running.
			Time.timeScale = 0.000001f;
	}

		timer.text =""+ min + ":"+ Mathf.Round(timeleft);

		///For printing message
		if (timeleft <= 0)
		{
			print("Time muk gya ");
		}

	}
}
