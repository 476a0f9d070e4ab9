/*
 * Static strings for ad network, analytics and app identifiers, shared app-wide; nothing here
 * assigns them, so they start as null.
 */
using UnityEngine;

namespace SelteMex
{
		public class AdIDs
		{
				//published Ad IDs
				public static string AdmobBannerID;
				public static string AdmobInterID;
				public static string LeadboltAppTrackerID;
				public static string HeyZapPublisherKey;
				public static string FlurryID;
				public static string PackageName;
				public static string GoogleAnalyticsID;
				public static string AppName;
				public static string AppBundleID;
				public static string UnityAdID;

		}
		
		
}
