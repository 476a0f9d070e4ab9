/*
 * Drives whole levels through Play commands and checks the gameplay flow: the two-second loading
 * screen before the objective dialog, pause and resume, the end dialogs with their ad calls and
 * PlayerPrefs counters, objective progress and the round timer. Time.timeScale and PlayerPrefs are
 * statics in the stubs, so a value left by one command or test is seen by the next.
 */
using UnityEngine;
using Xunit;

public class GameplayTests {

	[Fact]
	public void LevelLoadsBehindItsLoadingScreenThenOpensTheObjective ()
	{
		string start = Play.Start ("Level1");
		Assert.Contains ("[ads] banners destroyed", start);
		Assert.Equal (1, PlayerPrefs.GetInt ("ChartBoastPart"));
		Assert.Contains ("PlayerJoyStickMouse=on PlayerJoyStick=off", Play.Show ("JoyStick"));
		Assert.Contains ("active=True", Play.Show ("loading_screen"));
		Assert.Contains ("active=False", Play.Show ("gp_1"));
		Assert.Contains ("RadarSystem=off", Play.Show ("Trex"));
		// Two seconds in, the loading screen is gone, the radar is on and the objective dialog
		// shows.
		Play.Do ("wait 2");
		Assert.Contains ("active=False", Play.Show ("loading_screen"));
		Assert.Contains ("RadarSystem=on", Play.Show ("Trex"));
		Assert.Contains ("active=True", Play.Show ("objective_dailoug"));
		Assert.Contains ("text=\"Sample Objective Test Text", Play.Show ("text"));
		// After OK, gp_2 is still hidden at 1.9 seconds and shown by 2.0, so it appears within
		// that last tenth.
		Play.Do ("send \"Gameplay Script\" Ok_dailoug_pressed", "wait 1.9");
		Assert.Contains ("active=False", Play.Show ("objective_dailoug"));
		Assert.Contains ("active=False", Play.Show ("gp_2"));
		Play.Do ("wait 0.1");
		Assert.Contains ("active=True", Play.Show ("gp_2"));
	}

	[Fact]
	public void EscapePausesAndResumeUndoesIt ()
	{
		Play.Start ("Level1", "wait 2.1", "key escape");
		Assert.Contains ("active=True", Play.Show ("pause_dailoug"));
		Assert.Contains ("active=False", Play.Show ("Trex"));
		Assert.Contains ("active=False", Play.Show ("gp_1"));
		Assert.True (Time.timeScale < 0.001f);
		Play.Do ("send \"Gameplay Script\" resume_game_play");
		Assert.Contains ("active=False", Play.Show ("pause_dailoug"));
		Assert.Contains ("active=True", Play.Show ("Trex"));
		Assert.Contains ("active=True", Play.Show ("gp_1"));
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("[scene] Level1", Play.Do ("send \"Gameplay Script\" restart_game_play"));
		Assert.Contains ("[scene] MainMenu", Play.Do ("send \"Gameplay Script\" home"));
	}

	[Fact]
	public void EndDialogsOpenOncePerLoadWithTheAdOfTheCount ()
	{
		Play.Start ("Level2");
		// The ad counter is set to 7 after the load; the complete dialog logs interstitial
		// GamePlay1, raises the counter to 8 and leaves unlockLevel at 2.
		PlayerPrefs.SetInt ("Ads", 7);
		string complete = Play.Do ("send \"Gameplay Script\" level_complete_dailoug");
		Assert.Contains ("[ads] interstitial GamePlay1", complete);
		Assert.Contains ("active=True", Play.Show ("level_complete"));
		Assert.Equal (8, PlayerPrefs.GetInt ("Ads"));
		Assert.Equal (2, PlayerPrefs.GetInt ("unlockLevel"));
		// With the complete dialog already open, a fail call logs no ad and the fail dialog stays
		// hidden.
		Assert.DoesNotContain ("[ads]", Play.Do ("send \"Gameplay Script\" level_fail_dailoug"));
		Assert.Contains ("active=False", Play.Show ("level_fail"));
		string next = Play.Do ("send \"Gameplay Script\" next_button_pressed");
		Assert.Contains ("[scene] Level3", next);
		Assert.DoesNotContain ("[scene] Level4", next);
		// After the new load the fail dialog opens again, now with interstitial GamePlay2, and
		// escape no longer opens the pause dialog over it.
		Assert.Contains ("[ads] interstitial GamePlay2", Play.Do ("send \"Gameplay Script\" level_fail_dailoug"));
		Assert.Contains ("active=True", Play.Show ("level_fail"));
		Play.Do ("key escape");
		Assert.Contains ("active=False", Play.Show ("pause_dailoug"));
		Play.Do ("load Level7");
		Assert.Contains ("[scene] MainMenu", Play.Do ("send \"Gameplay Script\" next_button_pressed"));
	}

	[Fact]
	public void MeetingTheTargetTurnsOnAnotherObjective ()
	{
		Play.Start ("Level1");
		Assert.Equal (0, PlayerPrefs.GetInt ("object_no"));
		Assert.Contains ("text=\"0/3\"", Play.Show ("attackcounter"));
		Assert.Contains ("sprite=RaptorSprite", Play.Show ("TargetImage"));
		// Three kills and 2.1 seconds finish objective 1; object_no then holds a number from 1 to
		// 5, and the obj, attack group and first enemy named with next + 1 are switched on.
		Play.Do ("send obj1enemy1 onAttack", "send obj1enemy2 onAttack", "send obj1enemy3 onAttack", "wait 2.1");
		int next = PlayerPrefs.GetInt ("object_no");
		Assert.InRange (next, 1, 5);
		Assert.Contains ("active=False", Play.Show ("obj1"));
		Assert.Contains ("active=True", Play.Show ("obj" + (next + 1)));
		Assert.Contains ("active=True", Play.Show ("Objective" + (next + 1) + "Attack"));
		Assert.Contains ("active=True", Play.Show ("obj" + (next + 1) + "enemy1"));
		Assert.Contains ("text=\"0/", Play.Show ("attackcounter"));
		Assert.Contains ("active=True", Play.Show ("lvelcompltAnim"));
		Assert.Contains ("sound=Level_complete", Play.Show ("Level_complete"));
		Play.Do ("wait 1.5");
		Assert.Contains ("active=False", Play.Show ("lvelcompltAnim"));
		Play.Start ("Level2");
		Assert.Equal (1, PlayerPrefs.GetInt ("object_no"));
		Assert.Contains ("text=\"0/4\"", Play.Show ("attackcounter"));
	}

	[Fact]
	public void TimerCountsDownFromTwoThirtyToTheFailDialog ()
	{
		Play.Start ("Level1");
		// The timer starts at 2:30; after 10 s it reads 2:20, and after 50 s it reads 1:39, one
		// second under 150 − 50 = 100 s, or 1:40.
		Assert.Contains ("text=\"2:30\"", Play.Show ("timer"));
		Play.Do ("wait 10");
		Assert.Contains ("text=\"2:20\"", Play.Show ("timer"));
		Play.Do ("wait 40");
		Assert.Contains ("text=\"1:39\"", Play.Show ("timer"));
		Play.Do ("wait 96");
		// At 146 seconds the fail dialog is still hidden; by 148 it is open and time is frozen.
		Assert.Contains ("active=False", Play.Show ("level_fail"));
		Play.Do ("wait 2");
		Assert.Contains ("active=True", Play.Show ("level_fail"));
		Assert.True (Time.timeScale < 0.001f);
	}
}
