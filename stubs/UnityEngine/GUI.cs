// Stand-in for the Unity engine: the immediate GUI. Each call is recorded as a line (kind, rect on the
// screen, text); a Button answers the host's click at a point or on its text, a TextField what the host typed (no longer than its maxLength).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64, height = 64;
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class RenderTexture : Texture { }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public bool wordWrap;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public GUIStyle() { }
		/// <summary>
		/// Copies the name, font size, wrap, alignment and the very same normal state object, so
		/// editing one style's normal state changes the other's, while hover and active start
		/// blank; Unity's copy constructor copies every setting into separate state.
		/// </summary>
		public GUIStyle(GUIStyle other) { name = other.name; fontSize = other.fontSize; wordWrap = other.wordWrap; alignment = other.alignment; normal = other.normal; }
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		/// <summary>
		/// Kept but never read, so controls are recorded in call order, unlike Unity, where depth
		/// orders the drawing of different scripts' GUIs.
		/// </summary>
		public static int depth;
		public static bool enabled = true;

		/// <summary>The lines of the last whole GUI pass.</summary>
		public static List<string> lastPass = new List<string>();
		static List<string> pass = new List<string>();
		static Vector2? click;
		static string clickText;
		static int textFieldIndex;
		static readonly Dictionary<int, string> typed = new Dictionary<int, string>();
		static readonly Dictionary<int, string> nextTyped = new Dictionary<int, string>();
		static float layoutY;

		/// <summary>Host: a left click at a GUI point, or on the button whose text, texture or style is named so, in the next pass.</summary>
		public static void ClickAt(float x, float y) { click = new Vector2(x, y); }
		public static void ClickText(string text) { clickText = text; }
		/// <summary>Host: the N-th text field of the next pass gets this text.</summary>
		public static void Type(int n, string text) { nextTyped[n] = text; }

		static Vector2? passClick;
		static string passClickText;

		internal static void BeginPass()
		{
			pass = new List<string>();
			textFieldIndex = 0;
			typed.Clear();
			foreach (var t in nextTyped) typed[t.Key] = t.Value;
			nextTyped.Clear();
			passClick = click; click = null;
			passClickText = clickText; clickText = null;
		}
		internal static void BeginScript() { matrix = Matrix4x4.identity; color = Color.white; enabled = true; layoutY = 0; }
		internal static void EndPass() { lastPass = pass; }
		internal static void Reset() { lastPass = new List<string>(); pass = new List<string>(); click = null; clickText = null; nextTyped.Clear(); }

		internal static Vector2 ToGui(Vector2 screen)
		{
			Vector3 p = matrix.inverse.MultiplyPoint(new Vector3(screen.x, screen.y, 0));
			return new Vector2(p.x, p.y);
		}

		static string Describe(object content)
		{
			if (content is string s) return s;
			if (content is GUIContent g) return g.image != null ? g.image.name : g.text;
			if (content is Texture t) return t.name;
			return "";
		}

		static void Record(string kind, Rect r, string text)
		{
			Vector3 a = matrix.MultiplyPoint(new Vector3(r.x, r.y, 0)), b = matrix.MultiplyPoint(new Vector3(r.x + r.width, r.y + r.height, 0));
			pass.Add(string.Format(CultureInfo.InvariantCulture, "{0} ({1:0},{2:0},{3:0},{4:0}) {5}", kind, a.x, a.y, b.x - a.x, b.y - a.y, text));
		}

		public static void Label(Rect position, string text) { Record("Label", position, text); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void Label(Rect position, Texture image) { Record("Label", position, image ? image.name : ""); }
		public static void Label(Rect position, Texture image, GUIStyle style) { Record("Label", position, image ? image.name : ""); }
		public static void Label(Rect position, GUIContent content) { Record("Label", position, Describe(content)); }
		public static void Label(Rect position, GUIContent content, GUIStyle style) { Record("Label", position, Describe(content)); }
		public static void Box(Rect position, string text) { Record("Box", position, text); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", position, text); }
		public static void Box(Rect position, Texture image) { Record("Box", position, image ? image.name : ""); }
		public static void Box(Rect position, Texture image, GUIStyle style) { Record("Box", position, image ? image.name : ""); }
		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", position, image ? image.name : ""); }
		/// <summary>
		/// The scale mode is ignored and the texture is recorded over the whole rect; Unity fits or
		/// crops the texture by the mode.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }

		public static bool Button(Rect position, string text) { return Button(position, (object)text, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, (object)text, style); }
		public static bool Button(Rect position, Texture image) { return Button(position, (object)image, null); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, (object)image, style); }
		public static bool Button(Rect position, GUIContent content) { return Button(position, (object)content, null); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return Button(position, (object)content, style); }

		static bool Button(Rect position, object content, GUIStyle style)
		{
			string text = Describe(content);
			Record("Button", position, text + (style != null && style.name != "" ? " [" + style.name + "]" : ""));
			if (!enabled) return false;
			if (passClickText != null && (passClickText == text || style != null && passClickText == style.name))
			{
				passClickText = null;
				return true;
			}
			if (passClick.HasValue && position.Contains(ToGui(passClick.Value)))
			{
				passClick = null;
				return true;
			}
			return false;
		}

		public static string TextField(Rect position, string text) { return TextField(position, text, null); }
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			Record("TextField", position, text);
			return typed.TryGetValue(textFieldIndex++, out string t) ? t : text;
		}
		public static string PasswordField(Rect position, string password, char maskChar)
		{
			Record("PasswordField", position, new string(maskChar, password.Length));
			return typed.TryGetValue(textFieldIndex++, out string t) ? t : password;
		}

		/// <summary>
		/// Each layout control gets a fixed 300 by 24 rect stacked below the last, whatever its
		/// content, style or options; Unity sizes layout rects from those.
		/// </summary>
		internal static Rect NextLayout() { var r = new Rect(0, layoutY, 300, 24); layoutY += 24; return r; }
	}

	public class GUILayoutOption { }

	public static class GUILayout
	{
		public static void Label(string text, params GUILayoutOption[] options) { GUI.Label(GUI.NextLayout(), text); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Label(GUI.NextLayout(), text); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.Label(GUI.NextLayout(), image); }
		public static void Box(string text, params GUILayoutOption[] options) { GUI.Box(GUI.NextLayout(), text); }
		public static void Box(Texture image, params GUILayoutOption[] options) { GUI.Box(GUI.NextLayout(), image); }
		public static string TextField(string text, params GUILayoutOption[] options) { return GUI.TextField(GUI.NextLayout(), text); }
		public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.TextField(GUI.NextLayout(), text); }
		public static string TextField(string text, int maxLength, GUIStyle style, params GUILayoutOption[] options)
		{
			string t = GUI.TextField(GUI.NextLayout(), text);
			return t.Length > maxLength ? t.Substring(0, maxLength) : t;
		}
		public static string PasswordField(string password, char maskChar, int maxLength, GUIStyle style, params GUILayoutOption[] options)
		{
			string t = GUI.PasswordField(GUI.NextLayout(), password, maskChar);
			return t.Length > maxLength ? t.Substring(0, maxLength) : t;
		}
		/// <summary>
		/// Width and Height options carry no value and change no rect here, unlike Unity, where
		/// they set the control's size.
		/// </summary>
		public static GUILayoutOption Width(float w) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float h) { return new GUILayoutOption(); }
	}
}
