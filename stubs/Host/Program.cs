// The runner: does the Unity engine's part for the game on the engine stand-in. It reads one
// command a line (from the files named on the command line, or standard input), builds scene
// objects, steps frames, feeds input and prints what happens. The commands are listed in the
// README. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;
using Object = UnityEngine.Object;

static class Program
{
	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject> ();
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;
	static bool logs = true;

	static int Main (string[] args)
	{
		Assembly.Load ("Assembly-CSharp");
		Engine.Output = line => { if (logs || !line.StartsWith ("[log]")) Console.WriteLine (line); };
		IEnumerable<string> lines = args.Length == 0 ? ReadAll (Console.In) : args.SelectMany (File.ReadLines);
		int n = 0;
		foreach (string raw in lines)
		{
			n++;
			string line = raw.Trim ();
			if (line.Length == 0 || line.StartsWith ("#")) continue;
			try { Run (Split (line)); }
			catch (Exception e) { Console.WriteLine ("[runner] line " + n + ": " + line + ": " + (e.InnerException ?? e).Message); return 1; }
		}
		PlayerPrefs.Save ();
		return 0;
	}

	static IEnumerable<string> ReadAll (TextReader r) { string l; while ((l = r.ReadLine ()) != null) yield return l; }

	static List<string> Split (string line)
	{
		List<string> words = new List<string> ();
		for (int i = 0; i < line.Length;)
		{
			if (char.IsWhiteSpace (line[i])) { i++; continue; }
			if (line[i] == '"')
			{
				int end = line.IndexOf ('"', i + 1);
				if (end < 0) end = line.Length;
				words.Add ("\"" + line.Substring (i + 1, end - i - 1).Replace ("\\n", "\n"));
				i = end + 1;
				continue;
			}
			int j = i;
			while (j < line.Length && !char.IsWhiteSpace (line[j])) j++;
			words.Add (line.Substring (i, j - i));
			i = j;
		}
		return words;
	}

	static string Text (string w) { return w.StartsWith ("\"") ? w.Substring (1) : w; }
	static float F (string w) { return float.Parse (w, inv); }

	static void Run (List<string> w)
	{
		string c = w[0];
		switch (c)
		{
			case "screen": Screen.width = int.Parse (w[1]); Screen.height = int.Parse (w[2]); break;
			case "frame": Time.frameStep = F (w[1]); break;
			case "language": Application.systemLanguage = (SystemLanguage)Enum.Parse (typeof (SystemLanguage), w[1]); break;
			case "seed": UnityEngine.Random.Seed (int.Parse (w[1])); break;
			case "logs": logs = w[1] == "on"; break;
			case "levels": Application.levels = w.Skip (1).ToList (); break;
			case "prefs-file": PlayerPrefs.File = Text (w[1]); PlayerPrefs.Load (); break;
			case "pref":
				if (w[1] == "int") PlayerPrefs.SetInt (Text (w[2]), int.Parse (w[3]));
				else if (w[1] == "float") PlayerPrefs.SetFloat (Text (w[2]), F (w[3]));
				else PlayerPrefs.SetString (Text (w[2]), Text (w[3]));
				break;
			case "object": case "prefab": MakeObject (c == "prefab", w); break;
			case "add":
				{
					Type t = Engine.FindType (w[2]) ?? throw new Exception ("no component class " + w[2]);
					Find (w[1]).AddComponent (t);
					break;
				}
			case "set": SetField (Component (w[1], w[2]), w[3], string.Join (" ", w.Skip (4))); break;
			case "static":
				{
					Type t = Engine.FindType (w[1]) ?? AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (w[1])).FirstOrDefault (x => x != null);
					FieldInfo f = t.GetField (w[2], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) ?? throw new Exception ("no static field " + w[2]);
					f.SetValue (null, Value (f.FieldType, string.Join (" ", w.Skip (3))));
					break;
				}
			case "clip": Find (w[1]).GetComponent<UnityEngine.Animation> ()[w[2]].length = F (w[3]); break;
			case "run":
				if (w[1].EndsWith ("s")) Engine.RunSeconds (F (w[1].TrimEnd ('s'))); else Engine.Run (int.Parse (w[1]));
				break;
			case "press": foreach (string b in w.Skip (1)) Input.Press (b); break;
			case "hold": Input.Hold (w[1], true); break;
			case "release": Input.Hold (w[1], false); break;
			case "axis": Input.SetAxis (w[1], F (w[2])); break;
			case "touch": Input.AddTouch (new Vector2 (F (w[1]), F (w[2]))); break;
			case "mouse": Input.mousePosition = new Vector3 (F (w[1]), F (w[2]), 0); break;
			case "click":
				if (w.Count > 2) GUI.Click (new Vector2 (F (w[1]), F (w[2])));
				else
				{
					string label = Text (w[1]);
					GUI.Item b = GUI.Drawn.LastOrDefault (i => i.kind == "Button" && (i.text == label || i.texture == label)) ?? throw new Exception ("no button " + label + " in the last OnGUI pass");
					GUI.Click (b.rect.center);
				}
				break;
			// mousedown sends OnMouseDown straight to the object's components, with no pointer
			// position and no collider test, where Unity sends it only when the mouse is pressed
			// over the object's collider; a missing receiver is not treated as an error here.
			case "mousedown": Call (Find (w[1]), "OnMouseDown", null); break;
			case "trigger": case "collision": Contact (c, w[1], Find (w[2]), Find (w[3])); break;
			case "call": Call (Find (w[1]), w[2], w.Count > 3 ? Text (w[3]) : null); break;
			case "activate": Find (w[1]).SetActive (w.Count < 3 || w[2] != "off"); break;
			case "show": Show (w[1]); break;
			case "wait":
				for (System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew (); clock.Elapsed.TotalSeconds < F (w[1].TrimEnd ('s'));)
				{ Engine.Step (); System.Threading.Thread.Sleep ((int)(Time.frameStep * 1000)); }
				break;
			case "content-server":
				if (w.Count > 1 && w[1] == "off") ContentServer.Stop ();
				else ContentServer.Start (ContentServer.ProxyPort () is int port && port > 0 ? port : throw new Exception ("http_proxy names no loopback port"));
				break;
			default: throw new Exception ("unknown command " + c);
		}
	}

	static void MakeObject (bool prefab, List<string> w)
	{
		GameObject g = prefab ? (GameObject)Resources.Load (w[1], typeof (GameObject)) : new GameObject (w[1]);
		foreach (string opt in w.Skip (2))
		{
			string[] kv = opt.Split (new[] { '=' }, 2);
			if (kv[0] == "tag") g.tag = kv[1];
			else if (kv[0] == "parent") g.transform.parent = Find (kv[1]).transform;
			else if (kv[0] == "pos") g.transform.localPosition = (Vector3)Value (typeof (Vector3), kv[1]);
			else if (kv[0] == "scale") g.transform.localScale = (Vector3)Value (typeof (Vector3), kv[1]);
			else if (kv[0] == "inactive") g.SetActive (false);
			else if (kv[0] == "keep") Object.DontDestroyOnLoad (g);
			else throw new Exception ("unknown option " + opt);
		}
		named[w[1]] = g;
	}

	static GameObject Find (string name)
	{
		if (named.TryGetValue (name, out GameObject g) && g) return g;
		return Engine.Live ().LastOrDefault (x => x.name == name) ?? throw new Exception ("no object " + name);
	}

	static Component Component (string obj, string type)
	{
		GameObject g = Find (obj);
		return (type == "Transform" ? g.transform : g.GetComponent (type)) ?? throw new Exception (obj + " has no " + type);
	}

	static void SetField (object target, string field, string text)
	{
		for (Type t = target.GetType (); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField (field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null) { f.SetValue (f.IsStatic ? null : target, Value (f.FieldType, text)); return; }
			PropertyInfo p = t.GetProperty (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (p != null && p.CanWrite) { p.SetValue (target, Value (p.PropertyType, text)); return; }
		}
		throw new Exception (target.GetType ().Name + " has no field " + field);
	}

	/// <summary>Reads a value of the field's type: numbers, true/false, text, enums, x,y,z vectors,
	/// r,g,b,a colours, @object (or its component of the field's type, or a ControllerColliderHit
	/// on its collider), texture:NAME[:WxH], clip:NAME[:length], anim:NAME[:length], new (a blank
	/// object of the type), null, and [a; b; c] arrays of these.</summary>
	static object Value (Type type, string text)
	{
		text = text.Trim ();
		if (text == "null") return null;
		if (type.IsArray)
		{
			string inner = text.Trim ('[', ']');
			string[] parts = inner.Length == 0 ? new string[0] : inner.Split (';');
			Array a = Array.CreateInstance (type.GetElementType (), parts.Length);
			for (int i = 0; i < parts.Length; i++) a.SetValue (Value (type.GetElementType (), parts[i]), i);
			return a;
		}
		if (type == typeof (string)) return Text (text);
		if (type == typeof (bool)) return text == "true";
		if (type.IsEnum) return Enum.Parse (type, text);
		if (type.IsPrimitive) return Convert.ChangeType (text, type, inv);
		float[] n () => text.Split (',').Select (F).ToArray ();
		if (type == typeof (Vector3)) { float[] v = n (); return new Vector3 (v[0], v[1], v.Length > 2 ? v[2] : 0); }
		if (type == typeof (Vector2)) { float[] v = n (); return new Vector2 (v[0], v[1]); }
		if (type == typeof (Color)) { float[] v = n (); return new Color (v[0], v[1], v[2], v.Length > 3 ? v[3] : 1); }
		if (type == typeof (Rect)) { float[] v = n (); return new Rect (v[0], v[1], v[2], v[3]); }
		if (text.StartsWith ("@"))
		{
			GameObject g = Find (text.Substring (1));
			if (type.IsAssignableFrom (typeof (GameObject))) return g;
			// Unlike the ControllerColliderHit that Unity fills in during a CharacterController
			// move, this one carries only the collider, with no point, normal or controller; an
			// object with no collider is given a BoxCollider for it.
			if (type == typeof (ControllerColliderHit)) return new ControllerColliderHit { collider = g.GetComponent<Collider> () ?? g.AddComponent<BoxCollider> () };
			return type == typeof (Transform) ? g.transform : g.GetComponent (type) ?? throw new Exception (g.name + " has no " + type.Name);
		}
		string[] p = text.Split (':');
		if (p[0] == "texture")
		{
			Texture2D t = new Texture2D (64, 64) { name = p[1] };
			if (p.Length > 2) { string[] s = p[2].Split ('x'); t.width = int.Parse (s[0]); t.height = int.Parse (s[1]); }
			return t;
		}
		if (p[0] == "clip") return new AudioClip { name = p[1], length = p.Length > 2 ? F (p[2]) : 0 };
		if (p[0] == "anim") return new AnimationClip { name = p[1], length = p.Length > 2 ? F (p[2]) : 0 };
		if (text == "new") return Activator.CreateInstance (type, true);
		throw new Exception ("cannot read " + text + " as " + type.Name);
	}

	static void Call (GameObject g, string method, string arg)
	{
		string[] parts = method.Split ('.');
		IEnumerable<Component> targets = parts.Length > 1 ? new[] { g.GetComponent (parts[0]) } : g.GetComponents<Component> ();
		string name = parts.Last ();
		bool found = false;
		foreach (Component c in targets.Where (x => x != null).ToList ())
		{
			MethodInfo m = Engine.Method (c.GetType (), name);
			if (m == null)
			{
				MethodInfo sm = c.GetType ().GetMethod (name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
				if (sm == null) continue;
				sm.Invoke (null, sm.GetParameters ().Length == 0 ? null : new[] { Value (sm.GetParameters ()[0].ParameterType, arg) });
				return;
			}
			found = true;
			object a = arg == null || m.GetParameters ().Length == 0 ? null : Value (m.GetParameters ()[0].ParameterType, arg);
			Engine.Send (c, name, a);
		}
		if (!found && name != "OnMouseDown") throw new Exception (g.name + " has no method " + method);
	}

	static void Contact (string kind, string phase, GameObject a, GameObject b)
	{
		string ev = (kind == "trigger" ? "OnTrigger" : "OnCollision") + char.ToUpper (phase[0]) + phase.Substring (1);
		// Contacts are forced here: an object without a collider is given a BoxCollider, and the
		// event goes to every component on both sides with no physics test, where Unity sends
		// trigger and collision messages only for overlaps its physics finds; a collision passes a
		// Collision object with only its collider set.
		Collider ca = a.GetComponent<Collider> () ?? a.AddComponent<BoxCollider> ();
		Collider cb = b.GetComponent<Collider> () ?? b.AddComponent<BoxCollider> ();
		foreach (var (self, other) in new[] { (a, cb), (b, ca) })
			foreach (Component c in self.GetComponents<Component> ().ToList ())
				Engine.Send (c, ev, kind == "trigger" ? (object)other : new Collision { collider = other });
	}

	static void Show (string what)
	{
		switch (what)
		{
			case "gui":
				Console.WriteLine ("[gui] " + GUI.Drawn.Count + " items");
				foreach (GUI.Item i in GUI.Drawn) Console.WriteLine ("  " + i);
				break;
			case "objects":
				foreach (GameObject g in Engine.Live ().Where (g => g.activeInHierarchy))
				{
					Transform t = g.transform;
					int depth = 0;
					for (Transform p = t.parent; p != null; p = p.parent) depth++;
					Console.WriteLine ("  " + new string (' ', depth * 2) + g.name + (g.tag != "Untagged" ? " tag=" + g.tag : "") + " " + t.position
						+ " [" + string.Join (", ", g.GetComponents<Component> ().Skip (1).Select (x => x.GetType ().Name)) + "]");
				}
				break;
			case "prefs":
				foreach (var p in PlayerPrefs.All ().Where (p => PlayerPrefs.Changed.Contains (p.Key))) Console.WriteLine ("  " + p.Key + " = " + p.Value);
				PlayerPrefs.Changed.Clear ();
				break;
			case "level": Console.WriteLine ("[level] " + Application.loadedLevelName); break;
			case "time": Console.WriteLine ("[time] " + Time.time.ToString ("0.00", inv) + " scale " + Time.timeScale.ToString (inv)); break;
			default: throw new Exception ("show gui|objects|prefs|level|time");
		}
	}
}
