// Stand-in for the iTween tweening library: Hash and MoveTo with the keys the game uses ("x", "y",
// "z", "position", "speed", "time", "delay", "easeType"). MoveTo moves transform.position on the
// named axes over scaled time, at the given speed after the delay; when a new MoveTo on the same
// object starts, it replaces the running one (or drops itself if it is the same). The ease type is accepted and the move is linear. Not iTween's code.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInBack, easeOutBack, easeInOutBack, spring, punch }

	Vector3 from, to;
	bool[] axes = new bool[3];
	float delay, duration, speed = -1, clock;
	bool begun;
	Hashtable args;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	static float Number (object o) { return Convert.ToSingle (o, System.Globalization.CultureInfo.InvariantCulture); }

	public static void MoveTo (GameObject target, Hashtable args)
	{
		iTween t = target.AddComponent<iTween> ();
		t.args = args;
		Vector3 to = target.transform.position;
		if (args.ContainsKey ("position")) { to = args["position"] is Transform tr ? tr.position : (Vector3)args["position"]; t.axes = new[] { true, true, true }; }
		string[] names = { "x", "y", "z" };
		for (int i = 0; i < 3; i++) if (args.ContainsKey (names[i])) { to[i] = Number (args[names[i]]); t.axes[i] = true; }
		t.to = to;
		t.delay = args.ContainsKey ("delay") ? Number (args["delay"]) : 0;
		if (args.ContainsKey ("speed")) t.speed = Number (args["speed"]);
		t.duration = args.ContainsKey ("time") ? Number (args["time"]) : 1;
	}
	public static void MoveTo (GameObject target, Vector3 position, float time) { MoveTo (target, Hash ("position", position, "time", time)); }

	static bool Same (Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry e in b) if (!a.ContainsKey (e.Key) || !Equals (a[e.Key], e.Value)) return false;
		return true;
	}

	void Update ()
	{
		clock += Time.deltaTime;
		if (clock < delay) return;
		if (!begun)
		{
			// iTween's ConflictCheck when the tween starts: an identical running tween keeps going
			// and this one is dropped; a different running tween is replaced.
			foreach (iTween other in GetComponents<iTween> ())
			{
				if (other == this || !other.begun || !other.enabled) continue;
				if (Same (other.args, args)) { enabled = false; Destroy (this); return; }
				other.enabled = false; Destroy (other);
			}
			begun = true;
			from = transform.position;
			for (int i = 0; i < 3; i++) if (!axes[i]) to[i] = from[i];
			if (speed > 0) duration = Vector3.Distance (from, to) / speed;
		}
		float k = duration <= 0 ? 1 : Mathf.Clamp01 ((clock - delay) / duration);
		Vector3 p = transform.position;
		Vector3 step = Vector3.Lerp (from, to, k);
		for (int i = 0; i < 3; i++) if (axes[i]) p[i] = step[i];
		transform.position = p;
		if (k >= 1) { enabled = false; Destroy (this); }
	}
}
