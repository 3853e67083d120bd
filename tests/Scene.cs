using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds a test's scene on the engine stand-in, as the runner does: objects, components,
/// fields, then frames. Each test starts from a fresh engine and empty PlayerPrefs.</summary>
public abstract class Scene
{
	/// <summary>The game's statics as a fresh process has them, taken before any test runs.</summary>
	static readonly List<KeyValuePair<FieldInfo, object>> freshStatics = typeof (Capas).Assembly.GetTypes ()
		.Where (t => !t.IsGenericTypeDefinition)
		.SelectMany (t => { RuntimeHelpers.RunClassConstructor (t.TypeHandle); return t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly); })
		.Where (f => !f.IsLiteral && !f.IsInitOnly)
		.Select (f => new KeyValuePair<FieldInfo, object> (f, f.GetValue (null))).ToList ();

	protected Scene ()
	{
		foreach (KeyValuePair<FieldInfo, object> f in freshStatics) f.Key.SetValue (null, f.Value);
		Engine.Reset ();
		Engine.Output = null;
		PlayerPrefs.DeleteAll ();
		Application.systemLanguage = SystemLanguage.English;
	}

	protected static GameObject Obj (string name, string tag = "Untagged", GameObject parent = null)
	{
		GameObject g = new GameObject (name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	protected static void Set (object target, string field, object value)
	{
		for (System.Type t = target.GetType (); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField (field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null) { f.SetValue (target, value); return; }
		}
		throw new System.ArgumentException (field);
	}

	/// <summary>Calls a method by name, as an animation event or a message would.</summary>
	protected static void Call (Component c, string method, object arg = null) { Engine.Send (c, method, arg); }
	protected static void Run (int frames = 1) { Engine.Run (frames); }
	protected static void Seconds (float s) { Engine.RunSeconds (s); }
	/// <summary>A trigger contact, sent to both objects as the engine does.</summary>
	protected static void Enter (GameObject a, GameObject b, string message = "OnTriggerEnter")
	{
		Collider ca = a.GetComponent<Collider> () ?? a.AddComponent<BoxCollider> ();
		Collider cb = b.GetComponent<Collider> () ?? b.AddComponent<BoxCollider> ();
		foreach (Component c in a.GetComponents<Component> ()) Engine.Send (c, message, cb);
		foreach (Component c in b.GetComponents<Component> ()) Engine.Send (c, message, ca);
	}
	protected static bool Printed (string line) { return Engine.Events.Contains (line); }
}
