// Stand-in for the Unity 4 engine API (UnityEngine.dll): Object, GameObject, Component, Behaviour,
// MonoBehaviour. Plain and deterministic; the frame loop is in Engine.cs. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Object
	{
		static int nextId = 1;
		internal int id = nextId++;
		internal bool destroyed;
		string objName;

		public virtual string name { get { return objName; } set { objName = value; } }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }
		/// <summary>
		/// Equals compares references only, so a destroyed object does not Equals null here,
		/// whereas Unity's Equals, like its ==, treats a destroyed object as equal to null.
		/// </summary>
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return id; }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			bool an = IsNull (a), bn = IsNull (b);
			if (an || bn) return an && bn;
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }

		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t) { if (!IsNull (obj)) Engine.QueueDestroy (obj, t); }
		public static void DestroyImmediate (Object obj) { if (!IsNull (obj)) Engine.DestroyNow (obj); }
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}

		public static Object Instantiate (Object original) { return Engine.Clone (original, null, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Clone (original, position, rotation); }
		public static T Instantiate<T> (T original) where T : Object { return (T)Engine.Clone (original, null, null); }

		public static Object FindObjectOfType (Type type) { return Engine.Live ().SelectMany (g => g.components).FirstOrDefault (c => type.IsInstanceOfType (c) && c.gameObject.activeInHierarchy); }
		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof (T)); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool selfActive = true, keep, prefab;
		public string tag = "Untagged";
		public int layer;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, false) { }
		internal GameObject (string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			components.Add (new Transform { gameObject = this });
			if (!prefab) Engine.Register (this);
		}
		public GameObject (string name, params Type[] types) : this (name) { foreach (Type t in types) AddComponent (t); }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }
		public void SetActive (bool value)
		{
			if (selfActive == value) return;
			List<Behaviour> before = transform.Subtree ().SelectMany (t => t.gameObject.components).OfType<Behaviour> ().Where (b => b.isActiveAndEnabled).ToList ();
			selfActive = value;
			if (value) Engine.Activated (this);
			else
			{
				foreach (Behaviour b in before)
				{
					Engine.Send (b, "OnDisable");
					Engine.StopCoroutines (b as MonoBehaviour);
				}
			}
		}

		public Component AddComponent (Type type) { return Engine.Add (this, type); }
		public Component AddComponent (string className) { Type t = Engine.FindType (className); return t == null ? null : AddComponent (t); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c)); }
		public Component GetComponent (string type) { return components.FirstOrDefault (c => !c.destroyed && c.GetType ().Name == type); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }
		public Component[] GetComponents (Type type) { return components.Where (c => !c.destroyed && type.IsInstanceOfType (c)).ToArray (); }
		public T[] GetComponents<T> () where T : Component { return GetComponents (typeof (T)).Cast<T> ().ToArray (); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Light light { get { return GetComponent<Light> (); } }

		public static GameObject Find (string name)
		{
			if (name.Contains ("/"))
			{
				string[] parts = name.Trim ('/').Split ('/');
				GameObject root = Find (parts[0]);
				Transform t = root == null ? null : root.transform.Find (string.Join ("/", parts.Skip (1)));
				return t == null || !t.gameObject.activeInHierarchy ? null : t.gameObject;
			}
			return Engine.Live ().FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag (string tag) { return Engine.Live ().FirstOrDefault (g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Live ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray (); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		internal virtual void Cloned () { }
		public Component GetComponent (Type type) { return go.GetComponent (type); }
		public Component GetComponent (string type) { return go.GetComponent (type); }
		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }
		public Component[] GetComponents (Type type) { return go.GetComponents (type); }
		public T[] GetComponents<T> () where T : Component { return go.GetComponents<T> (); }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Collider collider { get { return go.collider; } }
		public Renderer renderer { get { return go.renderer; } }
		public AudioSource audio { get { return go.audio; } }
		public Animation animation { get { return go.animation; } }
		public Camera camera { get { return go.camera; } }
		public Light light { get { return go.light; } }
		public Rigidbody2D rigidbody2D { get { return go.GetComponent<Rigidbody2D> (); } }
		/// <summary>Unity 4's obsolete shortcut for the GameObject's active state.</summary>
		public bool active { get { return go.active; } set { go.active = value; } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && go.activeInHierarchy) Engine.Send (this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return isEnabled && !destroyed && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
		public Coroutine StartCoroutine_Auto (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		public Coroutine StartCoroutine (string methodName, object value)
		{
			MethodInfo m = Engine.Method (GetType (), methodName);
			object r = m == null ? null : m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
			return r is IEnumerator e ? Engine.StartCoroutine (this, e, methodName) : null;
		}
		public void StopCoroutine (string methodName) { Engine.StopCoroutines (this, methodName); }
		public void StopAllCoroutines () { Engine.StopCoroutines (this); }
		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.Invoke (this, methodName, time, repeatRate); }
		public static void print (object message) { Debug.Log (message); }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { internal bool done; }
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		/// <summary>
		/// Only the single-type form exists in this stub; Unity's RequireComponent also has
		/// constructors taking two or three types, kept in m_Type1 and m_Type2.
		/// </summary>
		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}
	[AttributeUsage (AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	/// <summary>
	/// The bounds are discarded here, while Unity's RangeAttribute keeps them in its public min and
	/// max fields.
	/// </summary>
	[AttributeUsage (AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute (float min, float max) { } }
}
