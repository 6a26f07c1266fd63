// Stand-in for the Unity engine: clock, application, screen, settings, log, saved preferences and input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public const float step = 0.02f;
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		/// <summary>
		/// A fixed 0.02-second step scaled by timeScale, not Unity's measured frame time: at
		/// timeScale 0.5 every frame counts 0.01 seconds.
		/// </summary>
		public static float deltaTime { get { return step * timeScale; } }
		/// <summary>
		/// Unity's fixedDeltaTime is settable and unchanged by timeScale; here it is read-only and
		/// scales like deltaTime.
		/// </summary>
		public static float fixedDeltaTime { get { return step * timeScale; } }
		public static int frameCount { get { return Engine.frameCount; } }
		/// <summary>
		/// realtimeSinceStartup grows by the unscaled step each frame, not by wall-clock time as in
		/// Unity.
		/// </summary>
		internal static void Advance() { time += deltaTime; realtimeSinceStartup += step; }
		internal static void Reset() { time = 0; realtimeSinceStartup = 0; timeScale = 1f; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string level;
		public bool isDone { get { return Application.loadedLevelName == level; } }
		public float progress { get { return isDone ? 1f : 0.9f; } }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool isLoadingLevel { get { return Engine.pendingLevel != null; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation { level = name }; }
		public static void Quit() { Engine.quit = true; Debug.Log("Application.Quit"); }
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static bool fullScreen = true, lockCursor, showCursor = true;
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		/// <summary>
		/// Warnings and errors are logged like plain messages, with no level, unlike Unity.
		/// </summary>
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log(message); }
	}

	public enum RenderingPath { UsePlayerSettings, VertexLit, Forward, DeferredLighting }
	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static float fogEndDistance = 300f;
	}

	/// <summary>Kept in a file in the working folder, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							int i = line.IndexOf('=');
							if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
						}
				}
				return values;
			}
		}
		public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int r) ? r : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float r) ? r : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Values.TryGetValue(key, out string v) ? v : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		/// <summary>
		/// Every setter rewrites the whole file at once, whereas Unity keeps changes in memory
		/// until Save or quit.
		/// </summary>
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); Save(); }
		public static void SetString(string key, string value) { Values[key] = value; Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static void Save() { File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value)); }
		/// <summary>Forgets what was read, so the file is read again (a new run).</summary>
		public static void Reload() { values = null; }
	}

	public enum KeyCode
	{
		/// <summary>
		/// This holds only part of Unity's key list, numbered in order from zero, so most of these
		/// values differ from Unity's KeyCode numbers.
		/// </summary>
		None, Backspace, Tab, Return, Escape, Space, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, RightControl, Mouse0, Mouse1, Mouse2
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public int tapCount;
		public int fingerId;
		public TouchPhase phase;
	}

	public class Event
	{
		static readonly Event instance = new Event();
		public static Event current { get { return instance; } }
		/// <summary>The mouse in the GUI's coordinates, from the top left, through the inverse of GUI.matrix.</summary>
		public Vector2 mousePosition { get { return GUI.ToGui(Input.guiMouse); } }
	}

	/// <summary>Set by the host: keys by Unity's names, the mouse in GUI coordinates (from the top left), touches.</summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static readonly HashSet<string> nextDown = new HashSet<string>(), nextUp = new HashSet<string>();
		internal static Vector2 guiMouse = new Vector2(960, 540);
		static Vector2 lastMouse = new Vector2(960, 540), mouseDelta;
		static Touch[] nextTouches = new Touch[0];
		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		static GameObject mouseTarget;

		public static Vector3 mousePosition { get { return new Vector3(guiMouse.x, Screen.height - guiMouse.y, 0); } }

		static string Name(KeyCode key)
		{
			string n = key.ToString();
			if (n.StartsWith("Alpha")) return n.Substring(5);
			if (n.StartsWith("Mouse")) return "mouse " + n.Substring(5);
			if (n.EndsWith("Arrow")) return n.Substring(0, n.Length - 5).ToLowerInvariant();
			if (n.StartsWith("Left") || n.StartsWith("Right")) return (n.StartsWith("Left") ? "left " : "right ") + n.Substring(n.StartsWith("Left") ? 4 : 5).ToLowerInvariant().Replace("control", "ctrl");
			return n.ToLowerInvariant();
		}

		static readonly HashSet<string> once = new HashSet<string>();

		// Host side
		public static void Press(string key) { key = key.ToLowerInvariant(); nextDown.Add(key); once.Add(key); }
		public static void Hold(string key) { nextDown.Add(key.ToLowerInvariant()); }
		public static void Release(string key) { nextUp.Add(key.ToLowerInvariant()); }
		public static void MoveMouse(float x, float y) { guiMouse = new Vector2(x, y); }
		public static void Click(float x, float y, int button = 0) { MoveMouse(x, y); Press("mouse " + button); }
		public static void Tap(float x, float y, int tapCount)
		{
			Click(x, y);
			nextTouches = new[] { new Touch { position = new Vector2(x, Screen.height - y), tapCount = tapCount, phase = TouchPhase.Began } };
		}

		internal static void BeginFrame()
		{
			down.Clear(); up.Clear();
			foreach (string k in nextUp) if (held.Remove(k)) up.Add(k);
			nextUp.Clear();
			foreach (string k in nextDown) if (held.Add(k)) down.Add(k);
			nextDown.Clear();
			// a key pressed with "key" comes up in the next frame
			foreach (string k in once) nextUp.Add(k);
			once.Clear();
			touches = nextTouches;
			nextTouches = new Touch[0];
			mouseDelta = new Vector2(guiMouse.x - lastMouse.x, guiMouse.y - lastMouse.y);
			lastMouse = guiMouse;
		}
		internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); nextDown.Clear(); nextUp.Clear(); once.Clear(); touches = new Touch[0]; nextTouches = new Touch[0]; }

		/// <summary>OnMouseDown, OnMouseDrag and OnMouseUp go to the object under the mouse.</summary>
		internal static void MouseMessages()
		{
			if (down.Contains("mouse 0") && Camera.main != null && Physics.Raycast(Camera.main.ScreenPointToRay(mousePosition), out RaycastHit hit))
			{
				mouseTarget = hit.collider.gameObject;
				mouseTarget.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			else if (held.Contains("mouse 0") && !down.Contains("mouse 0") && mouseTarget) mouseTarget.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
			if (up.Contains("mouse 0") && mouseTarget) { mouseTarget.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver); mouseTarget = null; }
		}

		public static bool GetKey(string name) { return held.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return down.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyUp(string name) { return up.Contains(name.ToLowerInvariant()); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(Name(key)); }
		public static bool GetMouseButton(int button) { return GetKey("mouse " + button); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown("mouse " + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp("mouse " + button); }

		static string[] Keys(string button)
		{
			switch (button)
			{
				case "Fire1": return new[] { "fire1", "mouse 0", "left ctrl" };
				case "Fire2": return new[] { "fire2", "mouse 1", "left alt" };
				case "Jump": return new[] { "jump", "space" };
				// A button not listed here reads the key of its lowercased name, whereas Unity
				// raises an error for a button its input settings lack.
				default: return new[] { button.ToLowerInvariant() };
			}
		}
		public static bool GetButton(string button) { return Keys(button).Any(GetKey); }
		public static bool GetButtonDown(string button) { return Keys(button).Any(GetKeyDown); }
		public static bool GetButtonUp(string button) { return Keys(button).Any(GetKeyUp); }

		public static float GetAxis(string axis)
		{
			switch (axis)
			{
				// This jumps straight to -1, 0 or 1 with no smoothing, unlike Unity's GetAxis: d
				// and a held together give 0.
				case "Horizontal": return (GetKey("d") || GetKey("right") ? 1f : 0f) - (GetKey("a") || GetKey("left") ? 1f : 0f);
				case "Vertical": return (GetKey("w") || GetKey("up") ? 1f : 0f) - (GetKey("s") || GetKey("down") ? 1f : 0f);
				case "Mouse X": return mouseDelta.x * 0.1f;
				case "Mouse Y": return -mouseDelta.y * 0.1f;
				default: return 0f;
			}
		}
		public static float GetAxisRaw(string axis) { return GetAxis(axis); }
	}
}
