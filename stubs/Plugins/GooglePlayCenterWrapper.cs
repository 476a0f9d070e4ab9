// Stand-in for the Google Play Games service: there is none here, so signing in always fails and
// the other calls print one [play games] line.
using System;
using UnityEngine;

public class GooglePlayCenterWrapper {
	public const string leaderboard_kill_board = "leaderboard_kill_board";
	public const string achievement_6 = "achievement_6";
	public static event Action onSignInSucceededEvent;
	public static event Action onSignInFailedEvent;

	public static void beginSignIn ()
	{
		Debug.Log ("[play games] sign in failed: no Play Games service");
		if (onSignInFailedEvent != null)
			onSignInFailedEvent ();
	}

	public static void showLeaderboard (string leaderboardId)
	{
		Debug.Log ("[play games] leaderboard " + leaderboardId);
	}

	public static void showAcievements ()
	{
		Debug.Log ("[play games] achievements");
	}

	public static void unlockAchievement (string achievementId)
	{
		Debug.Log ("[play games] unlock " + achievementId);
	}

	public static void SubmitScore (string leaderboardId, long score)
	{
		Debug.Log ("[play games] score " + score + " to " + leaderboardId);
	}
}
