/*
 * Drives an enemy that bites the player's dinosaur and can be killed by it. Trigger contact with
 * an object whose root is tagged "Dino" swaps the attack buttons and schedules bites through
 * coroutines. Each bite lowers the shared health count and, when an earlier bite has set isbite,
 * the health bar. A bar at zero plays the dinosaur's death and then the level-fail dialog. The
 * player's attacks arrive through onAttack and count down MaxAttackCount until this enemy dies, is
 * tallied in the kill counter and deactivates itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class AttackonTrex : MonoBehaviour {
	public GameObject Target;
	public GameObject Trex;
	public GameObject Levelfail;
	public GameObject joystick;
	public GameObject AttackButton2;
	public GameObject AttackButton;
	public GameObject AttackButton1;
	public float Distance;
	public float health;
	private health hobj;
	private GamePlay_Script gobj;
	private bool DieOnce;
	public Scrollbar HealthBar;
	private bool isbite;
	private bool isStayBite;
	public float healthratio;
	public int MaxAttackCount;
	private NoOfKilled killed;
	private int index;
	public bool once;
	public bool isactive;
	private PlayerJoyStick playerJoyStick;
	void Awake()
	{
		// References are looked up by scene object name, so those objects must exist when this
		// enemy awakes.
		playerJoyStick = GameObject.Find("JoyStick").GetComponent<PlayerJoyStick>();
		killed=GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled>();
		index=killed.GetObjNo();
		
		hobj=GameObject.Find("Health_Script").GetComponent<health>();
		health = 100;
		// Every enemy's Awake resets the shared health count to 10.
		hobj.HealthCount =  10;
		gobj= GameObject.Find("Gameplay Script").GetComponent<GamePlay_Script>();



	}
	// Use this for initialization
	void Start () {
		
	}
	// A bite pending when this enemy went inactive was dropped with its coroutine.
	void OnDisable () {
		isStayBite = false;
	}
	// Update is called once per frame
	void Update () {
	
		print ("PLayer pref value is "+PlayerPrefs.GetInt("object_no")+"array value is:"+killed.NoOf_Killed [PlayerPrefs.GetInt("object_no")]);
		// Once the player has died, Distance keeps its last value, so the facing check below stops
		// changing.
		if (DieOnce == false) {
			Distance = Vector3.Distance (Target.transform.position, transform.position);	
				}

		// Turns to face the player only while farther than 20 units away.
		if (Distance > 20) {
			
			transform.LookAt(Target.transform);
				}



	}


	void OnTriggerEnter (Collider other)
	{
		// T1 and T2 enemies each show their own attack button, AttackButton2 or AttackButton1, in
		// place of the default one.
		if (other.transform.root.tag == "Dino") {


			if (gameObject.transform.tag == "T1") {

				StartCoroutine(waitforAnim ());

				   AttackButton2.SetActive (true);
				AttackButton.SetActive (false);
			} else if (gameObject.transform.tag == "T2") {
				StartCoroutine(waitforAnim ());
				AttackButton1.SetActive (true); 
				AttackButton.SetActive (false);
				
			
			}

		}
	
	}
	void OnTriggerStay (Collider other)
	{
		if (other.transform.root.tag == "Dino") {
			if (transform.root.tag == "T1") {

				// OnTriggerStay runs every physics step; isStayBite keeps one delayed bite pending
				// at a time.
				if (!isStayBite)
					StartCoroutine(waitforOnstayAttackAnim ());
				AttackButton2.SetActive (true);
				AttackButton.SetActive (false);
			} else if (gameObject.transform.tag == "T2") {
				if (!isStayBite)
					StartCoroutine(waitforOnstayAttackAnim ());
				AttackButton1.SetActive (true); 
				AttackButton.SetActive (false);
				
				
			}		


		}

	}
	void OnTriggerExit  (Collider other)
	{
		// Leaving range restores the default attack button and hides the enemy-specific one.
		if (other.transform.root.tag == "Dino") {
			if (gameObject.transform.tag == "T1") {
				
				AttackButton.SetActive (true);
				AttackButton2.SetActive (false);
			} else if (gameObject.transform.tag == "T2") {
				
				AttackButton.SetActive (true);
				AttackButton1.SetActive (false);
				
				
			}
		}


	}
	/// <summary>
	/// The bar drop reads isbite, which the previous bite's waitforHealthbarAnim set, so the first
	/// bite lowers only HealthCount. With healthratio 0.25 and a bar starting at 1, bites two to
	/// five take it 0.75, 0.5, 0.25, 0.
	/// </summary>
	private IEnumerator waitforAnim()
	{
		yield return new WaitForSeconds(0.4f);

			
		transform.animation.Play ("attack");
		
		GameObject.Find ("Dino Roar").GetComponent<AudioSource> ().Play();
		StartCoroutine (waitforHealthbarAnim ());
		hobj.HealthCount--;
		StartCoroutine (waitforDieAnim());
			if (isbite == true) {
			HealthBar.size = HealthBar.size - healthratio;
			isbite = false;
			
		}
		
	
	}
	private IEnumerator waitforDieAnim()
	{
		yield return new WaitForSeconds(1f);

		// Scrollbar.size is clamped to 0..1, so a subtraction that overshoots still lands on 0 and
		// triggers the death. DieOnce then freezes Distance.
		if (HealthBar.size == 0) {
			DieOnce=true;
			joystick.SetActive(false);
						Trex.animation.Play ("die");
			StartCoroutine (waitDieAnim());
		} 
		
		
	}
	private IEnumerator waitDieAnim ()
	{
		yield return new WaitForSeconds(3f);
		// Runs about 4 s after the bite that emptied the bar: the 1 s check plus this 3 s wait.
		gobj.level_fail_dailoug();
	}
	
	
	/// <summary>
	/// isbite stays false for a second after each bite, so only a later bite can use it.
	/// </summary>
	private IEnumerator waitforHealthbarAnim ()
	{
		yield return new WaitForSeconds(1f);
		isbite=true;
		
	}


	public void onAttack()
	{
// isactive turns true only when the dead enemy deactivates itself, after which further attacks are
// ignored.
if(isactive==false)
{
			StartCoroutine (waitfornewAnim());
	
		}
		
	}
	private IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds(1f);
			Trex.animation.Play ("attack");
			GameObject.Find ("Dino Roar").GetComponent<AudioSource> ().Play();
		// Each attack pauses the player's joystick.
		playerJoyStick.Pause ();

		// Each attack uses up one of MaxAttackCount. The attack made when it is already 0 kills
		// this enemy, so with 2 the third attack kills; once keeps later attacks from counting it
		// again.
		if(MaxAttackCount>0)
		{
			
			MaxAttackCount--;
		}
		else if(MaxAttackCount<=0 && once==false)
		{
			once=true;
			gameObject.animation.Play("die");
			// The kill is tallied in the slot chosen by the stored "object_no" preference. The
			// object is then deactivated 4 s later.
			killed. NoOf_Killed [PlayerPrefs.GetInt ("object_no")]++;
			StartCoroutine (waitforAttackAnim ());
		}
		
		
	}
	private IEnumerator waitforAttackAnim()
		{
					yield return new WaitForSeconds(4f);
		
			
if(isactive==false){
				isactive=true;
				gameObject.SetActive(false);
		}
			
		}
		/// <summary>
		/// Sets isStayBite before the 3 s wait, so stay frames during it start nothing. The bite
		/// then follows waitforAnim's steps, but it checks for death after the bar drop.
		/// </summary>
		private IEnumerator waitforOnstayAttackAnim ()
	{
		isStayBite = true;
		yield return new WaitForSeconds(3f);
		isStayBite = false;
		
		gameObject.animation.Play ("attack");
		GameObject.Find ("Dino Roar").GetComponent<AudioSource> ().Play ();
		StartCoroutine (waitforHealthbarAnim ());
		hobj.HealthCount -= 1;
		if (isbite == true) {
			HealthBar.size = HealthBar.size - healthratio;
			isbite = false;
			
		}
		StartCoroutine (waitforDieAnim());

	}
}
