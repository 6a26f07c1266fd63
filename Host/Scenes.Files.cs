// The world saved to local files: the prefabs that "WorldManagement" (LoadDataFromDatabase) rebuilds from
// Save.txt (and "DatabaseLoader" from the server's records), named as the records know them; the frame-rate text behind SaveLoad's "Frame per second" toggle;
// and "OrcPackDemo", a scene of its own for Pause (Escape), PauseLesson (P), SwichCamera (K, L) and the
// orc pack's help labels, kept apart from the Player's SaveLoad, which answers Escape and P too.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static partial void MWFT2Files(GameObject player)
	{
		// both loaders, the file's and the server's, rebuild the same records
		foreach (Component loader in new Component[] { GameObject.Find("WorldManagement").GetComponent<LoadDataFromDatabase>(), GameObject.Find("DatabaseLoader").GetComponent<LoadGameDataFromDatabase>() })
			foreach (FieldInfo f in loader.GetType().GetFields())
				if (f.FieldType == typeof(GameObject) && f.Name != "playerObject" && f.Name != "weaponObj" && f.Name != "session" && f.GetValue(loader) == null)
					f.SetValue(loader, Saved(SavedName(f.Name)));
		SaveLoad menu = player.GetComponent<SaveLoad>();
		if (menu.FPS) return;
		// hidden until the graphics panel's toggle shows it
		menu.FPS = Obj("FPS", Vector3.zero, "Untagged", typeof(GUIText), typeof(FPS));
		menu.FPS.SetActive(false);
	}

	/// <summary>The name that Save.txt knows the prefab of a loader field by.</summary>
	static string SavedName(string field)
	{
		string n = char.ToUpperInvariant(field[0]) + field.Substring(1);
		switch (n)
		{
			case "Ogr": return "OgrHammer";
			case "Orc": return "OrcGuard";
			case "Troll": return "TrollGuard";
			case "Archer": return "OrcArcher";
			case "Shaman": return "ShamanForester";
			case "DeadShaman": return "ShamanSpirit";
			case "Cow": case "Chicken": case "Sheep": case "Goat": case "Pig": return n + "Animal";
		}
		return n.Replace("ScareCrow", "Scarecrow").Replace("WorkoutPlace", "WorkOutPlace");
	}

	/// <summary>The prefab of that name, with the parts of its kind (trees are walls).</summary>
	static GameObject Saved(string name)
	{
		return Prefab(name, name.StartsWith("Tree") ? "Wall" : "Alliance");
	}

	static partial void FilesMap(string name, ref bool known)
	{
		if (name != "OrcPackDemo") return;
		known = true;
		Ground();
		Camera main = Camera.main;
		Camera pause = Obj("PauseCamera", main.transform.position, "Untagged", typeof(Camera)).GetComponent<Camera>();
		pause.enabled = false;
		Camera side = Obj("SideCamera", main.transform.position, "Untagged", typeof(Camera)).GetComponent<Camera>();
		GameObject music = Obj("Music", Vector3.zero, "Untagged", typeof(AudioSource));
		music.GetComponent<AudioSource>().Play(); // plays on awake, as the scene's music does
		GameObject demo = Obj("Demo", Vector3.zero, "Untagged", typeof(Pause), typeof(PauseLesson), typeof(SwichCamera), typeof(AnimatorController_UI));
		Pause p = demo.GetComponent<Pause>();
		p.camera1 = main;
		p.camera2 = pause;
		p.music = music;
		demo.GetComponent<SwichCamera>().camera1 = main;
		demo.GetComponent<SwichCamera>().camera2 = side;
	}

	static partial void MWFT2Files(GameObject player);
	static partial void FilesMap(string name, ref bool known);
}
