// MWFT2's HUD: the Player's HUD scripts, one of each building and unit kind with its upgrade panel
// (named as SelectBuilding knows them), and the prefabs that the left panels and the panels place.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static readonly Type[] hudUnit = { typeof(AIOgrSettings), typeof(CharacterController), typeof(Animation) };
	static readonly Type[] hudAnimal = { typeof(RessourceIncoming) };
	static readonly Type[] hudNone = { };

	/// <summary>Each kind: the root name, its tag, its Upgrade script and what else its scripts read.</summary>
	public static readonly (string name, string tag, Type upgrade, Type[] more)[] kinds =
	{
		("TowerLevel1", "Alliance", typeof(UpgradeForestTower), hudNone), ("TowerDarkLevel7", "Alliance", typeof(UpgradeDarkTower), hudNone),
		("TowerForestLevel7", "Alliance", typeof(UpgradeTower), hudNone), ("TowerDefenceLevel7", "Alliance", typeof(UpgradeDefenceTower), hudNone),
		("OgrHouseLevel1", "Alliance", typeof(UpgradeOgrHouse), hudNone), ("WhichHouseLevel1", "Interactable", typeof(UpgradeWhichHouse), new[] { typeof(WhichHouse) }),
		("WellLevel1", "Alliance", typeof(UpgradeWell), new[] { typeof(Well) }), ("FountainLevel1", "Alliance", typeof(UpgradeFountain), new[] { typeof(Fountain) }),
		("FenceLevel1", "Wall", typeof(UpgradeFence), hudNone), ("GroundCataLevel1", "Alliance", typeof(UpgradeGroundCata), hudNone),
		("ForesterHouseLevel1", "Alliance", typeof(UpgradeForesterHouse), new[] { typeof(ForesterHouse), typeof(RessourceIncoming) }),
		("WorkOutPlaceLevel1", "Alliance", typeof(UpgradeWorkOutPlace), hudNone), ("PrisonLevel1", "Alliance", typeof(UpgradePrison), hudNone),
		("CowTrapLevel1", "Alliance", typeof(UpgradeCowTrap), hudNone), ("CowPukPukTrapLevel1", "Alliance", typeof(UpgradeCowPukPukTrap), hudNone),
		("ScarecrowLevel1", "Alliance", typeof(UpgradeScarecrow), new[] { typeof(ab) }), ("GallowLevel1", "Alliance", typeof(UpgradeGallow), new[] { typeof(aa) }),
		("LowTrapLevel1", "Alliance", typeof(UpgradeLowTrap), hudNone), ("DoubleTLevel1", "Alliance", typeof(UpgradeDoubleTower), hudNone),
		("OrcArcher", "Alliance", typeof(UpgradeOldArcher), hudUnit), ("OgrHammer", "Alliance", typeof(UpgradeOgr), hudUnit),
		("OrcGuard", "Alliance", typeof(UpgradeOrcGuard), hudUnit), ("TrollGuard", "Alliance", typeof(UpgradeTrollGuard), hudUnit),
		("ShamanForester", "Alliance", typeof(UpgradeShaman), hudUnit), ("ShamanSpirit", "Alliance", typeof(UpgradeSpiritShaman), hudUnit),
		("Warlord", "Alliance", typeof(UpgradeWarlord), hudUnit), ("DarkTorturer", "Alliance", typeof(UpgradeDarkTorturer), hudUnit),
		("CowAnimal", "Alliance", typeof(UpgradeCow), hudAnimal), ("PigAnimal", "Alliance", typeof(UpgradePig), hudAnimal),
		("SheepAnimal", "Alliance", typeof(UpgradeSheep), hudAnimal), ("GoatAnimal", "Alliance", typeof(UpgradeGoat), hudAnimal),
		("ChickenAnimal", "Alliance", typeof(UpgradeChicken), hudAnimal),
	};

	static Type[] HudTypes(int k) { return new List<Type>(kinds[k].more) { typeof(Status), kinds[k].upgrade, typeof(AudioSource) }.ToArray(); }

	static partial void MWFT2Hud(GameObject player)
	{
		Need<UnitsPanel>(player);
		// In view of the camera over the Player, three rows of eleven clear of the HUD.
		for (int k = 0; k < kinds.Length; k++)
		{
			GameObject go = HudFit(Obj(kinds[k].name, new Vector3(123 + 7 * (k % 11), 0, new[] { 150, 141, 123 }[k / 11]), kinds[k].tag, HudTypes(k)));
			if (go.GetComponent<Collider>() == null) go.AddComponent<BoxCollider>();
		}
		// A health bar over the ogre.
		GameObject bar = Child(GameObject.Find("OgrHammer"), "HpBarEnemy", typeof(GUITexture));
		Need<EnemyBar>(GameObject.Find("OgrHammer")).hpBarEnemy = bar.GetComponent<GUITexture>();
		// What the left panels place, named as SelectBuilding and the saved game know them.
		HealthBar hb = player.GetComponent<HealthBar>();
		hb.projectileOgr = Kind("OgrHammer").transform;
		hb.projectileHouse1 = Kind("TowerLevel1").transform;
		hb.projectileHouse2 = Kind("OgrHouseLevel1").transform;
		hb.projectileHouse5 = Kind("WellLevel1").transform;
		hb.projectileCow = Kind("CowAnimal").transform;
		hb.projectileTree1 = Template("Tree1", "Wall").transform;
		foreach (FieldInfo f in typeof(HealthBar).GetFields())
			if (f.FieldType == typeof(Transform) && f.Name.StartsWith("projectile") && f.GetValue(hb) == null)
				f.SetValue(hb, Template(char.ToUpperInvariant(f.Name[0]) + f.Name.Substring(1)).transform);
		// Effects take no clicks.
		foreach (string e in new[] { "ProjectileUpgradeEffect", "SummonCharEffect", "SummonAnimalCharEffect", "SummonWatterEffect" })
			Template(e).GetComponent<Collider>().isTrigger = true;
		// The well's next level, itself selectable again.
		GameObject.Find("WellLevel1").GetComponent<UpgradeWell>().projectileWellLevelTwo = Kind("WellLevel2", "WellLevel1");
	}

	/// <summary>A template of a kind, named so, with the components of the kind named like (by default the same).</summary>
	static GameObject Kind(string name, string like = null)
	{
		int k = Array.FindIndex(kinds, x => x.name == (like ?? name));
		return HudFit(Template(name, kinds[k].tag, HudTypes(k)));
	}

	/// <summary>A hudUnit starts at the health its AI takes as unhurt (AIOgrSettings.healthStatus).</summary>
	static GameObject HudFit(GameObject go)
	{
		if (go.GetComponent<AIOgrSettings>() != null) go.GetComponent<Status>().health = go.GetComponent<Status>().maxHealth = 120;
		return go;
	}
}
