/*
 * Runs the main menu and its ad and purchase hooks. Start hides the remove-ads button if ads are
 * already removed. It shows a main-menu interstitial only when a gameplay or level-select scene
 * has set the "ChartBoastPart" flag, alternating between two placements through "MM_Ad_Call" and
 * then clearing the flag. A remove-ads tap starts an Android purchase with this object as the
 * listener. A successful purchase hides the button and removes all ads. Pause, resume and quit
 * events are forwarded to the ad library.
 */
using UnityEngine;
using System.Collections;
using SelteMex;
using TorlaRa;
public class Main_Menu_Script : MonoBehaviour , IinAppPurchaseEvents {

	public GameObject RemoveAdsButton;
	public GameObject loadingScreenObject ;
	public GameObject RateDialog ;
	public GameObject PlayButton ;
	public GameObject RateButton;
	public GameObject MoreButton ;
	public GameObject logo ;
	public GameObject app_invite;

	// Use this for initialization
	void Awake () 
	{
		Time.timeScale = 1.0f;
		StartCoroutine (loadScreenDisplay ());
	}
	IEnumerator loadScreenDisplay()
	{
		loadingScreenObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		loadingScreenObject.SetActive (false);
	}
	void Start () 
	{
		SelteMex.TenlogixAds.logScreen ("Main Menu");

		if(SelteMex.TenlogixAds.areAllAdsRemoved())
		{
			RemoveAdsButton.SetActive(false);
		}

		// The flag defaults to 0, so a fresh launch that opens straight into the menu shows no
		// interstitial.
		if(PlayerPrefs.GetInt("ChartBoastPart")==1)
		{
			SelteMex.TenlogixAds.logScreen ("In Back to main menu ads");
			// Switches between "MainMenu" and "MainMenu1" on each qualifying visit. The choice is
			// saved, so it carries across sessions.
			if(PlayerPrefs.GetInt ("MM_Ad_Call")==0)
			{
				SelteMex.TenlogixAds.getInterestitial("MainMenu");
				Debug.Log("MM AD HZ");
				
			PlayerPrefs.SetInt ("MM_Ad_Call",1);
			}

			else
			{
				SelteMex.TenlogixAds.getInterestitial("MainMenu1");
				Debug.Log("MM AD Unity");
				PlayerPrefs.SetInt ("MM_Ad_Call",0);
			
			}
			PlayerPrefs.SetInt("ChartBoastPart",0);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			SelteMex.TenlogixAds.getExitAd("MainMenu");
				
		}
		
	}
	public void rateUSButton()
	{
		SelteMex.TenlogixAds.logScreen("Rate us Cliked");
		// Builds the store link from the package-name constant, so it opens this app's own
		// listing.
		Application.OpenURL ("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
	}
	public void moreAppsButton()
	{
		SelteMex.TenlogixAds.logScreen("more apps us Cliked");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}

	#region IiAp 
	/// <summary>
	/// Called back by the purchase library through IinAppPurchaseEvents. Id is not checked here, so
	/// any successful purchase removes ads.
	/// </summary>
	public void PurchaseSuccessful(string Id)
	{
		SelteMex.TenlogixAds.logScreen ("In App For Remove Ads PurchaseSuccessful");
		RemoveAdsButton.SetActive(false);
		SelteMex.TenlogixAds.removeAllAds();
	}
	
	
	public void RemoveAdsButtonPressed()
	{
		SelteMex.TenlogixAds.logScreen ("Remove ads button pressed");
		handlerIAPItem("paraglider.stunts.remove.ads");
	}
	public void handlerIAPItem(string id)
	{
		// Passing this lets the library call PurchaseSuccessful on this menu instance.
		AndroidInAppPurchases.PurchaseItem(id,this);
	}
	#endregion
	public void playButton()
	{
		loadingScreenObject.SetActive (true);
		Application.LoadLevel ("Level1");
	}

	public void inviteFreinds()
	{
		SelteMex.TenlogixAds.logScreen("Inviting friends");
		SelteMex.TenlogixAds.sendAppInvite("Invitation to Play : " + AdNetworkID_Android.EMAIL_SUBJECT,"Hello I am playing this amazing new game made by Example Studio. Come and join me");
	}


	private void OnApplicationQuit() 
	{
		SelteMex.TenlogixAds.onApplicationQuit();
	}
	
	/// <summary>
	/// Unity calls OnApplicationPause when the app is paused or resumed.
	/// </summary>
	private void OnApplicationPause(bool isPaused) 
	{
		SelteMex.TenlogixAds.onApplicationPause(isPaused);
		// Resume handling runs only when isPaused is false, so the ad library gets a separate
		// resume call after its pause notification.
		onApplicationResume(isPaused);
	}
	
	private void onApplicationResume(bool isPaused) 
	{
		if(!isPaused)
		{
			SelteMex.TenlogixAds.onApplicationResume();
		}
	}
}
