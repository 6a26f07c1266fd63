// The start: does the engine host's part and no more. It builds the scene that the scripts load, runs
// the frame loop and reads commands from standard input, one a line (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Runner.Begin(args.Length > 0 ? args[0] : Scenes.First);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Runner.Do(line, Console.Out);
		return 0;
	}
}

public static class Runner
{
	/// <summary>A new run that starts at the scene named.</summary>
	public static void Begin(string scene)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// the game's server is the stand-in on this machine unless the setting names another
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER"))) Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:5080");
		Engine.Reset();
		PlayerPrefs.Reload();
		Scenes.Reset();
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadScene(scene);
	}

	public static void Frames(int n) { for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame(); }

	/// <summary>Carries out one command.</summary>
	public static void Do(string line, TextWriter output)
	{
		string[] w = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = w.Length > 1 ? w[1] : "";
		string[] a = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w[0])
		{
			case "frames": Frames(int.Parse(rest)); break;
			case "key": Input.Press(rest); break;
			case "hold": Input.Hold(rest); break;
			case "release": Input.Release(rest); break;
			case "move": Input.MoveMouse(F(a[0]), F(a[1])); break;
			case "click":
			case "rclick":
				if (a.Length == 2 && float.TryParse(a[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
				{
					Input.Click(x, y, w[0] == "click" ? 0 : 1);
					if (w[0] == "click") GUI.ClickAt(x, y);
				}
				else GUI.ClickText(rest);
				break;
			case "tap": Input.Tap(F(a[0]), F(a[1]), int.Parse(a[2])); GUI.ClickAt(F(a[0]), F(a[1])); break;
			case "type": GUI.Type(int.Parse(a[0]), rest.Length > a[0].Length ? rest.Substring(a[0].Length + 1) : ""); break;
			case "point":
				Vector2 p = ScreenPoint(rest);
				Input.Click(p.x, p.y);
				break;
			case "gui":
				Frames(1);
				output.WriteLine("scene: " + Application.loadedLevelName);
				foreach (string l in GUI.lastPass) output.WriteLine(l);
				break;
			case "show": output.WriteLine(Show(rest)); break;
			default: output.WriteLine("unknown command: " + line); break;
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>The GUI point (from the top left) over the object named, through the main camera.</summary>
	public static Vector2 ScreenPoint(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null || Camera.main == null) return new Vector2(-1, -1);
		Vector3 s = Camera.main.WorldToScreenPoint(go.transform.position);
		return new Vector2(s.x, Screen.height - s.y);
	}

	/// <summary>An object's position, tag, active state and its components' public fields.</summary>
	public static string Show(string name)
	{
		GameObject go = GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
		if (go == null) return name + ": not found";
		var sb = new System.Text.StringBuilder();
		sb.AppendLine(go.name + " at " + go.transform.position + " tag " + go.tag + (go.activeInHierarchy ? " active" : " inactive"));
		foreach (Component c in go.GetComponents<Component>())
		{
			sb.Append("  " + c.GetType().Name + ":");
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object v = f.GetValue(c);
				if (v is int || v is float || v is bool || v is string || v is Enum) sb.Append(" " + f.Name + "=" + Convert.ToString(v, CultureInfo.InvariantCulture));
			}
			sb.AppendLine();
		}
		return sb.ToString().TrimEnd();
	}
}
