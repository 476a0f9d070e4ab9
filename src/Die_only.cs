/*
 * When another collider enters this object's trigger, the general attack button is swapped for one
 * of four per-enemy buttons, chosen by this object's own tag. A tag other than Enemy1 to Enemy4
 * changes nothing. onAttack starts a chain of coroutines, and each waits a fixed delay and then
 * starts the next. The attack animation, roar and joystick pause come at 0.3 s, and a log message
 * at 0.8 s. Movement and the run animation stop at 1.5 s, and the die animation starts at 2.0 s.
 * At 4.0 s the button swap is undone and the object is deactivated.
 */
using UnityEngine;
using System.Collections;

//************************************************************* 
// Summary : Enemy (Raptor) die only function after attack(this function called in Enemy prefab)
//
//*************************************************************/ 
public class Die_only : MonoBehaviour 
{
	
	/******************************************************************
	 *                    Creat Variables
	 * ***************************************************************/ 
	private PlayerJoyStick joystick;
	/// <summary>
	/// Only its animation is used, to play "attack" when the chain starts.
	/// </summary>
	public GameObject Dino;
    /// <summary>
    /// General attack button: it is hidden while a per-enemy button shows and is shown again in
    /// waitford.
    /// </summary>
    public GameObject AttackButton;
    public GameObject AttackButton2;
    public GameObject AttackButton1;
    public GameObject AttackButton3;
    public GameObject AttackButton4;
	
	/*******************************************************************
	 *                   Start function
	 * *****************************************************************/
	void Start()
	{
	 // Looked up by object name once, and used at the 0.3 s step of the attack chain.
	 joystick = GameObject.Find("JoyStick").GetComponent<PlayerJoyStick>();
	}
	
	// Update is called once per frame
	/*******************************************************************
	 *                   Update function
	 * *****************************************************************/
	void Update () 
	{

	}
	
	/*******************************************************************
	 *                   OnTriggerEnter function 
	 * *****************************************************************/
	void OnTriggerEnter (Collider other)
	{
        // Nothing checks which collider entered, so any trigger contact swaps the buttons for this
        // object's tag.
        if (transform.gameObject.tag == "Enemy1")
        {
           AttackButton1.SetActive(true);
           AttackButton.SetActive(false);
        }
        else if (transform.gameObject.tag == "Enemy2")
        {
          AttackButton2.SetActive(true);
          AttackButton.SetActive(false);
        }
        else if (transform.gameObject.tag == "Enemy3")
        {
          AttackButton3.SetActive(true);
          AttackButton.SetActive(false);
        }
        else if (transform.gameObject.tag == "Enemy4")
        {
          AttackButton4.SetActive(true);
          AttackButton.SetActive(false);
        }
       
	}
	
	/********************************************************************
	 *                    attack function called when attack button pressed
	 * ******************************************************************/
	
	public void onAttack()
	{
		// Returns at once; a second call starts a second, independent chain.
		StartCoroutine (waitfornewAnim());//start newWait function
	}	
	
	/**********************************************************************
	 *                  Time function to jump Attack animation
	 * ********************************************************************/
	
	IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds (0.3f);	//Importent():wait for attack animation 
		Dino.animation.Play ("attack");// play attack animation
        // Found by name on every attack rather than cached.
        GameObject.Find("Dino Roar").GetComponent<AudioSource>().Play();//play Dino roar sound
     	joystick.Pause();// stop eanimy 
		StartCoroutine (waitforDieAnim());//call waitfordie function
	}
	
	/*********************************************************************
	 *                   Time function to jump Die animation
	 * *******************************************************************/
	
	IEnumerator waitforDieAnim()
	{
		yield return new WaitForSeconds (0.5f);
		print ("Raptor is going to die!!!!");
		StartCoroutine (waitDieAnim ());
	}
	
	/*********************************************************************
	 *                  waitDieAnim ( run->die)
	 * *******************************************************************/
	
	IEnumerator waitDieAnim()
	{
		// This wait ends 0.3 + 0.5 + 0.7 = 1.5 s after onAttack.
		yield return new WaitForSeconds (0.7f);
		gameObject.GetComponent<SWS.splineMove>().Pause();//stop enimy
		gameObject.animation.Stop("run");//stop run animation
		StartCoroutine (waitfordestroy());
	}
	
	/*********************************************************************
	 *                    waitfordestroy
	 * *******************************************************************/
	
	IEnumerator waitfordestroy()
	{
		yield return new WaitForSeconds (0.5f);
		// Starts 2.0 s after onAttack.
		gameObject.animation.Play("die");//play die annimation
		
		StartCoroutine (waitford());
	}
	/*********************************************************************
	 *                   waitford
	 * *******************************************************************/
	
	IEnumerator waitford()
	{
		// Ends 4.0 s after onAttack, then restores the same button pair that OnTriggerEnter chose.
		yield return new WaitForSeconds (2f);
        if (transform.gameObject.tag == "Enemy1")
        {
            AttackButton1.SetActive(false);
            AttackButton.SetActive(true);
        }
        else if (transform.gameObject.tag == "Enemy2")
        {
            AttackButton2.SetActive(false);
            AttackButton.SetActive(true);
        }
       else if (transform.gameObject.tag == "Enemy3")
        {
           AttackButton3.SetActive(false);
           AttackButton.SetActive(true);
        }
        else if (transform.gameObject.tag == "Enemy4")
        {
           AttackButton4.SetActive(false);
           AttackButton.SetActive(true);
        }
        // Deactivating the object also stops any coroutines still running on it.
        gameObject.SetActive(false);
        
	}
	
	
	
	
	
}
