/*
 * Holds game-wide values in static fields, so any script can read and write them without a
 * reference. For example, game_Pause stops joystick input and isTouchPressed records whether a
 * joystick is held. resetValues returns health, the timer, death, attack and pause state to their
 * starting values.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

public class StaticVariables {
	public static  bool isHorseMoving;
	public static  int mScore;
	void Start()
	{
		isGameOver = false;
	}
	public static bool soundsEnabled = true;
	public static bool TigerAttack;
	public static bool isDeathAppear;
	public static float mHealth = 100f;	
	public static bool CrocodileHealth;
	public static bool game_Pause;
	public static bool isTouchPressed;
	public static bool isJumpButton;
	public static int hurdlecrossed;
	public static bool hurdleTouched;
	public static int 	gameMode 	= 2;
	public static float timeFloat 	= 60;
	public static int score;
	public static bool isGameOver;
	public static int TigerID=1;
	public static bool iseffects=true;
	public static bool isSound=true;
	public static bool issetting=true;
	public static int currentLevel ;
	public static float xpos;

	public static float ypos;
	public static float zpos;
	public static int HorseSelect;
	public static int NoofAnimalsDied;
	public static bool isAttackAppear;
	
	
	
	
	/// <summary>
	/// Leaves scores, level, sound settings, game mode and positions unchanged.
	/// </summary>
	public static void resetValues()
	{
		CrocodileHealth = false;
		isDeathAppear = false;
		timeFloat = 60;
		NoofAnimalsDied = 0;
		mHealth = 100f;	
		TigerAttack = false;
		NoofAnimalsDied = 0;

		game_Pause = false;
		
	}
}
