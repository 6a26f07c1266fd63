/*
 * Checks the HUD in MWFT2: the bars and figures drawn from the Player's Status, panel icons that
 * buy whatever the next ground click places, the upgrade panels and their close button, the main
 * home keys, rotating and dragging a building, tooltips, the book and the level news, and what a
 * wave pays. Drawing is checked through Drawn against the GUI calls made in a gui step. Each
 * kind's upgrade panel is read through PanelFlag by reflection, since every Upgrade script names
 * its flag after its own kind.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class HudTests : Play
{
	static Status Me { get { return Get<Status>("Player"); } }

	/// <summary>The panel flag that SelectBuilding sets on an Upgrade script.</summary>
	static FieldInfo PanelFlag(MonoBehaviour up)
	{
		// Takes the first public bool field whose name starts with canUpgrade but not
		// canUpgradeLevel, for example canUpgradeWell on UpgradeWell. It expects exactly one such
		// field per script.
		return up.GetType().GetFields().First(f => f.FieldType == typeof(bool) && f.Name.StartsWith("canUpgrade") && !f.Name.StartsWith("canUpgradeLevel"));
	}

	[Fact]
	public void HudDrawsBarsAndFiguresFromTheStatus()
	{
		Start("MWFT2");
		Me.health = 40; Me.mana = 50; Me.gold = 7; Me.wood = 3; Me.kristall = 9;
		Do("gui");
		Assert.True(Drawn("DrawTexture (212,71,90,38) hpBar"));
		Assert.True(Drawn("DrawTexture (186,37,112,25) mpBar"));
		Assert.True(Drawn("40/100") && Drawn("50/100"));
		// Gold, wood and kristall are drawn as labels at fixed x positions 1230, 1630 and 1830.
		Assert.True(Drawn("Label (1230,10,32,32) 7") && Drawn("Label (1630,10,32,32) 3") && Drawn("Label (1830,10,32,32) 9"));
	}

	[Fact]
	public void PanelIconsBuyWhatTheNextGroundClickPlaces()
	{
		Start("MWFT2");
		Me.gold = 2; Me.wood = 2; Me.level = 2;
		// The ogre icon followed by a ground click places one OgrHammer for 1 gold. The tree from
		// the forest panel costs 1 wood, and the ogre house costs the last gold.
		Do("frames 1", "click 68 404", "frames 1", "click 1200 900", "frames 1");
		Assert.Equal(1, Count("OgrHammer(Clone)"));
		Assert.Equal(1, Me.gold);
		Do("click 68 730", "frames 1", "click 68 330", "frames 1", "click 1200 900", "frames 1");
		Assert.Equal(1, Count("Tree1(Clone)"));
		Assert.Equal(1, Me.wood);
		Do("click 68 656", "frames 1", "click 152 256", "frames 1", "click 1300 900", "frames 1");
		Assert.NotNull(Find("OgrHouseLevel1(Clone)").GetComponent<UpgradeOgrHouse>());
		Assert.Equal(0, Me.gold);
		// With too little gold nothing is placed; at the keeper cap the ogre's icon is greyed out.
		Do("click 68 656", "frames 1", "click 68 404", "frames 1", "click 1200 900", "frames 1");
		Assert.Equal(1, Count("OgrHammer(Clone)"));
		// Raising keeperCounter to maxKeepers must swap the ogre icon for its greyed texture on
		// the next frame.
		Get<MissionAdmin>("Player").keeperCounter = Get<MissionAdmin>("Player").maxKeepers;
		Do("frames 1");
		Assert.True(Drawn("DrawTexture (36,372,64,64) ogrBWStyle") && !Drawn("b_ogr [ogrIconStyle]"));
		// the units icon opens the units panel from the forest panel too
		Do("click 68 730", "frames 1", "click 152 656", "frames 1");
		Assert.True(Get<HealthBar>("Player").canSeeUnitsLeftPanel);
	}

	[Fact]
	public void EachTrapTakesTheGoldItsTooltipNames()
	{
		Start("MWFT2");
		Me.gold = 5; Me.level = 20;
		Do("frames 1");
		Me.level = 21; // the cold trap's level; the caps stay those of level 20
		Do("click 152 656");
		string[] icons = { "152 404", "152 478", "152 552", "68 552", "68 478" };
		// Each of the five trap icons is placed 100 px further right; for example, i = 2 clicks
		// 1200 900. Together they must use all 5 gold and raise trapCounter to 5.
		for (int i = 0; i < icons.Length; i++) Do("frames 1", "click " + icons[i], "frames 1", "click " + (1000 + 100 * i) + " 900", "frames 1");
		Assert.Equal(5, Get<MissionAdmin>("Player").trapCounter);
		Assert.Equal(0, Me.gold);
	}

	[Fact]
	public void UpgradeIconOpensEachKindsPanelAndCloseClosesIt()
	{
		Start("MWFT2");
		Do("frames 1", "click 264 1044", "frames 1");
		Assert.True(Get<SelectBuilding>("Player").canSelect);
		foreach (string kind in Scenes.kinds.Select(k => k.name).Where(k => Find(k) != null))
		{
			// Fetches the building's first component whose type name starts with "Upgrade",
			// looking it up again by that type.
			var up = (MonoBehaviour)Find(kind).GetComponent(Find(kind).GetComponents<MonoBehaviour>().First(c => c.GetType().Name.StartsWith("Upgrade")).GetType());
			Do("point " + kind, "frames 1");
			// Pointing at the building must raise its panel flag, mark selectedBuildings and draw
			// the book. The close click at 1890 110 must clear both again.
			Assert.True((bool)PanelFlag(up).GetValue(up), kind);
			Assert.True(Get<SelectBuilding>("Player").selectedBuildings, kind);
			Assert.True(Drawn("DrawTexture (1579,80,341,465) bookTexture"), kind);
			Do("click 1890 110", "frames 1");
			Assert.False((bool)PanelFlag(up).GetValue(up), kind);
			Assert.False(Get<SelectBuilding>("Player").selectedBuildings, kind);
		}
	}

	[Fact]
	public void UpgradeTakesTheGoldAndPutsTheNextLevelInPlace()
	{
		Start("MWFT2");
		Vector3 at = Find("WellLevel1").transform.position;
		// The first Upgrade click leaves WellLevel1 standing with gold at 0.
		Do("frames 1", "click 264 1044", "frames 1", "point WellLevel1", "frames 1", "click Upgrade", "frames 2");
		Assert.NotNull(Find("WellLevel1"));
		Assert.Equal(0, Me.gold);
		// With 7 gold the upgrade goes through for 5. WellLevel2(Clone) stands at the old
		// position, the selection is cleared, and pointing at the new well opens its own panel.
		Me.gold = 7;
		Do("click Upgrade", "frames 2");
		Assert.Null(Find("WellLevel1"));
		Assert.Equal(2, Me.gold);
		GameObject next = Find("WellLevel2(Clone)");
		Assert.Equal(at, next.transform.position);
		Assert.False(Get<SelectBuilding>("Player").selectedBuildings);
		Do("point WellLevel2(Clone)", "frames 1");
		Assert.True(next.GetComponent<UpgradeWell>().canUpgradeWell);
	}

	[Fact]
	public void AnUpgradedBuildingIsItsKindSoItUpgradesAgainAndIsSaved()
	{
		Start("MWFT2");
		Me.level = 5; Me.gold = 3;
		// Two upgrades in a row spend all 3 gold, and x then saves the level 3 house.
		Do("frames 1", "click 264 1044", "frames 1", "point OgrHouseLevel1", "frames 1", "click Upgrade", "frames 2",
			"point OgrHouseLevel2(Clone)", "frames 1", "click Upgrade", "frames 2", "key x", "frames 1");
		GameObject third = Find("OgrHouseLevel3(Clone)");
		Assert.Equal(0, Me.gold);
		Assert.Equal("Alliance", third.tag);
		Assert.NotNull(third.GetComponent<OgrHouse>());
		Assert.Contains("OgrHouseLevel3(Clone),", File.ReadAllText("Save.txt"));
	}

	[Fact]
	public void BoughtUnitsFightAndABoughtTrapHurtsAnEnemyThatWalksIn()
	{
		Start("MWFT2");
		Me.level = 14; Me.gold = 10;
		// an ogre, a troll and an orc guard by the wave's east spawn point, a lightning trap on its west one
		Do("frames 2", "click 68 404", "frames 1", "click 1520 840", "frames 1", "click 68 330", "frames 1", "click 1440 840", "frames 1",
			"click 68 552", "frames 1", "click 1480 880", "frames 1",
			"click 152 656", "frames 1", "click 152 552", "frames 1", "click 440 840", "frames 1", "click sandwatchIcon", "frames 5");
		LetTheFightBegin fight = Get<LetTheFightBegin>("Player");
		// Five frames after the wave is called, the lightning trap on the west spawn point has
		// left the third wave enemy at 50.
		Assert.Equal(50, fight.waveEnemies[2].GetComponent<Status>().health);
		Assert.Single(Find("OgrHammer(Clone)").GetComponents<Status>());
		// Both bought guards must target the second wave enemy, which is gone 300 frames later.
		Assert.Same(fight.waveEnemies[1].transform, Find("TrollGuard(Clone)").GetComponent<AITrollSettings>().followTarget);
		Assert.Same(fight.waveEnemies[1].transform, Find("OrcGuard(Clone)").GetComponent<IQSetOgrGuard>().followTarget);
		Do("frames 300");
		Assert.False(fight.waveEnemies[1]);
		Assert.True(Count("PrisonerOrc(Clone)") > 0); // its body, an orc's, jailed by the scene's prison
	}

	[Fact]
	public void BAndNRaiseTheMainHomeTwoLevels()
	{
		Start("MWFT2");
		Me.gold = 41;
		// b and then n with 41 gold replace the scene's B_MainHome with the level 3 clone and
		// spend all 41.
		Do("frames 1", "key b", "frames 1", "key n", "frames 1");
		Assert.Null(Find("B_MainHome"));
		Assert.NotNull(Find("B_MainHomeLevel3(Clone)"));
		Assert.Equal(0, Me.gold);
	}

	[Fact]
	public void RotateIconThenDoubleClickTurnsAndDoubleClickDragMoves()
	{
		Start("MWFT2");
		Transform tower = Find("TowerLevel1").transform;
		Vector3 at = tower.position;
		// After the rotate icon, the first point leaves the tower at 0 degrees and the second
		// turns it to 90.
		Do("frames 1", "click 324 1044", "frames 1", "point TowerLevel1", "frames 2");
		Assert.Equal(0, tower.eulerAngles.y, 1);
		Do("point TowerLevel1", "frames 2");
		Assert.Equal(90, tower.eulerAngles.y, 1);
		Vector2 p = Runner.ScreenPoint("TowerLevel1");
		// A third point followed by a 100 px drag to the right moves the tower 5 units along x
		// while z and the 90 degree turn stay.
		Do("point TowerLevel1", "frames 2", "move " + p.x + " " + p.y, "hold mouse 0", "frames 1", "move " + (p.x + 100) + " " + p.y, "frames 1", "release mouse 0", "frames 1");
		Assert.Equal(at.x + 5, tower.position.x, 1);
		Assert.Equal(at.z, tower.position.z, 1);
		Assert.Equal(90, tower.eulerAngles.y, 1);
	}

	[Fact]
	public void TooltipBookAndLevelNews()
	{
		Start("MWFT2");
		Do("move 68 404", "frames 1");
		// Hovering over the ogre icon draws its name and price.
		Assert.True(Drawn("Label (240,220,180,180) Ogr") && Drawn("Prise: 1 Gold"));
		BookOfTheGame book = Get<BookOfTheGame>("Player");
		Do("click 384 1044", "frames 1");
		Assert.True(book.showBookOfTheGame && Drawn("Select an object to upgrade or receive an information."));
		Do("click Spells", "frames 1");
		Assert.True(book.showSpells && !book.showEssential);
		Do("click 1776 41", "frames 1");
		Assert.False(book.showBookOfTheGame);
		// The level news is not drawn until the level changes, and it is drawn two frames after
		// level 2 is set.
		Assert.False(Drawn("Congratulation to level 2!"));
		Me.level = 2;
		Do("frames 2");
		Assert.True(Drawn("Congratulation to level 2!"));
	}

	[Fact]
	public void FarmAnimalsAndTheForesterHousePayAfterAWaveTheBarFollowsHealthAndNoQuestIsDoneOnArrival()
	{
		Start("MWFT2");
		Me.level = 5;
		Do("gui");
		Assert.True(Drawn("Buy 5 Old Archer") && !Drawn("Buy 5 Old Archer Done"));
		LetTheFightBegin fight = Get<LetTheFightBegin>("Player");
		Do("frames 1");
		// Raising waveCounter by one pays at the next frame.
		fight.waveCounter++;
		Do("frames 1");
		Assert.Equal(6 * 2, Me.gold); // five animals and the forester house
		Assert.Equal(6, Me.money);
		// A jump of more than one wave (a loaded game) pays nothing.
		fight.waveCounter += 5;
		Do("frames 2");
		Assert.Equal(12, Me.gold);
		// Making maxHealth twice the health halves the bar: a ratio of 1/2 gives width 50.
		Get<Status>("OgrHammer").maxHealth = 2 * Get<Status>("OgrHammer").health;
		Do("frames 1");
		Assert.Equal(50, Find("HpBarEnemy").GetComponent<GUITexture>().pixelInset.width);
	}
}
