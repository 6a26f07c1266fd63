// The start's scenes: for each scene name that the scripts load, the objects that the scripts of that scene
// find by name or tag, with the game's components on them. Art is a blank placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The first scene: the loading screen, whose script loads the menu.</summary>
	public const string First = "Loading";

	static readonly List<GameObject> made = new List<GameObject>();
	static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	/// <summary>A new run: prefabs are made again.</summary>
	public static void Reset() { prefabs.Clear(); }

	public static void Build(string name)
	{
		made.Clear();
		Obj("MainCamera", new Vector3(0, 100, 0), "MainCamera", typeof(Camera), typeof(AudioSource), typeof(Vignetting), typeof(BloomAndLensFlares), typeof(AntialiasingAsPostEffect), typeof(ARPGcamera));
		switch (name)
		{
			case "Loading": Obj("LoadingScreen", Vector3.zero, "Untagged", typeof(MainMenuExecuting)); break;
			case "MenuForGame": MenuForGame(); break;
			case "MWFT2": MWFT2(); break;
			default: Other(name); break;
		}
		for (int i = 0; i < made.Count; i++)
			foreach (Component c in made[i].GetComponents<Component>()) Fill(c);
	}

	static void MenuForGame()
	{
		Obj("Database", Vector3.zero, "Untagged", typeof(Database), typeof(LoadStatistics));
		Obj("ProgressBar", Vector3.zero, "Untagged", typeof(GUIProgressBar));
		Session();
	}

	/// <summary>The object that keeps the logged-in user across scenes; made where it did not come along.</summary>
	static void Session()
	{
		if (GameObject.Find("Session") == null) Obj("Session", Vector3.zero, "Untagged", typeof(UserLoginData), typeof(StayOverSession));
	}

	/// <summary>An object in the scene with the components named.</summary>
	static GameObject Obj(string name, Vector3 position, string tag, params Type[] components)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.position = position;
		foreach (Type t in components) if (go.GetComponent(t) == null) go.AddComponent(t);
		made.Add(go);
		return go;
	}

	/// <summary>The prefab of that name that Instantiate copies (not in the scene), made once a run with what its kind carries and a box collider;
	/// made or fetched, it gets the components named.</summary>
	public static GameObject Prefab(string name, string tag = "Untagged", params Type[] components)
	{
		if (!prefabs.TryGetValue(name, out GameObject t))
		{
			prefabs[name] = t = Engine.MakePrefab(Obj(name, Vector3.zero, tag, components));
			if (Kind(t).GetComponentInChildren<Collider>() == null) t.AddComponent<BoxCollider>(); // a sectional building's pieces are its body
		}
		return With(t, components);
	}

	/// <summary>What an object of a kind carries, the scene's and every prefab of it alike, known by its name.</summary>
	static GameObject Kind(GameObject go)
	{
		string family = Family(go.name);
		HudKind(go, family);
		BuildingKind(go, family);
		UnitKind(go, family);
		return go;
	}

	/// <summary>The name without its level: OgrHouse of OgrHouseLevelTen, OgrHammer of OgrHammer2.</summary>
	static string Family(string name)
	{
		int level = name.IndexOf("Level");
		return level >= 0 ? name.Substring(0, level) : name.TrimEnd("0123456789".ToCharArray());
	}

	static partial void HudKind(GameObject go, string family);
	static partial void BuildingKind(GameObject go, string family);
	static partial void UnitKind(GameObject go, string family);

	/// <summary>The components named, on an object that may hold some of them already (the Player that came along, a prefab another Scenes file made).</summary>
	static GameObject With(GameObject go, params Type[] types)
	{
		foreach (Type t in types)
		{
			if (go.GetComponent(t) != null) continue;
			Component c = go.AddComponent(t);
			if (!made.Contains(go)) Fill(c); // the scene's objects are filled when it is built
		}
		return go;
	}

	static T Need<T>(GameObject go) where T : Component { return With(go, typeof(T)).GetComponent<T>(); }

	/// <summary>An object under another; under a prefab, it is part of the prefab.</summary>
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Obj(name, parent.transform.position, "Untagged", components);
		go.transform.parent = parent.transform;
		if (prefabs.ContainsValue(parent.transform.root.gameObject)) Engine.MakePrefab(go);
		return go;
	}

	/// <summary>What a scene file gives the fields it does not set: blank art named after the field, empty text and styles.</summary>
	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null || f.IsInitOnly) continue;
			Type t = f.FieldType;
			if (t == typeof(string)) f.SetValue(c, "");
			else if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
			else if (t == typeof(Texture2D) || t == typeof(Texture)) f.SetValue(c, new Texture2D { name = f.Name });
			else if (t == typeof(AudioClip) || t == typeof(AnimationClip) || t == typeof(Material) || t == typeof(Mesh))
			{
				var o = (UnityEngine.Object)Activator.CreateInstance(t);
				o.name = f.Name;
				f.SetValue(c, o);
			}
			else if (t == typeof(GameObject))
			{
				// an Upgrade script's next level; else a scene object of that name where there is one (a scene's reference), else a prefab
				string n = NextLevel(c, f.Name) ?? char.ToUpperInvariant(f.Name[0]) + f.Name.Substring(1);
				f.SetValue(c, GameObject.Find(n) ?? Prefab(n));
			}
			else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
		}
	}
}
