/*
 * Tracks a kill-count objective and, when the current target's count reaches its goal, switches to
 * a different objective chosen at random. Awake maps the loaded scene name to a starting objective
 * number, stores it in PlayerPrefs under "object_no", and caches the gameplay and TurnOn
 * components. Start fills the goal table and writes the first counter text. Each Update reads
 * "object_no" back and shows that objective's target sprite and "killed/goal" text. When the goal
 * is reached, Update hides the finished objective's objects, stores the new number, switches the
 * new objects on through TurnOn, and plays the completion animation and sound. NoOf_Killed is read
 * here but never changed by this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class NoOfKilled : MonoBehaviour
{
	public Text attackcounter;
	public Text attackcounter2;
	/// <summary>
	/// Goal for each objective, indexed by object number. Start overwrites entries 0 to 6, so the
	/// array must hold at least seven elements.
	/// </summary>
	public float[] MaxNo_Killed ;
	/// <summary>
	/// Kills so far for each objective, with the same indexing as MaxNo_Killed. The counter shows
	/// these values and compares them with the goals as floats.
	/// </summary>
	public float[] NoOf_Killed;
	public int Obj_No;
	public string[] ObjectiveString ;
	public GameObject LevelComplete;
	GamePlay_Script gobj;
	public Sprite TrexSprite;
	public Sprite bearSprite;
	public Sprite DeerSprite;
	public Sprite RaptorSprite;
	/// <summary>
	/// Randomindex is the next objective drawn in Update. prevrandom is the objective just
	/// finished, which the draw must not repeat.
	/// </summary>
	public int Randomindex=0;
	public int prevrandom=0;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;
	public GameObject obj6;
	public GameObject obj7;
	public GameObject Objective1Attack;
	public GameObject Objective2Attack;
	public GameObject Objective3Attack;
	public GameObject Objective4Attack;
	public GameObject Objective5Attack;
	public GameObject Objective6Attack;
	public GameObject lvelcompltAnim;
	bool levelcomplete;
	public Text objcomplete;
	TurnOn turnon;
	/// <summary>
	/// Runs before Start, so "object_no" is stored before Start and Update read it. Example:
	/// loading Level3 stores 2. Any scene other than Level1 to Level7 leaves the stored value
	/// untouched, so it carries over from the last run.
	/// </summary>
	void Awake()
	{
		
		if (Application.loadedLevelName == "Level1") {
			PlayerPrefs.SetInt ("object_no", 0);
		} else if (Application.loadedLevelName == "Level2") {
			PlayerPrefs.SetInt ("object_no", 1); 
		} else if (Application.loadedLevelName == "Level3") {
			PlayerPrefs.SetInt ("object_no", 2); 
		} else if (Application.loadedLevelName == "Level4") {
			PlayerPrefs.SetInt ("object_no", 3); 
		} else if (Application.loadedLevelName == "Level5") {
			PlayerPrefs.SetInt ("object_no", 4); 
		} else if (Application.loadedLevelName == "Level6") {
			PlayerPrefs.SetInt ("object_no", 5); 
		} else if (Application.loadedLevelName == "Level7") {
			PlayerPrefs.SetInt ("object_no", 6); 
		}
		
		
		// GameObject.Find returns null when no active object has that name, and GetComponent on
		// null then throws. Both named scene objects must therefore exist and be active.
		gobj = GameObject.Find ("Gameplay Script").GetComponent<GamePlay_Script>();
		turnon=GameObject.Find ("onAllButtonsAndobject").GetComponent<TurnOn>();
			 


	}
	void Start()
	{
		// Goals by object number. For example, Level2 starts at number 1 and must reach 4 kills.
		MaxNo_Killed [0] = 3;
		MaxNo_Killed [1] = 4;
		MaxNo_Killed [2] = 1;  
		MaxNo_Killed [3] = 2;
		MaxNo_Killed [4] = 3; 
		MaxNo_Killed [5] = 2;
		MaxNo_Killed [6] = 2;
		// Whole float values print without decimals, so starting Level1 with no kills recorded
		// shows "0/3".
		attackcounter.text = NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + "/" + MaxNo_Killed [PlayerPrefs.GetInt ("object_no")];
	}
	/// <summary>
	/// Hides the completion animation 1.5 seconds after Update shows it. Each completion starts its
	/// own coroutine.
	/// </summary>
	IEnumerator waitforlvlcomplete()
	{
		yield return new WaitForSeconds (1.5f);
		lvelcompltAnim.SetActive (false);
	}
	/// <summary>
	/// Only object numbers 0 to 5 have a branch. While the count is below the goal, only the text
	/// changes. Reaching the goal runs the switch once, because storing the new number sends the
	/// next frame into another branch.
	/// </summary>
	void Update()
	{
		if (PlayerPrefs.GetInt ("object_no") == 0) {
			// Numbers 0 and 1 show the raptor sprite, 2 and 3 the T-rex, 4 the deer and 5 the
			// bear. The lookup by name runs every frame.
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = RaptorSprite;
			if (NoOf_Killed [0] < MaxNo_Killed [0]) {
				attackcounter.text = NoOf_Killed [0] + "/" + MaxNo_Killed [0];
			} else if (NoOf_Killed [0] == MaxNo_Killed [0]) {
				attackcounter.text = NoOf_Killed [0] + "/" + MaxNo_Killed [0];
				prevrandom = 0;
				Randomindex=GetRandomIndex();
				// Re-draws until the result differs from the finished objective, so no objective
				// ever follows itself. Example: after finishing 0, draws of 0 then 3 give 3. Each
				// draw has a five in six chance of ending the loop.
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				// Stored before the new objects are turned on, so the next Update reads the new
				// objective and shows its count and sprite.
				PlayerPrefs.SetInt("object_no",Randomindex);
				// The finished objective's objects are hidden before the branch below shows the
				// new one's.
				obj1.SetActive (false);
				Objective1Attack.SetActive (false);
				// Each index turns on the matching obj and ObjectiveNAttack objects and passes the
				// same index to TurnOn.turnOn. None of these branches uses obj7.
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);


				} else if (Randomindex == 1) {
					Objective2Attack.SetActive (true);
					obj2.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				// The completion animation and the "Level_complete" sound play on every objective
				// switch.
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());
			}
		} else if (PlayerPrefs.GetInt ("object_no") == 1) {
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = RaptorSprite;
			if (NoOf_Killed [1] < MaxNo_Killed [1]) {
				attackcounter.text = NoOf_Killed [1] + "/" + MaxNo_Killed [1];
			} else if (NoOf_Killed [1] == MaxNo_Killed [1]) {
				attackcounter.text = NoOf_Killed [1] + "/" + MaxNo_Killed [1];
				obj2.SetActive (false);
				Objective2Attack.SetActive (false);
				prevrandom = 1;
				Randomindex=GetRandomIndex();
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				PlayerPrefs.SetInt("object_no",Randomindex);
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);
				} else if (Randomindex == 1) {

					obj2.SetActive (true);
					Objective2Attack.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());

			}
		}	else if (PlayerPrefs.GetInt ("object_no") == 2) {
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = TrexSprite;
			if (NoOf_Killed [2] < MaxNo_Killed [2]) {
				attackcounter.text = NoOf_Killed [2] + "/" + MaxNo_Killed [2];
			} else if (NoOf_Killed [2] == MaxNo_Killed [2]) {
				attackcounter.text = NoOf_Killed [2] + "/" + MaxNo_Killed [2];
				obj3.SetActive (false);
				Objective3Attack.SetActive (false);
				prevrandom = 2;
				Randomindex=GetRandomIndex();
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				PlayerPrefs.SetInt("object_no",Randomindex);
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);
				} else if (Randomindex == 1) {

					obj2.SetActive (true);
					Objective2Attack.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());
			}
		}	else if (PlayerPrefs.GetInt ("object_no") == 3) {
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = TrexSprite;
			if (NoOf_Killed [3] < MaxNo_Killed [3]) {
				attackcounter.text = NoOf_Killed [3] + "/" + MaxNo_Killed [3];
			} else if (NoOf_Killed [3] == MaxNo_Killed [3]) {
				attackcounter.text = NoOf_Killed [3] + "/" + MaxNo_Killed [3];

				obj4.SetActive (false);
				Objective4Attack.SetActive (false);
				prevrandom = 3;
				Randomindex=GetRandomIndex();
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				PlayerPrefs.SetInt("object_no",Randomindex);
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);
				} else if (Randomindex == 1) {

					obj2.SetActive (true);
					Objective2Attack.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());

			}
		} else if (PlayerPrefs.GetInt ("object_no") == 4) {
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = DeerSprite;
			if (NoOf_Killed [4] < MaxNo_Killed [4]) {
				attackcounter.text = NoOf_Killed [4] + "/" + MaxNo_Killed [4];
			} else if (NoOf_Killed [4] == MaxNo_Killed [4]) {
				attackcounter.text = NoOf_Killed [4] + "/" + MaxNo_Killed [4];
				levelcomplete = true;
				obj5.SetActive (false);
				Objective5Attack.SetActive (false);
				prevrandom = 4;
				Randomindex=GetRandomIndex();
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				PlayerPrefs.SetInt("object_no",Randomindex);
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);
				} else if (Randomindex == 1) {

					obj2.SetActive (true);
					Objective2Attack.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());
			}
		} else if (PlayerPrefs.GetInt ("object_no") == 5) {
			GameObject.Find ("TargetImage").GetComponent<Image> ().sprite = bearSprite;
			// Uses != rather than <, so a count above the goal keeps showing the counter. When the
			// goal is reached, the text is not rewritten before switching.
			if (NoOf_Killed [5] != MaxNo_Killed [5]) {
				attackcounter.text = NoOf_Killed [5] + "/" + MaxNo_Killed [5];
			} else {
				levelcomplete = true;
				obj6.SetActive (false);
				Objective6Attack.SetActive (false);
				prevrandom = 5;
				Randomindex=GetRandomIndex();
				while (Randomindex == prevrandom)
				{
					Randomindex = GetRandomIndex();
				}
				PlayerPrefs.SetInt("object_no",Randomindex);
				if (Randomindex == 0) {
					Objective1Attack.SetActive (true);
					turnon.turnOn (0);
					obj1.SetActive (true);
				} else if (Randomindex == 1) {

					obj2.SetActive (true);
					Objective2Attack.SetActive (true);
					turnon.turnOn (1);
				} else if (Randomindex == 2) {
					obj3.SetActive (true);
					Objective3Attack.SetActive (true);
					turnon.turnOn (2);
				} else if (Randomindex == 3) {
					Objective4Attack.SetActive (true);
					turnon.turnOn (3);
					obj4.SetActive (true);
				} else if (Randomindex == 4) {
					Objective5Attack.SetActive (true);
					turnon.turnOn (4);
					obj5.SetActive (true);
				} else if (Randomindex == 5) {
					Objective6Attack.SetActive (true);
					turnon.turnOn (5);
					obj6.SetActive (true);
				}
				lvelcompltAnim.SetActive (true);
				GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
				StartCoroutine (waitforlvlcomplete ());
			}
		} 
	}
	/// <summary>
	/// Returns the inspector-set Obj_No, which this class never changes. The active objective is
	/// the "object_no" PlayerPrefs value.
	/// </summary>
	public int GetObjNo()
	{
		return Obj_No;
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so this returns 0 to 5, the
	/// objectives that have a branch.
	/// </summary>
	public int GetRandomIndex() {

		return UnityEngine.Random.Range ( 0, 6 );
	}



}
