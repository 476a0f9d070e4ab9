// The game's scenes, built in code as the engine would load them from the scene files: the objects,
// their scripts and the references a scene holds. Art (clips, sprites, materials) is a blank
// placeholder named after the field that holds it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SWS;
using TorlaRa;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>Fields that point at an object every script shares, by field name.</summary>
	static readonly Dictionary<string, string> shared = new Dictionary<string, string> {
		{ "Dino", "Trex" }, { "Target", "Trex" }, { "player", "Trex" }, { "playerObj", "Trex" },
		{ "joystick", "JoyStick" }, { "gamefail", "level_fail" }, { "Levelfail", "level_fail" }
	};
	/// <summary>
	/// Counts the enemies made in a level so that each one is 5 units further along x; Level resets
	/// it.
	/// </summary>
	static int enemies;

	public static void Register ()
	{
		// Keys are the names that Engine.LoadLevel accepts.
		Engine.scenes ["MainMenu"] = MainMenu;
		Engine.scenes ["LevelSelection"] = LevelSelection;
		// All ten levels share one builder, which reads its number from the loaded level's name.
		for (int i = 1; i <= 10; i++)
			Engine.scenes ["Level" + i] = Level;
		Engine.scenes ["BullScene"] = Bulls;
		Engine.scenes ["AdExample"] = AdExample;
	}

	static void MainMenu ()
	{
		Make ("Main Menu", typeof (Main_Menu_Script));
		Add<AndroidInAppPurchases> ("InAppPurchases").SKUs = new[] { "paraglider.stunts.remove.ads" };
		Ads ();
		// Fill comes last in every builder that calls it, because it links references to objects
		// that must already exist.
		Fill ();
	}

	static void Ads ()
	{
		SelteMexInitializer ads = Add<SelteMexInitializer> ("SelteMexInitializer");
		// The ad SDK is told the package id and name from AdNetworkID_Android.
		ads.appPackage = AdNetworkID_Android.PACKAGE_NAME;
		ads.appName = AdNetworkID_Android.EMAIL_SUBJECT;
		ads.AppVersion = "1.0";
		ads.DisplayBanner = ads.DisplayInterestitial = ads.BackToMenuInter = true;
	}

	static void AdExample ()
	{
		Ads ();
		Make ("AdExample", typeof (PelderixAdExampleScript));
	}

	static void LevelSelection ()
	{
		LevelSelectionScript screen = Add<LevelSelectionScript> ("LevelSelection");
		screen.level = new GameObject [10];
		for (int i = 0; i < 10; i++) {
			// Ten level buttons, half transparent and not interactable.
			screen.level [i] = Make ("Level" + (i + 1) + "Button", typeof (Image));
			screen.level [i].GetComponent<Image> ().color = new Color (1, 1, 1, 0.5f);
			screen.level [i].AddComponent<Button> ().interactable = false;
		}
		Fill ();
	}

	static void Bulls ()
	{
		BullScene demo = Add<BullScene> ("BullScene");
		demo.bullLow = Bull ("bullLow", false);
		demo.bullHigh = Bull ("bullHigh", true);
		Fill ();
	}

	static GameObject Bull (string name, bool active)
	{
		// bullHigh starts active and bullLow inactive; each has a child named bull that holds the
		// Renderer.
		GameObject bull = Make (name, typeof (Animator));
		Child (bull, "bull", typeof (Renderer));
		bull.SetActive (active);
		return bull;
	}

	/// <summary>
	/// Level1..Level10: the player, the HUD and the enemies of every objective; those of the
	/// level's own objective (Level1..7: objective 0..6, later levels the saved one) start active.
	/// </summary>
	static void Level ()
	{
		// LoadLevel sets the name before building: "Level7" gives 7, and "Level10" gives 10.
		int level = int.Parse (Application.loadedLevelName.Substring (5));
		// Level 3 gives objective 2; from Level8 on, the objective saved under object_no is used.
		int objective = level <= 7 ? level - 1 : PlayerPrefs.GetInt ("object_no");
		GameObject trex = Make ("Trex", typeof (RadarSystem), typeof (Animation), typeof (CharacterController), typeof (Rigidbody), typeof (DinoAttack));
		trex.tag = "Dino";
		trex.GetComponent<RadarSystem> ().enabled = false;
		// The stick is nested as Buttons/Stick/JoyStick; its inset makes an 80-pixel square
		// centred at 10% of the screen width and 15% of the height.
		GameObject stick = Child (Child (Make ("Buttons"), "Stick"), "JoyStick", typeof (GUITexture), typeof (PlayerJoyStickMouse), typeof (PlayerJoyStick), typeof (MultiresolutionObject));
		stick.transform.position = new Vector3 (0.1f, 0.15f, 0);
		stick.guiTexture.pixelInset = new Rect (-40, -40, 80, 80);
		foreach (string sound in new[] { "Dino Roar", "Button", "Level_fail", "Level_complete" })
			Add<AudioSource> (sound).clip = new AudioClip { name = sound };
		Make ("HudCamera", typeof (Camera), typeof (AudioScript));
		Make ("Cameras", typeof (ChangeCamera));
		Make ("Gameplay Script", typeof (GamePlay_Script));
		NoOfKilled killed = Add<NoOfKilled> ("Killed_CountScript");
		// One slot per objective; Obj_No selects the slot.
		killed.MaxNo_Killed = new float [7];
		killed.NoOf_Killed = new float [7];
		killed.Obj_No = objective;
		Make ("onAllButtonsAndobject", typeof (TurnOn));
		Make ("Health_Script", typeof (health));
		Make ("TargetImage", typeof (Image), typeof (MultiResGameObject));
		Make ("Timer", typeof (TimerScript));
		Add<Scrollbar> ("HealthBar").size = 1;
		Child (Child (Make ("objective_dailoug"), "panel"), "text", typeof (Text));
		foreach (string name in new[] { "objective_dailoug", "pause_dailoug", "level_fail", "level_complete", "lvelcompltAnim" })
			(Named (name) ?? new GameObject (name)).SetActive (false);
		Make ("AttackButton");
		for (int i = 1; i <= 8; i++)
			Make ("AttackButton" + i).SetActive (false);
		for (int i = 1; i <= 7; i++) {
			// Objectives count from 0 here, so obj1 and Objective1Attack are the active pair for
			// objective 0.
			Make ("obj" + i).SetActive (i - 1 == objective);
			Make ("Objective" + i + "Attack").SetActive (i - 1 == objective);
		}
		enemies = 0;
		for (int i = 1; i <= 4; i++) {
			// The two loops interleave, so obj1enemy1 is at x 0, obj2enemy1 at x 5, obj1enemy2 at
			// x 10, and so on; Enemy4 gets Die_only in place of chkingDinoAttack.
			Path (Enemy ("obj1enemy" + i, "Enemy" + i, objective == 0, i < 4 ? typeof (chkingDinoAttack) : typeof (Die_only), typeof (DinoDetectionScript)), true);
			Path (Enemy ("obj2enemy" + i, "Obj2enemy" + i, objective == 1, typeof (chkingDinoAttack), typeof (DinoDetectionScript)), true);
		}
		// obj3enemy1 and obj4enemy1 share the tag T1.
		TRex ("obj3enemy1", "T1", objective == 2);
		TRex ("obj4enemy1", "T1", objective == 3);
		TRex ("obj4enemy2", "T2", objective == 3);
		for (int i = 1; i <= 3; i++)
			Path (Enemy ("obj5enemy" + i, "Deer" + i, objective == 4, typeof (DeerAttackedByDino), typeof (DinoDetectionScriptForDeer)), false);
		for (int i = 1; i <= 2; i++)
			Path (Enemy ("obj6enemy" + i, "Bear" + i, objective == 5, typeof (BearAttackByDino), typeof (DinoDetectionScriptforBear)), false);
		Fill ();
	}

	static GameObject Enemy (string name, string tag, bool active, params Type[] scripts)
	{
		// The given scripts come first, then Animation and a Collider.
		GameObject enemy = Make (name, scripts.Concat (new[] { typeof (Animation), typeof (Collider) }).ToArray ());
		enemy.tag = tag;
		enemy.transform.position = new Vector3 (5 * enemies++, 0, 40);
		enemy.SetActive (active);
		return enemy;
	}

	static void TRex (string name, string tag, bool active)
	{
		AttackonTrex trex = Enemy (name, tag, active, typeof (AttackonTrex), typeof (EnemyLookAt)).GetComponent<AttackonTrex> ();
		trex.healthratio = 0.5f;
		trex.MaxAttackCount = 2;
	}

	/// <summary>
	/// A short path of two waypoints from the enemy's place; the enemy walks it while its
	/// splineMove is enabled.
	/// </summary>
	static void Path (GameObject enemy, bool walking)
	{
		// The path sits on its own object named after the enemy; waypoint0 is at the enemy and
		// waypoint1 is 10 units along x.
		PathManager path = Add<PathManager> (enemy.name + "path");
		path.waypoints = new Transform [2];
		for (int i = 0; i < 2; i++) {
			path.waypoints [i] = Child (path.gameObject, "waypoint" + i).transform;
			path.waypoints [i].position = enemy.transform.position + new Vector3 (10 * i, 0, 0);
		}
		splineMove move = enemy.AddComponent<splineMove> ();
		move.path = path;
		move.enabled = walking;
	}

	/// <summary>
	/// Fills each script's still-empty public reference as the scene's would be: the object the
	/// scripts share in that role, the object of that name, or a new one named after the field.
	/// </summary>
	static void Fill ()
	{
		// The list is a snapshot, so objects made while filling are not walked themselves.
		foreach (MonoBehaviour script in Engine.sceneObjects.ToList ().SelectMany (o => o.GetComponents<MonoBehaviour> ()))
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				Type type = field.FieldType;
				// Fields already set are skipped, and so are values that are not engine objects,
				// such as numbers, strings and arrays.
				if (field.GetValue (script) != null || !typeof (UnityEngine.Object).IsAssignableFrom (type))
					continue;
				// An asset field, such as an AudioClip, gets a new blank instance named after the
				// field.
				if (type != typeof (GameObject) && !typeof (Component).IsAssignableFrom (type)) {
					UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
					asset.name = field.Name;
					field.SetValue (script, asset);
					continue;
				}
				string name;
				// A field named enemy points at the script's own object; shared maps roles such as
				// player to Trex; otherwise an object of the field's name is used, or one is made.
				GameObject go = field.Name == "enemy" ? script.gameObject : Named (shared.TryGetValue (field.Name, out name) ? name : field.Name) ?? new GameObject (field.Name);
				// A component field takes that component from the object, added if it is missing.
				field.SetValue (script, type == typeof (GameObject) ? go : go.GetComponent (type) ?? go.AddComponent (type));
			}
	}

	/// <summary>The first object of the scene with that name, active or not.</summary>
	public static GameObject Named (string name)
	{
		// The first match in creation order.
		return Engine.sceneObjects.FirstOrDefault (o => o.name == name);
	}

	static GameObject Make (string name, params Type[] components)
	{
		GameObject go = new GameObject (name);
		foreach (Type type in components)
			go.AddComponent (type);
		return go;
	}

	static T Add<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static GameObject Child (GameObject parent, string name, params Type[] components)
	{
		GameObject child = Make (name, components);
		child.transform.parent = parent.transform;
		return child;
	}
}
