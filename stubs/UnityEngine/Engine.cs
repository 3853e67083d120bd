// Stand-in for the Unity 4 player loop: the live objects, Awake/OnEnable/Start, FixedUpdate,
// Update, Invoke, coroutines, LateUpdate, OnGUI, deferred Destroy and level loads, in Unity's order.
// The runner (stubs/Host) and the tests drive it through Engine.Step. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		static readonly List<GameObject> all = new List<GameObject> ();
		static readonly List<Behaviour> pendingAwake = new List<Behaviour> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static volatile string pendingLevel;

		/// <summary>True while a scene is being built: Awake waits until the next frame starts, as
		/// when Unity loads a scene after its fields are set.</summary>
		public static bool Building = true;
		public static int Frame;
		public static readonly List<string> Events = new List<string> ();
		public static readonly List<string> Errors = new List<string> ();
		public static Action<string> Output = Console.WriteLine;

		public static void Print (string line)
		{
			lock (Events) Events.Add (line);
			if (Output != null) Output (line);
		}

		/// <summary>Forgets every object and pending call (a fresh process, for tests).</summary>
		public static void Reset ()
		{
			foreach (GameObject g in all) g.destroyed = true;
			all.Clear (); pendingAwake.Clear (); routines.Clear (); invokes.Clear (); destroys.Clear ();
			lock (Events) Events.Clear ();
			Errors.Clear ();
			pendingLevel = null; Building = true; Frame = 0;
			Time.Reset ();
			Random.Seed (1);
			Screen.width = 1280; Screen.height = 800;
			Input.Reset ();
			GUI.Reset ();
			Resources.Reset ();
			Application.loadedLevelName = "";
		}

		internal static void Register (GameObject g) { all.Add (g); }
		public static List<GameObject> Live () { return all.Where (g => !g.destroyed).ToList (); }

		public static Type FindType (string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ())
			{
				Type[] types;
				try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
				Type t = types.FirstOrDefault (x => x.Name == name && typeof (Component).IsAssignableFrom (x) && x.Namespace == null)
					?? types.FirstOrDefault (x => x.Name == name && typeof (Component).IsAssignableFrom (x));
				if (t != null) return t;
			}
			return null;
		}

		internal static Component Add (GameObject g, Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (r.m_Type0 != null && g.GetComponent (r.m_Type0) == null) Add (g, r.m_Type0);
			Component c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = g;
			g.components.Add (c);
			if (c is Behaviour b)
			{
				if (Building || g.prefab) pendingAwake.Add (b);
				else if (g.activeInHierarchy) Wake (b);
			}
			return c;
		}

		static void Wake (Behaviour b)
		{
			if (b.awoken || b.destroyed) return;
			b.awoken = true;
			Send (b, "Awake");
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send (b, "OnEnable");
		}

		internal static void Activated (GameObject g)
		{
			foreach (Transform t in g.transform.Subtree ().ToList ())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour> ().ToList ())
				{
					if (Building && !b.awoken) continue;
					if (!b.awoken) Wake (b);
					else if (b.enabled) Send (b, "OnEnable");
				}
			}
		}

		/// <summary>Ends the scene build: Awake and OnEnable for every active behaviour that waits.</summary>
		public static void FinishBuild ()
		{
			Building = false;
			foreach (Behaviour b in pendingAwake.ToList ())
				if (!b.gameObject.prefab && b.gameObject.activeInHierarchy) Wake (b);
			pendingAwake.RemoveAll (b => b.awoken || b.destroyed || !b.gameObject.prefab && b.gameObject.activeInHierarchy);
		}

		public static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + "::" + name;
			if (methods.TryGetValue (key, out MethodInfo m)) return m;
			for (Type t = type; t != null && (t.Assembly != typeof (Object).Assembly || t.Namespace == null) && m == null; t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
			methods[key] = m;
			return m;
		}

		/// <summary>Calls a message method by name, as Unity does (any visibility, optional argument);
		/// an exception is printed and the frame goes on.</summary>
		public static object Send (Component c, string name, object arg = null)
		{
			if (c == null || c.destroyed) return null;
			MethodInfo m = Method (c.GetType (), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters ();
			object r = null;
			try { r = m.Invoke (c, ps.Length == 0 ? null : new[] { arg }.Concat (ps.Skip (1).Select (p => p.HasDefaultValue ? p.DefaultValue : null)).ToArray ()); }
			catch (TargetInvocationException e) { Fail (c, name, e.InnerException); }
			catch (ArgumentException e) { Fail (c, name, e); }
			if (r is IEnumerator e2 && c is MonoBehaviour mb) StartCoroutine (mb, e2);
			return r;
		}

		static void Fail (Component c, string where, Exception e)
		{
			string line = "[error] " + e.GetType ().Name + " in " + c.GetType ().Name + "." + where + " on " + c.gameObject.name + ": " + e.Message;
			Errors.Add (line + "\n" + e.StackTrace);
			Print (line);
		}

		// ---- coroutines ----
		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator> ();
			public Coroutine handle = new Coroutine (), waitFor;
			public float resumeAt;
			public int frame;
			public string name;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator e, string name = null)
		{
			Routine r = new Routine { owner = owner, name = name };
			r.stack.Push (e);
			Advance (r);
			if (!r.handle.done) routines.Add (r);
			return r.handle;
		}

		static void Advance (Routine r)
		{
			r.frame = Frame;
			r.waitFor = null; r.resumeAt = 0;
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek ();
				bool moved;
				try { moved = top.MoveNext (); }
				catch (Exception e) { Fail (r.owner, "coroutine " + top.GetType ().Name, e); r.stack.Clear (); break; }
				if (!moved) { r.stack.Pop (); continue; }
				object cur = top.Current;
				if (cur is IEnumerator nested) { r.stack.Push (nested); continue; }
				// Any other yielded value, null included, resumes on the next frame's coroutine
				// pass, while Unity resumes WaitForEndOfFrame at the end of the same frame and
				// WaitForFixedUpdate after the fixed step.
				if (cur is WaitForSeconds w) r.resumeAt = Time.time + w.seconds;
				else if (cur is Coroutine c) r.waitFor = c;
				return;
			}
			r.handle.done = true;
		}

		internal static void StopCoroutines (MonoBehaviour owner, string name = null)
		{
			foreach (Routine r in routines.Where (r => r.owner == (object)owner && (name == null || r.name == name)).ToList ())
			{
				r.handle.done = true;
				routines.Remove (r);
			}
		}

		static void StepCoroutines ()
		{
			foreach (Routine r in routines.ToList ())
			{
				if (r.handle.done) continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { r.handle.done = true; continue; }
				if (r.frame == Frame) continue;
				if (r.waitFor != null && !r.waitFor.done) continue;
				if (r.resumeAt > 0 && Time.time < r.resumeAt - 1e-5f) continue;
				Advance (r);
			}
			routines.RemoveAll (r => r.handle.done);
		}

		// ---- Invoke ----
		class Invocation { public MonoBehaviour owner; public string method; public float due, repeat; }

		internal static void Invoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add (new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke (MonoBehaviour owner, string method) { invokes.RemoveAll (i => i.owner == (object)owner && (method == null || i.method == method)); }

		static void StepInvokes ()
		{
			foreach (Invocation i in invokes.ToList ())
			{
				if (i.owner.destroyed) { invokes.Remove (i); continue; }
				if (Time.time < i.due - 1e-5f) continue;
				if (i.repeat < 0) invokes.Remove (i); else i.due += Math.Max (i.repeat, Time.deltaTime);
				if (i.owner.gameObject.activeInHierarchy) Send (i.owner, i.method);
			}
		}

		// ---- Destroy ----
		internal static void QueueDestroy (Object o, float t) { destroys.Add (new KeyValuePair<Object, float> (o, Time.time + t)); }

		internal static void DestroyNow (Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				foreach (Transform t in g.transform.Subtree ().Reverse ().ToList ())
				{
					foreach (Component c in t.gameObject.components.ToList ()) EndComponent (c);
					t.gameObject.destroyed = true;
				}
				if (g.transform.parent != null) g.transform.parent.children.Remove (g.transform);
				all.RemoveAll (x => x.destroyed);
			}
			else if (o is Transform tr) DestroyNow (tr.gameObject);
			else if (o is Component c)
			{
				EndComponent (c);
				c.gameObject.components.Remove (c);
			}
			else o.destroyed = true;
		}

		static void EndComponent (Component c)
		{
			if (c is Behaviour b)
			{
				if (b.awoken && b.isActiveAndEnabled) Send (b, "OnDisable");
				if (b.awoken) Send (b, "OnDestroy");
			}
			c.destroyed = true;
			if (c is MonoBehaviour mb) { StopCoroutines (mb); CancelInvoke (mb, null); }
		}

		// ---- Instantiate ----
		internal static Object Clone (Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// A non-GameObject is copied shallowly, so reference-typed fields such as a
				// Material's property table are shared with the original, while Unity's
				// Instantiate gives the copy its own data.
				Object copy = (Object)memberwise.Invoke (original, null);
				copy.id = new Object ().id;
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject clone = CloneTree (source, null, map);
			clone.name = source.name + "(Clone)";
			foreach (Component c in map.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != null && t != typeof (Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof (Object).IsAssignableFrom (f.FieldType) && f.Name != "go" && f.GetValue (c) is Object v && map.TryGetValue (v, out Object nv))
							f.SetValue (c, nv);
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			List<Behaviour> wake = clone.transform.Subtree ().SelectMany (t => t.gameObject.components).OfType<Behaviour> ().ToList ();
			if (Building) pendingAwake.AddRange (wake);
			else foreach (Behaviour b in wake) if (b.gameObject.activeInHierarchy) Wake (b);
			return original is Component oc ? map[oc] : clone;
		}

		static readonly MethodInfo memberwise = typeof (object).GetMethod ("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static GameObject CloneTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject (source.name) { tag = source.tag, layer = source.layer };
			g.selfActive = source.selfActive;
			map[source] = g;
			map[source.transform] = g.transform;
			if (parent != null) { g.transform.parent = parent; }
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip (1).Where (c => !c.destroyed))
			{
				Component copy = (Component)memberwise.Invoke (c, null);
				copy.id = new Object ().id;
				copy.gameObject = g;
				if (copy is Behaviour b) { b.awoken = false; b.started = false; }
				copy.Cloned ();
				g.components.Add (copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children.Where (c => !c.destroyed).ToList ())
				CloneTree (child.gameObject, g.transform, map);
			return g;
		}

		// ---- levels ----
		internal static void RequestLevel (string name) { pendingLevel = name; }

		static void LoadPending ()
		{
			string level = pendingLevel;
			if (level == null) return;
			pendingLevel = null;
			foreach (GameObject g in Live ().Where (g => g.transform.parent == null && !g.keep)) DestroyNow (g);
			pendingAwake.RemoveAll (b => b.gameObject.destroyed);
			Application.loadedLevelName = level;
			Time.timeSinceLevelLoad = 0;
			Building = true;
			Print ("[load] " + level);
		}

		// ---- the frame ----
		static IEnumerable<Behaviour> Behaviours ()
		{
			return all.ToList ().SelectMany (g => g.components.ToList ()).OfType<Behaviour> ();
		}

		/// <summary>A pass over the behaviours active and enabled when it begins: one switched on
		/// during it waits for the next frame, one switched off during it is skipped.</summary>
		static void Each (string message, bool needStarted = true)
		{
			foreach (Behaviour b in Behaviours ().Where (b => b.isActiveAndEnabled && b.awoken && (b.started || !needStarted)).ToList ())
				if (b.isActiveAndEnabled) Send (b, message);
		}

		/// <summary>Runs one frame in Unity's order.</summary>
		public static void Step ()
		{
			if (Building) FinishBuild ();
			Frame++;
			Time.Advance ();
			Input.BeginFrame ();
			foreach (Behaviour b in Behaviours ())
				if (b.isActiveAndEnabled && b.awoken && !b.started) { b.started = true; Send (b, "Start"); }
			// FixedUpdate runs exactly once per frame while time is running, while Unity runs it
			// zero or more times per frame to keep pace with fixedDeltaTime.
			if (Time.timeScale > 0) Each ("FixedUpdate");
			Each ("Update");
			StepInvokes ();
			StepCoroutines ();
			Each ("LateUpdate");
			DestroyDue ();
			GUI.BeginPass ();
			// OnGUI is sent once per frame with no events, while Unity calls it several times a
			// frame, for layout, for repaint and once per input event.
			foreach (Behaviour b in Behaviours ())
				if (b.isActiveAndEnabled && b.awoken && b.started && Method (b.GetType (), "OnGUI") != null) { GUI.ResetState (); Send (b, "OnGUI"); }
			GUI.EndPass ();
			DestroyDue ();
			Input.EndFrame ();
			LoadPending ();
		}

		static void DestroyDue ()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToList ())
				if (Time.time >= d.Value - 1e-5f) { destroys.Remove (d); DestroyNow (d.Key); }
		}

		public static void Run (int frames) { for (int i = 0; i < frames; i++) Step (); }
		public static void RunSeconds (float seconds) { Run (Mathf.CeilToInt (seconds / Time.frameStep - 1e-4f)); }
	}
}
