/*
 * Turns a deer into prey that can be killed once the dinosaur reaches it. Its trigger callbacks
 * watch for any collider whose root is tagged "Dino" and use this deer's own tag (Deer1, Deer2 or
 * Deer3) to pick which of three attack buttons to show in place of the general AttackButton. While
 * isAttack is set, pressing Space starts a chain of four coroutines. That chain plays the
 * dinosaur's attack, pauses the joystick, stops the deer, plays its death, counts one kill in the
 * shared NoOfKilled array and finally restores the buttons and deactivates the deer. The delays in
 * the chain are 0.7 + 1 + 1.5 + 2, so the deer disappears 5.2 seconds after the key press.
 */
using UnityEngine;
using System.Collections;

public class DeerAttackedByDino : MonoBehaviour {

	public GameObject Dino ;
	public GameObject AttackButton;
	public GameObject AttackButton1;
	public GameObject AttackButton2;
	public GameObject AttackButton3;

	public bool DieOnce ;

	private NoOfKilled killed;
	private int index ;
	public bool once = false;


	public bool isAttack ;
	private PlayerJoyStick joystick ;

	// Use this for initialization

	void Awake()
	{
		joystick =GameObject.Find ("JoyStick").GetComponent<PlayerJoyStick>();
			killed = GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled >();
		// The index is only logged here; the kill counted later uses the "object_no" PlayerPrefs
		// value instead.
		index=killed.GetObjNo();
		print("INdex value is: "+index);
	}

	void Start () 
	{
		DieOnce = false;

		once = false;
	}

	// Update is called once per frame
	void Update () 
	{
		// isAttack is true only between entering and leaving a Dino trigger, so Space does nothing
		// elsewhere. Each press inside the trigger starts a separate coroutine chain.
		if (Input.GetKeyDown(KeyCode.Space) && isAttack)
		{
			onAttack();
		}

	}

	void OnTriggerEnter(Collider other)
	{

		if (other.transform.root.tag == "Dino") 
		{
			print("Enter in collider"+other.transform.root.tag);

			// The deer's own tag, not the dinosaur's, decides which button is shown. A deer with
			// any other tag leaves the buttons and isAttack unchanged.
			if (transform.gameObject.tag=="Deer1")
			{
				print("in deer1"+transform.root.tag);
				AttackButton1.SetActive(true);		
				AttackButton.SetActive(false);		

									isAttack = true;
		}
		else if (transform.gameObject.tag=="Deer2")
			{
				print("in deer2"+transform.root.tag);
				AttackButton2.SetActive(true);		
				AttackButton.SetActive(false);		

									isAttack = true;
		}

		else if (transform.gameObject.tag=="Deer3")
			{
				print("in deer3"+transform.root.tag);
				AttackButton3.SetActive(true);		
				AttackButton.SetActive(false);		

									isAttack = true;
		}

		}
		
	}
	
	/// <summary>
	/// Undoes OnTriggerEnter for the same tag, so the general AttackButton comes back and Space
	/// stops triggering attacks.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		
		if (other.transform.root.tag =="Dino")
		{
			if (transform.gameObject.tag=="Deer1")
			{
			print("exiting from deer collider");
			AttackButton1.SetActive(false);
			AttackButton.SetActive(true);
			isAttack = false;
		}

		else if (transform.gameObject.tag=="Deer2")
		{

			AttackButton2.SetActive(false);
			AttackButton.SetActive(true);
			isAttack = false;
		}

		else if (transform.gameObject.tag=="Deer3")
		{

			AttackButton3.SetActive(false);
			AttackButton.SetActive(true);
			isAttack = false;
		}
	}
}

	public void onAttack()
	{

		StartCoroutine(waitfornewAnim());
	}

	/// <summary>
	/// The first step of the chain. Each WaitForSeconds runs on scaled time, so the chain stalls
	/// while the game sets timeScale near zero.
	/// </summary>
	IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds(0.7f);
				Dino.animation.Play("attack");
		joystick.Pause ();
		StartCoroutine (waitforDieAnim());
	}

	IEnumerator waitforDieAnim()
	{
		yield return new WaitForSeconds(1f);
		print ("Deer is going to die!!!!");
		// Requires a splineMove component on this deer. Pausing it freezes the deer where it
		// stands before the death animation plays.
		this.gameObject.GetComponent<SWS.splineMove>().Pause() ;
		this.gameObject.animation.Stop("deer_trotting");
		StartCoroutine (waitDieAnim());
	}


	IEnumerator waitDieAnim()
	{
		yield return new WaitForSeconds(1.5f);
		this.gameObject.animation.Play("deer_died");
		StartCoroutine (waitfordestroy());
		// Several Space presses can start overlapping chains. Addonce makes sure only the first
		// chain to reach this point adds to the kill count.
		if(!Addonce){
			// The kill slot comes from PlayerPrefs "object_no", so that saved value must be a
			// valid index into NoOfKilled.
			killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] += 1 ;
			Addonce=true;
			}
	}
	/// <summary>
	/// Set when the kill is counted and cleared after the deer is deactivated, so a reactivated
	/// deer can be counted again.
	/// </summary>
	bool Addonce=false;

	IEnumerator waitfordestroy()
	{
		yield return new WaitForSeconds(2f);
		if (transform.gameObject.tag=="Deer1")
		{
			AttackButton1.SetActive(false);
			AttackButton.SetActive(true);
		}
		
		else if (transform.gameObject.tag=="Deer2")
		{
			
			AttackButton2.SetActive(false);
			AttackButton.SetActive(true);
		}
		
		else if (transform.gameObject.tag=="Deer3")
		{
			
			AttackButton3.SetActive(false);
			AttackButton.SetActive(true);
		}

		// Deactivating the object also stops any of its coroutines still waiting. The statement
		// after it still runs because this step has not yielded yet.
		this.gameObject.SetActive(false);

		Addonce=false;

	}



}
