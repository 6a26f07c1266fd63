/*
 * Checks the units' AI across the maps: ogres fighting once in range, deaths feeding the mission
 * counters, knockback, controllers kept on the ground, ogre-king hits, faster ogres in rain, each
 * map's enemy kinds chasing and hurting, moba units' chase and patrol, Azazel taking over, idle
 * allies, an orc scared by a gallow, arena spawns and outcomes, and mob spawns bound to levels.
 * Put moves a named object to height 1, and Fight plays frame by frame while recording one side's
 * health changes. Several tests search the captured log for Engine.Report's " on <object>)" tag to
 * show that no script on a unit threw.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UnitsTests : Play
{
	static void Put(string name, float x, float z) { Find(name).transform.position = new Vector3(x, 1, z); }

	/// <summary>The watched object's health as it changes, until one of the two is gone or the frames run out.</summary>
	List<int> Fight(string watched, string other, int frames)
	{
		// Records a value only when it differs from the last, so a run like 120, 110, 100 gives
		// one entry per hit; the first entry is the health after the first frame.
		var seen = new List<int>();
		// Stops as soon as either object can no longer be found, which is how a death ends the
		// fight early.
		for (int i = 0; i < frames && Find(watched) != null && Find(other) != null; i++)
		{
			Do("frames 1");
			// Looked up again each frame, as the watched unit may have died during it.
			Status s = Find(watched)?.GetComponent<Status>();
			if (s != null && (seen.Count == 0 || seen[^1] != s.health)) seen.Add(s.health);
		}
		return seen;
	}

	[Fact]
	public void OgresOutOfRangeStayIdleAndInRangeFightToTheDeath()
	{
		Start("MWFT2");
		Do("frames 100");
		// Thirty units apart, the two ogres have not moved in 100 frames.
		Assert.Equal(new Vector3(120, 1, 200), Find("OgrAlly").transform.position);
		Assert.Equal(new Vector3(120, 1, 230), Find("OgrEnemy").transform.position);

		// Twelve units apart they engage.
		Put("OgrEnemy", 120, 212);
		List<int> enemy = Fight("OgrEnemy", "OgrAlly", 1500);
		Do("frames 1");
		Assert.Null(Find("OgrAlly"));
		// The first entry is the unhurt 120, so the second is one 10-point hit, and every recorded
		// step is exactly 10.
		Assert.Equal(120 - 10, enemy[1]);
		Assert.All(enemy.Zip(enemy.Skip(1)), p => Assert.Equal(10, p.First - p.Second));
		// The surviving enemy has moved more than 3 from where it was put.
		Assert.True(Vector3.Distance(Find("OgrEnemy").transform.position, new Vector3(120, 1, 212)) > 3);
	}

	[Fact]
	public void AnimalsAndShamansDieIntoTheirBodiesThatCountThem()
	{
		Start("MWFT2");
		Do("frames 2");
		MissionAdmin admin = Get<MissionAdmin>("Player");
		int animals = admin.farmAnimalsCounter, shamans = admin.shamanCounter;
		Get<Status>("CowAnimal").OnDamage(1000);
		Get<Status>("ShamanForester").OnDamage(1000);
		Do("frames 2");
		Assert.Equal(animals - 1, admin.farmAnimalsCounter);
		Assert.Equal(shamans - 1, admin.shamanCounter);
	}

	[Fact]
	public void AHitKnocksTheUnitBackFromTheShot()
	{
		Start("MWFT2");
		// Three units from the ally at z 200.
		Put("OgrEnemy", 120, 203);
		Transform ally = Find("OgrAlly").transform;
		Do("frames 1");
		float z = ally.position.z;
		int unhurt = ally.GetComponent<Status>().health; // 120 and the scene's ogre house's 20
		// Up to 100 frames, saving z before each, so when health first drops z holds the position
		// from just before the hit.
		for (int i = 0; i < 100 && ally.GetComponent<Status>().health == unhurt; i++) { z = ally.position.z; Do("frames 1"); }
		Do("frames 10");
		// Ten frames on, the ally has been pushed more than 1 unit toward lower z, away from the
		// enemy at z 203.
		Assert.True(ally.position.z < z - 1);
	}

	[Fact]
	public void ControllersThatMeetStayWithinAStepOfTheGround()
	{
		Start("Moba2");
		Get<Status>("Player").level = 2;
		// After the click, forty checks 30 frames apart require every CharacterController unit to
		// stay between y 1 and 1.3 through 1200 frames.
		Do("frames 2", "click 850 125");
		for (int i = 0; i < 40; i++)
		{
			Do("frames 30");
			Assert.All(Engine.Objects.Where(g => g.GetComponent<CharacterController>() != null), g => Assert.InRange(g.transform.position.y, 1f, 1.3f));
		}
	}

	[Fact]
	public void EveryThirdHitOfTheEnemyOgreIsThreefoldWithOgreKing()
	{
		Start("MWFT2");
		Get<SkillsTree>("Player").canOgrKing = true;
		// High health keeps the enemy alive through the seven ally hits read below.
		Get<Status>("OgrEnemy").maxHealth = Get<Status>("OgrEnemy").health = 1000;
		Put("OgrEnemy", 120, 203);
		List<int> ally = Fight("OgrAlly", "OgrEnemy", 300);
		// From 140 the ally loses 8, 8, then 32, and the three-hit run repeats.
		Assert.Equal(new[] { 140, 132, 124, 92, 84, 76, 44 }, ally.Take(7));
	}

	[Fact]
	public void RainSpeedsUpOgresMadeWhileItRainsWithRainingDay()
	{
		Start("MWFT2");
		WeatherManagement weather = Get<WeatherManagement>("Weather");
		// Set just under 300, from which ten frames bring rain.
		weather.weatherTimer = 299.9f;
		Do("frames 10");
		Assert.True(weather.itsRain);
		Get<SkillsTree>("Player").canRainingDay = true;
		// A copy made while it rains, with Raining Day learned, gets speed 5; the scene's own ogre
		// keeps its 4.
		var wet = (GameObject)Object.Instantiate(Find("OgrAlly"));
		Assert.Equal(5, wet.GetComponent<AIOgrSettings>().speed);
		Assert.Equal(4, Get<AIOgrSettings>("OgrAlly").speed);
		// Just under 120 the rain stops within 10 frames, and a copy made then is back to 4.
		weather.weatherTimer = 119.9f;
		Do("frames 10");
		Assert.False(weather.itsRain);
		Assert.Equal(4, ((GameObject)Object.Instantiate(Find("OgrAlly"))).GetComponent<AIOgrSettings>().speed);
	}

	[Fact]
	public void EachMapsEnemyKindFindsItsTargetWalksUpAndItsShotHurts()
	{
		// the dreams' enemies chase the Player that arrives; the enemy tower shoots the ally tower; the cow eater hunts the chicken
		foreach (var (scene, unit, target) in new[] { ("BridgeArcade", "HanibalOgr", "Player"), ("GoblinDreams2", "DeadBarbar", "Player"),
			("GoblinDreams2", "OrcMace", "Player"), ("MobaAI", "EnemyTower", "AllyTower"), ("MWFT2", "CowEater", "ChickenAnimal") })
		{
			Start(scene);
			Vector3 to = Find(target).transform.position;
			// Taken before any frame runs, so the unit must close more than 3 units over the
			// frames that follow.
			float before = Vector3.Distance(Find(unit).transform.position, to);
			Do("frames 2", "click 850 125", "frames 250");
			float after = Vector3.Distance(Find(unit).transform.position, to);
			// The tower need only end within 2.5, not close the 3 units.
			Assert.True(after < 2.5f && (after < before - 3 || unit == "EnemyTower"), unit + " walks up to " + target);
			// Whatever the distance, the target must have lost health.
			Assert.True(Get<Status>(target).health < Get<Status>(target).maxHealth, unit + "'s shot hurts " + target);
		}
	}

	[Fact]
	public void MobaUnitsChaseAnAllyNearAndPatrolWhenItIsGone()
	{
		Start("MobaAI");
		// The units are checked one after another in one scene, so the Player's last position
		// carries into the next unit's check.
		foreach (string unit in new[] { "BadBoyRunner", "Serene", "Bear" })
		{
			Vector3 home = Find(unit).transform.position;
			Do("frames 20");
			// With no one near, the unit keeps its home for 20 frames.
			Assert.Equal(home, Find(unit).transform.position);
			// With the Player 10 units west, the unit turns to face it within 3 frames.
			Put("Player", home.x - 10, home.z);
			Do("frames 3");
			Assert.True(Vector3.Dot(Find(unit).transform.forward, Vector3.left) > 0.99f, unit + " faces the player");
			if (unit == "Bear")
			{
				// Only the bear leaves its post to chase, and it hits.
				Do("frames 100");
				Assert.True(Vector3.Distance(home, Find(unit).transform.position) > 5);
				Assert.True(Get<Status>("Player").health < Get<Status>("Player").maxHealth, "the bear's shot hurts the Alliance");
			}
			// With the Player far off, a unit hurt by 3 heals fully in 60 frames.
			Put("Player", -80, -80);
			Find(unit).GetComponent<Status>().health -= 3;
			Do("frames 60");
			Assert.Equal(Find(unit).GetComponent<Status>().maxHealth, Find(unit).GetComponent<Status>().health);
			Vector3 from = Find(unit).transform.position;
			// Over 300 frames it patrols more than 5 units, ending within 1 of x or z at 50 or 80.
			Do("frames 300");
			Assert.True(Vector3.Distance(from, Find(unit).transform.position) > 5, unit + " walks its patrol");
			Assert.True(new[] { 50f, 80f }.Any(c => Mathf.Abs(Find(unit).transform.position.x - c) < 1 || Mathf.Abs(Find(unit).transform.position.z - c) < 1), unit + " keeps to the ring");
			if (unit == "Bear") continue;
			// For the units other than the bear, the Player 10 west again makes them stop within 5
			// frames and stay put for 20.
			Vector3 at = Find(unit).transform.position;
			Put("Player", at.x - 10, at.z);
			Do("frames 5");
			at = Find(unit).transform.position;
			Do("frames 20");
			Assert.Equal(at, Find(unit).transform.position);
		}
	}

	[Fact]
	public void AzazelTakesOverTheDeadPlayerOnMobaAIAndWalksToTheNearestAlly()
	{
		Start("MobaAI");
		Do("frames 2");
		// The dead Player is removed, and Azazel closes more than 5 units on the ally tower within
		// 50 frames.
		Get<Status>("Player").OnDamage(1000);
		Do("frames 2");
		Assert.Null(Find("Player"));
		GameObject azazel = Find("Azazel");
		float before = Vector3.Distance(azazel.transform.position, Find("AllyTower").transform.position);
		Do("frames 50");
		Assert.True(Vector3.Distance(azazel.transform.position, Find("AllyTower").transform.position) < before - 5);
		// with no ally left, the units wait: no fault is reported on any of them
		Get<Status>("AllyTower").OnDamage(1000);
		Do("frames 20");
		// Engine.Report tags each script exception it logs with " on <object>)"; no such tag may
		// appear for these units.
		foreach (string unit in new[] { "AzazelForm", "Azazel", "BadBoyRunner", "Serene", "Bear", "EnemyTower" })
			Assert.DoesNotContain(" on " + unit + ")", log.ToString());
	}

	[Fact]
	public void AlliesBoughtWhenNoEnemyIsLeftWaitAndTakeHitsWithoutFaults()
	{
		Start("MWFT2");
		// Level 14 and 10 gold are set for the three purchases below.
		Get<Status>("Player").level = 14;
		Get<Status>("Player").gold = 10;
		Do("frames 2");
		// Every enemy dies first, so the allies bought next find no target.
		foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy")) e.GetComponent<Status>().OnDamage(1000);
		// an ogre, a troll and an orc guard, each with no enemy to find
		Do("frames 2", "click 68 404", "frames 1", "click 1520 840", "frames 1", "click 68 330", "frames 1", "click 1440 840", "frames 1",
			"click 68 552", "frames 1", "click 1480 880", "frames 1");
		string[] units = { "OgrHammer(Clone)", "TrollGuard(Clone)", "OrcGuard(Clone)" };
		// Hurting each one makes it take hits while it has no enemy.
		foreach (string unit in units) Get<Status>(unit).health = 50;
		Do("frames 30");
		foreach (string unit in units) Assert.DoesNotContain(" on " + unit + ")", log.ToString());
	}

	[Fact]
	public void AnOrcScaredByAGallowTurnsAboutUpright()
	{
		Start("MWFT2");
		Do("frames 2");
		// The gallow and the orc stand 3 units apart; the fear timer set to 60 is what makes the
		// gallow scare.
		GameObject gallow = (GameObject)Object.Instantiate(Scenes.Prefab("GallowLevel1"), new Vector3(300, 0.5f, 100), Quaternion.identity);
		gallow.GetComponent<GallowFear>().fearTimer = 60; // a minute on, the gallow scares
		GameObject orc = (GameObject)Object.Instantiate(Scenes.Prefab("MobOrc"), new Vector3(303, 1, 100), Quaternion.identity);
		Do("frames 5");
		// Within 5 frames the orc has left its standard behaviour.
		Assert.False(orc.GetComponent<AIset>().standardBehavor);
		Vector3 facing = orc.transform.forward;
		Do("frames 50");
		// Over 50 frames it turns, yet stays upright and at height 1.
		Assert.True(Vector3.Dot(orc.transform.forward, facing) < 0.99f, "it turns");
		Assert.True(Vector3.Dot(orc.transform.up, Vector3.up) > 0.999f, "it stays upright");
		Assert.InRange(orc.transform.position.y, 0.99f, 1.01f);
	}

	[Fact]
	public void FarmArenaSpawnsOgresByLevelToItsLimitAndIsWonWhenTheyAreDead()
	{
		Start("Moba1");
		Get<Status>("Player").level = 2;
		Do("frames 2", "click 850 125", "frames 1");
		// Short spawn times let each spawner reach its limit of 10 within 100 frames.
		Get<SpawnEnemyLevelDependence>("EnemyOgrSpawner").spawnTime = 0.1f;
		Get<AlliOgreSpawner>("AlliOgreSpawner").spawnTime = 0.1f;
		Do("frames 100");
		Assert.Equal(10, Get<SpawnEnemyLevelDependence>("EnemyOgrSpawner").spawnCounter);
		Assert.Equal(10, Get<AlliOgreSpawner>("AlliOgreSpawner").spawnCounter);
		MissionArena arena = Get<MissionArena>("Player");
		Assert.Equal(GameObject.FindGameObjectsWithTag("Enemy").Length, arena.enemyCount);
		// The ally count is one more than the ten spawned.
		Assert.Equal(11, arena.alliCount);
		Do("gui");
		// Each count is drawn in its label at x 779 and 946.
		Assert.True(Drawn("Label (779,30,100,50) 11") && Drawn("Label (946,30,100,50) " + arena.enemyCount), "each count beside its side's icon");
		Assert.NotNull(Find("OgrEnemyLevel2(Clone)"));
		Assert.False(arena.gamewon);
		// with only the Player left the arena is lost, and a loss is no win
		foreach (GameObject a in GameObject.FindGameObjectsWithTag("Alliance")) if (a.name != "Player") a.GetComponent<Status>().OnDamage(1000);
		Do("frames 3");
		Assert.True(Get<MissionEndManagement>("Player").levelEndArena1);
		Assert.False(arena.gamewon);
		// Killing every enemy as well then sets gamewon.
		foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy")) e.GetComponent<Status>().OnDamage(1000);
		Do("frames 2");
		Assert.True(arena.gamewon);
	}

	[Fact]
	public void TitanArenaSpawnsTwelveASideAndIsLostWhenOnlyThePlayerIsLeft()
	{
		Start("Moba2");
		Get<Status>("Player").level = 2;
		Do("frames 2", "click 850 125", "frames 1");
		Get<SpawnEnemy>("SpawnerPoint").spawnTime = 0.1f;
		Get<SpawnEnemy>("AlliSpawner").spawnTime = 0.1f;
		Do("frames 150");
		// Twelve a side with the same short spawn times.
		Assert.Equal(12, Get<SpawnEnemy>("SpawnerPoint").spawnCounter);
		Assert.Equal(12, Get<SpawnEnemy>("AlliSpawner").spawnCounter);
		Assert.False(Get<MissionArena>("Player").gameover);
		// Read before the loss, so the check at home sees only the 2 it takes.
		int gold = Get<Status>("Player").gold;
		foreach (GameObject a in GameObject.FindGameObjectsWithTag("Alliance")) if (a.name != "Player") a.GetComponent<Status>().OnDamage(1000);
		Do("frames 2");
		Assert.True(Get<MissionArena>("Player").gameover);
		// the loss takes 2 gold once and shows no win panel; the map menu leads home
		Do("frames 20", "gui");
		Assert.False(Get<MissionArena>("Player").gamewon);
		Assert.False(Drawn("Gratulation Forester!"));
		Do("click 140 1040", "frames 1", "click 1066 717", "frames 1", "click Accept", "frames 3");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Assert.Equal(gold - 2, Get<Status>("Player").gold);
	}

	[Fact]
	public void MobsSpawnOnlyAtLevelsFourToSeven()
	{
		Start("MWFT2");
		SpawnEnemy4 mobs = Get<SpawnEnemy4>("MobSpawner");
		mobs.spawnTimeLevelDependencies = 0.1f;
		Status player = Get<Status>("Player");
		// Sets the level, then counts the mobs spawned over the next 10 frames.
		int Spawned(int level) { player.level = level; int n = mobs.mobsCounter; Do("frames 10"); return mobs.mobsCounter - n; }
		// Levels 3 and 8 spawn none, 4 and 7 do.
		Assert.Equal(0, Spawned(3));
		Assert.True(Spawned(4) > 0);
		Assert.True(Spawned(7) > 0);
		Assert.Equal(0, Spawned(8));
	}
}
