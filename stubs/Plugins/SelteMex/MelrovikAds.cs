// Stand-in for the SelteMex ads and analytics SDK: there is no ad network here, so each call prints
// one line of what it would show or log ([ads], [analytics]). Once ads are removed (kept in
// PlayerPrefs) no ad is shown.
using UnityEngine;

namespace SelteMex {

	public class MelrovikAds {
		public const int ScreenOrientation_Landscape = 0;
		public const int ScreenOrientation_Portrait = 1;
		public const int BannerTopLeftPosition = 0;
		public static bool melrovikAdsSdk_initialized;

		/// <summary>
		/// The NetworkHandler fetches the app's ad settings; its delegate then calls init.
		/// </summary>
		public static void setConfig (bool testMode, string appPackage, string appName, string appVersion, NetworkHandler networkHandler, int orientation)
		{
			Debug.Log ("[ads] config " + appPackage + " " + appVersion);
			networkHandler.fetchSettings (appPackage);
		}

		public static void init (string settings)
		{
			melrovikAdsSdk_initialized = true;
			Debug.Log ("[ads] init " + (settings ?? "with default settings"));
		}

		public static void getBanner (string placement, int position, bool visible)
		{
			show ("banner", placement);
		}

		public static void destroyBanners ()
		{
			Debug.Log ("[ads] banners destroyed");
		}

		public static void getInterestitial (string placement)
		{
			show ("interstitial", placement);
		}

		public static void getExitAd (string placement)
		{
			show ("exit ad", placement);
		}

		/// <summary>
		/// As the network does after a watched video, the callback rewards the user.
		/// </summary>
		internal static void showVideoAd (IuserInIcentivizedCallback callback)
		{
			Debug.Log ("[ads] rewarded video");
			callback.incentivizeUsers ();
		}

		public static void removeAllAds ()
		{
			PlayerPrefs.SetInt ("SelteMexAdsRemoved", 1);
			Debug.Log ("[ads] all ads removed");
		}

		public static bool areAllAdsRemoved ()
		{
			return PlayerPrefs.GetInt ("SelteMexAdsRemoved") == 1;
		}

		public static void sendAppInvite (string subject, string message)
		{
			Debug.Log ("[ads] invite \"" + subject + "\": " + message);
		}

		public static void logScreen (string screen)
		{
			Debug.Log ("[analytics] screen " + screen);
		}

		public static void logEvent (string category, string action)
		{
			Debug.Log ("[analytics] event " + category + " " + action);
		}

		public static void logTransaction (string category, string action, string label, int value)
		{
			Debug.Log ("[analytics] transaction " + category + " " + action + " " + label + " " + value);
		}

		public static void onApplicationQuit ()
		{
			Debug.Log ("[ads] quit");
		}

		public static void onApplicationPause (bool isPaused)
		{
			Debug.Log ("[ads] pause " + isPaused);
		}

		public static void onApplicationResume ()
		{
			Debug.Log ("[ads] resume");
		}

		static void show (string kind, string placement)
		{
			if (!areAllAdsRemoved ())
				Debug.Log ("[ads] " + kind + " " + placement);
		}
	}

	public class TenlogixAds : MelrovikAds {}
}
