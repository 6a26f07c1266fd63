/*
 * Checks the save and load round trip. The x key writes Save.txt as ';'-ended records of a name,
 * an x|y|z| position and a rotation, v rebuilds the world from that file, and a new Start reads it
 * back as well. World gathers the Alliance, Interactable and Wall objects apart from the player,
 * which is the set the save covers. At finds one of them by exact name within 0.001 units of a
 * point, and Counters snapshots the Player figures compared across a restart. The demo scene's
 * pause, camera and help tests and the FPS toggle complete the file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FilesTests : Play
{
	static GameObject[] World()
	{
		// Each tag is searched with FindGameObjectsWithTag and the results are flattened into one
		// array. Anything whose name contains "Player" is dropped.
		return new[] { "Alliance", "Interactable", "Wall" }.SelectMany(GameObject.FindGameObjectsWithTag).Where(g => !g.name.Contains("Player")).ToArray();
	}

	static bool At(string name, Vector3 p)
	{
		return World().Any(g => g.name == name && Vector3.Distance(g.transform.position, p) < 0.001f);
	}

	/// <summary>The Player's level, gold, money, keepers and the monsters killed of all time.</summary>
	static int[] Counters()
	{
		Status s = Get<Status>("Player");
		MissionManagement m = Get<MissionManagement>("Player");
		return new[] { s.level, s.gold, s.money, Get<MissionAdmin>("Player").keeperCounter, m.killedMonstersOfAllTime + m.killedMonsters };
	}

	[Fact]
	public void XSavesTheWorldAndThePlayerAndVOrANewStartBuildsThemAgain()
	{
		Start("MWFT2");
		Do("frames 2");
		var loader = Get<LoadDataFromDatabase>("WorldManagement");
		var house = (GameObject)Object.Instantiate(loader.foresterHouseLevel1, new Vector3(40, 0, 40), Quaternion.identity);
		var cow = (GameObject)Object.Instantiate(loader.Cow, new Vector3(45.5f, 0, 40), Quaternion.identity);
		Object.Instantiate(loader.foresterHouseDarkLevel11, new Vector3(50, 0, 40), Quaternion.identity);
		// four kills bring level 2 and gold; then an ogre is bought through the HUD
		for (int i = 0; i < 4; i++) Object.Instantiate(Scenes.Prefab("DeadOgr"), new Vector3(300, 0.5f, 300), Quaternion.identity);
		Do("frames 1", "click 68 404", "frames 1", "click 1200 900", "frames 1");
		int[] counters = Counters();
		Assert.Equal(new[] { 2, 39, 20, 1, 4 }, counters);
		Find("Player").transform.position = new Vector3(120, 1, 110);
		Do("key x", "frames 1");
		// A record reads name, then position as x|y|z|, then rotation as x|y|z|w|, so 0|0|0|1| is
		// the identity rotation the objects were made with.
		string[] records = File.ReadAllText("Save.txt").Split(';');
		int saved = loader.alliObjects.Count(g => !g.name.Contains("Player")) + loader.interactableObjects.Length + loader.wallObjects.Length;
		// The file ends in ';', so Split leaves one empty string at the end. One record is
		// expected for every non-player alliance, interactable and wall object the loader keeps.
		Assert.Equal(saved, records.Length - 1);
		Assert.Contains("ForesterHouseLevel1(Clone),40|0|40|,0|0|0|1|", records);
		Assert.Contains("CowAnimal(Clone),45.5|0|40|,0|0|0|1|", records);

		// Moving the house and destroying the cow after the save lets v prove that it restores
		// both to their saved places and leaves no house at the origin.
		house.transform.position = Vector3.zero;
		Object.Destroy(cow);
		Do("frames 1", "key v", "frames 1");
		Assert.True(At("ForesterHouseLevel1(Clone)", new Vector3(40, 0, 40)));
		Assert.False(At("ForesterHouseLevel1(Clone)", Vector3.zero));
		Assert.True(At("CowAnimal(Clone)", new Vector3(45.5f, 0, 40)));

		// A fresh Start must also rebuild the dark forester house, the counters and the player's
		// saved position from the file.
		Start("MWFT2");
		Do("frames 2");
		Assert.True(At("ForesterHouseLevel1(Clone)", new Vector3(40, 0, 40)));
		Assert.True(At("CowAnimal(Clone)", new Vector3(45.5f, 0, 40)));
		Assert.True(At("ForesterHouseDarkLevel11(Clone)", new Vector3(50, 0, 40)));
		Assert.Equal(counters, Counters());
		Assert.Equal(new Vector3(120, 1, 110), Find("Player").transform.position);
	}

	[Fact]
	public void TheMainHomeStandsThroughVAndANewStartAndItsKeysStillWork()
	{
		Start("MWFT2");
		Get<Status>("Player").gold = 41;
		// x runs between b and n, so the next Start loads what was saved after b. There, b gives
		// the level 2 home and the gold reads 39.
		Do("frames 2", "key b", "frames 1", "key x", "frames 1", "key v", "frames 1", "key n", "frames 1");
		Assert.NotNull(Find("B_MainHomeLevel3(Clone)"));

		Start("MWFT2");
		Do("frames 2", "key b", "frames 1");
		Assert.NotNull(Find("B_MainHomeLevel2(Clone)"));
		Assert.Equal(39, Get<Status>("Player").gold);
	}

	[Fact]
	public void ALoadedWorldIsRebuiltWithItsKindsScripts()
	{
		Start("MWFT2");
		Do("frames 2", "key x", "frames 1");
		File.AppendAllText("Save.txt", "Invisiblus(Clone),133|0|119|,0|0|0|1|;"); // by the wave's west spawn point
		// The loaded forester house must get a working upgrade panel. The loaded ogre gets an
		// enemy bar 100 wide and the teleport its Teleport script.
		Do("key v", "frames 2", "click 264 1044", "frames 1", "point ForesterHouseLevel1(Clone)", "frames 1", "gui");
		Assert.True(Get<UpgradeForesterHouse>("ForesterHouseLevel1(Clone)").canUpgradeForesterHouse && Drawn("bookTexture"));
		Assert.Equal(100, Find("OgrHammer(Clone)").GetComponent<EnemyBar>().hpBarEnemy.pixelInset.width);
		Assert.NotNull(Get<Teleport>("Teleportation1(Clone)"));
		Do("click sandwatchIcon", "frames 60");
		// One minute after the wave is called, the appended Invisiblus follows the third wave
		// enemy.
		Assert.Same(Get<LetTheFightBegin>("Player").waveEnemies[2].transform, Get<AIInvisiblusSettings>("Invisiblus(Clone)").followTarget);
	}

	[Fact]
	public void WithoutFilesTheWorldIsLeftAndAnEmptySaveClearsIt()
	{
		Start("MWFT2");
		Do("frames 2");
		GameObject[] before = World();
		Assert.NotEmpty(before);
		// Before any save exists, the log holds a line naming LoadDataFromDatabase on
		// WorldManagement, and v leaves every scene object in place.
		Assert.Contains("(LoadDataFromDatabase on WorldManagement)", log.ToString());
		Do("key v", "frames 1");
		Assert.All(before, g => Assert.True(g));
		Do("key x", "frames 1");

		// With the file deleted, v still leaves the world standing and CToJS.levelC reads 1.
		File.Delete("Save.txt");
		Do("key v", "frames 1");
		Assert.Equal(1, Get<CToJS>("Player").levelC);
		Assert.All(before, g => Assert.True(g));

		// An empty save file, unlike a missing one, removes every World object.
		File.WriteAllText("Save.txt", "");
		Do("key v", "frames 1");
		Assert.Empty(World());
	}

	[Fact]
	public void EscapePausesWithTheOtherCameraAndPKAndLDoTheirs()
	{
		Start("OrcPackDemo");
		Do("frames 1");
		Pause pause = Get<Pause>("Demo");
		AudioSource music = pause.music.GetComponent<AudioSource>();
		SwichCamera sw = Get<SwichCamera>("Demo");
		Assert.False(sw.camera2.gameObject.activeSelf);
		// Escape freezes time, swaps camera1 for camera2 and stops the music, and a second escape
		// restores all three.
		Do("key escape", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(pause.camera1.enabled);
		Assert.True(pause.camera2.enabled);
		Assert.False(music.isPlaying);
		Do("key escape", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(pause.camera1.enabled && !pause.camera2.enabled && music.isPlaying);

		// The p key pauses through PauseLesson and unpauses on the next press. The k and l keys
		// then switch the Demo's two cameras back and forth.
		Do("key p", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<PauseLesson>("Demo").isTimeStoped);
		Do("key p", "frames 1");
		Assert.Equal(1f, Time.timeScale);

		Do("key k", "frames 1");
		Assert.True(sw.camera2.gameObject.activeSelf && !sw.camera1.gameObject.activeSelf);
		Do("key l", "frames 1");
		Assert.True(sw.camera1.gameObject.activeSelf && !sw.camera2.gameObject.activeSelf);
	}

	[Fact]
	public void TheDemoDrawsTheOrcPackHelpLabels()
	{
		Start("OrcPackDemo");
		Do("gui");
		Assert.True(Drawn("ORC PACK Demo") && Drawn("Use WASD to Run and Turn") && Drawn("Press CTRL to Jump") && Drawn("Press SPACE to Diven"));
	}

	[Fact]
	public void TheGraphicsToggleShowsTheFrameRate()
	{
		Start("MWFT2");
		Do("frames 2", "key escape", "frames 1", "click graphicStyle", "frames 1", "click iconsStyle", "frames 1");
		Assert.True(Find("FPS").activeSelf);
		Do("click backStyle", "frames 1", "key escape", "frames 60");
		Assert.Equal(1f, Time.timeScale);
		// Formatting 50 with "f2" under the running culture gives the same text the FPS label must
		// show after 60 frames at normal speed.
		Assert.Equal(50f.ToString("f2"), Get<FPS>("FPS").guiText.text);
	}
}
