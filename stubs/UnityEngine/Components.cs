// Stand-in for the Unity engine's built-in components and assets (animation, sound, camera,
// colliders, rigidbody, renderer, GUI elements) and for UnityEngine.UI: they keep the state the
// scripts set and read; nothing is drawn, heard or simulated. Placeholder clips last one second.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioClip : Object {
		public float length = 1f;
	}

	public class Sprite : Object {
	}

	public class Material : Object {
	}

	public class AnimationState {
		public float speed = 1f;
		public float length = 1f;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		/// <summary>The clip playing now, or null.</summary>
		public string playing;

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		public bool Play (string name)
		{
			playing = name;
			return true;
		}

		public void Stop (string name)
		{
			if (playing == name)
				playing = null;
		}
	}

	public class Animator : Behaviour {
		public float speed = 1f;
		/// <summary>The state playing now, or null.</summary>
		public string state;

		public void Play (string stateName)
		{
			state = stateName;
		}
	}

	/// <summary>Plays for its clip's length in real time, or until stopped when it loops.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		float level = 1f;
		float endTime = -1;

		public float volume { get { return level; } set { level = Math.Clamp (value, 0f, 1f); } }

		public bool isPlaying { get { return endTime >= 0 && (loop || Time.realtimeSinceStartup < endTime); } }

		public void Play ()
		{
			if (clip != null)
				endTime = Time.realtimeSinceStartup + clip.length;
		}

		public void Stop ()
		{
			endTime = -1;
		}
	}

	public class Camera : Behaviour {
	}

	public class Collider : Component {
	}

	public class CharacterController : Collider {
		public void Move (Vector3 motion)
		{
			transform.position = transform.position + motion;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force;
		}
	}

	public class Renderer : Component {
		public Material material;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	/// <summary>Sits at its transform's position in viewport units, offset and sized by pixelInset.</summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}

	public class Scrollbar : Behaviour {
		float value = 0.2f;

		public float size { get { return value; } set { this.value = Math.Clamp (value, 0f, 1f); } }
	}
}
