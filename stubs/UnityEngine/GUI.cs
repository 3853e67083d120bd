// Stand-in for Unity 4's immediate-mode GUI (GUI, GUISkin, GUIStyle, Texture, Font):
// each OnGUI pass records what is drawn, and a Button returns true in the pass where a queued click
// lies inside its rect (GUI coordinates, origin top left). Nothing is drawn. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
		public Texture () { name = "texture"; }
	}
	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}
	public class Font : Object { }

	public class GUIStyleState { public Color textColor = Color.white; public Texture2D background; }
	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
		public GUIStyleState normal = new GUIStyleState (), active = new GUIStyleState ();
		public GUIStyle () { }
		/// <summary>
		/// The active state is left fresh instead of copied, unlike Unity's copy constructor, which
		/// copies every state.
		/// </summary>
		public GUIStyle (GUIStyle other)
		{
			name = other.name; fontSize = other.fontSize; alignment = other.alignment; font = other.font;
			normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
		}
		public static implicit operator GUIStyle (string name) { return GUI.skin.GetStyle (name); }
	}
	public class GUISkin : Object
	{
		public Font font;
		public GUIStyle label = new GUIStyle { name = "label" }, button = new GUIStyle { name = "button" }, box = new GUIStyle { name = "box" };
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUISkin () { name = "skin"; }
		public GUIStyle GetStyle (string name)
		{
			string n = name.ToLowerInvariant ();
			return n == "label" ? label : n == "button" ? button : n == "box" ? box : customStyles.FirstOrDefault (s => s.name == name) ?? new GUIStyle { name = name };
		}
	}
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUI
	{
		/// <summary>One thing drawn in an OnGUI pass.</summary>
		public class Item
		{
			public string kind, text, texture, style;
			public Rect rect;
			public Color color;
			public int depth;
			public bool clicked;
			public override string ToString ()
			{
				return kind + " " + rect + (text != null ? " \"" + text.Replace ("\n", "\\n") + "\"" : "") + (texture != null ? " [" + texture + "]" : "")
					+ (style != null ? " style=" + style : "") + (color.a < 1 ? " alpha=" + color.a.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture) : "") + (depth != 0 ? " depth=" + depth : "");
			}
		}

		static readonly GUISkin defaultSkin = new GUISkin ();
		static GUISkin current = defaultSkin;
		static List<Item> pass = new List<Item> ();
		static readonly List<Vector2> nextClicks = new List<Vector2> ();
		static List<Vector2> clicks = new List<Vector2> ();
		/// <summary>What the last finished OnGUI pass drew.</summary>
		public static List<Item> Drawn = new List<Item> ();

		public static GUISkin skin { get { return current; } set { current = value ?? defaultSkin; } }
		public static Color color = Color.white, backgroundColor = Color.white, contentColor = Color.white;
		/// <summary>
		/// depth is only recorded on each item, while Unity uses it to order the scripts' OnGUI
		/// drawing.
		/// </summary>
		public static int depth;
		public static bool enabled = true, changed;

		internal static void Reset () { pass.Clear (); Drawn.Clear (); nextClicks.Clear (); clicks.Clear (); color = Color.white; depth = 0; current = defaultSkin; }
		/// <summary>Each script's OnGUI starts from the default skin, white colours and depth 0.</summary>
		internal static void ResetState () { current = defaultSkin; color = backgroundColor = contentColor = Color.white; depth = 0; enabled = true; }
		/// <summary>Queues a click at a GUI point for the next OnGUI pass.</summary>
		public static void Click (Vector2 point) { nextClicks.Add (point); }
		internal static void BeginPass () { pass = new List<Item> (); clicks = nextClicks.ToList (); nextClicks.Clear (); }
		internal static void EndPass () { Drawn = pass; clicks.Clear (); }

		static Item Record (string kind, Rect r, string text, Texture tex, GUIStyle style)
		{
			Item i = new Item { kind = kind, rect = r, text = text, texture = tex == null ? null : tex.name ?? "texture", style = style == null ? null : style.name, color = color, depth = depth };
			pass.Add (i);
			return i;
		}
		static bool Pressed (Item i)
		{
			int k = clicks.FindIndex (p => i.rect.Contains (p));
			if (k < 0 || !enabled) return false;
			clicks.RemoveAt (k);
			return i.clicked = true;
		}

		public static void Label (Rect r, string text) { Record ("Label", r, text, null, null); }
		public static void Label (Rect r, string text, GUIStyle style) { Record ("Label", r, text, null, style); }
		public static void Label (Rect r, Texture image) { Record ("Label", r, null, image, null); }
		public static void Label (Rect r, Texture image, GUIStyle style) { Record ("Label", r, null, image, style); }
		public static void Box (Rect r, string text) { Record ("Box", r, text, null, null); }
		public static void Box (Rect r, string text, GUIStyle style) { Record ("Box", r, text, null, style); }
		public static void Box (Rect r, Texture image) { Record ("Box", r, null, image, null); }
		public static void Box (Rect r, Texture image, GUIStyle style) { Record ("Box", r, null, image, style); }
		public static void DrawTexture (Rect r, Texture image) { Record ("DrawTexture", r, null, image, null); }
		/// <summary>
		/// The scale mode, and in the longer overloads alpha blending and aspect, are not recorded,
		/// while Unity uses them to fit the image into the rect.
		/// </summary>
		public static void DrawTexture (Rect r, Texture image, ScaleMode mode) { Record ("DrawTexture", r, null, image, null); }
		public static void DrawTexture (Rect r, Texture image, ScaleMode mode, bool alphaBlend) { Record ("DrawTexture", r, null, image, null); }
		public static void DrawTexture (Rect r, Texture image, ScaleMode mode, bool alphaBlend, float imageAspect) { Record ("DrawTexture", r, null, image, null); }
		public static bool Button (Rect r, string text) { return Pressed (Record ("Button", r, text, null, null)); }
		public static bool Button (Rect r, string text, GUIStyle style) { return Pressed (Record ("Button", r, text, null, style)); }
		public static bool Button (Rect r, Texture image) { return Pressed (Record ("Button", r, null, image, null)); }
		public static bool Button (Rect r, Texture image, GUIStyle style) { return Pressed (Record ("Button", r, null, image, style)); }
	}
}
