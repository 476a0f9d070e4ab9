/*
 * Drives a viewer for two versions of one bull model through immediate-mode GUI buttons and a
 * speed slider. OnGUI turns clicks into changes of an animation or material index, and both
 * indices wrap around at their ends. UpdateAnimation and UpdateMaterial then apply the chosen
 * state to both bullLow and bullHigh, so the two models stay matched whichever one is active. The
 * entries of the animations array are passed to Animator.Play as state names.
 */
using UnityEngine;

public class BullScene : MonoBehaviour {
	public GameObject bullLow;
	public GameObject bullHigh;
	public GUIText animationText;
	
	public Material material0;
	public Material material1;
	public Material material2;
	
	private int animationIndex = 0;
	/// <summary>
	/// The array order is the cycling order, and Start shows entry 0 first.
	/// </summary>
	private string[] animations = new string[]{"BullIdle","BullGrazing","BullSitting","BullSeatIdle","BullRaising",
											   "BullWalking","BullWalkingTurnLeft","BullWalkingTurnRight","BullRunning","BullRunningTurnLeft",
											   "BullRunningTurnRight","BullPreCharge","BullCharging","BullRodeo","BullDeath"};
	
	/// <summary>
	/// Stays within the slider's 0.1 to 3 range and is reset to 1 on every animation change.
	/// </summary>
	private float animationSpeed = 1f;
	
	/// <summary>
	/// Starts at 1, so the first Next shows material2 and the first Previous shows material0.
	/// </summary>
	private int materialIndex = 1;
	
	void Start () {
		animationText.text = animations[0];
	}
	
	void OnGUI() {
		// With else if, the second button is not checked in a frame where the first reports a
		// click, so each event makes at most one step.
		if(GUI.Button(new Rect(10, 10, 150, 30), "Previous animation")) {
			PreviousAnimation();
		}else if(GUI.Button(new Rect(10, 50, 150, 30), "Next animation")) {
			NextAnimation();
		}
		
		GUI.Label(new Rect(10, 90, 120, 20), "Animation Speed:");
		// Comparing with the old value pushes speed to the Animators only when the slider moved,
		// not on every OnGUI call.
		float oldAnimationSpeed = animationSpeed;
		animationSpeed = GUI.HorizontalSlider (new Rect(10, 110, 150, 30), animationSpeed, 0.1f, 3f);
		if(animationSpeed != oldAnimationSpeed) {
			ChangeAnimationSpeed();
		}
		
		if(GUI.Button(new Rect(10, 170, 100, 30), "Normal")) {
			ChangeToHighPoly();
		}else if(GUI.Button(new Rect(10, 210, 100, 30), "Low Poly")) {
			ChangeToLowPoly();
		}
		
		if(GUI.Button(new Rect(10, 280, 150, 30), "Previous material")) {
			PreviousMaterial();
		}else if(GUI.Button(new Rect(10, 320, 150, 30), "Next material")) {
			NextMaterial();
		}
	}
	
	void PreviousAnimation() {
		animationIndex--;
		if(animationIndex < 0) {
			// Wraps to the last entry: with 15 names, Previous from 0 goes to 14.
			animationIndex = animations.Length - 1;
		}
		UpdateAnimation();
	}
	
	void NextAnimation() {
		animationIndex++;
		if(animationIndex > animations.Length - 1) {
			animationIndex = 0;
		}
		UpdateAnimation();
	}
	
	void UpdateAnimation() {
		// Any animation change resets the speed to 1 and applies it, so the slider also jumps back
		// to 1.
		animationSpeed = 1f;
		ChangeAnimationSpeed();
		string newAnimation = animations[animationIndex];
		animationText.text = newAnimation;
		// Both models get the same state, so they stay matched after a switch.
		bullLow.GetComponent<Animator>().Play(newAnimation);
		bullHigh.GetComponent<Animator>().Play(newAnimation);
	}
	
	void ChangeAnimationSpeed() {
		bullLow.GetComponent<Animator>().speed = animationSpeed;
		bullHigh.GetComponent<Animator>().speed = animationSpeed;
	}
	
	void ChangeToHighPoly() {
		bullLow.SetActive(false);
		bullHigh.SetActive(true);
		// Swapping models replays the current state on both and resets speed to 1.
		UpdateAnimation();
	}
	
	void ChangeToLowPoly() {
		bullLow.SetActive(true);
		bullHigh.SetActive(false);
		UpdateAnimation();
		ChangeAnimationSpeed();
	}
	
	void PreviousMaterial() {
		materialIndex--;
		if(materialIndex < 0) {
			// The bound 2 is hard-coded for the three material fields, so adding a material means
			// changing it here, in NextMaterial and in the switch.
			materialIndex = 2;
		}
		UpdateMaterial();
		ChangeAnimationSpeed();
	}
		
	void NextMaterial() {
		materialIndex++;
		if(materialIndex > 2) {
			materialIndex = 0;
		}
		UpdateMaterial();
	}
	
	void UpdateMaterial() {
		Material replacementMaterial = null;
		
		switch(materialIndex) {
		case 0:
			replacementMaterial = material0;
			break;
		case 1:
			replacementMaterial = material1;
			break;
		case 2:
			replacementMaterial = material2;
			break;
		}
	
		// The material is set on the child named bull under each model.
		bullLow.transform.FindChild("bull").renderer.material = replacementMaterial;
		bullHigh.transform.FindChild("bull").renderer.material = replacementMaterial;
	}
	
	void Update(){
	}
}
