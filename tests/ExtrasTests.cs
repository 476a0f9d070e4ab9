/*
 * Runs smaller scripts through command strings given to Play: the audio codes on HudCamera, the
 * four-camera switch, the bull demo screen, the ad and services buttons, screen scaling in Utils
 * and StaticVariables.resetValues. Play.Do returns the output of its commands and Play.Show
 * returns an object's status text, and the tests search both with Contains. Static state changed
 * here, soundsEnabled and the screen size, is put back in finally blocks so that later tests see
 * the defaults even when an assert fails.
 */
using UnityEngine;
using Xunit;

public class ExtrasTests {

	[Fact]
	public void AudioScriptPlaysEachCodeOnceAndOnlyStopsMusicWhenSoundsAreOff ()
	{
		// Codes 3, 8 and 11 each add one clip, while 99 adds none, so the list ends after
		// HowlingClip.
		Play.Start ("Level1", "send HudCamera playMusic 3", "send HudCamera playMusic 8", "send HudCamera playMusic 11", "send HudCamera playMusic 99");
		Assert.Contains ("sound=LevelCompleteClip,waterSplashClip,HowlingClip ", Play.Show ("HudCamera"));
		Play.Do ("send HudCamera playMusic 0", "send HudCamera playMusic 7", "send HudCamera stopWalkingSound", "send HudCamera playButtonClickSound", "send HudCamera playMusic -1");
		Assert.Contains ("sound=bgMusic,LevelCompleteClip,waterSplashClip,HowlingClip,buttonClick ", Play.Show ("HudCamera"));
		StaticVariables.soundsEnabled = false;
		try {
			// With sounds off, after the one-second wait, code 4 and the click add nothing and
			// only bgMusic is still listed; -2 then empties the list.
			Play.Do ("wait 1", "send HudCamera playMusic 4", "send HudCamera playButtonClickSound");
			Assert.Contains ("sound=bgMusic ", Play.Show ("HudCamera"));
			Play.Do ("send HudCamera playMusic -2");
			Assert.Contains ("sound=none ", Play.Show ("HudCamera"));
		} finally {
			StaticVariables.soundsEnabled = true;
		}
	}

	[Fact]
	public void CameraChangeStepsThroughTheFourCameras ()
	{
		Play.Start ("Level1", "send Cameras CameraChange");
		Assert.Contains ("Camera=on", Play.Show ("c1"));
		Assert.Contains ("Camera=off", Play.Show ("c4"));
		// One change turns c1 on and c4 off; three changes leave c3 on, and five bring the cycle
		// of four back to c1.
		Play.Do ("send Cameras CameraChange", "send Cameras CameraChange");
		Assert.Contains ("Camera=off", Play.Show ("c2"));
		Assert.Contains ("Camera=on", Play.Show ("c3"));
		Play.Do ("send Cameras CameraChange", "send Cameras CameraChange");
		Assert.Contains ("Camera=on", Play.Show ("c1"));
		Assert.Contains ("Camera=off", Play.Show ("c4"));
	}

	[Fact]
	public void BullDemoStepsAnimationsSpeedModelAndMaterial ()
	{
		Play.Start ("BullScene");
		Assert.Contains ("text=\"BullIdle\"", Play.Show ("animationText"));
		Play.Do ("gui Previous animation");
		Assert.Contains ("text=\"BullDeath\"", Play.Show ("animationText"));
		Assert.Contains ("anim=BullDeath", Play.Show ("bullLow"));
		// GUI.HorizontalSlider clamps the value 9 to the slider's range, and the test expects
		// speed 3 on the high-poly bull.
		Play.Do ("gui Next animation", "gui Next animation", "slider 9");
		Assert.Contains ("anim=BullGrazing speed=3", Play.Show ("bullHigh"));
		Play.Do ("gui Low Poly");
		Assert.Contains ("active=True pos=(0.00, 0.00, 0.00) facing=0 anim=BullGrazing speed=1", Play.Show ("bullLow"));
		Assert.Contains ("active=False", Play.Show ("bullHigh"));
		Play.Do ("gui Next material");
		Assert.Contains ("material=material2", Play.Show ("bull"));
		Play.Do ("gui Next material", "gui Previous material", "gui Previous material");
		Assert.Contains ("material=material1", Play.Show ("bull"));
	}

	[Fact]
	public void AdTestScreenButtonsMakeTheirCalls ()
	{
		Play.Start ("AdExample");
		string[][] calls = {
			new[] { "MainMenu", "[ads] interstitial MainMenu" }, new[] { "BackToMenu", "[ads] interstitial BackToMenu" },
			new[] { "Pause", "[ads] interstitial Pause" }, new[] { "GamePlay", "[ads] interstitial GamePlay" },
			new[] { "GamePlay1", "[ads] interstitial GamePlay1" }, new[] { "Sign In", "Sign In Failed...." },
			new[] { "Leaderboard", "[play games] leaderboard leaderboard_kill_board" }, new[] { "Achievements", "[play games] achievements" },
			new[] { "Unlock Acheivement", "[play games] unlock achievement_6" }, new[] { "Submit Score", "[play games] score 99999" },
			new[] { "Log Screen", "[analytics] screen MainMenu" }, new[] { "Log Event", "[analytics] event Category CLicked" },
			new[] { "Log Transaction", "[analytics] transaction Category Action Label 20" },
			new[] { "Send Invite", "[ads] invite \"New Game\"" }, new[] { "Rewarded Video", "User Incentivize Call Back." }
		};
		foreach (string[] call in calls)
			Assert.Contains (call [1], Play.Do ("gui " + call [0]));
		Assert.Contains ("no button \"Sign Out\" on screen", Play.Do ("gui Sign Out"));
	}

	[Fact]
	public void PlacementScalesFromEightHundredByFourHundredEighty ()
	{
		Screen.SetResolution (1920, 1080, true);
		try {
			Play.Start ("Level1");
			// At 1920 by 1080 the width factor is 1920/800 = 2.4 and the height factor is 1080/480
			// = 2.25, so an inset of 80 by 80 becomes 192 by 180, centred at -96, -90.
			Assert.Contains ("inset=(-96, -90, 192, 180)", Play.Show ("JoyStick"));
			// 1.0667 is the ratio 2.4 / 2.25, as is 10.667 for an x of 10 given to getVector3;
			// getX(400) = 400 × 2.4 = 960 and getY(240) = 240 × 2.25 = 540.
			Assert.Equal (1.0667f, GameObject.Find ("TargetImage").transform.localScale.x, 3);
			Assert.Equal (960, Utils.getX (400));
			Assert.Equal (540, Utils.getY (240));
			Assert.Equal (10.667f, Utils.getVector3 (new Vector3 (10, 5, 0)).x, 3);
			Assert.Equal (1.185f, Utils.getMultiObjPosX (1), 3);
		} finally {
			Screen.SetResolution (800, 480, true);
		}
		// The stub's internetReachability always returns NotReachable, so this holds on any
		// machine.
		Assert.False (Utils.isInternetConnected ());
	}

	[Fact]
	public void ResetValuesBringsTheRoundBack ()
	{
		StaticVariables.timeFloat = 3;
		StaticVariables.mHealth = 10;
		StaticVariables.game_Pause = StaticVariables.TigerAttack = StaticVariables.isDeathAppear = true;
		StaticVariables.resetValues ();
		Assert.Equal (60, StaticVariables.timeFloat);
		Assert.Equal (100, StaticVariables.mHealth);
		Assert.False (StaticVariables.game_Pause || StaticVariables.TigerAttack || StaticVariables.isDeathAppear);
	}
}
