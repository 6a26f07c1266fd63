/*
 * Checks what buildings, traps, teleports, prisons and scene props in MWFT2 do to the Player's
 * counters and to themselves when they are placed, hurt, bought or upgraded. Each test starts the
 * scene and lets a frame or two run. It then reads starting values from the Player's components,
 * acts by placing prefabs, dealing damage or running clicks and keys through Do, and asserts on
 * the differences, so the checks hold whatever the scene already holds. Place and Walker build the
 * objects the tests act on, and Named counts live objects by a part of their name. Anything that
 * has to fall or burn is given hundreds of frames before its destruction is checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildingsTests : Play
{
	/// <summary>
	/// Instantiates the named prefab at height 0.5 over x and z with no rotation, and returns it so
	/// the test can hurt it or check later whether Unity has destroyed it.
	/// </summary>
	static GameObject Place(string prefab, float x, float z)
	{
		return (GameObject)Object.Instantiate(Scenes.Prefab(prefab), new Vector3(x, 0.5f, z), Quaternion.identity);
	}

	/// <summary>
	/// Builds a bare unit with the given name and tag, a CharacterController and a Status, so that
	/// traps and guards can treat it as a body. Nothing moves it on its own, so the tests move it
	/// by setting its position.
	/// </summary>
	static GameObject Walker(string name, string tag, Vector3 at)
	{
		var go = new GameObject(name) { tag = tag };
		go.AddComponent<CharacterController>();
		go.AddComponent<Status>();
		go.transform.position = at;
		return go;
	}

	/// <summary>
	/// Matches by substring, so a clone such as "DeadOgr(Clone)" counts towards Named("DeadOgr")
	/// just as the scene's own object does.
	/// </summary>
	static int Named(string part) { return Engine.Objects.Count(g => g.name.Contains(part)); }

	[Fact]
	public void PlacedBuildingsRaiseTheCapsAndBuffsAndFallingTakesThemBack()
	{
		Start("MWFT2");
		Do("frames 2");
		MissionAdmin admin = Get<MissionAdmin>("Player");
		UnitsManagement units = Get<UnitsManagement>("Player");
		BuildingManagement wells = Get<BuildingManagement>("Player");
		// These baselines are read after two frames, so the scene's own buildings are already
		// counted and every assert below checks only the change.
		int keepers = admin.maxKeepers, shamans = admin.maxDeadShaman, trees = admin.maxTrees, counted = wells.wellsCounter;
		int troll = units.trollHealthBuff, ogre = units.ogrHealthBuff;
		GameObject well = Place("WellLevel1", 350, 350);
		GameObject fountain = Place("FountainLevel1", 360, 350);
		GameObject house = Place("WhichHouseLevel2", 370, 350);
		Place("OgrHouseLevel1", 380, 350);
		Place("ForesterHouseLevel1", 390, 350);
		Do("frames 2");
		int id = well.GetComponent<Well>().id;
		Assert.Equal(keepers + 2 + 1, admin.maxKeepers); // well, fountain, forester house
		Assert.Equal(counted + 1, wells.wellsCounter);
		Assert.Equal(shamans + 1, admin.maxDeadShaman);
		Assert.Equal(trees + 5, admin.maxTrees);
		Assert.Equal(troll + 10, units.trollHealthBuff);
		Assert.Equal(ogre + 20, units.ogrHealthBuff);

		// A thousand damage destroys each building. The house's Status sits on its first child, so
		// the damage goes there and not to the root.
		well.GetComponent<Status>().OnDamage(1000);
		fountain.GetComponent<Status>().OnDamage(1000);
		house.transform.GetChild(0).GetComponent<Status>().OnDamage(1000);
		Do("frames 2");
		Assert.False(well);
		// With the well and the fountain gone, only the forester house's single keeper is left
		// above the baseline, and wellsCounter is back where it started.
		Assert.Equal(keepers + 1, admin.maxKeepers);
		Assert.Equal(counted, wells.wellsCounter);
		// DestroyedWells is called by hand before the test checks that the fallen well's id has
		// left wellID.
		wells.DestroyedWells();
		Assert.DoesNotContain(id, wells.wellID);
		// The hit piece of the house loses its kinematic flag so that physics drops it. The house
		// object itself is gone only after 260 more frames, and only then is maxDeadShaman back at
		// its start.
		Assert.True(house.transform.GetChild(0).GetComponent<Rigidbody>().isKinematic == false);
		Do("frames 260");
		Assert.False(house);
		Assert.Equal(shamans, admin.maxDeadShaman);
	}

	[Fact]
	public void AFallingBuildingBurnsAndGoesTheForesterHouseCostsALevelAndABodyPays()
	{
		Start("MWFT2");
		Do("frames 2");
		MissionAdmin admin = Get<MissionAdmin>("Player");
		Status player = Get<Status>("Player");
		GameObject ogres = Place("OgrHouseLevel1", 350, 350);
		Do("frames 2");
		int buildings = admin.buildingsCounter;
		// Health is set directly rather than through OnDamage. After two frames that alone must
		// light at least two BuildingFire objects and make the house's Rigidbody fall.
		ogres.GetComponent<Status>().health = 150;
		Do("frames 2");
		Assert.True(Named("BuildingFire") >= 2);
		Assert.False(ogres.GetComponent<Rigidbody>().isKinematic);
		Do("frames 160");
		Assert.False(ogres);
		// The burnt house takes one building off buildingsCounter once it is gone, 160 frames
		// later.
		Assert.Equal(buildings - 1, admin.buildingsCounter);

		GameObject gallow = Place("GallowLevel1", 360, 350);
		Do("frames 1");
		// The gallow is brought down through its first child's Status and is given 300 frames to
		// disappear.
		gallow.transform.GetChild(0).GetComponent<Status>().OnDamage(1000);
		Do("frames 300");
		Assert.False(gallow);

		int exp = player.exp, gold = player.gold, killed = Get<MissionManagement>("Player").killedMonsters;
		// A DeadOgr body pays on its own after one frame: 20 exp, 10 gold and one kill.
		Place("DeadOgr", 380, 350);
		Do("frames 1");
		Assert.Equal(exp + 20, player.exp);
		Assert.Equal(gold + 10, player.gold);
		Assert.Equal(killed + 1, Get<MissionManagement>("Player").killedMonsters);

		// The level is raised so that losing the forester house has a level to take.
		// canVoiceRightTime is set so that the first hit plays the under-attack clip, which the
		// small hit of 10 checks before the hit of 1000 destroys the house.
		player.level = 2;
		GameObject forester = Place("ForesterHouseLevel1", 370, 350);
		Get<SkillsTree>("Player").canVoiceRightTime = true;
		Do("frames 2");
		forester.GetComponent<Status>().OnDamage(10);
		Do("frames 1");
		Assert.Equal("youMainHouseIsUnderAttackAudio", forester.GetComponent<AudioSource>().lastPlayed.name);
		forester.GetComponent<Status>().OnDamage(1000);
		Do("frames 2");
		Assert.Equal(1, player.level);
		Assert.False(forester);
	}

	/// <summary>At that level, with one gold, buys from the panel the icon at its point, places it by the wave's east spawn point and calls the wave.</summary>
	GameObject BoughtByTheWave(int level, string panel, string icon, string name)
	{
		Start("MWFT2");
		Get<Status>("Player").level = level;
		Get<Status>("Player").gold = 1;
		// One gold pays for the one purchase. The ground click at 1520 840 is the spot the summary
		// describes, and the sandwatch click then calls the wave.
		Do("frames 2", "click " + panel, "frames 1", "click " + icon, "frames 1", "click 1520 840", "frames 1", "click sandwatchIcon");
		// Finds the object by its clone name, so it returns the bought copy and not a scene object
		// made from the same prefab.
		return Find(name);
	}

	[Fact]
	public void AWaveEnemysShotsBringABoughtWellDownThroughPhysicEngine()
	{
		GameObject well = BoughtByTheWave(7, "68 656", "152 404", "WellLevel1(Clone)");
		well.GetComponent<Status>().OnDamage(300); // hurt in an earlier wave
		bool fell = false;
		// Runs up to 1500 frames while the well still exists, ORing in whether its Rigidbody was
		// ever non-kinematic. The well can be destroyed between two checks, so the fall is
		// recorded along the way rather than read at the end.
		for (int i = 0; i < 1500 && well; i++) { fell |= !well.GetComponent<Rigidbody>().isKinematic; Do("frames 1"); }
		Assert.True(fell, "PhysicEngine lets it fall");
		Assert.False(well);
	}

	[Fact]
	public void AnEnemyBringsABoughtGallowDownThroughItsPieces()
	{
		GameObject gallow = BoughtByTheWave(20, "152 730", "152 256", "GallowLevel1(Clone)");
		int buildings = Get<MissionAdmin>("Player").buildingsCounter;
		// After 600 frames the gallow must still exist with exactly two children left, and it must
		// be gone 300 frames later with one building off the count.
		Do("frames 600");
		Assert.Equal(2, gallow.transform.childCount);
		Do("frames 300");
		Assert.False(gallow);
		Assert.Equal(buildings - 1, Get<MissionAdmin>("Player").buildingsCounter);
	}

	[Fact]
	public void AWaveEnemysShotsHurtTheOgreHouseAndTheGuardsKillsPayThoughThePrisonJailsTheBodies()
	{
		Start("MWFT2");
		GameObject ogres = Find("OgrHouseLevel1");
		Do("frames 2", "click sandwatchIcon", "frames 300");
		Assert.InRange(ogres.GetComponent<Status>().health, 1, 499); // a building's 500, until the units that guard it kill the enemy
		// Counts every object whose name starts with "Prisoner", which covers jailed bodies of any
		// kind.
		int Jailed() { return Engine.Objects.Count(g => g.name.StartsWith("Prisoner")); }
		// Waits up to 3000 frames for the first jailed body, then two more frames so that the
		// kill's pay is in before it is checked.
		for (int i = 0; i < 3000 && Jailed() == 0; i++) Do("frames 1");
		Do("frames 2");
		Assert.Equal(1, Jailed());
		Assert.Equal(1, Get<MissionManagement>("Player").killedMonsters);
		Assert.Equal(20, Get<Status>("Player").exp);
	}

	[Fact]
	public void TrapsHurtWhatWalksInAndShowTheNumber()
	{
		Start("MWFT2");
		Do("frames 2");
		// The walkers are made away from the traps, and one frame passes before they are moved in.
		// This way each trap sees them enter in a single step.
		GameObject orc = Walker("OrcEnemy", "Enemy", new Vector3(260, 1, 240));
		GameObject animal = Walker("CowAnimalEnemy", "Enemy", new Vector3(270, 1, 240));
		GameObject ally = Walker("OgrAlly", "Alliance", new Vector3(290, 1, 240));
		Do("frames 1");
		orc.transform.position = new Vector3(260, 1, 260);
		animal.transform.position = Find("LowTrapLevel1").transform.position;
		ally.transform.position = new Vector3(290, 1, 260);
		Do("frames 1", "gui");
		// After one frame the orc at 260,260 is down to 50 and the ally at 290,260 to 99, and the
		// "50" has been drawn by the gui step.
		Assert.Equal(50, orc.GetComponent<Status>().health);
		Assert.Equal(99, ally.GetComponent<Status>().health);
		Assert.True(Drawn("50"));
		Do("frames 100");
		Assert.Equal(80, animal.GetComponent<Status>().health); // a low trap hurts animals tenfold, every 2 s
		// Moving the orc to a second spot costs it 3 more health in one frame, taking it from 50
		// to 47.
		orc.transform.position = new Vector3(280, 1, 260);
		Do("frames 1");
		Assert.Equal(47, orc.GetComponent<Status>().health);
	}

	[Fact]
	public void TheBoughtGroundTrapHurtsAnEnemyAndItsUpgradeTooAndVLeavesTheTraps()
	{
		Start("MWFT2");
		Get<Status>("Player").level = 12;
		Get<Status>("Player").gold = 8;
		// Level 12 and 8 gold buy the low trap from the panel opened at 152 656 and place it at
		// 1200 900. The orc is parked 20 units south of the trap until it is stepped in.
		Do("frames 2", "click 152 656", "frames 1", "click 68 478", "frames 1", "click 1200 900", "frames 1");
		Vector3 at = Find("LowTrapLevel1(Clone)").transform.position;
		GameObject orc = Walker("OrcEnemy", "Enemy", at + new Vector3(0, 0, -20));
		Do("frames 1");
		orc.transform.position = at;
		Do("frames 110");
		Assert.Equal(98, orc.GetComponent<Status>().health);
		orc.transform.position = at + new Vector3(0, 0, -20);
		// The orc is moved out before the upgrade, so the second 110-frame stay is measured on the
		// level 2 trap alone: health goes from 98 to 96.
		Do("frames 1", "click 264 1044", "frames 1", "point LowTrapLevel1(Clone)", "frames 1", "click Upgrade", "frames 2");
		orc.transform.position = at;
		Do("frames 110");
		Assert.Equal(96, orc.GetComponent<Status>().health);
		Assert.Equal(at, Find("LowTrapLevel2(Clone)").transform.position);
		// Buys a second trap at 1200 800, saves with x and loads with v. Both bought traps must
		// exist after the load.
		Do("click 68 404", "frames 1", "click 1200 800", "frames 1", "key x", "frames 1", "key v", "frames 1");
		Assert.True(Find("LowTrapLevel2(Clone)") && Find("CowTrapLevel1(Clone)"));
	}

	[Fact]
	public void ABoughtDeadlyTrapAndTheCatapultShowAndResetOnTheirTimers()
	{
		Start("MWFT2");
		GameObject chain = Find("MainChain"), ball = Find("BallFire");
		Get<Status>("Player").level = 66;
		Get<Status>("Player").gold = 1;
		Do("frames 2", "click 152 730", "frames 1", "click 152 404", "frames 1", "click 1200 900", "frames 1");
		Transform trap = Find("DeadlyForestTrap(Clone)").transform;
		GameObject spikes = trap.GetChild(0).gameObject;
		Do("frames 2");
		// The spikes and the fire ball stay hidden until something triggers them.
		Assert.False(spikes.activeSelf);
		Assert.False(ball.activeSelf);
		GameObject orc = Walker("OrcEnemy", "Enemy", new Vector3(270, 1, 305));
		Do("frames 1");
		// Setting the orc one unit above the trap lets the spikes show within two frames.
		orc.transform.position = trap.position + Vector3.up;
		Do("frames 2");
		Assert.True(spikes.activeSelf);
		// Moving the orc to 280,290 sets off the catapult, which shows both the chain and the
		// ball.
		orc.transform.position = new Vector3(280, 1, 290);
		Do("frames 2");
		Assert.True(chain.activeSelf && ball.activeSelf);
		Do("frames 100");
		Assert.False(orc); // the fire ball fell on it
		// After 900 more frames the trap and the catapult have reset: everything is hidden again
		// and the ball is back at height 6.
		Do("frames 900");
		Assert.False(spikes.activeSelf);
		Assert.False(chain.activeSelf || ball.activeSelf);
		Assert.Equal(6f, ball.transform.position.y);
	}

	[Fact]
	public void TeleportsCarryThePlayerOnceAWhileAndThePrisonTurnsPrisoners()
	{
		Start("MWFT2");
		Do("frames 2");
		GameObject player = Find("Player");
		player.transform.position = new Vector3(260, 1, 320);
		Do("frames 2");
		// Standing at 260,320 carries the player to x 290 within two frames.
		Assert.Equal(290f, player.transform.position.x);
		player.transform.position = new Vector3(260, 1, 330);
		Do("frames 1");
		player.transform.position = new Vector3(260, 1, 320);
		Do("frames 2");
		// Going back onto the teleport right after a ride leaves the player at 260. After 500
		// frames away the same step carries the player to 290 again.
		Assert.Equal(260f, player.transform.position.x);
		player.transform.position = new Vector3(260, 1, 330);
		Do("frames 500");
		player.transform.position = new Vector3(260, 1, 320);
		Do("frames 2");
		Assert.Equal(290f, player.transform.position.x);

		Place("DeadOgr", 210, 355); // the scene's prison jails it
		Do("frames 2");
		Assert.Equal(0, Named("DeadOgr"));
		Assert.Equal(1, Named("PrisonerOgr"));
		Do("frames 520");
		int turned = Named("Betrayer");
		Assert.Equal(1, turned + Named("PrisonerOgr"));
		// Whether or not the prisoner turned, there is one body in all. The prison's
		// prisonersCounterEngaged is 1 if it stayed and 0 if it turned into a Betrayer.
		Assert.Equal(1 - turned, Engine.Objects.First(g => g.GetComponent<Prison>() != null).GetComponent<Prison>().prisonersCounterEngaged);
	}

	[Fact]
	public void JailedOrcsThatTurnComeBackAsOrcGuardsThatFightTheEnemy()
	{
		Start("MWFT2");
		Do("frames 2");
		Status ogre = Get<Status>("OgrEnemy");
		// orcs fallen by the enemy ogre, that the scene's prison jails; every 10 s each one may turn
		for (int i = 0; i < 30; i++) Place("DeadOrc", 112 + i % 10 * 2, 218 + i / 10 * 2);
		// Gives the bodies up to five rounds of 520 frames, stopping at the first Betrayer.
		for (int i = 0; i < 5 && Named("Betrayer") == 0; i++) Do("frames 520");
		GameObject turned = Engine.Objects.First(g => g.name.EndsWith("Betrayer"));
		Assert.True(turned.tag == "Alliance" && turned.GetComponent<IQSetOgrGuard>() != null);
		// Waits up to 40 steps of 50 frames for the enemy ogre to take any damage from the turned
		// guard.
		for (int i = 0; i < 40 && ogre.health == ogre.maxHealth; i++) Do("frames 50");
		Assert.True(ogre.health < ogre.maxHealth);
	}

	[Fact]
	public void FiresDayNightSoundAndTheSmallerPieces()
	{
		Start("MWFT2");
		GameObject dark = Find("FireDark"), forester = Find("FireForester");
		Do("frames 2");
		Assert.False(dark.activeSelf || forester.activeSelf);
		// The g key must show FireDark and the h key FireForester, both hidden at the start.
		Do("key g", "frames 1");
		Assert.True(dark.activeSelf);
		Do("key h", "frames 1");
		Assert.True(forester.activeSelf);

		SunsManagement suns = Get<SunsManagement>("Suns");
		// Setting cycleTime just under 2400 makes the next frames show night: sunDay intensity is
		// 0.2 and the skybox is the night material.
		suns.cycleTime = 2399.99f;
		Do("frames 2");
		Assert.Equal(0.2f, suns.sunDay.intensity);
		Assert.Same(suns.nightMaterial, RenderSettings.skybox);
		AudioSource sound = Get<AudioSource>("ForestSound");
		Assert.True(sound.isPlaying && sound.loop);

		Quaternion before = Find("WindmillWings").transform.rotation;
		// Pointing at the crate replaces it with CrateBroken(Clone). The windmill wings must have
		// turned over the same two frames.
		Do("point Crate", "frames 2");
		Assert.NotEqual(before, Find("WindmillWings").transform.rotation);
		Assert.Null(Find("Crate"));
		Assert.NotNull(Find("CrateBroken(Clone)"));
		// The placed ForestSide deactivates itself within 260 frames, and an old archer projectile
		// must exist by then.
		GameObject side = Place("ForestSide", 220, 350);
		Do("frames 260");
		Assert.False(side.activeSelf);
		Assert.NotNull(Find("ProjectileOldArcher(Clone)"));
	}

	[Fact]
	public void AnUpgradeClickedWithTooLittleGoldIsNotBoughtLaterByItself()
	{
		Start("MWFT2");
		Status me = Get<Status>("Player");
		me.level = 5;
		me.gold = 0;
		// With no gold, Upgrade is clicked and the panel is closed at 1890 110.
		Do("frames 1", "click 264 1044", "frames 1", "point OgrHouseLevel1", "frames 1", "click Upgrade", "frames 2", "click 1890 110", "frames 1");
		// Gold that arrives afterwards must not complete the earlier click: the house stays at
		// level 1 and all 5 gold is kept.
		me.gold = 5;
		Do("frames 5");
		Assert.NotNull(Find("OgrHouseLevel1"));
		Assert.Equal(5, me.gold);
	}

	[Fact]
	public void AForesterHouseUpgradesForTheCostItsPanelShows()
	{
		Start("MWFT2");
		Get<Status>("Player").gold = 15;
		Place("ForesterHouseLevel8", 160, 160);
		Do("frames 1", "click 264 1044", "frames 1", "point ForesterHouseLevel8(Clone)", "gui");
		// The panel shows the cost of 15, and the upgrade then takes exactly that, leaving 0 gold.
		Assert.True(Drawn("Upgrade costs: 15 Gold"));
		Do("click Upgrade", "frames 2");
		Assert.NotNull(Find("ForesterHouseLevel9(Clone)"));
		Assert.Equal(0, Get<Status>("Player").gold);
	}

	[Fact]
	public void ASecondLevelUnitsPanelTakesTheUpgradeClick()
	{
		Start("MWFT2");
		Get<Status>("Player").gold = 10;
		Place("OgrHammer2", 160, 160);
		// The click at 1700 480 is the upgrade button of the second-level units panel, and it must
		// turn OgrHammer2 into OgrHammer3 for all 10 gold.
		Do("frames 1", "click 264 1044", "frames 1", "point OgrHammer2(Clone)", "frames 1", "click 1700 480", "frames 2");
		Assert.NotNull(Find("OgrHammer3(Clone)"));
		Assert.Equal(0, Get<Status>("Player").gold);
	}
}
