/*
 * Test screen for the ad and game-services wrappers. Start subscribes to the sign-in result
 * events, and OnDestroy unsubscribes the same two handlers, which only log the result. OnGUI draws
 * three columns of immediate-mode buttons. The first requests interstitials for named placements,
 * and the second drives sign-in, leaderboard, achievements and score submission. The third logs
 * analytics, sends an invite or shows a rewarded video. Because the class implements the
 * incentivized callback interface, it passes itself to showVideoAd so that incentivizeUsers can be
 * called back with the reward.
 */
using UnityEngine;
using SelteMex;

using System.Security.Cryptography;

public class PelderixAdExampleScript : MonoBehaviour,IuserInIcentivizedCallback {
	// Use this for initialization
	void Start () {
        // Removed again in OnDestroy so the static events keep no handlers from a destroyed
        // object.
        GooglePlayCenterWrapper.onSignInFailedEvent += GoogleGameCenterSignInFailed;
        GooglePlayCenterWrapper.onSignInSucceededEvent += GoogleGameCenterSignInSucceded;

	}

	void OnDestroy () {
        GooglePlayCenterWrapper.onSignInFailedEvent -= GoogleGameCenterSignInFailed;
        GooglePlayCenterWrapper.onSignInSucceededEvent -= GoogleGameCenterSignInSucceded;
	}

    public void GoogleGameCenterSignInFailed()
    {
        Debug.Log("Sign In Failed....");
    }

    public void GoogleGameCenterSignInSucceded()
    {
        Debug.Log("Sign In Success....");
    }

	// Update is called once per frame
	void Update () 
	{
	
	}



    void OnGUI()
    {
        // Layout: columns at x 10, 140 and 270, rows from y 100 in steps of 90, so each 80-pixel
        // button leaves a 10-pixel gap.
        if (GUI.Button(new Rect(10, 100, 100, 80), "MainMenu"))
        {
            // The string is the placement name passed to the ad wrapper.
            MelrovikAds.getInterestitial("MainMenu");
        }

        if (GUI.Button(new Rect(10, 190, 100, 80), "BackToMenu"))
        {
            MelrovikAds.getInterestitial("BackToMenu");
        }
        if (GUI.Button(new Rect(10, 280, 100, 80), "Pause"))
        {
            MelrovikAds.getInterestitial("Pause");
        }
        if (GUI.Button(new Rect(10, 370, 100, 80), "GamePlay"))
        {
            MelrovikAds.getInterestitial("GamePlay");
        }
        if (GUI.Button(new Rect(10, 460, 100, 80), "GamePlay1"))
        {
            MelrovikAds.getInterestitial("GamePlay1");
        }
        if (GUI.Button(new Rect(140, 100, 100, 80), "Sign In"))
        {
            GooglePlayCenterWrapper.beginSignIn();
        }
        if (GUI.Button(new Rect(140, 190, 100, 80), "Leaderboard"))
        {
            GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.leaderboard_kill_board);
        }
        if (GUI.Button(new Rect(140, 280, 100, 80), "Achievements"))
        {
            GooglePlayCenterWrapper.showAcievements();
        }
        if (GUI.Button(new Rect(140, 370, 100, 80), "Unlock Acheivement"))
        {
            GooglePlayCenterWrapper.unlockAchievement(GooglePlayCenterWrapper.achievement_6);
        }
        if (GUI.Button(new Rect(140, 460, 100, 80), "Submit Score"))
        {
            // Submits a fixed score of 99999 to the kill leaderboard.
            GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board, 99999);
        }

        if (GUI.Button(new Rect(270, 100, 100, 80), "Log Screen"))
        {
            MelrovikAds.logScreen("MainMenu");
        }
        if (GUI.Button(new Rect(270, 190, 100, 80), "Log Event"))
        {
            MelrovikAds.logEvent("Category","CLicked");
        }
        if (GUI.Button(new Rect(270, 280, 100, 80), "Log Transaction"))
        {
            MelrovikAds.logTransaction("Category", "Action", "Label",20);
        }
        if (GUI.Button(new Rect(270, 370, 100, 80), "Send Invite"))
        {
            MelrovikAds.sendAppInvite("New Game","Try this awesome game.");
        }
        if (GUI.Button(new Rect(270, 460, 100, 80), "Rewarded Video"))
        {
            // Passes this as the target for the reward callback.
            MelrovikAds.showVideoAd(this);
        }
    }

     /// <summary>
     /// Reward callback from the interface; here it only logs.
     /// </summary>
     public void incentivizeUsers () 
    {
        Debug.Log("User Incentivize Call Back. Update Prefs Here");
    }
}
