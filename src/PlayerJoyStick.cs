/*
 * Drives the player character from an on-screen touch joystick, with the Space key for attacks.
 * Update captures the first touch that lands on this object's GUITexture and follows that finger
 * while it stays in the left quarter of the screen. Each frame, moveJoyStick moves the knob, then
 * movePlayerWithRotation turns and moves the player using the joyDelta and speed that moveJoyStick
 * leaves behind. Letting go returns the knob to its base and plays idle. Attacks stop the current
 * clip and play "attack" with a roar, while isAttack and Once block movement and repeat attacks.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class PlayerJoyStick : MonoBehaviour
{
	public	Transform player;										// Player's transform
	private CharacterController controller;
	public	float playerSpeed = .5f;								// Player's walk/run speed multiplier
	public	float maxJoyDelta =.05f; 								// Maximum movement allowed by the joystick
	private float speed=1f;											 //speed of tyrannosaurus
	public  GameObject MainCamera;
	private bool isMovingBackWard=false;
	Vector3 joystickOriginalPos=new Vector3(0,0,0);					// Joystick original or base position
	Vector3 joyDelta;												// Joystick's differece from original location in x, y and z
	Transform joyTrans;												// Joystick transform for manipulation
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	public bool isJoyStickTouched=false;
	float distanceSpeed=0;
	AudioScript mAudioScript;
	/// <summary>
	/// fingerToWatch identifies the captured touch across frames. touchToWatch is that touch's
	/// index in this frame's touch list, or -1 when it is not found.
	/// </summary>
	int touchToWatch=-1;
	int fingerToWatch=-1;
	int animIndex=2;
	string Prev_Anim;
	public bool isWallAppear;
	public GameObject Target;
	public bool isAttack=false;
	public bool Once=false;
	void Start()
	{
		isAttack = false;
		Prev_Anim = "idle";
		player.animation["run"].speed = 1f;
		player.animation["walk"].speed = 1f;
		joyTrans = this.transform;
		joystickOriginalPos = this.transform.position;
		controller = player.gameObject.GetComponent <CharacterController>();
		AnimationClipsIdle = new string []  { "idle","idle","idle"};
		AnimationClipsWalk = new string []  { "walk","run","walk"};
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller = player.GetComponent<CharacterController>();


	
	}

	void Update()
	{
		// Checked before the pause test, so Space can start an attack even while game_Pause is
		// set.
		if (Input.GetKey (KeyCode.Space)) {
			PlayAttackAnim ();
		}
		if (!StaticVariables.game_Pause) {



			if (Input.touchCount > 0 && isJoyStickTouched == false) {

				for (int i = 0; i < Input.touchCount; i++) {

						if (guiTexture != null) {

								// The first touch that hits the joystick texture is captured by
								// its fingerId. Later touches are not checked until all touches end.
								if (guiTexture.HitTest (Input.GetTouch (i).position)) {
					
												isJoyStickTouched = true;
					StaticVariables.isTouchPressed=true;
												fingerToWatch = Input.GetTouch (i).fingerId;
												break;
								} 
						}
				}

			} else if (Input.touchCount == 0 && isJoyStickTouched == true) {
						// This release fires only when every finger is off the screen, not just
						// the joystick finger.
						isJoyStickTouched = false;
					StaticVariables.isTouchPressed=false;
					
						joyTrans.position = joystickOriginalPos;
						touchToWatch = -1;
						runIdleAnim();
			}


			if (isJoyStickTouched == true && Input.touchCount > 0) {

							// The watched finger's index is found again each frame, as an earlier
							// finger lifting moves it. If it leaves the left quarter, or is gone,
							// the stick lets go.
							touchToWatch = -1;
							for (int i = 0; i < Input.touchCount; i++)
								if (Input.GetTouch (i).fingerId == fingerToWatch)
									touchToWatch = i;
							// Screen.width / 4 is integer division. On a 1280-pixel-wide screen,
							// the stick lets go once the finger passes x = 320.
							if (touchToWatch >= 0 && Input.GetTouch (touchToWatch).position.x < Screen.width / 4) {
								
								// During an attack the knob and player stay put, but the finger
								// stays captured.
								if (!isAttack) {
									joyTrans.position = moveJoyStick ();
									movePlayerWithRotation ();
								}
							} else {
											isJoyStickTouched = false;
											joyTrans.position = joystickOriginalPos;
											runIdleAnim ();
										}
	
					}	
		}
	}
	
	Vector3 moveJoyStick()
	{
		// Touch pixels are divided by the screen size to give 0 to 1 values. These are compared
		// with the joystick object's own position, so that position must be in the same normalized
		// space.
		float xPosition = Input.GetTouch (touchToWatch).position.x / Screen.width;
		float yPosition = Input.GetTouch (touchToWatch).position.y / Screen.height;
		// Example: with base (0.1, 0.15, 0) and a touch at (0.2, 0.15), the offset (0.1, 0) is
		// clamped to length 0.05. That gives knob (0.15, 0.15), distanceSpeed 0.05 (walk at speed
		// 1.5) and joyDelta (0, 0, 0.05).
		Vector3 joyPosition = Vector3.ClampMagnitude(new Vector3(xPosition-joystickOriginalPos.x,yPosition-joystickOriginalPos.y, 0), maxJoyDelta) + joystickOriginalPos;
	
		// The vertical knob offset goes into x, negated, and the horizontal offset into z.
		// movePlayerWithRotation turns on z and moves on both.
		joyDelta = new Vector3(-1 * (joyPosition.y - joystickOriginalPos.y), 0, joyPosition.x - joystickOriginalPos.x);

		distanceSpeed=Vector3.Distance(joyPosition,joystickOriginalPos);

		// Reads the knob position from the previous frame, because Update assigns this method's
		// result afterwards. A knob below y 0.11 plays the walk clip backwards at speed 1.
		if (joyTrans.position.y < 0.11)
			isMovingBackWard = true;
		else
			isMovingBackWard = false;
		if (!isAttack) {
			if (distanceSpeed < 0.04 || isMovingBackWard) {
				Prev_Anim = "walk";
				player.animation ["walk"].speed = isMovingBackWard ? -1f : 1f;
				speed = 1f;
				runWalkAnim (2);

			} else if (distanceSpeed >= 0.04 && distanceSpeed <= 0.07) {
				Prev_Anim = "walk";
				player.animation ["walk"].speed = 1f;
				speed = 1.5f;
				runWalkAnim (0);
			} else if (distanceSpeed > 0.07) {
				Prev_Anim = "run";

				player.animation ["walk"].speed = 1f;
				speed = 3f;
				runWalkAnim (1);
			}
		}
		return joyPosition;
	}
	
	/// <summary>
	/// animIndex starts at 2 and then alternates 1, 2, 1, and so on. Every entry is "idle", so the
	/// same clip plays either way.
	/// </summary>
	public void runIdleAnim()
	{
		Prev_Anim = "idle";
		player.animation.Play(AnimationClipsIdle[animIndex]);
		animIndex++;
		if(animIndex>2){
			animIndex=1;
		}
	}
	public void runWalkAnim(int animIndexX)
	{
		Prev_Anim = "walk";
		player.animation.Play(AnimationClipsWalk[animIndexX]);
	}
	
	public void movePlayerWithRotation()
	{

		// The turn is joyDelta.z * speed * 10 degrees per frame, not scaled by frame time. Pushing
		// up makes joyDelta.x negative, and the -1 turns that into forward motion. At full push
		// and run speed, with the default playerSpeed, that is 0.05 * 0.5 * 3 * 10 = 0.75 units
		// per second.
		player.Rotate(player.up * joyDelta.z *speed*10);
			controller.Move((player.forward * joyDelta.x - player.right * joyDelta.z) * playerSpeed * Time.deltaTime * -1 * speed * 10);


	}
	/// <summary>
	/// Stops the current clip, then plays "attack" with the roar 0.03 seconds later. Unlike
	/// PlayAttackAnim, it leaves Once and isAttack alone.
	/// </summary>
	public void onAttack()
	{
		player.animation.Stop(Prev_Anim);
		StartCoroutine(waitfornewAnim());
	
	}
	IEnumerator waitfornewAnim()
	{
		yield return new WaitForSeconds(0.03f);
		player.animation.Play ("attack");
		GameObject.Find ("Dino Roar").GetComponent<AudioSource> ().Play ();
	}
	public void PlayAttackAnim()
	{
		if (Once == false) {
			Once = true;
			GameObject.Find ("Dino Roar").GetComponent<AudioSource> ().Play ();
			player.animation.Stop (Prev_Anim);
			StartCoroutine (PlayingAttackAnim ());
		}
	}
	/// <summary>
	/// The attack starts after 0.3 seconds. Once, set at the press, and isAttack stay set until the
	/// clip's length has passed, which blocks movement and repeat attacks.
	/// </summary>
	IEnumerator PlayingAttackAnim()
	{
		yield return new WaitForSeconds(.3f);
		player.animation.Play ("attack");
		StartCoroutine (WaitingForAttackAnim());
		isAttack = true;

	}
	IEnumerator WaitingForAttackAnim()
	{
		// Waits the attack clip's length from when the clip starts, then lets movement and the
		// next attack through.
		yield return new WaitForSeconds(player.animation["attack"].length);
		Once = false;
		isAttack = false;
	} 
	/// <summary>
	/// Clears Once after one second without touching isAttack.
	/// </summary>
	IEnumerator SettingOnceValue()
	{
		yield return new WaitForSeconds(1f);
		Once = false;
	} 

	/// <summary>
	/// Freezes joystick movement for one attack clip's length without playing an attack.
	/// </summary>
	public void Pause()
	{
		isAttack = true;
		StartCoroutine (PauseForAMovement ());
	}

	IEnumerator PauseForAMovement()
	{
		yield return new WaitForSeconds(player.animation["attack"].length);
		isAttack = false;
	}
}
