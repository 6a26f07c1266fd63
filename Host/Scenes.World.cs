// The start's world scenes: MWFT2, the forest that the player keeps, and the maps that travel reaches.
// The Player and "Session" come along from scene to scene (DontDestroyOnLoad); a scene makes them where they did not.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Where the Player stands when MWFT2 makes it.</summary>
	public static readonly Vector3 spawn = new Vector3(153, 1, 132);

	static void MWFT2()
	{
		// made before the Player, so that the local loader starts first and fills CToJS before the Player's scripts read it
		Obj("WorldManagement", Vector3.zero, "Untagged", typeof(LoadDataFromDatabase), typeof(SaveJS));
		GameObject player = Arrive(spawn);
		MWFT2Hud(player);
		MWFT2Buildings(player);
		MWFT2Avatar(player);
		MWFT2Units(player);
		MWFT2Progress(player);
		MWFT2Files(player);
	}

	/// <summary>The maps other than the menu and MWFT2.</summary>
	static void Other(string name)
	{
		bool known = false;
		Map(name, ref known);
		AvatarMap(name, ref known);
		FilesMap(name, ref known);
		if (!known) Debug.Log("Host has no scene " + name);
	}

	static partial void MWFT2Hud(GameObject player);
	static partial void MWFT2Buildings(GameObject player);
	static partial void MWFT2Avatar(GameObject player);
	static partial void MWFT2Units(GameObject player);
	static partial void MWFT2Progress(GameObject player);
	/// <summary>Builds the map of that name and sets known, where a file of the maps knows it.</summary>
	static partial void Map(string name, ref bool known);

	/// <summary>The ground: a wide box whose top is at y 0.</summary>
	static GameObject Ground()
	{
		GameObject ground = Obj("Terrain", new Vector3(0, -0.5f, 0), "Untagged", typeof(BoxCollider));
		ground.GetComponent<BoxCollider>().size = new Vector3(2000, 1, 2000);
		return ground;
	}

	/// <summary>The Player, as it came along from another scene or made anew at the spawn point.</summary>
	public static GameObject Player()
	{
		GameObject player = GameObject.Find("Player");
		if (player != null) return player;
		player = Obj("Player", spawn, "Alliance",
			typeof(CharacterController), typeof(Status), typeof(HealthBar), typeof(SaveLoad), typeof(SkillsTree), typeof(OnHoverDescription),
			typeof(OnHoverSkillsTree), typeof(NewsDisplay), typeof(Prehistory), typeof(SelectBuilding), typeof(RotateBuildings),
			typeof(BookOfTheGame), typeof(BuildingManagement), typeof(UnitsManagement), typeof(MissionAdmin), typeof(MissionManagement),
			typeof(MissionEndManagement), typeof(MissionDescription), typeof(MissionTimer), typeof(MissionArena), typeof(CToJS), typeof(SaveDataInDatabase), typeof(LetTheFightBegin),
			typeof(WorldLocation), typeof(DontDestroyOnLoad), typeof(AudioSource), typeof(Animation));
		// the Player's attack, as a unit's: the axe avatar's hit hurts by it
		player.GetComponent<Status>().atk = 10;
		// SaveLoad's M and P show and hide the mini-map and the portrait, which go along with the Player
		Child(player, "MiniCamera", typeof(Camera)).transform.localPosition = new Vector3(0, 60, 0);
		Child(player, "PortretCamera", typeof(Camera), typeof(PortretCamera)).transform.localPosition = new Vector3(0, 1.5f, 2);
		return player;
	}
}
