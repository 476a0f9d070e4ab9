// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): the members the game's scripts use, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quat = System.Numerics.Quaternion;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (Object obj)
		{
			// Only a GameObject is handled, so passing a component does nothing in this stub,
			// whereas Unity's Destroy removes that component from its object.
			GameObject go = obj as GameObject;
			if (go != null) {
				Engine.Deactivate (go);
				go.transform.parent = null;
				Engine.Remove (go);
			}
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			if (!value)
				Engine.Deactivate (this);
			active = value;
			if (!was && activeInHierarchy)
				Engine.Activate (this);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (string className)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (Type type in assembly.GetTypes ())
					if (type.Name == className && typeof (Component).IsAssignableFrom (type))
						return AddComponent (type);
			return null;
		}

		public Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && activeInHierarchy)
				Engine.Wake (b);
			return c;
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		public void SendMessage (string methodName, object value = null)
		{
			if (!Engine.Notify (this, methodName, value))
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component {
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && gameObject.activeInHierarchy)
					Engine.Call (b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.StartCoroutine (this, routine);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component {
		Vector3 local;
		Quat localRotation = Quat.Identity;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			// The local position and rotation stay as they are, so the world position moves with
			// the new parent; Unity's parent setter instead keeps the world position and
			// recomputes the local one.
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position {
			// Parent scale is ignored: a child sits at the parent's position plus its rotated
			// local offset, while Unity also multiplies that offset by the parent's scale.
			get { return parentTransform == null ? local : parentTransform.position + parentTransform.TransformDirection (local); }
			set { local = parentTransform == null ? value : Turn (Quat.Inverse (parentTransform.rotation), value - parentTransform.position); }
		}

		/// <summary>
		/// Private in this stub, while Unity exposes Transform.rotation publicly.
		/// </summary>
		Quat rotation { get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; } }

		public Vector3 forward { get { return TransformDirection (Vector3.forward); } }
		public Vector3 up { get { return TransformDirection (Vector3.up); } }
		public Vector3 right { get { return TransformDirection (new Vector3 (1, 0, 0)); } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public Transform FindChild (string name)
		{
			return children.Find (c => c.gameObject.name == name);
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return Turn (rotation, direction);
		}

		/// <summary>
		/// Turns by euler degrees about the object's own axes (z, then x, then y).
		/// </summary>
		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		/// <summary>
		/// Points forward at the target, keeping the world's up.
		/// </summary>
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude == 0)
				return;
			Quat world = Euler (-Mathf.Rad2Deg * (float)Math.Asin (d.y / d.magnitude), Mathf.Rad2Deg * (float)Math.Atan2 (d.x, d.z), 0);
			localRotation = parentTransform == null ? world : Quat.Inverse (parentTransform.rotation) * world;
		}

		static Quat Euler (float x, float y, float z)
		{
			return Quat.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad);
		}

		static Vector3 Turn (Quat q, Vector3 v)
		{
			System.Numerics.Vector3 r = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (v.x, v.y, v.z), q);
			return new Vector3 (r.X, r.Y, r.Z);
		}
	}
}
