using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class FilesTests : Play
{
	// name, position, rotation, then level, exp, health, mana, gold, wood, money, kristall, keeper, dead shaman, shaman,
	// farm animals, trees, buildings, specials, fences, wave, killed monsters, died foresters, died livestocks
	const string counters = "Player,153|1|132|,0|0|0|1|,5.9,120,200,80,30,40,50,2,1,0,3,4,6,7,8,9,2,11,1,0";

	static GameObject[] World()
	{
		return new[] { "Alliance", "Interactable", "Wall" }.SelectMany(GameObject.FindGameObjectsWithTag).Where(g => !g.name.Contains("Player")).ToArray();
	}

	static bool At(string name, Vector3 p)
	{
		return World().Any(g => g.name == name && Vector3.Distance(g.transform.position, p) < 0.001f);
	}

	[Fact]
	public void XSavesTheWorldAndVOrANewStartBuildsItAgain()
	{
		File.WriteAllText("SavePlayer.txt", counters);
		Start("MWFT2");
		Do("frames 2");
		var loader = Get<LoadDataFromDatabase>("WorldManagement");
		var house = (GameObject)Object.Instantiate(loader.foresterHouseLevel1, new Vector3(40, 0, 40), Quaternion.identity);
		var cow = (GameObject)Object.Instantiate(loader.Cow, new Vector3(45.5f, 0, 40), Quaternion.identity);
		Do("key x", "frames 1");
		string[] records = File.ReadAllText("Save.txt").Split(';');
		int saved = loader.alliObjects.Count(g => !g.name.Contains("Player")) + loader.interactableObjects.Length + loader.wallObjects.Length;
		Assert.Equal(saved, records.Length - 1);
		Assert.Contains("ForesterHouseLevel1(Clone),40|0|40|,0|0|0|1|", records);
		Assert.Contains("CowAnimal(Clone),45.5|0|40|,0|0|0|1|", records);

		house.transform.position = Vector3.zero;
		Object.Destroy(cow);
		Do("frames 1", "key v", "frames 1");
		Assert.True(At("ForesterHouseLevel1(Clone)", new Vector3(40, 0, 40)));
		Assert.False(At("ForesterHouseLevel1(Clone)", Vector3.zero));
		Assert.True(At("CowAnimal(Clone)", new Vector3(45.5f, 0, 40)));

		Start("MWFT2");
		Do("frames 2");
		Assert.True(At("ForesterHouseLevel1(Clone)", new Vector3(40, 0, 40)));
		Assert.True(At("CowAnimal(Clone)", new Vector3(45.5f, 0, 40)));
	}

	[Fact]
	public void ALoadedWorldIsRebuiltWithItsKindsScripts()
	{
		File.WriteAllText("SavePlayer.txt", counters);
		File.WriteAllText("Save.txt", "ForesterHouseLevel1(Clone),165|0|138|,0|0|0|1|;OgrHammer(Clone),170|0|128|,0|0|0|1|;Invisiblus(Clone),140|0|128|,0|0|0|1|;Teleportation1(Clone),260|1|320|,0|0|0|1|;");
		Start("MWFT2");
		Do("frames 2", "click 264 1044", "frames 1", "point ForesterHouseLevel1(Clone)", "frames 1", "gui");
		Assert.True(Get<UpgradeForesterHouse>("ForesterHouseLevel1(Clone)").canUpgradeForesterHouse && Drawn("bookTexture"));
		Assert.Equal(100, Find("OgrHammer(Clone)").GetComponent<EnemyBar>().hpBarEnemy.pixelInset.width);
		Assert.Equal(10, Find("Invisiblus(Clone)").GetComponent<Status>().atk);
		Assert.NotNull(Get<AIInvisiblusSettings>("Invisiblus(Clone)"));
		Assert.NotNull(Get<Teleport>("Teleportation1(Clone)"));
	}

	[Fact]
	public void SavePlayerCountersAreReadIntoCToJSAtStart()
	{
		File.WriteAllText("SavePlayer.txt", counters);
		Start("MWFT2");
		Do("frames 1");
		CToJS c = Get<CToJS>("Player");
		Assert.Equal(new[] { 5, 120, 200, 80, 30, 40, 50, 2 }, new[] { c.levelC, c.expC, c.healthC, c.manaC, c.goldC, c.woodC, c.moneyC, c.kristallC });
		Assert.Equal(new[] { 1, 0, 3, 4 }, new[] { c.keeperCounterC, c.deadShamanCounterC, c.schamanCounterC, c.farmAnimalCounterC });
		Assert.Equal(new[] { 6, 7, 8, 9, 2, 11, 1, 0 }, new[] { c.treesCounterC, c.buildingsCounterC, c.specialsCounterC, c.fencesCounterC, c.waveCounterC, c.killedMonstersC, c.diedForestersC, c.diedLivestocksC });
	}

	[Fact]
	public void WithoutFilesTheWorldIsLeftAndAnEmptySaveClearsIt()
	{
		Start("MWFT2");
		Do("frames 2");
		GameObject[] before = World();
		Assert.NotEmpty(before);
		Assert.Contains("(LoadDataFromDatabase on WorldManagement)", log.ToString());
		Do("key v", "frames 1");
		Assert.All(before, g => Assert.True(g));
		Do("key x", "frames 1");
		Assert.True(File.Exists("Save.txt"));

		File.WriteAllText("SavePlayer.txt", counters);
		File.Delete("Save.txt");
		Do("key v", "frames 1");
		Assert.Equal(5, Get<CToJS>("Player").levelC);
		Assert.All(before, g => Assert.True(g));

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
		Do("key escape", "frames 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(pause.camera1.enabled);
		Assert.True(pause.camera2.enabled);
		Assert.False(music.isPlaying);
		Do("key escape", "frames 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(pause.camera1.enabled && !pause.camera2.enabled && music.isPlaying);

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
		Assert.Equal(50f.ToString("f2"), Get<FPS>("FPS").guiText.text);
	}
}
