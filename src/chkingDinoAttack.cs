/*
 * Per-enemy script that swaps in a tag-specific attack button when the Dino enters its trigger.
 * When onAttack is called, it runs a chain of timed coroutines: after 0.3 s the Dino's attack
 * animation and roar, then the enemy's spline movement and run animation stop, the kill is
 * counted, the die animation plays, and two seconds later the general attack button comes back and
 * this enemy is deactivated. Addonce makes each death count once, in the NoOf_Killed slot named by
 * the object_no PlayerPrefs value. Awake looks up the JoyStick and Killed_CountScript objects by
 * name, so both must be in the scene.
 */
using UnityEngine;
using System.Collections;

public class chkingDinoAttack : MonoBehaviour {

    public float Distance;
    public GameObject Dino;
    public GameObject AttackButton;///this is the attack button
    public GameObject AttackButton2;
    public GameObject AttackButton1;
    public GameObject AttackButton3;
    public GameObject AttackButton4;
    public bool DieOnce;
    NoOfKilled killed;
    int index;
    public bool once;
    public bool isAttack;
    public float AttackThreshold;
    /// <summary>
    /// Goes up by one on every attack in waitfornewAnim; nothing in this script resets it.
    /// </summary>
    public int Attackcount;
    /// <summary>
    /// Guards the kill increment so one death adds only one to NoOf_Killed; it is cleared when the
    /// enemy is deactivated.
    /// </summary>
    bool Addonce;

    PlayerJoyStick joystick;

    void Awake()
    {
        joystick = GameObject.Find("JoyStick").GetComponent<PlayerJoyStick>();
        killed = GameObject.Find("Killed_CountScript").GetComponent<NoOfKilled>();
        // index is fixed at Awake and used only in Start to zero that slot.
        index = killed.GetObjNo();//For getting the exact index from where the enemy is attacking
        print("INdex value is: " + index);///from this index we'll be able to know the position of enemy vs positon of the dino 
    }

	// Use this for initialization
	void Start ()
    {
        DieOnce = false;
        killed.NoOf_Killed[index] = 0;// For restting the indiviual index no of raptor once the button is clicked for moving in next levels
     
        once = false;

    }


    void Update()
    {
        // Logs the object_no preference every frame; the same key picks the slot counted in
        // waitfordestroy.
        print("PLayer pref value is " + PlayerPrefs.GetInt("object_no"));


        if (Input.GetKey(KeyCode.Space))
        {

        }

    }

    
    void OnTriggerEnter(Collider other)
    {
        // Checks the root's tag, so a collider on any child of the Dino counts.
        if (other.transform.root.tag == "Dino")
        {
            // The enemy's own tag picks the button: EnemyN and Obj2enemyN share AttackButtonN, and
            // any other tag leaves the buttons unchanged.
            if (gameObject.transform.gameObject.tag == "Enemy1" || gameObject.transform.gameObject.tag == "Obj2enemy1")
            {
                print("ya naaam hai " + gameObject.transform.gameObject.tag);
                AttackButton1.SetActive(true);
                AttackButton.SetActive(false);
                isAttack = true;

            }
            else if (gameObject.transform.gameObject.tag == "Enemy2" || gameObject.transform.gameObject.tag == "Obj2enemy2")
            {
                print("ya naaam hai " + gameObject.transform.gameObject.tag);
                AttackButton2.SetActive(true);
                AttackButton.SetActive(false);
                isAttack = true;

            }

            else if (gameObject.transform.gameObject.tag == "Enemy3" || gameObject.transform.gameObject.tag == "Obj2enemy3")
            {
                print("ya naaam hai " + gameObject.transform.gameObject.tag);
                AttackButton3.SetActive(true);
                AttackButton.SetActive(false);
                isAttack = true;

            }
            else if (gameObject.transform.gameObject.tag == "Enemy4" || gameObject.transform.gameObject.tag == "Obj2enemy4")
            {
                AttackButton4.SetActive(true);
                AttackButton.SetActive(false);
                isAttack = true;

            }

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.root.tag == "Dino")
        {
        }
    }

    /// <summary>
    /// Each call starts its own chain, and Addonce keeps overlapping chains from counting the kill
    /// twice.
    /// </summary>
    public void onAttack()
    {
        StartCoroutine(waitfornewAnim());
    }

    IEnumerator waitfornewAnim()
    {
        // The whole chain to deactivation takes 4 s (0.3 + 0.5 + 0.7 + 0.5 + 2).
        yield return new WaitForSeconds(0.3f);


        // Uses the legacy Animation component, so the Dino needs a clip named attack, and the
        // scene needs an object named Dino Roar with an AudioSource.
        Dino.animation.Play("attack");
        GameObject.Find("Dino Roar").GetComponent<AudioSource>().Play();

        // Pauses the joystick for the attack; nothing in this script resumes it.
        joystick.Pause();

        Attackcount++; 

        StartCoroutine(waitforDieAnim());
    }

    IEnumerator waitforDieAnim()
    {
        yield return new WaitForSeconds(0.5f);
        // DieOnce is set here and cleared in waitford, but this script never reads it.
        DieOnce = true;
        print("Raptor is going to die!!!!");
        StartCoroutine(waitDieAnim());
    }
    IEnumerator waitDieAnim()
    {
        yield return new WaitForSeconds(0.7f);
        // Stops this enemy on its spline path and stops its run clip before it dies.
        gameObject.GetComponent<SWS.splineMove>().Pause();
        gameObject.animation.Stop("run");
        StartCoroutine(waitfordestroy());
    }
    IEnumerator waitfordestroy()
    {
        yield return new WaitForSeconds(0.5f);

        if (Addonce == false)
        {
            // Counts into the slot read from object_no at this moment, not the index taken in
            // Awake.
            killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")]++;
            Addonce = true;
        }
        gameObject.animation.Play("die");

        StartCoroutine(waitford());

    }

    IEnumerator waitford()
    {
        yield return new WaitForSeconds(2);
        // Each tag restores the general button in place of the one its OnTriggerEnter showed.
        if (gameObject.transform.gameObject.tag == "Enemy1" || gameObject.transform.gameObject.tag == "Obj2enemy1")
        {
            AttackButton1.SetActive(false);
            AttackButton.SetActive(true);
        }
        else if (gameObject.transform.gameObject.tag == "Enemy2" || gameObject.transform.gameObject.tag == "Obj2enemy2")
        {
            AttackButton2.SetActive(false);
            AttackButton.SetActive(true);
        }
        else if (gameObject.transform.gameObject.tag == "Enemy3" || gameObject.transform.gameObject.tag == "Obj2enemy3")
        {
            AttackButton3.SetActive(false);
            AttackButton.SetActive(true);
        }
        else if (gameObject.transform.gameObject.tag == "Enemy4" || gameObject.transform.gameObject.tag == "Obj2enemy4")
        {
            AttackButton4.SetActive(false);
            AttackButton.SetActive(true);
        }

        

        // Deactivating this object also stops any coroutines still running on it.
        gameObject.SetActive(false);

        // The flags are cleared after deactivation, so the enemy can die and be counted again once
        // it is re-enabled.
        DieOnce = false;

        Addonce = false;
        
    }
}
