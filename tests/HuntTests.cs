/*
 * Checks the hunting: moving the player Trex with the mouse or touch joystick, attacking, and how
 * each kind of prey (raptors, a deer, a bear and an enemy Trex) reacts to trigger events and
 * onAttack messages, along with the attack buttons and attackcounter that follow. Position reads
 * an object's world position through the stub Transform. GameObject.Find returns the first active
 * object with that name, or null, so the object must be active when it is read.
 */
using UnityEngine;
using Xunit;

public class HuntTests {

	static Vector3 Position (string name)
	{
		return GameObject.Find (name).transform.position;
	}

	[Fact]
	public void MouseJoystickWalksTurnsAndBacksTheTrex ()
	{
		// A press at 600,300, away from the joystick, moves nothing; the joystick takes the press
		// at 80,72 and logs Joystick Touch.
		Play.Start ("Level1", "wait 2.1", "mouse down 600 300", "mouse 620 330", "wait 0.5");
		Assert.Equal (0, Position ("Trex").z);
		Assert.Contains ("Joystick Touch", Play.Do ("mouse up", "mouse down 80 72"));
		// A drag of 28 pixels from the press point walks the Trex forward 0.6 to 1 unit in one
		// second.
		Play.Do ("mouse 80 100", "wait 1");
		Assert.InRange (Position ("Trex").z, 0.6f, 1f);
		Assert.Contains ("anim=walk", Play.Show ("Trex"));
		Play.Do ("mouse 120 72", "wait 1");
		Assert.Contains ("facing=4", Play.Show ("Trex"));
		Vector3 before = Position ("Trex");
		// A drag of 52 pixels the other way moves it more than 4 units in half a second, with walk
		// playing at negative speed.
		Play.Do ("mouse 80 20", "wait 0.5");
		Assert.True (Vector3.Distance (before, Position ("Trex")) > 4);
		Assert.True (GameObject.Find ("Trex").animation ["walk"].speed < 0);
		Play.Do ("mouse 300 72");
		Assert.Contains ("anim=idle", Play.Show ("Trex"));
		Assert.Contains ("pos=(0.10, 0.15, 0.00)", Play.Show ("JoyStick"));
		Play.Do ("mouse up", "send JoyStick onAttack", "wait 0.1");
		Assert.Contains ("anim=attack", Play.Show ("Trex"));
		Play.Do ("send JoyStick onJump", "wait 0.1");
		Assert.Contains ("anim=jump", Play.Show ("Trex"));
		Assert.Equal (10, GameObject.Find ("Trex").rigidbody.velocity.y);
		Assert.Equal (1.5f, GameObject.Find ("Trex").animation ["attack"].speed);
	}

	[Fact]
	public void TouchJoystickOnAndroidWalksAndSpaceAttacks ()
	{
		Play.Start ("MainMenu", "platform Android", "load Level1", "wait 2.1");
		Assert.Contains ("PlayerJoyStickMouse=off PlayerJoyStick=on", Play.Show ("JoyStick"));
		Play.Do ("touch 80 72", "touch 80 110", "wait 1");
		Assert.InRange (Position ("Trex").z, 0.3f, 1f);
		Assert.Contains ("sound=Dino Roar", Play.Do ("key space", "show \"Dino Roar\""));
		Play.Do ("wait 0.4");
		Assert.Contains ("anim=attack", Play.Show ("Trex"));
		float z = Position ("Trex").z;
		Play.Do ("wait 0.5");
		// While the Space attack plays, the Trex holds its place even though the touch is still
		// held.
		Assert.Equal (z, Position ("Trex").z);
		Play.Do ("touch up", "wait 0.1");
		Assert.Contains ("anim=idle", Play.Show ("Trex"));
	}

	[Fact]
	public void RaptorInRangeGetsItsOwnButtonAndDiesOnAttack ()
	{
		Play.Start ("Level1", "wait 2.1", "trigger obj1enemy1 enter");
		Assert.Contains ("active=True", Play.Show ("AttackButton1"));
		Assert.Contains ("active=False", Play.Show ("AttackButton"));
		Assert.Contains ("anim=run", Play.Show ("obj1enemy1"));
		Play.Do ("send obj1enemy1 onAttack", "wait 0.4");
		Assert.Contains ("anim=attack", Play.Show ("Trex"));
		Assert.Contains ("sound=Dino Roar", Play.Show ("Dino Roar"));
		// The raptor dies 2.1 s after the attack and the counter reaches 1/3; two seconds later it
		// is hidden and the general button is back.
		Play.Do ("wait 1.7");
		Assert.Contains ("anim=die", Play.Show ("obj1enemy1"));
		Assert.Contains ("text=\"1/3\"", Play.Show ("attackcounter"));
		Play.Do ("wait 2");
		Assert.Contains ("active=False", Play.Show ("obj1enemy1"));
		Assert.Contains ("active=False", Play.Show ("AttackButton1"));
		Assert.Contains ("active=True", Play.Show ("AttackButton"));
		// obj1enemy4 also disappears after its attack, but the counter stays at 1/3.
		Play.Do ("trigger obj1enemy4 enter", "send obj1enemy4 onAttack", "wait 4.1");
		Assert.Contains ("active=False", Play.Show ("obj1enemy4"));
		Assert.Contains ("active=False", Play.Show ("AttackButton4"));
		Assert.Contains ("text=\"1/3\"", Play.Show ("attackcounter"));
	}

	[Fact]
	public void SecondObjectiveRaptorGivesTheGeneralButtonBack ()
	{
		Play.Start ("Level2", "trigger obj2enemy2 enter");
		Assert.Contains ("active=True", Play.Show ("AttackButton2"));
		Play.Do ("send obj2enemy2 onAttack", "wait 4.1");
		Assert.Contains ("active=False", Play.Show ("AttackButton2"));
		Assert.Contains ("active=True", Play.Show ("AttackButton"));
		Assert.Contains ("text=\"1/4\"", Play.Show ("attackcounter"));
	}

	[Fact]
	public void DeerRunsWhenDetectedAndDiesOnAttack ()
	{
		Play.Start ("Level5", "key space", "wait 6");
		Assert.Contains ("text=\"0/3\"", Play.Show ("attackcounter"));
		Assert.Contains ("active=True", Play.Show ("obj5enemy1"));
		Play.Do ("trigger obj5enemy1 enter");
		Assert.Contains ("anim=deer_trotting", Play.Show ("obj5enemy1"));
		Assert.Contains ("splineMove=on", Play.Show ("obj5enemy1"));
		Assert.Contains ("active=True", Play.Show ("AttackButton1"));
		float x = Position ("obj5enemy1").x;
		// The deer keeps moving along x after the attack, dies 3.3 s after it and is hidden 2 s
		// later.
		Play.Do ("send obj5enemy1 onAttack", "wait 0.5");
		Assert.True (Position ("obj5enemy1").x > x);
		Play.Do ("wait 2.8");
		Assert.Contains ("anim=deer_died", Play.Show ("obj5enemy1"));
		Assert.Contains ("text=\"1/3\"", Play.Show ("attackcounter"));
		Play.Do ("wait 2");
		Assert.Contains ("active=False", Play.Show ("obj5enemy1"));
		Play.Do ("trigger obj5enemy2 enter", "trigger obj5enemy2 exit");
		Assert.Contains ("active=False", Play.Show ("AttackButton2"));
		Assert.Contains ("active=True", Play.Show ("AttackButton"));
	}

	[Fact]
	public void BearRunsWhenDetectedAndIsDestroyedOnAttack ()
	{
		Play.Start ("Level6", "key space", "wait 5");
		Assert.Contains ("text=\"0/2\"", Play.Show ("attackcounter"));
		Play.Do ("trigger obj6enemy2 enter");
		Assert.Contains ("anim=run", Play.Show ("obj6enemy2"));
		Assert.Contains ("active=True", Play.Show ("AttackButton8"));
		Play.Do ("send obj6enemy2 onAttack", "wait 3.6");
		Assert.Contains ("anim=4LegsDeath", Play.Show ("obj6enemy2"));
		Assert.Contains ("text=\"1/2\"", Play.Show ("attackcounter"));
		Play.Do ("wait 1");
		// The bear is destroyed within a second of dying, so Show no longer finds it.
		Assert.Contains ("no object \"obj6enemy2\"", Play.Show ("obj6enemy2"));

		Play.Start ("Level1", "wait 2.1");
		// The second part switches Level1 to objective 6 by setting object_no to 5 and calling
		// turnOn(5) directly, then expects 1/2 after a kill.
		PlayerPrefs.SetInt ("object_no", 5);
		GameObject.Find ("onAllButtonsAndobject").GetComponent<TurnOn> ().turnOn (5);
		Play.Do ("trigger obj6enemy1 enter", "send obj6enemy1 onAttack", "wait 4");
		Assert.Contains ("text=\"1/2\"", Play.Show ("attackcounter"));
	}

	[Fact]
	public void EnemyTrexBitesThePlayerToDeathOrDiesOfItsAttacks ()
	{
		Play.Start ("Level3");
		Vector3 toPlayer = Position ("Trex") - Position ("obj3enemy1");
		// The enemy starts facing the player: its forward vector scaled to the distance lands
		// within 0.01 of the offset to the player.
		Assert.True (Vector3.Distance (GameObject.Find ("obj3enemy1").transform.forward * toPlayer.magnitude, toPlayer) < 0.01f);
		Play.Do ("trigger obj3enemy1 enter", "wait 1.5");
		Assert.Contains ("active=True", Play.Show ("AttackButton2"));
		Assert.Contains ("anim=attack", Play.Show ("obj3enemy1"));
		Assert.Contains ("size=1", Play.Show ("HealthBar"));
		Play.Do ("trigger obj3enemy1 stay", "wait 3.1");
		// One stay and 3.1 s halve the health bar; a second stay and 4.1 s kill the player and
		// hide the joystick, and level_fail opens 3 s later.
		Assert.Contains ("size=0.5", Play.Show ("HealthBar"));
		Play.Do ("trigger obj3enemy1 stay", "wait 4.1");
		Assert.Contains ("active=False", Play.Show ("JoyStick"));
		Assert.Contains ("anim=die", Play.Show ("Trex"));
		Play.Do ("wait 3");
		Assert.Contains ("active=True", Play.Show ("level_fail"));

		Play.Start ("Level3");
		// Twenty stays 0.25 s apart, five seconds in all, leave the health bar full, unlike a
		// single stay followed by a longer wait.
		for (int i = 0; i < 20; i++)
			Play.Do ("trigger obj3enemy1 stay", "wait 0.25");
		Assert.Contains ("size=1", Play.Show ("HealthBar"));

		// Two attacks leave the enemy alive and the third kills it; after that, object_no is not
		// 2, a fourth attack leaves the counter at 0, and the body is hidden 4 s after that fourth
		// attack.
		Play.Start ("Level3", "send obj3enemy1 onAttack", "send obj3enemy1 onAttack", "wait 1.1");
		Assert.Contains ("active=True", Play.Show ("obj3enemy1"));
		Play.Do ("send obj3enemy1 onAttack", "wait 1.1");
		Assert.Contains ("anim=die", Play.Show ("obj3enemy1"));
		Assert.NotEqual (2, PlayerPrefs.GetInt ("object_no"));
		Play.Do ("send obj3enemy1 onAttack", "wait 1.1");
		Assert.Contains ("text=\"0/", Play.Show ("attackcounter"));
		Play.Do ("wait 2.9");
		Assert.Contains ("active=False", Play.Show ("obj3enemy1"));
	}
}
