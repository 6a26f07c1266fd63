// Drives the game as Host does: a run in a fresh working folder, commands, and looks at the scene.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly string before = Directory.GetCurrentDirectory();
	protected readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
	protected readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Directory.CreateDirectory(folder);
		Directory.SetCurrentDirectory(folder);
		Engine.Log = s => log.WriteLine(s);
	}

	public virtual void Dispose()
	{
		Engine.Log = Console.WriteLine;
		Environment.SetEnvironmentVariable("GAME_AVATAR", null);
		Directory.SetCurrentDirectory(before);
		try { Directory.Delete(folder, true); } catch (IOException) { }
	}

	/// <summary>A run from that scene, the Player made with the avatar script named (the setting GAME_AVATAR).</summary>
	protected static void Start(string scene, string avatar = null)
	{
		Environment.SetEnvironmentVariable("GAME_AVATAR", avatar);
		Runner.Begin(scene);
	}
	protected string Do(params string[] commands)
	{
		var o = new StringWriter();
		foreach (string c in commands) Runner.Do(c, o);
		return o.ToString();
	}
	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
	protected static string[] Gui() { return GUI.lastPass.ToArray(); }
	protected static bool Drawn(string text) { return GUI.lastPass.Any(l => l.Contains(text)); }
	protected static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }
}
