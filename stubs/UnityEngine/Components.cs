// Stand-in for Unity 4's built-in components: audio, legacy Animation, Animator, colliders and
// rigidbodies (no simulation; contacts come from the runner), Physics.Raycast over collider boxes,
// renderers and materials, Camera, Light, TextMesh. Values are kept and sounds are printed;
// nothing is drawn or heard. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
		public AudioClip () { name = "clip"; }
	}

	public class AudioListener : Behaviour { public static float volume = 1; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, playOnAwake = true;
		float endsAt = -1;
		void Awake () { if (playOnAwake && clip != null) Play (); }
		public bool isPlaying { get { return endsAt >= 0 && (loop || Time.time < endsAt); } }
		public void Play () { Engine.Print ("[sound] " + (clip == null ? "(no clip)" : clip.name) + " on " + name); endsAt = Time.time + (clip == null ? 0 : clip.length); }
		/// <summary>
		/// The delay is ignored and the clip starts at once, while Unity's Play(ulong) waits that
		/// many samples before starting.
		/// </summary>
		public void Play (ulong delay) { Play (); }
		public void Stop () { endsAt = -1; }
		/// <summary>
		/// Pause clears playback exactly as Stop does and keeps no position, unlike Unity's Pause,
		/// which holds the position.
		/// </summary>
		public void Pause () { endsAt = -1; }
		public void PlayOneShot (AudioClip c) { PlayOneShot (c, 1); }
		/// <summary>
		/// volumeScale is ignored and only a line is printed, while Unity plays the clip scaled by
		/// volumeScale.
		/// </summary>
		public void PlayOneShot (AudioClip c, float volumeScale) { Engine.Print ("[sound] " + (c == null ? "(no clip)" : c.name) + " on " + name); }
		/// <summary>
		/// No object is created here and the volume overload drops its volume, while Unity's
		/// PlayClipAtPoint spawns a temporary audio object at the position and plays at that
		/// volume.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip c, Vector3 position) { Engine.Print ("[sound] " + (c == null ? "(no clip)" : c.name) + " at " + position); }
		public static void PlayClipAtPoint (AudioClip c, Vector3 position, float volume) { PlayClipAtPoint (c, position); }
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip () { name = "clip"; }
	}

	public class AnimationState
	{
		public string name;
		public float length, speed = 1;
	}

	/// <summary>Legacy Animation: Play starts a clip, which runs for its length (a blank clip ends at once).</summary>
	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;
		float startedAt;
		readonly Queue<string> queued = new Queue<string> ();

		internal override void Cloned () { states = states.ToDictionary (p => p.Key, p => new AnimationState { name = p.Value.name, length = p.Value.length, speed = p.Value.speed }); }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue (name, out AnimationState s))
					states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public IEnumerator GetEnumerator () { return states.Values.ToList ().GetEnumerator (); }

		bool Running (string name)
		{
			if (playing != name || name == null) return false;
			AnimationState s = this[name];
			// Every state stops once its length divided by its speed has passed; there is no wrap
			// mode here, whereas Unity keeps a looping state playing until it is stopped.
			return Time.time - startedAt < s.length / Mathf.Max (Mathf.Abs (s.speed), 1e-4f);
		}
		public bool isPlaying { get { Pump (); return playing != null && Running (playing); } }
		public bool IsPlaying (string name) { Pump (); return Running (name); }
		void Pump ()
		{
			while (playing != null && !Running (playing) && queued.Count > 0) Start (queued.Dequeue ());
		}
		void Start (string name) { playing = name; startedAt = Time.time; }
		public bool Play () { return Play (clip != null ? clip.name : states.Keys.FirstOrDefault ()); }
		public bool Play (string name) { if (name == null) return false; queued.Clear (); if (!Running (name)) Start (name); return true; }
		public AnimationState PlayQueued (string name) { return PlayQueued (name, QueueMode.CompleteOthers); }
		public AnimationState PlayQueued (string name, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || playing == null || !Running (playing)) Start (name); else queued.Enqueue (name);
			return this[name];
		}
		public void Stop () { playing = null; queued.Clear (); }
		public void Stop (string name) { if (playing == name) playing = null; }
	}

	/// <summary>Animator: triggers and parameters are recorded and printed; no state machine runs.</summary>
	public class Animator : Behaviour
	{
		public readonly List<string> Triggers = new List<string> ();
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		public float speed = 1;
		public void SetTrigger (string name) { Triggers.Add (name); Engine.Print ("[animator] " + this.name + " trigger " + name); }
		public void SetFloat (string name, float v) { parameters[name] = v; }
		/// <summary>
		/// SetFloat only stores the value and Play only prints, so no state ever changes, while
		/// Unity's Animator switches to the named state.
		/// </summary>
		public void Play (string state) { Engine.Print ("[animator] " + name + " play " + state); }
	}

	// ---- physics ----
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponent<Rigidbody> (); } }
		/// <summary>
		/// The box is a unit cube at the position scaled by lossyScale and kept axis-aligned, so
		/// rotation is not taken into account, unlike Unity's colliders.
		/// </summary>
		internal virtual Bounds Box ()
		{
			Vector3 s = transform.lossyScale;
			return new Bounds (transform.position, new Vector3 (Mathf.Abs (s.x), Mathf.Abs (s.y), Mathf.Abs (s.z)));
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		/// <summary>
		/// The center follows TransformPoint but the box stays axis-aligned, so a rotated
		/// BoxCollider is still tested as an unrotated box, unlike Unity's oriented box.
		/// </summary>
		internal override Bounds Box () { Vector3 s = Vector3.Scale (transform.lossyScale, size); return new Bounds (transform.TransformPoint (center), new Vector3 (Mathf.Abs (s.x), Mathf.Abs (s.y), Mathf.Abs (s.z))); }
	}
	public class CharacterController : Collider
	{
		public Vector3 velocity;
		public bool isGrounded;
		/// <summary>
		/// Move adds the motion with no collision, never sets isGrounded and returns nothing, while
		/// Unity's Move slides along colliders and returns CollisionFlags.
		/// </summary>
		public void Move (Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size / 2; } }
		public Vector3 max { get { return center + size / 2; } }
	}

	public class BoxCollider2D : Behaviour { }
	public class Rigidbody2D : Component { public Vector2 velocity; public float gravityScale = 1; }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		/// <summary>
		/// Constraints are stored, but nothing here applies them or moves the body by its velocity,
		/// while Unity's physics step does both.
		/// </summary>
		public RigidbodyConstraints constraints;
		/// <summary>A force of one physics step: the velocity changes by force / mass * fixedDeltaTime.</summary>
		public void AddForce (float x, float y, float z) { velocity += new Vector3 (x, y, z) / mass * Time.fixedDeltaTime; }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}
	public class ControllerColliderHit
	{
		public CharacterController controller;
		public Collider collider;
		public Vector3 moveDirection;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
		public static bool Raycast (Vector3 origin, Vector3 direction) { return Raycast (origin, direction, out RaycastHit h, Mathf.Infinity); }
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance) { return Raycast (origin, direction, out RaycastHit h, distance); }
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit) { return Raycast (origin, direction, out hit, Mathf.Infinity); }
		public static bool Raycast (Ray ray) { return Raycast (ray.origin, ray.direction, out RaycastHit h, Mathf.Infinity); }
		public static bool Raycast (Ray ray, out RaycastHit hit) { return Raycast (ray.origin, ray.direction, out hit, Mathf.Infinity); }
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance) { return Raycast (ray.origin, ray.direction, out hit, distance); }
		/// <summary>Hits the nearest active collider whose box the ray crosses within the distance
		/// (a ray that starts inside a box does not hit that box).</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit ();
			Vector3 d = direction.normalized;
			float best = Mathf.Infinity;
			foreach (Collider c in Engine.Live ().Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponents<Collider> ()).Where (c => c.enabled))
			{
				Bounds b = c.Box ();
				float near = 0, far = Mathf.Infinity;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					float lo = b.min[i], hi = b.max[i];
					if (Mathf.Abs (d[i]) < 1e-6f) { miss = origin[i] < lo || origin[i] > hi; continue; }
					float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
					near = Mathf.Max (near, Mathf.Min (t1, t2)); far = Mathf.Min (far, Mathf.Max (t1, t2));
					miss = near > far;
				}
				bool inside = near <= 0 && !miss;
				if (miss || inside || near > distance || near >= best) continue;
				best = near;
				// The normal is the reversed ray direction, not the surface normal of the face hit
				// that Unity reports.
				hit = new RaycastHit { collider = c, distance = near, point = origin + d * near, normal = -d };
			}
			return hit.collider != null;
		}
	}

	// ---- rendering ----
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		internal Renderer owner;
		readonly Dictionary<string, object> props = new Dictionary<string, object> ();
		public Material () { name = "material"; }
		public Material (Material source)
		{
			name = source.name; color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset;
			foreach (var p in source.props) props[p.Key] = p.Value;
		}
		public void SetTexture (string prop, Texture t) { if (prop == "_MainTex") mainTexture = t; else props[prop] = t; }
		public Texture GetTexture (string prop) { return prop == "_MainTex" ? mainTexture : props.TryGetValue (prop, out object v) ? v as Texture : null; }
		public void SetFloat (string prop, float v) { props[prop] = v; }
		public void SetTextureOffset (string prop, Vector2 o) { if (prop == "_MainTex") mainTextureOffset = o; else props[prop + "_ST"] = o; }
		public Vector2 GetTextureOffset (string prop) { return prop == "_MainTex" ? mainTextureOffset : props.TryGetValue (prop + "_ST", out object v) ? (Vector2)v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		Material mat;
		/// <summary>The renderer's own material (copied on first use, as in Unity).</summary>
		public Material material
		{
			get { if (mat == null || mat.owner != this) mat = mat == null ? new Material () : new Material (mat); mat.owner = this; return mat; }
			set { mat = value; }
		}
		/// <summary>
		/// This is a one-element array holding the renderer's own material, while Unity returns one
		/// entry per material slot.
		/// </summary>
		public Material[] materials { get { return new[] { material }; } }
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer { }
	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public Color color = Color.white;
		public int fontSize;
		public TextAnchor anchor;
		public TextAlignment alignment;
	}
	public enum TextAlignment { Left, Center, Right }

	public class Light : Behaviour
	{
		public float intensity = 1, range = 10;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float depth;
		public Color backgroundColor;
		public Rect rect = new Rect (0, 0, 1, 1);
		public static Camera main { get { return Engine.Live ().Where (g => g.tag == "MainCamera" && g.activeInHierarchy).Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled); } }
		/// <summary>
		/// Unity's current is the camera now rendering and is null outside rendering; here it is
		/// always main.
		/// </summary>
		public static Camera current { get { return main; } }
		/// <summary>A plain projection: one world unit a pixel around the camera's position.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 p) { return transform.position + new Vector3 (p.x - Screen.width / 2f, p.y - Screen.height / 2f, p.z); }
		/// <summary>
		/// The ray starts at the flat ScreenToWorldPoint and runs along the camera's forward axis,
		/// so all rays are parallel, with none of the spread of a Unity perspective camera.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 p) { return new Ray (ScreenToWorldPoint (new Vector3 (p.x, p.y, 0)), transform.forward); }
	}
}
