/*
 * Activates the enemies, route objects and attack button for one of six levels, chosen by the
 * index passed to turnOn. turnOn first zeroes that level's slot in the shared NoOfKilled counter
 * and then switches on the objects wired in the Inspector for that level. Nothing in this class
 * deactivates objects, so calling turnOn again for the same level only resets its counter. Of the
 * PathManager fields, only obj1enemy1path is read, through new_path_controller.
 */
using UnityEngine;
using System.Collections;
using SWS;
public class TurnOn : MonoBehaviour
{

	#region //variables
    /// <summary>
    /// Attack buttons per level; turnOn activates only attack1button4, attack2button5,
    /// attack3button3, attack4button3, attack5button1 and attack6button1.
    /// </summary>
    public GameObject attack1button1;
    public GameObject attack1button2;
    public GameObject attack1button3;
    public GameObject attack1button4;

    public GameObject attack2button1;
    public GameObject attack2button2;
    public GameObject attack2button3;
    public GameObject attack2button4;
    public GameObject attack2button5;

    public GameObject attack3button1;
    public GameObject attack3button2;
    public GameObject attack3button3;

    public GameObject attack4button1;
    public GameObject attack4button2;
    public GameObject attack4button3;

    public GameObject attack5button1;

    public GameObject attack6button1;


    //Level1
    public GameObject obj1enemy1;
    public GameObject obj1enemy2;
    public GameObject obj1enemy3;
    /// <summary>
    /// Waypoint and collider groups are switched on together with the enemies, and only levels one
    /// and two have a collider group.
    /// </summary>
    public GameObject waypoints1;
    /// <summary>
    /// Shared kill counter, whose NoOf_Killed array is indexed by level number 0 to 5 in turnOn.
    /// </summary>
    NoOfKilled killed;    
    public GameObject colliders1;

    //Level2
    public GameObject obj2enemy1;
    public GameObject obj2enemy2;
    public GameObject obj2enemy3;
    public GameObject obj2enemy4;
    public GameObject waypoints2;
    public GameObject colliders2;

    //level3
    public GameObject obj3enemy1;
    public GameObject obj3enemy2;
    public GameObject obj3enemy3;
    public GameObject obj3enemy4;
    public GameObject waypoints3;

    //level4
    public GameObject obj4enemy1;
    public GameObject obj4enemy2;
    public GameObject obj4enemy3;
    public GameObject obj4enemy4;
    public GameObject obj4enemy5;
    public GameObject obj4enemy6;
    public GameObject waypoints4;

    //level5
    public GameObject obj5enemy1;
    public GameObject obj5enemy2;
    public GameObject obj5enemy3;

    //level6
    public GameObject obj6enemy1;
    public GameObject obj6enemy2;
    
    /// <summary>
    /// Spline paths for the enemies of levels one to four.
    /// </summary>
    public PathManager obj1enemy1path;
    public PathManager obj1enemy2path;
    public PathManager obj1enemy3path;

    ///For Level 2

    public PathManager obj2enemy1path;
    public PathManager obj2enemy2path;
    public PathManager obj2enemy3path;
    public PathManager obj2enemy4path;

    ///For level3
    public PathManager obj3enemy1path;
    public PathManager obj3enemy2path;
    public PathManager obj3enemy3path;

    //level4
    public PathManager obj4enemy1path;
    public PathManager obj4enemy2path;
    public PathManager obj4enemy3path;
    public PathManager obj4enemy4path;
    #endregion
    
	void Awake () 
	{
       
	}

	
	void Start () 
	{
        // killed is found here, so turnOn relies on Start having already run.
        killed = GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
    ///WAIT DUDE
    IEnumerator waitingforactivateobjects() 
    {
        // Only waits eight seconds and then ends.
        yield return new WaitForSeconds(8);
    }

	/// <summary>
	/// num picks the level, 0 for level one through 5 for level six; any other value does nothing.
	/// </summary>
	public void turnOn(int num)
	{
        //Level1
        if (num == 0)
		{
            // Zeroes this level's kill count before its enemies appear, so the count for the level
            // starts from zero.
            killed.NoOf_Killed[0] = 0;
            attack1button4.SetActive(true);
            obj1enemy1.SetActive(true);
            obj1enemy2.SetActive(true);
            obj1enemy3.SetActive(true);
            waypoints1.SetActive(true);
            colliders1.SetActive(true);

            // Level one is the only level that starts the eight-second wait coroutine.
            StartCoroutine(waitingforactivateobjects());
           
		}
        else if (num ==1)
		{
            killed.NoOf_Killed[1] = 0;
            attack2button5.SetActive(true);
            obj2enemy1.SetActive(true);
            obj2enemy2.SetActive(true);
            obj2enemy3.SetActive(true);
            obj2enemy4.SetActive(true);
            waypoints2.SetActive(true);
            colliders2.SetActive(true);
		}
        else if (num == 2)
        {
            // Levels three and four switch on waypoints but no collider group.
            killed.NoOf_Killed[2] = 0;
            attack3button3.SetActive(true);
            obj3enemy1.SetActive(true);
            obj3enemy2.SetActive(true);
            obj3enemy3.SetActive(true);
            obj3enemy4.SetActive(true);
            waypoints3.SetActive(true);
        }
        else if (num == 3)
        {
            killed.NoOf_Killed[3] = 0;
            attack4button3.SetActive(true);
            obj4enemy1.SetActive(true);
            obj4enemy2.SetActive(true);
            obj4enemy3.SetActive(true);
            obj4enemy4.SetActive(true);
            waypoints4.SetActive(true);
        }
        else if (num == 4)
        {
            // Levels five and six activate only a button and enemies, with no waypoints.
            killed.NoOf_Killed[4] = 0;
            attack5button1.SetActive(true);
            obj5enemy1.SetActive(true);
            obj5enemy2.SetActive(true);
            obj5enemy3.SetActive(true);
        }
        else if (num == 5)
        {
            killed.NoOf_Killed[5] = 0;
            attack6button1.SetActive(true);
            obj6enemy1.SetActive(true);
            obj6enemy2.SetActive(true);
        }
		
	}
	
	/// <summary>
	/// Always returns level one's first enemy path, whichever level is active.
	/// </summary>
	public PathManager new_path_controller() {
		return obj1enemy1path;
	}
}
