// The maps that travel reaches (and ForestKeeper, DarkForesterMap), and the player's progress in MWFT2:
// the quests, the invasion's enemy and spawn points. The arenas are built by the arena file.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Builds the arena maps (Moba1, Moba2, MobaAI) and sets known.</summary>
	static partial void ArenaMap(string name, ref bool known);

	static partial void Map(string name, ref bool known)
	{
		Vector3 at;
		switch (name)
		{
			case "MWFT2Enemy": at = new Vector3(19, 2, 21.22797f); break;
			case "BridgeArcade": at = new Vector3(-50.80719f, 20, 21.54644f); break;
			case "GoblinDreams2": at = new Vector3(22.88218f, 14, 9.505156f); break;
			case "ForestKeeper": case "DarkForesterMap": at = spawn; break;
			default: ArenaMap(name, ref known); return;
		}
		known = true;
		Arrive(at);
		if (name == "MWFT2Enemy")
			for (int i = 0; i < 3; i++) Enemy(Obj("EnemyOrc" + i, new Vector3(60 + 3 * i, 1, 60), "Enemy", enemyParts));
		// the dreams' enemies wait near the arrival, on its level
		if (name == "BridgeArcade") Unit(Obj("HanibalOgr", at + new Vector3(10, 0, 0), "Enemy", typeof(HanibalOgreAISettingsEnemy), typeof(CharacterMotor)), 150, 10, troopParts);
		if (name == "GoblinDreams2")
		{
			NavEnemy(Obj("DeadBarbar", at + new Vector3(6, 0, 0), "Enemy", typeof(NavMDeadBarbar)));
			NavEnemy(Obj("OrcMace", at + new Vector3(0, 0, 6), "Enemy", typeof(NavMOrcMace)));
		}
		if (name == "BridgeArcade" || name == "GoblinDreams2")
		{
			GameObject exit = Obj("ReturnToMainMap", at + new Vector3(40, 0, 0), "Untagged", typeof(BoxCollider), typeof(GoblinDreamsEnd));
			exit.GetComponent<BoxCollider>().isTrigger = true;
			exit.GetComponent<BoxCollider>().size = new Vector3(4, 40, 4);
		}
	}

	static partial void MWFT2Progress(GameObject player)
	{
		foreach (Type quest in new[] { typeof(CleanForestQuest1), typeof(QuestLevel2), typeof(Tutorial), typeof(QuestLevel4),
			typeof(QuestShamanKill), typeof(QuestLevel5), typeof(QuestLevel6), typeof(QuestLevel7) })
			Obj(quest.Name, Vector3.zero, "Untagged", quest, typeof(AudioSource));
		// The invasion comes from the forest's edges.
		for (int i = 0; i < 3; i++)
			Obj("EnemySpawnPoint" + i, spawn + Quaternion.Euler(0, 120 * i, 0) * new Vector3(0, 0, 30), "Respawn");
		player.GetComponent<LetTheFightBegin>().enemyTemplate = WaveEnemy().transform;
	}

	/// <summary>A map's ground, "Session" and the Player (made at the map's arrival point where it did not come along) with the camera following it, the loader of the server's records and the weapon book.</summary>
	static GameObject Arrive(Vector3 at)
	{
		Ground();
		Session();
		bool came = GameObject.Find("Player") != null;
		GameObject player = Player();
		if (!came) player.transform.position = at;
		Camera.main.transform.position = new Vector3(at.x, 100, at.z);
		Camera.main.GetComponent<ARPGcamera>().target = player.transform;
		// every map loads the player's records, the chosen weapon into the map's own weapon book
		Obj("DatabaseLoader", Vector3.zero, "Untagged", typeof(LoadGameDataFromDatabase));
		// the hammer's King is the ogre that the loaders know as OgrHammerKing
		Obj("PlayerWeaponBook", at, "Untagged", typeof(WeaponBook), typeof(MeshFilter)).GetComponent<WeaponBook>().projectileOgrKing = Prefab("OgrHammerKing");
		return player;
	}

	/// <summary>An enemy that runs on the nav mesh: its agent, a body that physics moves only while it jumps, its reach and where its strike starts.</summary>
	static void NavEnemy(GameObject enemy)
	{
		Unit(With(enemy, typeof(Status), typeof(NavMeshAgent), typeof(Rigidbody)), 150, 10, troopParts);
		enemy.GetComponent<Rigidbody>().isKinematic = true;
		enemy.GetComponent<Rigidbody>().useGravity = false;
		enemy.GetComponent<NavMeshAgent>().stoppingDistance = 1.5f;
		foreach (MonoBehaviour ai in enemy.GetComponents<MonoBehaviour>())
		{
			ai.GetType().GetField("approachDistance")?.SetValue(ai, 2f);
			ai.GetType().GetField("attackPoint")?.SetValue(ai, enemy.transform);
		}
	}

	static readonly Type[] enemyParts = { typeof(CharacterController), typeof(CharacterMotor), typeof(Status), typeof(AIset), typeof(Animation), typeof(AudioSource) };

	/// <summary>An orc of the enemy that chases the nearest Alliance object, with its shot and its dead body (kill count and experience).</summary>
	static GameObject Enemy(GameObject enemy)
	{
		Shot(enemy);
		Status status = enemy.GetComponent<Status>();
		status.atk = 5;
		status.deathBody = DeadEnemy();
		return enemy;
	}

	/// <summary>The invasion's enemy: it sees the forest from its spawn point.</summary>
	static GameObject WaveEnemy()
	{
		if (!prefabs.ContainsKey("WaveEnemy")) Enemy(Prefab("WaveEnemy", "Enemy", enemyParts)).GetComponent<AIset>().detectRange = 100;
		return prefabs["WaveEnemy"];
	}
}
