/*
 * xUnit tests that play the game through the Play helper and check the lines it printed. Each test
 * calls Play.Start, which clears PlayerPrefs and sends console output to a fresh writer, then
 * issues commands with Play.Do or Play.Capture and asserts on the text those calls return.
 * Play.Show returns the printed state of a named object. The tests run one at a time because they
 * share the writer and static game state.
 */
using System.Reflection;
using SelteMex;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// The SKU is used to mark the purchase as paid and to match the billing lines.
	/// </summary>
	const string removeAds = "paraglider.stunts.remove.ads";

	[Fact]
	public void MainMenuShowsItsLoadingScreenAndItsButtonsWork ()
	{
		// Start returns what loading the scene printed, so the analytics line from the first load
		// is included.
		string start = Play.Start ("MainMenu");
		Assert.Contains ("[analytics] screen Main Menu", start);
		Assert.Contains ("active=True", Play.Show ("loadingScreenObject"));
		Play.Do ("wait 1.5");
		Assert.Contains ("active=False", Play.Show ("loadingScreenObject"));
		Assert.Contains ("[ads] exit ad MainMenu", Play.Do ("key escape"));
		Assert.Contains ("[url] market://details?id=" + AdNetworkID_Android.PACKAGE_NAME, Play.Do ("send \"Main Menu\" rateUSButton"));
		Assert.Contains ("[url] https://play.google.com/store/apps/developer?id=Example%20Studio", Play.Do ("send \"Main Menu\" moreAppsButton"));
		Assert.Contains ("[ads] invite \"Invitation to Play : " + AdNetworkID_Android.EMAIL_SUBJECT, Play.Do ("send \"Main Menu\" inviteFreinds"));
		Assert.Contains ("[scene] Level1", Play.Do ("send \"Main Menu\" playButton"));
	}

	[Fact]
	public void ReturnFromALevelShowsOneInterstitialAlternatingPlacements ()
	{
		Play.Start ("Level1");
		// The short wait lets a frame run after the load. The first return prints the marker
		// without the interstitial, the second shows it, and the third prints nothing, so
		// placements alternate.
		string first = Play.Do ("load MainMenu", "wait 0.1");
		Assert.Contains ("MM AD HZ", first);
		Assert.DoesNotContain ("[ads] interstitial MainMenu1", first);
		Assert.Contains ("[ads] interstitial MainMenu1", Play.Do ("load Level2", "load MainMenu", "wait 0.1"));
		Assert.DoesNotContain ("MM AD", Play.Do ("load MainMenu", "wait 0.1"));
	}

	[Fact]
	public void UnpaidRemoveAdsPurchaseFailsAndTheButtonStays ()
	{
		Play.Start ("MainMenu");
		string purchase = Play.Do ("send \"Main Menu\" RemoveAdsButtonPressed");
		Assert.Contains ("[billing] purchase " + removeAds + ": unpaid", purchase);
		Assert.Contains ("purchaseFailedEvent Failed.", purchase);
		Assert.Contains ("active=True", Play.Show ("RemoveAdsButton"));
		Assert.False (TenlogixAds.areAllAdsRemoved ());
	}

	[Fact]
	public void PaidRemoveAdsIsConsumedAndRemovesTheAds ()
	{
		Play.Start ("MainMenu");
		// Marking the SKU as paid makes the purchase succeed. The SKU is then consumed, so the
		// repeat press below is unpaid again.
		OnePF.OpenIAB.paidSkus.Add (removeAds);
		string purchase = Play.Do ("send \"Main Menu\" RemoveAdsButtonPressed");
		Assert.Contains ("[billing] consumed " + removeAds, purchase);
		Assert.Contains ("InAppPurchases::callbackObj.PurchaseSuccessful", purchase);
		Assert.Contains ("active=False", Play.Show ("RemoveAdsButton"));
		Assert.DoesNotContain ("[ads]", Play.Do ("key escape"));
		// After a round trip through a level, the button is still hidden, so the removal outlasted
		// the scene reload.
		Play.Do ("load Level1", "load MainMenu");
		Assert.Contains ("active=False", Play.Show ("RemoveAdsButton"));
		Assert.Contains ("unpaid", Play.Do ("send \"Main Menu\" RemoveAdsButtonPressed"));
	}

	[Fact]
	public void LevelSelectionOpensEveryLevelAndGoesBack ()
	{
		Play.Start ("LevelSelection");
		// All ten buttons must be plain white, have no sprite and be interactable, even though
		// PlayerPrefs was just cleared.
		for (int i = 1; i <= 10; i++)
			Assert.Contains ("color=(1.00, 1.00, 1.00, 1.00) sprite=none interactable=True", Play.Show ("Level" + i + "Button"));
		Assert.Contains ("[scene] Level7", Play.Do ("send LevelSelection level7Button"));
		Play.Do ("load LevelSelection");
		Assert.Contains ("[scene] MainMenu", Play.Do ("send LevelSelection backButton"));
		Play.Do ("load LevelSelection");
		Assert.Contains ("[scene] MainMenu", Play.Do ("key escape"));
	}

	[Fact]
	public void AdsToolkitIsConfiguredOnceThenAsksForTheBackToMenuAd ()
	{
		// Through reflection, the private launch flag is set and the initialised flag is cleared,
		// so this Start behaves as a first launch whatever earlier tests left behind.
		typeof (SelteMexInitializer).GetField ("isAppLaunch", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, true);
		MelrovikAds.melrovikAdsSdk_initialized = false;
		string launch = Play.Start ("MainMenu");
		Assert.Contains ("[ads] config " + AdNetworkID_Android.PACKAGE_NAME, launch);
		Assert.Contains ("[ads] init with default settings", launch);
		Assert.Contains ("[ads] banner MainMenu", launch);
		Assert.Contains ("[ads] interstitial MainMenu", launch);
		Assert.DoesNotContain ("BackToMenu", launch);
		string back = Play.Do ("load MainMenu");
		Assert.DoesNotContain ("[ads] config", back);
		Assert.Contains ("[ads] interstitial BackToMenu", back);
		// Capture is used so the flag can be switched off between the load and the next frame, a
		// step the text commands can't express.
		string off = Play.Capture (() => {
			Engine.LoadLevel ("MainMenu");
			GameObject.Find ("SelteMexInitializer").GetComponent<SelteMexInitializer> ().BackToMenuInter = false;
			Engine.Frame ();
		});
		Assert.DoesNotContain ("BackToMenu", off);
		string pause = Play.Do ("pause true");
		// Count matches whole lines after trimming, so exactly two pause lines must be printed.
		Assert.Equal (2, Play.Count (pause, "[ads] pause True"));
		Assert.DoesNotContain ("[ads] resume", pause);
		Assert.Equal (2, Play.Count (Play.Do ("pause false"), "[ads] resume"));
		Assert.Equal (2, Play.Count (Play.Capture (() => Engine.Broadcast ("OnApplicationQuit")), "[ads] quit"));
	}
}
