/*
 * Prepares the dinosaur's attack behaviour. Awake speeds up the legacy "attack" animation to 1.5
 * and caches the kill counter. Start finds the health script, takes the Animator from Enemy and
 * zeroes the counters. Update checks for Space but takes no action.
 */
using UnityEngine;

public class DinoAttack : MonoBehaviour {

	public GameObject Enemy ;
	public GameObject AttackButton;
	public GameObject AttackButton2;
	public Transform player ;
	public bool isAttack;
	public float distance ;
	public GameObject gamefail; 
	public GameObject gamecomplete ;
	public float NoOfKilled ;
	private health hs;
	private Animator an ;
	bool DieOnce = false;

	private NoOfKilled killed;
	private int index ;
	public bool once = false;

	private int AttackCount = 0;
	
	void Awake()
	{
		

		
		// The object's legacy Animation must contain an "attack" clip, or this indexer fails in
		// Awake.
		gameObject.animation["attack"].speed = 1.5f ;

		killed = GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled >();
		index=killed.GetObjNo();
		print("INdex value is: "+index);
	}
	
	void Start () 
	{
			hs = GameObject.Find ("Health_Script").GetComponent<health>();
		NoOfKilled = 0 ;
		an = Enemy.GetComponent<Animator>();
		AttackCount = 0 ;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown("space"))
		{

		}

	}




}
