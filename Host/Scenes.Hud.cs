// MWFT2's HUD: the Player's HUD scripts, one of each building and unit kind with its upgrade panel
// (named as SelectBuilding knows them), the kinds' parts and next levels, and the prefabs that the left panels place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static readonly Type[] hudUnit = { typeof(AIOgrSettings), typeof(CharacterController), typeof(Animation) };
	// the troll and the guard act by their own AI; their Upgrade scripts read the ogre's AI for the panel's figures
	static readonly Type[] hudTroll = { typeof(AITrollSettings), typeof(AIOgrSettings), typeof(CharacterController), typeof(Animation) };
	static readonly Type[] hudGuard = { typeof(IQSetOgrGuard), typeof(AIOgrSettings), typeof(CharacterController), typeof(Animation) };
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
		("CowTrapLevel1", "Untagged", typeof(UpgradeCowTrap), hudNone), ("CowPukPukTrapLevel1", "Untagged", typeof(UpgradeCowPukPukTrap), hudNone),
		("ScarecrowLevel1", "Alliance", typeof(UpgradeScarecrow), new[] { typeof(ScarecrowScare) }), ("GallowLevel1", "Alliance", typeof(UpgradeGallow), new[] { typeof(GallowFear) }),
		("LowTrapLevel1", "Untagged", typeof(UpgradeLowTrap), hudNone), ("DoubleTLevel1", "Alliance", typeof(UpgradeDoubleTower), hudNone),
		("OrcArcher", "Alliance", typeof(UpgradeOldArcher), hudUnit), ("OgrHammer", "Alliance", typeof(UpgradeOgr), hudUnit),
		("OrcGuard", "Alliance", typeof(UpgradeOrcGuard), hudGuard), ("TrollGuard", "Alliance", typeof(UpgradeTrollGuard), hudTroll),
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
		// In view of the camera over the Player, three rows of eleven clear of the HUD; the archer that a quest asks to buy is not there.
		for (int k = 0; k < kinds.Length; k++)
			if (kinds[k].name != "OrcArcher")
			{
				GameObject go = Kind(Obj(kinds[k].name, new Vector3(123 + 7 * (k % 11), 0, new[] { 150, 141, 123 }[k / 11]), kinds[k].tag));
				if (go.GetComponentInChildren<Collider>() == null) go.AddComponent<BoxCollider>();
			}
		// What the left panels place, named as SelectBuilding and the saved game know them.
		foreach (Component panel in new Component[] { player.GetComponent<HealthBar>(), player.GetComponent<UnitsPanel>() })
			foreach (FieldInfo f in panel.GetType().GetFields())
				if (f.FieldType == typeof(Transform) && f.Name.StartsWith("projectile") && f.GetValue(panel) == null)
				{
					string n = Placed(f.Name);
					f.SetValue(panel, Prefab(n, n.StartsWith("Tree") ? "Wall" : "Untagged").transform);
				}
		// Effects take no clicks.
		foreach (string e in new[] { "ProjectileUpgradeEffect", "SummonCharEffect", "SummonAnimalCharEffect", "SummonWatterEffect" })
			Prefab(e).GetComponent<Collider>().isTrigger = true;
	}

	/// <summary>What each of HealthBar's and UnitsPanel's icons places, by the icon's tooltip (OnHoverDescription; the fence's slot is the shaman's
	/// and counts shamans); the others are named after their field.</summary>
	static readonly Dictionary<string, string> placed = new Dictionary<string, string>
	{
		["Ogr"] = "OgrHammer", ["Troll"] = "TrollGuard", ["Orc"] = "OrcGuard", ["Fence"] = "ShamanForester", ["Archer"] = "OrcArcher",
		["OrcWarrior"] = "DarkTorturer", ["OrcWarlord"] = "Warlord", ["ForestKeeper"] = "ShamanSpirit",
		["LightningTrap"] = "LightningTrap", ["ColdTrap"] = "Blizzard", ["GroundTrap"] = "LowTrapLevel1", ["CowTrap"] = "CowTrapLevel1",
		["House1"] = "TowerLevel1", ["House2"] = "OgrHouseLevel1", ["House4"] = "WhichHouseLevel1", ["House5"] = "WellLevel1", ["House6"] = "FountainLevel1",
		["House7"] = "FenceLevel1", ["House8"] = "GroundCataLevel1", ["House9"] = "ForesterHouseLevel1", ["House10"] = "WorkOutPlaceLevel1",
		["Special1"] = "PrisonLevel1", ["Special2"] = "GallowLevel1", ["Special4"] = "ScarecrowLevel1", ["Special5"] = "DeadlyForestTrap", ["Special6"] = "Invisiblus",
		["Special7"] = "DoubleTLevel1", ["Special8"] = "CowPukPukTrapLevel1", ["Special9"] = "Teleportation1", ["Special91"] = "Teleportation2",
		["Home"] = "B_MainHomeLevel2",
	};

	static string Placed(string field)
	{
		string icon = field.Substring("projectile".Length);
		if (placed.TryGetValue(icon, out string name)) return name;
		if (icon.StartsWith("HomeLevel")) return "B_Main" + icon;
		if (icon.StartsWith("Tree") && !icon.EndsWith("Trap")) return icon;
		if (new[] { "Cow", "Chicken", "Pig", "Goat", "Sheep" }.Contains(icon)) return icon + "Animal";
		return "Projectile" + icon;
	}

	/// <summary>The kind whose family a name's is, or a branch of (ForesterHouseDarkLevel11 of ForesterHouseLevel1, TowerDarkLevel8 of TowerDarkLevel7), or -1.</summary>
	static int KindIndex(string name, string family)
	{
		int best = -1;
		for (int k = 0; k < kinds.Length; k++)
		{
			string f = Family(kinds[k].name);
			if ((family == f || name.Contains("Level") && family.StartsWith(f)) && (best < 0 || f.Length > Family(kinds[best].name).Length)) best = k;
		}
		return best;
	}

	/// <summary>An object of a HUD kind: its tag, its Upgrade script and the kind's scripts; a unit at the health its AI takes as unhurt (healthStatus)
	/// and with an attack; the ogre with its health bar.</summary>
	static partial void HudKind(GameObject go, string family)
	{
		int k = KindIndex(go.name, family);
		if (k < 0) return;
		go.tag = kinds[k].tag;
		Status s = With(go, HudTypes(k)).GetComponent<Status>();
		if (go.GetComponent<RessourceIncoming>() is RessourceIncoming pay)
		{
			pay.gold = 2;
			pay.money = 1;
		}
		if (go.GetComponent<CharacterController>() == null) return;
		s.health = s.maxHealth = 120;
		s.atk = 10;
		go.GetComponent<AIOgrSettings>().enabled = kinds[k].more == hudUnit;
		if (family != "OgrHammer" || go.transform.Find("HpBarEnemy") != null) return;
		GameObject bar = Child(go, "HpBarEnemy", typeof(GUITexture));
		Need<EnemyBar>(go).hpBarEnemy = bar.GetComponent<GUITexture>();
	}

	/// <summary>The next level that an Upgrade script's field names, as SelectBuilding and the loaders know it: projectileOgrHouseLevelTwo of
	/// OgrHouseLevel1 is OgrHouseLevel2 (OgrHouseLevelTen where the loaders say Ten), projectileOgrLevelTwo of OgrHammer OgrHammer2,
	/// projectileTowerLevelDark of TowerLevel1 TowerDarkLevel7, projectileForesterHouseLevel11Dark ForesterHouseDarkLevel11.</summary>
	static string NextLevel(Component c, string field)
	{
		int k = Array.FindIndex(kinds, x => x.upgrade == c.GetType());
		int at = field.LastIndexOf("Level");
		if (k < 0 || !field.StartsWith("projectile") || at < 0) return null;
		string word = field.Substring(at + 5), stem = kinds[k].name.TrimEnd("0123456789".ToCharArray());
		int n = Array.IndexOf(new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" }, word) + 1;
		bool ten = typeof(LoadDataFromDatabase).GetFields().Any(f => f.Name.Equals(stem + "Ten", StringComparison.OrdinalIgnoreCase));
		if (n > 0) return stem + (n == 10 && ten ? "Ten" : n.ToString());
		string branch = word.TrimStart("0123456789".ToCharArray());
		string number = word.Substring(0, word.Length - branch.Length);
		return stem.Replace("Level", branch + "Level") + (number == "" ? "7" : number);
	}
}
