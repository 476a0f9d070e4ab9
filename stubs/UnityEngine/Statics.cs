// Stand-in for the Unity engine's static services: Time, Input, Screen, Application, PlayerPrefs,
// Debug, GUI and Random. Values are set by the host through Engine; PlayerPrefs live in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { None, Space, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public struct Touch {
		public Vector2 position;
		public int fingerId;
		public TouchPhase phase;
	}

	public static class Time {
		/// <summary>Scaled game time since the start, in seconds.</summary>
		internal static double now;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	/// <summary>
	/// A key is held for one frame; the mouse button and a touch stay held until released, their
	/// down and up (Began and Ended) true on one frame.
	/// </summary>
	public static class Input {
		internal static KeyCode key;
		internal static bool mouseDown, mouseUp;
		internal static Touch? touch;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey (KeyCode code)
		{
			return code != KeyCode.None && code == key;
		}

		public static bool GetKeyDown (KeyCode code)
		{
			return GetKey (code);
		}

		public static bool GetKeyDown (string name)
		{
			return GetKey ((KeyCode)Enum.Parse (typeof (KeyCode), name, true));
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static int touchCount { get { return touch == null ? 0 : 1; } }

		public static Touch GetTouch (int index)
		{
			if (index != 0 || touch == null)
				throw new ArgumentOutOfRangeException ("index", "Index out of bounds.");
			return touch.Value;
		}

		internal static void EndFrame ()
		{
			key = KeyCode.None;
			mouseDown = mouseUp = false;
			if (touch != null)
				touch = touch.Value.phase == TouchPhase.Ended ? (Touch?)null : new Touch { position = touch.Value.position, phase = TouchPhase.Stationary };
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName { get; internal set; }
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

		/// <summary>Takes effect when the current frame ends.</summary>
		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = name;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("[url] " + url);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	/// <summary>Immediate-mode GUI: a button is pressed, or the slider moved, by the host for one frame.</summary>
	public static class GUI {
		public static bool Button (Rect position, string text)
		{
			if (Engine.guiClick != text)
				return false;
			Engine.guiClick = null;
			return true;
		}

		public static void Label (Rect position, string text)
		{
		}

		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue)
		{
			if (Engine.sliderValue == null)
				return value;
			value = Math.Clamp (Engine.sliderValue.Value, leftValue, rightValue);
			Engine.sliderValue = null;
			return value;
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>From min up to, not including, max.</summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}
	}
}
