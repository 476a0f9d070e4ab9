/*
 * Lets the player's dinosaur kill a bear it is touching and counts the kill. Entering the bear's
 * trigger shows a bear-specific attack button and sets isAttack; leaving reverses both. An attack,
 * through onAttack or the Space key, runs a coroutine chain. The dinosaur attacks after 1 s, the
 * bear stops its spline path after another 1 s, its death animation plays 1.5 s later, and it is
 * removed 1 s after that, about 4.5 s in all.
 */
using UnityEngine;
using System.Collections;

public class BearAttackByDino : MonoBehaviour {
	public GameObject Dino;
	public GameObject AttackButton;
	public GameObject AttackButton7;
	public GameObject AttackButton8;
	public bool DieOnce;
	private NoOfKilled killed;
	private int index;
	public bool once;
	public bool isAttack;
	
	void Awake()
	{
		killed=GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled>();
		index=killed.GetObjNo();
		print ("INdex value is: "+index);
	}
	// Use this for initialization
	void Start () {
		DieOnce = false;
		once = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Pressing Space attacks only while the player is in range. DieOnce and once keep it to a
		// single death and a single count.
		if (Input.GetKeyDown (KeyCode.Space) && isAttack) {
			
			
			onAttack();
			
		}
		
		
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.transform.root.tag == "Dino") {
		
			if(transform.root.tag == "Bear1")
			{
				
				AttackButton7.SetActive (true);
				AttackButton.SetActive (false);
				isAttack = true;
			}
			else if(transform.root.tag == "Bear2")
			{
				
				AttackButton8.SetActive (true);
				AttackButton.SetActive (false);
				isAttack = true;
			}
			
			
		}
	}
	void OnTriggerExit  (Collider other)
	{
		if (other.transform.root.tag == "Dino") {
		
			if (transform.root.tag == "Bear1") {
				print ("exiting from deer collider");
				AttackButton7.SetActive (false);
				AttackButton.SetActive (true);
				
				isAttack = false;
			}
		
			else if(transform.root.tag == "Bear2")
		{
				print ("exiting from deer collider");
				AttackButton8.SetActive (false);
				AttackButton.SetActive (true);
				isAttack = false;
		}
			
			
		}
		
		
	}
	/// <summary>
	/// Does not check isAttack itself. Repeated calls each start a chain, and DieOnce lets only the
	/// first reach the death.
	/// </summary>
	public void onAttack()
	{
		
		StartCoroutine (waitfornewAnim());
	}
	private IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds(1f);
		Dino.animation.Play ("attack");
		StartCoroutine (waitforDieAnim());
	}
	
	private IEnumerator waitforDieAnim()
	{
		yield return new WaitForSeconds(1f);
		if (DieOnce == false) {
			DieOnce = true;
			print ("Bear is going to die!!!!");
			gameObject.GetComponent<SWS.splineMove>().Pause();
			gameObject.animation.Stop("run");
			StartCoroutine (waitDieAnim());
		}
		
	}
	private IEnumerator waitDieAnim()
	{
		yield return new WaitForSeconds(1.5f);
		gameObject.animation.Play ("4LegsDeath");
		StartCoroutine (waitfordestroy());
		if (once == false) {
			// Counted under the active objective, the stored "object_no" preference, as the deer does.
			killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] += 1 ;
			once=true;
		}
	}
	
	private IEnumerator waitfordestroy()
	{
		yield return new WaitForSeconds(1f);
		// Destroying the object also ends any of its coroutines still waiting.
		Destroy(gameObject);
	}
	
	
}
