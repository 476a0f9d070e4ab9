/*
 * Drives the player from an on-screen joystick that uses touches on Android and iPhone and the
 * left mouse button elsewhere. Update decides whether the stick is held and where the pointer is.
 * While the stick is held and the pointer stays in the left quarter of the screen, moveJoyStick
 * sets the knob, joyDelta, speed and the walk or run clip. movePlayerWithRotation then turns the
 * player by joyDelta and moves it along its facing. onAttack and onJump stop the current clip and
 * start the new one 0.03 seconds later, and the jump also pushes the rigidbody up.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStickMouse : MonoBehaviour 
{
	public bool 	isMovingBackWard=false;
	public Transform player;											// Player's transform
	public GameObject playerObj;
	public GameObject MainCamera;
	public	float playerSpeed 	= .5f;									// Player's walk/run speed multiplier
	public	float maxJoyDelta 	= .05f; 								// Maximum movement allowed by the joystick
	private float speed=1f;												//speed of tyrannosaurus
	private	Vector3 joystickOriginalPos	= new Vector3(0,0,0);		// Joystick original or base position
	private	Vector3 joyDelta;											// Joystick's differece from original location in x, y and z
	private	Transform 	joyTrans;										// Joystick transform for manipulation
	/// <summary>
	/// Start replaces both arrays with fixed clip names, so values set in the inspector are not
	/// kept.
	/// </summary>
	public string[]		AnimationClipsIdle;
	public string[]		AnimationClipsWalk;
	public string jumpAnimation;
	public bool isJoyStickTouched = false;
	float distanceSpeed=0;
	private Vector3 TouchPosition;
	private CharacterController controller;
	private int fingerId;
	private AudioScript mAudioScript;
	public GameObject Target;
	public bool isAttack=false;
	private string Prev_Anim;
	public float JumpSpeed;
	/// <summary>
	/// Starts at 1 here, so idle indices go 1, 2, 1, 2.
	/// </summary>
	public int animIndex = 1;

	void Start()
	{
		
		Prev_Anim = "idle";
		player.animation ["run"].speed = 1f;
		player.animation ["walk"].speed = 1f;
		joyTrans = this.transform;
		joystickOriginalPos = this.transform.position;

		controller = player.gameObject.GetComponent <CharacterController>();
	
		AnimationClipsIdle = new string []  { "idle","idle","idle"};
		AnimationClipsWalk = new string []  { "walk","run","walk"};
		jumpAnimation = "Jump";

		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller = player.GetComponent<CharacterController>();
		JumpSpeed=10f;
	}
	void Update()
	{
		if (Application.platform == RuntimePlatform.Android
		    || Application.platform == RuntimePlatform.IPhonePlayer) {
			// On mobile the held state is rebuilt every frame, so the stick counts as held only
			// while some touch lies over the texture. The first such touch supplies TouchPosition
			// and fingerId.
			isJoyStickTouched = false;
			for (int i = 0; i < Input.touchCount; i++) {
				if (guiTexture != null) {
					
					if (guiTexture.HitTest (Input.GetTouch (i).position)
						&& (isJoyStickTouched == false)) {
						TouchPosition = Input.GetTouch (i).position;
						isJoyStickTouched = true;
						fingerId = Input.GetTouch (i).fingerId;
					}

				}
				// A touch ending with the stored fingerId releases the stick. Setting fingerId to
				// -1 means no touch matches until a new one is captured.
				if (Input.GetTouch (i).phase == TouchPhase.Ended) {
					if (Input.GetTouch (i).fingerId == fingerId) {
						isJoyStickTouched = false;
						joyTrans.position = joystickOriginalPos;
						fingerId = -1;
						runIdleAnim ();
					}
				
				}
				
			}
			
			
		} else if (Input.GetMouseButtonDown (0)) {
			// On desktop, a press that hits the texture holds the stick until the button is
			// released anywhere. isJoyStickTouched keeps its value between those frames.
			if (guiTexture != null) {
				if (guiTexture.HitTest (Input.mousePosition)) {
					print("Joystick Touch");
					isJoyStickTouched = true;
					StaticVariables.isTouchPressed=true;

				}

			}
		} else if (Input.GetMouseButtonUp (0)) {
					isJoyStickTouched = false;
						joyTrans.position = joystickOriginalPos;
				StaticVariables.isTouchPressed=false;
				print("Joystick Touch Not");
				runIdleAnim ();
		}
		if (isJoyStickTouched) {
						// On mobile the left-quarter test reads the joystick's own touch, as
						// moveJoyStick does.
						Vector3 position = Input.mousePosition;
						if (Application.platform == RuntimePlatform.Android
						    || Application.platform == RuntimePlatform.IPhonePlayer)
							position = TouchPosition;
						if (position.x < Screen.width / 4) {
								joyTrans.position = moveJoyStick ();
								movePlayerWithRotation ();
						} else {
								isJoyStickTouched = false;
								joyTrans.position = joystickOriginalPos;
		
		
								runIdleAnim ();
						}
				}
	}
	Vector3 moveJoyStick()
	{
		// The normalized pointer offset is clamped to maxJoyDelta. Below 0.04 gives a slow walk,
		// 0.04 to 0.07 a walk at speed 1.5, and above that a run at speed 3.
		float xPosition = Input.mousePosition.x / Screen.width;
		float yPosition = Input.mousePosition.y / Screen.height;
		if (Application.platform == RuntimePlatform.Android
		    || Application.platform == RuntimePlatform.IPhonePlayer) {
			xPosition = TouchPosition.x / Screen.width;
			yPosition = TouchPosition.y / Screen.height;
		}

		Vector3 joyPosition = Vector3.ClampMagnitude(new Vector3(xPosition-joystickOriginalPos.x,yPosition-joystickOriginalPos.y, 0), maxJoyDelta) + joystickOriginalPos;
		
		joyDelta =new Vector3(-1*(joyPosition.y - joystickOriginalPos.y), 0, joyPosition.x - joystickOriginalPos.x);
		distanceSpeed=Vector3.Distance(joyPosition,joystickOriginalPos);
		
		// Uses the knob position from the previous frame. Below y 0.11, the walk clip plays
		// backwards.
		if (joyTrans.position.y < 0.11)
			isMovingBackWard = true;
		else
			isMovingBackWard = false;
		if (distanceSpeed < 0.04 || isMovingBackWard) {
			Prev_Anim="walk";
			player.animation["walk"].speed=isMovingBackWard ? -1f : 1f;
			speed = 1f;
			runWalkAnim (2);
		} else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07) {
			Prev_Anim="walk";
			player.animation ["walk"].speed = 1f;
			speed = 1.5f;
			runWalkAnim (0);
		} else if (distanceSpeed > 0.07) {
			Prev_Anim="run";

			player.animation ["walk"].speed = 1f;
			speed = 3f;
			runWalkAnim(1);
		}
		
		return joyPosition;
	}
	
	public void runIdleAnim()
	{
		Prev_Anim="idle";

		player.animation.Play(AnimationClipsIdle[animIndex]);
		animIndex++;
		if(animIndex>2){
			animIndex=1;
		}

	}
	public void runWalkAnim(int animIndexX)
	{
		Prev_Anim="walk";
		player.animation.Play(AnimationClipsWalk[animIndexX]);
	}
	
	public void movePlayerWithRotation()
	{	
	// A sideways push only turns the player, while forward motion runs whenever the stick is held.
	// Moving backwards is a fixed 10 units per second. Otherwise speed is playerSpeed * speed, for
	// example 0.5 * 3 = 1.5 units per second when running.
	player.Rotate(player.up * joyDelta.z * speed * 10);
			if (isMovingBackWard) {
				controller.Move(player.TransformDirection(Vector3.forward*Time.deltaTime * 10 * -1));
			} else {
				controller.Move (player.TransformDirection (Vector3.forward * Time.deltaTime * playerSpeed * speed));
		}

	}
	/// <summary>
	/// Sets isAttack, stops the current clip, and plays "attack" 0.03 seconds later.
	/// </summary>
	public void onAttack()
	{
		isAttack = true;
		player.animation.Stop (Prev_Anim);
		StartCoroutine (waitfornewAnim ());
	}
	IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds(0.03f);
		player.animation.Play ("attack");
	}
	public void onJump()
	{
		player.animation.Stop (Prev_Anim);
		StartCoroutine (waitforJumpAnim());
	}
	/// <summary>
	/// Plays "jump" and adds a single upward force of JumpSpeed, which Start sets to 10.
	/// player.rigidbody must exist for this call.
	/// </summary>
	IEnumerator waitforJumpAnim()
	{
		yield return new WaitForSeconds(0.03f);
		player.animation.Play("jump");
		player.rigidbody.AddForce (Vector3.up * JumpSpeed);
	}

}
