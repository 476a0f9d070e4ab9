/*
 * Start maps the inspector orientation to the ad SDK constant and configures the SDK only if it is
 * not yet initialized. It passes a NetworkHandler built around this object, whose success and
 * failure overrides both call init. After that it optionally shows a banner and interstitials and
 * logs a screen. The application quit, pause and resume events are forwarded to the SDK.
 */
using UnityEngine;
using SelteMex;

public class SelteMexInitializer : SelteMex.PELDERIXNetworkHandlerDelegate
{
	
	public string appPackage;
	public string appName;
	public string AppVersion;

	
	public enum MyEnumeratedType
	{
		LandScape,
		Portriat
		
	};
	
	public  MyEnumeratedType ScreenOrientation;
	private  int orientationValue; 
    public bool testModeEnabled = false;
	
	
	
	public bool DisplayBanner = false;
	public bool DisplayInterestitial = false;
	public bool BackToMenuInter  = false;
	public bool logMainMenu = false;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads, and only the first Start in the process
	/// sees true.
	/// </summary>
	private static bool  isAppLaunch = true;
	// Use this for initialization
	void Start () 
	{
	
		if (ScreenOrientation == MyEnumeratedType.LandScape) 
		{
			orientationValue = MelrovikAds.ScreenOrientation_Landscape;
			
		}
		else
		{
			orientationValue = MelrovikAds.ScreenOrientation_Portrait;
		}
		
		if (!SelteMex.MelrovikAds.melrovikAdsSdk_initialized) {
			
			// Ad Network/Game initialization done here.
			
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			// Passes this so that NetworkCallSuccess and NetworkCallFailure receive the
			// configuration result.
			NetworkHandler networkHandler = new NetworkHandler (this);
            SelteMex.MelrovikAds.setConfig(testModeEnabled, appPackage, appName, AppVersion, networkHandler, orientationValue);
		}
		

		
		if (DisplayBanner) 
		{
			MelrovikAds.getBanner("MainMenu",MelrovikAds.BannerTopLeftPosition,true);
		}
		
		
		if (DisplayInterestitial && isAppLaunch) 
		{
			MelrovikAds.getInterestitial("MainMenu");
		}	
		
		// Every Start after the first shows the BackToMenu interstitial, if BackToMenuInter is set.
		if (BackToMenuInter && !isAppLaunch) {
			MelrovikAds.getInterestitial("BackToMenu");
		}
		
		// Must follow both interstitial checks: the first Start shows the MainMenu one and later
		// Starts the BackToMenu one.
		isAppLaunch = false;
		
		if (logMainMenu) {
			MelrovikAds.logScreen("MainMenu");
		}
	}
	
	
	public override void NetworkCallFailure (string errorMsg) {
		// Initialization still runs on failure, with null data.
		SelteMex.MelrovikAds.init (null);
	}
	
	public override void NetworkCallSuccess (string data) {
		SelteMex.MelrovikAds.init (data);
	}
	
	void OnApplicationQuit() 
	{
		MelrovikAds.onApplicationQuit ();
	}
	
	void OnApplicationPause(bool isPaused) 
	{
	  MelrovikAds.onApplicationPause (isPaused);
	  // Resume is forwarded only when isPaused is false.
	  onApplicationResume (isPaused);
	}

	void onApplicationResume(bool isPaused) 
	{
		if (!isPaused) {
			MelrovikAds.onApplicationResume();
		}
	}
}
