// Stand-in for Unity 4's static services: Time, Input, Screen, Application, PlayerPrefs, Debug,
// Resources, Handheld, and the enums the game names. The runner and the tests set the inputs;
// loads, quits, movies and logs are printed. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Length of one frame of the stand-in (the runner may change it).</summary>
		public static float frameStep = 0.02f;
		public static float time, deltaTime, timeSinceLevelLoad, realtimeSinceStartup;
		public static float timeScale = 1, fixedDeltaTime = 0.02f;
		public static int frameCount;
		internal static void Reset () { time = deltaTime = timeSinceLevelLoad = realtimeSinceStartup = 0; timeScale = 1; frameCount = 0; }
		internal static void Advance ()
		{
			deltaTime = frameStep * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
			// Advances by the fixed frame step rather than by wall-clock time, unlike Unity, where
			// realtimeSinceStartup follows real time.
			realtimeSinceStartup += frameStep;
			frameCount++;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string> (), down = new HashSet<string> (), up = new HashSet<string> (), nextDown = new HashSet<string> (), nextUp = new HashSet<string> ();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		static readonly List<Touch> nextTouches = new List<Touch> ();
		static Touch[] current = new Touch[0];
		public static Vector3 mousePosition;

		internal static void Reset () { held.Clear (); down.Clear (); up.Clear (); nextDown.Clear (); nextUp.Clear (); axes.Clear (); nextTouches.Clear (); current = new Touch[0]; }

		/// <summary>Presses a button or key (by name) for the next frame only.</summary>
		public static void Press (string name) { nextDown.Add (name); nextUp.Add (name); }
		public static void Hold (string name, bool on) { if (on) { held.Add (name); nextDown.Add (name); } else if (held.Remove (name)) nextUp.Add (name); }
		public static void SetAxis (string name, float value) { axes[name] = value; }
		/// <summary>A touch at a screen point (origin bottom left) for the next frame.</summary>
		public static void AddTouch (Vector2 position) { nextTouches.Add (new Touch { position = position, phase = TouchPhase.Began, tapCount = 1, fingerId = nextTouches.Count }); }

		internal static void BeginFrame ()
		{
			down.Clear (); down.UnionWith (nextDown); nextDown.Clear ();
			current = nextTouches.ToArray (); nextTouches.Clear ();
		}
		internal static void EndFrame ()
		{
			down.Clear ();
			up.Clear (); up.UnionWith (nextUp.Where (n => !held.Contains (n))); nextUp.Clear ();
		}

		/// <summary>
		/// A name that was never pressed or held gives false here, while Unity throws an
		/// ArgumentException for a button not set up in its Input Manager.
		/// </summary>
		public static bool GetButton (string name) { return held.Contains (name) || down.Contains (name); }
		public static bool GetButtonDown (string name) { return down.Contains (name); }
		public static bool GetButtonUp (string name) { return up.Contains (name); }
		public static bool GetKeyDown (KeyCode key) { return GetButtonDown (key.ToString ()); }
		public static bool GetKeyDown (string name) { return GetButtonDown (name); }
		/// <summary>
		/// An unknown axis gives 0 in this stub, unlike Unity, which throws an ArgumentException
		/// for an axis not set up in its Input Manager.
		/// </summary>
		public static float GetAxis (string name) { return axes.TryGetValue (name, out float v) ? v : 0; }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return current.ToArray (); } }
		public static Touch GetTouch (int i) { return current[i]; }
	}

	/// <summary>
	/// The members take sequential values from 0, not Unity's numbers (Backspace is 8 in Unity), so
	/// casts between int and KeyCode give other results.
	/// </summary>
	public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, A, D, S, W, Menu, Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3 }

	public static class Screen
	{
		public static int width = 1280, height = 800;
		public static int sleepTimeout;
		public static bool showCursor = true;
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown }

	public static class Application
	{
		public static string loadedLevelName = "";
		/// <summary>The build's scene list, for LoadLevel by index (the runner may set it).</summary>
		public static List<string> levels = new List<string> ();
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static string persistentDataPath = Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), "standin-persistent")).FullName;
		public static bool isPlaying = true;
		public static int loadedLevel { get { return levels.IndexOf (loadedLevelName); } }
		public static void LoadLevel (string name) { Engine.RequestLevel (name); }
		/// <summary>
		/// An index outside the list still requests a level named "level" plus the index, whereas
		/// Unity logs an error and loads nothing.
		/// </summary>
		public static void LoadLevel (int index) { LoadLevel (index >= 0 && index < levels.Count ? levels[index] : "level" + index); }
		public static void Quit () { Engine.Print ("[quit]"); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		/// <summary>Keys written since the last ClearChanged (for the runner's "show prefs").</summary>
		public static readonly SortedSet<string> Changed = new SortedSet<string> ();
		/// <summary>When set, Save writes here and Load reads it back.</summary>
		public static string File;

		static void Set (string key, object v) { lock (values) { values[key] = v; Changed.Add (key); } }
		static T Get<T> (string key, T def) { lock (values) return values.TryGetValue (key, out object v) && v is T t ? t : def; }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetFloat (string key, float value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }
		public static int GetInt (string key) { return Get (key, 0); }
		public static int GetInt (string key, int def) { return Get (key, def); }
		public static float GetFloat (string key) { return Get (key, 0f); }
		public static float GetFloat (string key, float def) { return Get (key, def); }
		public static string GetString (string key) { return Get (key, ""); }
		public static string GetString (string key, string def) { return Get (key, def); }
		public static bool HasKey (string key) { lock (values) return values.ContainsKey (key); }
		public static void DeleteAll () { lock (values) { Changed.UnionWith (values.Keys); values.Clear (); } }
		public static IDictionary<string, object> All () { lock (values) return new SortedDictionary<string, object> (values); }

		public static void Save ()
		{
			if (File == null) return;
			lock (values) System.IO.File.WriteAllLines (File, values.Select (p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Convert.ToString (p.Value, System.Globalization.CultureInfo.InvariantCulture)));
		}
		public static void Load ()
		{
			if (File == null || !System.IO.File.Exists (File)) return;
			lock (values)
				foreach (string[] p in System.IO.File.ReadAllLines (File).Select (l => l.Split ('\t')).Where (p => p.Length == 3))
					values[p[0]] = p[1] == "i" ? int.Parse (p[2]) : p[1] == "f" ? float.Parse (p[2], System.Globalization.CultureInfo.InvariantCulture) : (object)p[2];
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print ("[log] " + message); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();
		internal static void Reset () { loaded.Clear (); }

		/// <summary>A blank placeholder of the asked type, named by the path; the same asset on every
		/// load of that path, so the runner can shape it first (its "prefab" command).</summary>
		public static Object Load (string path) { return Load (path, typeof (GameObject)); }
		/// <summary>
		/// Never returns null: an unknown path creates and caches a blank asset of the asked type,
		/// while Unity's Resources.Load returns null for a path with no asset.
		/// </summary>
		public static Object Load (string path, Type type)
		{
			if (!loaded.TryGetValue (path, out Object o) || o.destroyed)
			{
				bool scene = type == typeof (GameObject) || typeof (Component).IsAssignableFrom (type);
				o = scene ? new GameObject (path, true) : (Object)Activator.CreateInstance (type, true);
				o.name = path;
				loaded[path] = o;
			}
			if (!(o is GameObject g) || type == typeof (GameObject)) return o;
			return type == typeof (Transform) ? g.transform : g.GetComponent (type) ?? Engine.Add (g, type);
		}
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public static class Handheld
	{
		public static bool PlayFullScreenMovie (string path, Color bgColor, FullScreenMovieControlMode mode) { Engine.Print ("[movie] " + path); return true; }
	}
}
