// The units at war: in MWFT2 an ally ogre and an enemy ogre out of each other's range, the shot of every unit,
// and the mob spawner of levels 4 to 7; the arenas Moba1 and Moba2 with their spawners; the MobaAI map's patrol.
using System;
using UnityEngine;

public static partial class Scenes
{
	static readonly Type[] troopParts = { typeof(CharacterController), typeof(Animation), typeof(AudioSource) };

	static partial void MWFT2Units(GameObject player)
	{
		Unit(Obj("OgrAlly", new Vector3(120, 1, 200), "Alliance", typeof(AIOgrSettings)), 120, 10, troopParts);
		Unit(Obj("OgrEnemy", new Vector3(120, 1, 230), "Enemy", typeof(AIOgrSettingsEnemy)), 120, 8, troopParts);
		// At the farm's edge, in reach of the chicken: the enemy that hunts the farm animals; its shot hurts them.
		CowEaterAI eater = Unit(Obj("CowEater", new Vector3(200, 1, 123), "Enemy", typeof(CowEaterAI), typeof(CharacterMotor)), 80, 6, troopParts).GetComponent<CowEaterAI>();
		eater.enemyTargetTag = "Alliance";
		eater.allianceTag = "Enemy";
		// The other Scenes files' units and their prefabs fire the same shot.
		foreach (GameObject go in made.ToArray()) Shot(go);
		SpawnEnemy4 mobs = Obj("MobSpawner", new Vector3(220, 1, 60), "Untagged", typeof(SpawnEnemy4)).GetComponent<SpawnEnemy4>();
		mobs.projectileSpawner = Troop("MobOrc", "Enemy", typeof(AIset), 80, 6).transform;
		mobs.effectSpawner = Prefab("SpawnEffect").transform;
		mobs.spawnTimeLevelDependencies = 20;
		mobs.mobsCounterLimit = 4;
	}

	/// <summary>Moba1 and Moba2: the arena's two spawners facing each other; MobaAI: the patrol map.</summary>
	static partial void ArenaMap(string name, ref bool known)
	{
		if (name != "Moba1" && name != "Moba2" && name != "MobaAI") return;
		known = true;
		Arrive(name == "MobaAI" ? Vector3.up : new Vector3(37, 1, 70));
		if (name == "MobaAI") { MobaAI(); return; }
		Transform effect = Prefab("SpawnEffect").transform;
		Transform ally = Troop("OgrAlly", "Alliance", typeof(AIOgrSettings), 120, 10).transform;
		if (name == "Moba2")
		{
			Spawner("SpawnerPoint", new Vector3(37, 1, 100), Troop("GreatOgr", "Enemy", typeof(GreatOgrAi), 200, 12).transform, effect);
			Spawner("AlliSpawner", new Vector3(37, 1, 88), ally, effect);
			return;
		}
		var enemies = Obj("EnemyOgrSpawner", new Vector3(37, 1, 100), "Untagged", typeof(SpawnEnemyLevelDependence)).GetComponent<SpawnEnemyLevelDependence>();
		enemies.ogreByLevel = new Transform[3];
		for (int i = 0; i < 3; i++) enemies.ogreByLevel[i] = Troop("OgrEnemyLevel" + (i + 1), "Enemy", typeof(AIOgrSettingsEnemy), 120 + 40 * i, 6 + 3 * i).transform;
		enemies.effectSpawner = effect;
		var allies = Obj("AlliOgreSpawner", new Vector3(37, 1, 88), "Untagged", typeof(AlliOgreSpawner)).GetComponent<AlliOgreSpawner>();
		allies.projectileSpawner = ally;
		allies.effectSpawner = effect;
	}

	/// <summary>Four waypoints in a ring, the runner, Serene and the bear on it, an ally tower off it, and the Azazel form that waits for the player's death.</summary>
	static void MobaAI()
	{
		var points = new AutoWayPoint[4];
		for (int i = 0; i < 4; i++)
			points[i] = Obj("WayPoint" + (i + 1), new Vector3(i == 1 || i == 2 ? 80 : 50, 1, i < 2 ? 50 : 80), "Untagged", typeof(AutoWayPoint)).GetComponent<AutoWayPoint>();
		for (int i = 0; i < 4; i++) points[i].connected = new[] { points[(i + 1) % 4], points[(i + 3) % 4] };
		Type[] moba = { typeof(AIMoba4), typeof(Animator), typeof(CharacterController), typeof(Animation), typeof(AudioSource) };
		Unit(Obj("BadBoyRunner", new Vector3(50, 1, 50), "Enemy", typeof(AIBadBoyRunner)), 100, 8, moba);
		Unit(Obj("Serene", new Vector3(80, 1, 80), "Enemy", typeof(AISerene)), 100, 8, moba);
		Unit(Obj("Bear", new Vector3(80, 1, 50), "Enemy", typeof(IQSetBear)), 150, 10, moba);
		// the ally tower and the enemy tower that finds it, within the towers' reach; a tower stands its ground when hit
		Unit(Obj("AllyTower", new Vector3(-60, 1, -60), "Alliance", typeof(AITowerAlli)), 300, 10, typeof(CharacterController)).GetComponent<AITowerAlli>().stability = true;
		Unit(Obj("EnemyTower", new Vector3(-60, 1, -58), "Enemy", typeof(AITowerEnemy)), 300, 10, typeof(CharacterController)).GetComponent<AITowerEnemy>().stability = true;
		GameObject form = Obj("AzazelForm", Vector3.up, "Untagged", typeof(AzazelForm));
		Child(form, "Azazel", typeof(Azazel), typeof(CharacterController)).SetActive(false);
	}

	static void Spawner(string name, Vector3 at, Transform unit, Transform effect)
	{
		SpawnEnemy s = Obj(name, at, "Untagged", typeof(SpawnEnemy)).GetComponent<SpawnEnemy>();
		s.projectileSpawner = unit;
		s.effectSpawner = effect;
		s.simpleSpawner = true;
		s.spawnLimit = 11;
		s.spawnTime = 10;
	}

	/// <summary>A unit's prefab, that the spawners copy.</summary>
	static GameObject Troop(string name, string tag, Type ai, int health, int atk)
	{
		return Unit(Prefab(name, tag, ai), health, atk, troopParts);
	}

	/// <summary>A unit's body, health and attack, its shot, and its dead body with the reward when it is an enemy.</summary>
	static GameObject Unit(GameObject go, int health, int atk, params Type[] more)
	{
		Status s = With(go, more).GetComponent<Status>();
		s.maxHealth = s.health = health;
		s.atk = atk;
		if (go.tag == "Enemy") s.deathBody = DeadEnemy(go.name);
		return Shot(go);
	}

	/// <summary>An enemy's dead body of its kind, as its name says (an orc's where it says none): Dead&lt;Kind&gt;, that Prison jails,
	/// with the kill count, the experience and the gold it gives.</summary>
	static Transform DeadEnemy(string name = "Orc")
	{
		return Prefab("Dead" + (Array.Find(prisonKinds, k => name.Contains(k)) ?? "Orc")).transform;
	}

	/// <summary>The units' parts by kind: the dead bodies of animals and shamans and whose they are, the Ogre King (an ogre), the Invisiblus, and every unit's shot.</summary>
	static partial void UnitKind(GameObject go, string family)
	{
		switch (family)
		{
			case "DeadAnimal": With(go, typeof(AdminDeadAnimal)); return;
			case "ShamanBody": With(go, typeof(AdminDeadShaman)); return;
			case "OgrHammerKing": HudKind(go, "OgrHammer"); break;
			case "Invisiblus":
				go.tag = "Alliance";
				Unit(With(go, typeof(AIInvisiblusSettings)), 120, 10, troopParts);
				return;
		}
		Status s = go.GetComponent<Status>();
		if (s == null) return;
		if (family.EndsWith("Animal")) s.deathBody = Prefab("DeadAnimal").transform;
		if (family.StartsWith("Shaman")) s.deathBody = Prefab("ShamanBody").transform;
		Shot(go);
	}

	/// <summary>The shot that an AI fires (a hit that reaches a target within its approach distance, with the body a shot carries, kinematic: it stays where it is made), where it has none.</summary>
	static GameObject Shot(GameObject go)
	{
		GameObject hit = Prefab("Hit", "Untagged", typeof(Rigidbody), typeof(SphereCollider), typeof(BulletStatus));
		hit.GetComponent<Rigidbody>().isKinematic = true;
		hit.GetComponent<SphereCollider>().isTrigger = true;
		hit.GetComponent<SphereCollider>().radius = 2f;
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			var f = mb.GetType().GetField("bulletPrefab");
			if (f != null && f.GetValue(mb) == null) f.SetValue(mb, hit.transform);
		}
		return go;
	}
}
