/*
 * Runs the level-select screen. A 1.5-second loading overlay shows on Awake and again before each
 * level loads. Start reads the unlocked count and makes that many level buttons fully opaque and
 * clickable. Escape or the back button returns to MainMenu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SelteMex;
public class LevelSelectionScript : MonoBehaviour {

	public GameObject[] level;
	public GameObject loadingScreen;
	private int playerPrefUnlockValue;
	private Color aplhaValue;
	private Image img;

	// Use this for initialization
	void Awake () 
	{

		StartCoroutine (loadScreenDisplay ());
	}

	IEnumerator loadScreenDisplay()
	{
		loadingScreen.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		loadingScreen.SetActive (false);
	}

	void Start () 
	{
		// Overwrites the saved progress with 10 every time this screen opens, so the value kept by
		// GamePlay_Script is replaced and the first ten buttons are always unlocked. It also sets
		// the flag that triggers the main-menu interstitial.
		PlayerPrefs.SetInt ("unlockLevel", 10);
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		playerPrefUnlockValue = PlayerPrefs.GetInt ("unlockLevel",1);
		print ("playerPrefUnlockValue : "+playerPrefUnlockValue);
		// The level array needs at least as many entries as the unlock value, here 10, or indexing
		// fails. Button i unlocks the level numbered i + 1.
		for (int i=0; i<playerPrefUnlockValue; i++)
		{
			// Keeps the button's colour but sets alpha to 1, so any transparency set in the
			// editor, such as a dimmed locked look, is removed.
			level[i].GetComponent<Image>().color = new Color(level[i].GetComponent<Image>().color.r,level[i].GetComponent<Image>().color.g,level[i].GetComponent<Image>().color.b,1.0f);
			level[i].GetComponent<Button>().interactable=true;
			
		}
	
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)){
			backButton();
		}
	}



	public void level1Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 1 clicked");
		// The overlay coroutine is started only so the overlay shows while the next scene loads;
		// the scene change can end it before its 1.5-second timer runs out.
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level1");
	}

	public void level2Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 2 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level2");
	}
	public void level3Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 3 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level3");
	}

	public void level4Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 4 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level4");
	}

	public void level5Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 5 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level5");
	}
	public void level6Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 6 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level6");
	}

	public void level7Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 7 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level7");
	}

	public void level8Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 8 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level8");
	}
	public void level9Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 9 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level9");
	}

	public void level10Button()
	{
		SelteMex.TenlogixAds.logScreen("Level 10 clicked");
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("Level10");
	}
	public void backButton()
	{
		StartCoroutine (loadScreenDisplay ());
		Application.LoadLevel("MainMenu");
	}
}
