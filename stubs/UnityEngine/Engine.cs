// Stand-in for the Unity engine's player loop: scene loading, the script messages (Awake, OnEnable,
// Start, Update, OnGUI, OnDisable and the rest by name), coroutines on scaled time and the input of
// one frame. The host (the example) registers scene builders, runs frames and feeds input here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int frame;
		internal bool stopped;
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Engine {
		internal const float frameTime = 1f / 60;
		/// <summary>The builders of the scenes, by the name that Application.LoadLevel takes.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static bool loading;
		internal static string pendingLevel;
		internal static string guiClick;
		internal static float? sliderValue;

		/// <summary>Every object of the scene, inactive ones too.</summary>
		public static IEnumerable<GameObject> sceneObjects { get { return objects; } }

		/// <summary>
		/// Unloads the scene and builds the named one: every object first, then Awake and OnEnable
		/// on the active ones. False when no builder has that name.
		/// </summary>
		public static bool LoadLevel (string name)
		{
			Action build;
			if (!scenes.TryGetValue (name, out build)) {
				Debug.Log ("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return false;
			}
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null)
					Object.Destroy (go);
			objects.Clear ();
			coroutines.Clear ();
			Application.loadedLevelName = name;
			Debug.Log ("[scene] " + name);
			loading = true;
			try {
				build ();
			} finally {
				loading = false;
			}
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (MonoBehaviour b in Behaviours (go).ToList ())
						Wake (b);
			return true;
		}

		/// <summary>
		/// One frame: Start for behaviours not yet started, Update, due coroutines, OnGUI; then the
		/// input of the frame is cleared and a requested level is loaded.
		/// </summary>
		public static void Frame ()
		{
			Time.frameCount++;
			Time.realtimeSinceStartup += frameTime;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			List<MonoBehaviour> live = objects.Where (go => go.activeInHierarchy).SelectMany (Behaviours).ToList ();
			foreach (MonoBehaviour b in live)
				if (Running (b) && !b.started) {
					b.started = true;
					Call (b, "Start");
				}
			foreach (MonoBehaviour b in live)
				if (Running (b))
					Call (b, "Update");
			foreach (Coroutine c in coroutines.ToArray ())
				if (!c.stopped && Time.frameCount > c.frame && Time.now + 1e-5 >= c.resumeAt)
					Step (c);
			foreach (MonoBehaviour b in live)
				if (Running (b))
					Call (b, "OnGUI");
			Input.EndFrame ();
			if (guiClick != null)
				Debug.Log ("no button \"" + guiClick + "\" on screen");
			if (sliderValue != null)
				Debug.Log ("no slider on screen");
			guiClick = null;
			sliderValue = null;
			string level = pendingLevel;
			pendingLevel = null;
			if (level != null)
				LoadLevel (level);
		}

		public static void Wait (float seconds)
		{
			for (int i = (int)Math.Round (seconds / frameTime); i > 0; i--)
				Frame ();
		}

		public static void PressKey (KeyCode key)
		{
			Input.key = key;
		}

		public static void MouseDown (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.mouseDown = true;
		}

		public static void MouseMove (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		public static void MouseUp ()
		{
			Input.mouseUp = true;
		}

		/// <summary>A finger on the screen: it begins there, or the held one moves there.</summary>
		public static void Touch (float x, float y)
		{
			Input.touch = new Touch { position = new Vector2 (x, y), phase = Input.touch == null ? TouchPhase.Began : TouchPhase.Moved };
		}

		public static void TouchUp ()
		{
			if (Input.touch != null)
				Input.touch = new Touch { position = Input.touch.Value.position, phase = TouchPhase.Ended };
		}

		public static void ClickGui (string label)
		{
			guiClick = label;
		}

		public static void MoveSlider (float value)
		{
			sliderValue = value;
		}

		/// <summary>The physics report that two colliders meet: sent to both objects.</summary>
		public static void Trigger (GameObject trigger, GameObject other, string phase)
		{
			Notify (trigger, "OnTrigger" + phase, other.GetComponent<Collider> ());
			Notify (other, "OnTrigger" + phase, trigger.GetComponent<Collider> ());
		}

		/// <summary>A message to every active object, such as OnApplicationPause.</summary>
		public static void Broadcast (string method, object value = null)
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					Notify (go, method, value);
		}

		internal static bool Notify (GameObject go, string method, object value)
		{
			bool found = false;
			foreach (MonoBehaviour b in Behaviours (go).ToList ())
				found |= Call (b, method, value);
			return found;
		}

		static IEnumerable<MonoBehaviour> Behaviours (GameObject go)
		{
			return go.components.OfType<MonoBehaviour> ();
		}

		static bool Running (MonoBehaviour b)
		{
			return b.enabled && b.awoken && b.gameObject.activeInHierarchy;
		}

		/// <summary>Awake once, then OnEnable when enabled; Awake waits for the first activation.</summary>
		internal static void Wake (MonoBehaviour b)
		{
			if (loading)
				return;
			if (!b.awoken) {
				b.awoken = true;
				Call (b, "Awake");
			}
			if (b.enabled && b.gameObject.activeInHierarchy)
				Call (b, "OnEnable");
		}

		internal static void Activate (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in Behaviours (go).ToList ())
				Wake (b);
			foreach (Transform child in Children (go))
				Activate (child.gameObject);
		}

		/// <summary>OnDisable and the end of the coroutines of every behaviour that goes inactive.</summary>
		internal static void Deactivate (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (MonoBehaviour b in Behaviours (go).ToList ()) {
				foreach (Coroutine c in coroutines.Where (c => c.owner == b).ToList ()) {
					c.stopped = true;
					coroutines.Remove (c);
				}
				if (b.awoken && b.enabled)
					Call (b, "OnDisable");
			}
			foreach (Transform child in Children (go))
				Deactivate (child.gameObject);
		}

		/// <summary>OnDestroy on every behaviour that woke, then the object leaves the scene.</summary>
		internal static void Remove (GameObject go)
		{
			foreach (MonoBehaviour b in Behaviours (go).Where (b => b.awoken).ToList ())
				Call (b, "OnDestroy");
			objects.Remove (go);
			foreach (Transform child in Children (go))
				Remove (child.gameObject);
		}

		static List<Transform> Children (GameObject go)
		{
			List<Transform> list = new List<Transform> ();
			for (int i = 0; i < go.transform.childCount; i++)
				list.Add (go.transform.GetChild (i));
			return list;
		}

		/// <summary>
		/// Calls the method of that name, public or private, with the value (a string is converted to
		/// the parameter's type). An exception is logged, as the engine does, and play goes on.
		/// </summary>
		internal static bool Call (MonoBehaviour b, string name, object value = null)
		{
			Type type = b.GetType ();
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue (key, out method)) {
				method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length <= 1);
				methods [key] = method;
			}
			if (method == null)
				return false;
			try {
				ParameterInfo[] parameters = method.GetParameters ();
				object arg = value is string && parameters.Length == 1 && parameters [0].ParameterType != typeof (string)
					? Convert.ChangeType (value, parameters [0].ParameterType, CultureInfo.InvariantCulture) : value;
				method.Invoke (b, parameters.Length == 0 ? null : new object[] { arg });
			} catch (Exception e) {
				Exception error = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log (error.GetType ().Name + ": " + error.Message + " (" + type.Name + "." + name + ")");
			}
			return true;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (c);
			Step (c);
			return c;
		}

		/// <summary>Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds scaled time.</summary>
		static void Step (Coroutine c)
		{
			bool more;
			try {
				more = c.routine.MoveNext ();
			} catch (Exception e) {
				Debug.Log (e.GetType ().Name + ": " + e.Message + " (" + c.owner.GetType ().Name + " coroutine)");
				more = false;
			}
			if (!more || c.stopped) {
				coroutines.Remove (c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = Time.frameCount;
			c.resumeAt = Time.now + (wait == null ? 0 : wait.seconds);
		}
	}
}
