/*
 * Drives one gameplay level from start to finish. Awake logs the level, removes banners, resets
 * timeScale and turns on either the touch or the mouse joystick depending on the platform. It then
 * runs a 2-second loading screen that ends by enabling the radar and showing the objective dialog.
 * Pressing OK on that dialog shows the gameplay buttons 2 seconds later. Pause, fail and complete
 * all hide the buttons and set timeScale almost to zero. Fail and complete share one flag, so only
 * the first end event of a level is handled, and each scene can show at most one interstitial.
 */
using UnityEngine;
using System.Collections;
using SelteMex;
using UnityEngine.UI;
public class GamePlay_Script : MonoBehaviour {

	public GameObject objective_dailoug,gp_1,gp_2,loading_screen,pause_dailoug,level_fail,level_complete;
	public bool level_complete_or_fail_event,displayAdsOnce;
	public bool test_fail,test_complete;

	public GameObject radar;

	// Use this for initialization
	void Awake () 
	{
		// Raises the flag that makes the main menu show an interstitial when the player next
		// returns to it.
		PlayerPrefs.SetInt ("ChartBoastPart",1);
		radar = GameObject.Find ("Trex").gameObject;
		SelteMex.TenlogixAds.logScreen("User started playing : "+Application.loadedLevelName);
		SelteMex.TenlogixAds.destroyBanners ();
		Time.timeScale = 1.0f ;
		if(Application.platform==RuntimePlatform.Android || Application.platform==RuntimePlatform.IPhonePlayer)
		{
			// Both joystick components must sit on the first grandchild of "Buttons". Exactly one
			// of them is enabled.
			GameObject.Find("Buttons").transform.GetChild(0).GetChild(0).gameObject.GetComponent<PlayerJoyStickMouse>().enabled=false;
			GameObject.Find("Buttons").transform.GetChild(0).GetChild(0).gameObject.GetComponent<PlayerJoyStick>().enabled=true;
		}
		else 
		{
			GameObject.Find("Buttons").transform.GetChild(0).GetChild(0).gameObject.GetComponent<PlayerJoyStickMouse>().enabled=true;
			GameObject.Find("Buttons").transform.GetChild(0).GetChild(0).gameObject.GetComponent<PlayerJoyStick>().enabled=false;
		}
		StartCoroutine (loadingScreen());
	}

	void Start()
	{
		SelteMex.TenlogixAds.destroyBanners ();
	}


	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape) && !level_complete_or_fail_event)
		{
			pause_game_play();
		}
		// These inspector flags trigger the end dialogs once by hand. Each resets itself on the
		// frame it fires.
		if(test_fail)
		{
			test_fail=false;
			level_fail_dailoug();
		}
		if(test_complete)
		{
			test_complete=false;
			level_complete_dailoug();
		}
	}
	public void hide_all_game_play_buttons()
	{
		gp_1.SetActive(false);
		gp_2.SetActive(false);
	}
	public void show_all_game_play_buttons()
	{
		gp_1.SetActive(true);
		gp_2.SetActive(true);
	}

	IEnumerator loadingScreen()
	{
		hide_all_game_play_buttons ();
		loading_screen.SetActive (true);
		yield return new WaitForSeconds(2.0f);
		loading_screen.SetActive (false);
		// The radar is enabled only after the loading screen, so it is not running beneath it.
		radar.GetComponent<RadarSystem> ().enabled = true;
		display_objective_dailoug ();
	}

	void display_objective_dailoug()
	{
		objective_dailoug.SetActive (true);
		objective_text ();
	}

	void objective_text()
	{
		// Only Level1 gets its objective text set here; other levels keep whatever text the dialog
		// already has.
		if(Application.loadedLevelName=="Level1")
			objective_dailoug.transform.GetChild(0).GetChild(0).GetComponent<Text>().text="Sample Objective Test Text you can copy and paste the if condition dont forget to change to change level name";
	}

	public void Ok_dailoug_pressed()
	{
		objective_dailoug.SetActive (false);
		StartCoroutine (show_game_play_buttons_after(2.0f));
	}

	IEnumerator show_game_play_buttons_after(float disable_time)
	{
		yield return new WaitForSeconds(disable_time);
		show_all_game_play_buttons();
	}
	public void pause_game_play()
	{
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		radar.SetActive(false);
		hide_all_game_play_buttons();
		// A tiny non-zero scale nearly freezes time-scaled motion and WaitForSeconds. Resume,
		// restart and home all put it back to 1 so the next scene runs normally.
		Time.timeScale = 0.0000001f ;
		pause_dailoug.SetActive(true);
	}
	public void resume_game_play()
	{
		radar.SetActive(true);
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		show_all_game_play_buttons();
		Time.timeScale = 1.0f ;
		pause_dailoug.SetActive(false);
	}
	public void restart_game_play()
	{
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		SelteMex.TenlogixAds.logScreen("User restarted : "+Application.loadedLevelName);
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		Time.timeScale=1.0f;
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void home()
	{
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		SelteMex.TenlogixAds.logScreen("User went on home screen");
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		Time.timeScale=1.0f;
		Application.LoadLevel("MainMenu");
	}


	public void level_fail_dailoug()
	{
		// level_complete_or_fail_event makes sure only the first of fail or complete takes effect.
		// It also blocks Escape from opening the pause dialog afterwards.
		if(!level_complete_or_fail_event)
		{
			level_complete_or_fail_event = true;
			SelteMex.TenlogixAds.logScreen("User Failed : "+Application.loadedLevelName);
			GameObject.Find("Level_fail").gameObject.GetComponent<AudioSource>().Play();
			hide_all_game_play_buttons();
			Time.timeScale=0.0000001f;
			level_fail.SetActive(true);
			showAds();
		}
	}
	
	public void level_complete_dailoug()
	{
		if(!level_complete_or_fail_event)
		{
			level_complete_or_fail_event=true;
			SelteMex.TenlogixAds.logScreen("User Completed : "+Application.loadedLevelName);
			// A missing key counts as 1, so the first completion stores 2. The value grows by one
			// on every completion, whichever level was played.
			PlayerPrefs.SetInt("unlockLevel",     PlayerPrefs.GetInt("unlockLevel", 1) + 1);
			GameObject.Find("Level_complete").gameObject.GetComponent<AudioSource>().Play();
			hide_all_game_play_buttons();
			Time.timeScale=0.0000001f;
			level_complete.SetActive(true);
			showAds();
		}
	}
	/// <summary>
	/// Goes from Level1 through Level7 in order, with Level7 returning to MainMenu. Level8 leads to
	/// Level9, and Level9 leads to Level10, which also returns to MainMenu.
	/// </summary>
	public void next_button_pressed()
	{
		GameObject.Find("Button").gameObject.GetComponent<AudioSource>().Play();
		if(Application.loadedLevelName=="Level1")
		{
			Application.LoadLevel("Level2");
		}
		if(Application.loadedLevelName=="Level2")
		{
			print("jsjsjsjssjsjsjsj");
			Application.LoadLevel("Level3");
		}
		if(Application.loadedLevelName=="Level3")
		{
			Application.LoadLevel("Level4");
		}
		if(Application.loadedLevelName=="Level4")
		{
			Application.LoadLevel("Level5");
		}
		if(Application.loadedLevelName=="Level5")
		{
			Application.LoadLevel("Level6");
		}
		if(Application.loadedLevelName=="Level6")
		{
			Application.LoadLevel("Level7");
		}
		if(Application.loadedLevelName=="Level7")
		{
			Application.LoadLevel("MainMenu");
		}
		if(Application.loadedLevelName=="Level8")
		{
			Application.LoadLevel("Level9");
		}
		if(Application.loadedLevelName=="Level9")
		{
			Application.LoadLevel("Level10");
		}
		if(Application.loadedLevelName=="Level10")
		{
			Application.LoadLevel("MainMenu");
		}
	}

	/// <summary>
	/// Uses a saved "Ads" counter to rotate through five interstitial placements and advances it by
	/// one each time. For example, a stored value of 7 gives 7 % 5 = 2, which requests "GamePlay1"
	/// and saves 8. displayAdsOnce limits this to one request per loaded scene.
	/// </summary>
	private void showAds()
	{
		if(!displayAdsOnce)
		{
			displayAdsOnce=true;
			int val=PlayerPrefs.GetInt("Ads");
			if(val%5==0)
			{
				SelteMex.TenlogixAds.getInterestitial("GamePlay4");
				SelteMex.TenlogixAds.logScreen("Applovin Interstitial");
				Debug.Log("Applovin Interstitial");
				val++;
				PlayerPrefs.SetInt("Ads",val);
			}
			else if(val%5==1)
			{
				SelteMex.TenlogixAds.getInterestitial("GamePlay");
				Debug.Log("Admob Interstitial");
				SelteMex.TenlogixAds.logScreen("Admob Interstitial");
				val++;
				PlayerPrefs.SetInt("Ads",val);
			}
			else if(val%5==2)
			{
				SelteMex.TenlogixAds.getInterestitial("GamePlay1");
				SelteMex.TenlogixAds.logScreen("chartboost Interstitial");
				Debug.Log("chartboost Interstitial");
				val++;
				PlayerPrefs.SetInt("Ads",val);
			}
			else if(val%5==3)
			{
				SelteMex.TenlogixAds.getInterestitial("GamePlay2");
				SelteMex.TenlogixAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				val++;
				PlayerPrefs.SetInt("Ads",val);
			}
			else if(val%5==4)
			{
				SelteMex.TenlogixAds.getInterestitial("GamePlay3");
				SelteMex.TenlogixAds.logScreen("Chartboost Interstitial");
				Debug.Log("Chartboost Interstitial");
				val++;
				PlayerPrefs.SetInt("Ads",val);		
			}

		}
		
	}
}
