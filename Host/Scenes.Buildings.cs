// MWFT2's buildings, traps and forest: the building prefabs that the loader and the upgrades copy (named as
// LoadGameDataFromDatabase's fields), dead bodies, the traps, teleports, fires, suns, weather and sound in the scene,
// all away from the Player's spawn.
using System;
using UnityEngine;

public static partial class Scenes
{
	static readonly string[] prisonKinds = { "Ogr", "Archer", "Troll", "Invisiblus", "Orc", "Warlord", "DarkTorturer" };
	static readonly string[] buildingLevels = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "Ten" };

	static partial void MWFT2Buildings(GameObject player)
	{
		With(player, typeof(CollideRigidWithCharachterController));
		With(player, typeof(PlayerUtils));
		Buildings(player);
		foreach (string k in prisonKinds)
		{
			GainEXP body = With(Template("Dead" + k, "Prisoner", typeof(AudioSource)), typeof(GainEXP), typeof(AdminDeadBodyEnemy)).GetComponent<GainEXP>();
			body.expGain = 20;
			body.goldGain = 10;
			body.gainMoney = 5;
		}
		With(Template("DeadAnimal"), typeof(AdminDeadAnimal));
		With(Template("ShamanBody"), typeof(AdminDeadShaman));
		With(Template("ForestSide"), typeof(ForestSide));
		Traps();
		Forest();
	}

	static void Buildings(GameObject player)
	{
		for (int i = 0; i < 10; i++)
		{
			if (i < 2) With(Building("WellLevel" + buildingLevels[i], "Alliance", true), typeof(Well), typeof(AudioSource), typeof(UnderAttack));
			if (i < 3) With(Building("FountainLevel" + buildingLevels[i], "Alliance", true), typeof(Fountain));
			With(Building("OgrHouseLevel" + buildingLevels[i], "Alliance", true), typeof(OgrHouse));
			GameObject forester = With(Building("ForesterHouseLevel" + buildingLevels[i], "Alliance", false), typeof(ForesterHouseBuff), typeof(AudioSource), typeof(UnderAttackForesterHouse), typeof(Buff));
			ForesterHouseBuff fb = forester.GetComponent<ForesterHouseBuff>();
			fb.maxKeepersNumber = fb.maxBuildingsNumber = fb.maxFarmAnimalsNubmer = 1;
			fb.maxTreesNumber = fb.maxFencesNumber = 5;
			Buff buff = forester.GetComponent<Buff>();
			buff.buffTimeLimit = 60;
			buff.buff = 10;
			buff.money = 5;
			if (i < 6) Pieces("WhichHouseLevel" + buildingLevels[i], "Interactable", "WhichHouseWall", new[] { typeof(WhichHouse), typeof(DestroyParent) }, typeof(PhysicEngineBellow));
			if (i < 4) Pieces("GallowLevel" + buildingLevels[i], "Alliance", "GallowBeam", new[] { typeof(Rigidbody), typeof(PhysicEngineOver), typeof(aa) });
			if (i < 4) Template("GallowLevel" + buildingLevels[i]).GetComponent<Rigidbody>().isKinematic = true;
			if (i < 3) Pieces("ScarecrowLevel" + buildingLevels[i], "Alliance", "ScarecrowPart", new[] { typeof(DestroyParentFromChild), typeof(ab) });
			if (i < 3) PrisonPrefab("PrisonLevel" + buildingLevels[i], i + 1);
		}
		With(Building("ForesterHouseDefenceLevel11", "Alliance", false), typeof(ForesterHouseDefence));
	}

	/// <summary>A building prefab: its health, a body that stays put until it falls, and the fire and damage effects of PhysicEngine.</summary>
	static GameObject Building(string name, string tag, bool physics)
	{
		GameObject t = Template(name, tag);
		Status s = With(t, typeof(Status)).GetComponent<Status>();
		s.health = s.maxHealth = 500;
		With(t, typeof(Rigidbody)).GetComponent<Rigidbody>().isKinematic = true;
		if (physics)
		{
			PhysicEngine pe = With(t, typeof(PhysicEngine)).GetComponent<PhysicEngine>();
			pe.projectileFire = pe.underDamageEfect = Effect("BuildingFire");
		}
		return t;
	}

	/// <summary>A building of three pieces that falls when one is gone: its root's script and the pieces' own.</summary>
	static void Pieces(string name, string tag, string piece, Type[] root, params Type[] parts)
	{
		GameObject t = With(Template(name, tag), root);
		if (t.transform.childCount > 0) return;
		for (int w = 0; w < 3; w++)
		{
			GameObject part = With(Child(t, piece, typeof(BoxCollider), typeof(Rigidbody), typeof(Status)), parts);
			part.transform.localPosition = new Vector3(w - 1, 1, 0);
			part.GetComponent<Rigidbody>().isKinematic = true;
		}
	}

	/// <summary>A prison with its cell; the jailed and turned units of each kind.</summary>
	static void PrisonPrefab(string name, int cells)
	{
		GameObject t = Building(name, "Alliance", false);
		Prison p = With(t, typeof(Prison), typeof(AdminBuildingDestroyed)).GetComponent<Prison>();
		p.prisonersCounterEngaged = cells;
		foreach (string k in prisonKinds)
		{
			string f = char.ToLowerInvariant(k[0]) + k.Substring(1);
			typeof(Prison).GetField(f + "Projectile").SetValue(p, Template("Prisoner" + k, "Prisoner"));
			typeof(Prison).GetField(f + "BetrayerProjectile").SetValue(p, With(Template(k + "Betrayer", "Alliance"), typeof(Status)));
		}
		if (t.transform.childCount > 0) return;
		Child(t, "PrisonCell").transform.localPosition = new Vector3(0, 0, 2);
	}

	static void Traps()
	{
		Transform popup = Template("DamagePopup", "Untagged", typeof(DamagePopup)).transform;
		popup.GetComponent<Collider>().isTrigger = true;
		LightningTrap lightning = Trap("LightningTrap", new Vector3(260, 1, 260), typeof(LightningTrap)).GetComponent<LightningTrap>();
		lightning.Popup = popup;
		lightning.lightningTrapEffect = Effect("LightningTrapEffect");
		LowTrap low = Trap("LowTrap", new Vector3(270, 1, 260), typeof(LowTrap)).GetComponent<LowTrap>();
		low.Popup = popup;
		low.lightningTrapEffect = Effect("LowTrapEffect");
		Trap("Blizzard", new Vector3(280, 1, 260), typeof(Blizzard)).GetComponent<Blizzard>().Popup = popup;
		SereneAura aura = Trap("SereneAura", new Vector3(290, 1, 260), typeof(SereneAura)).GetComponent<SereneAura>();
		aura.Popup = popup;
		aura.trapEnvokeTime = 3;
		aura.sereneAuraEffect = Effect("SereneAuraEffect");
		SereneAuraImpulse impulse = Trap("SereneAuraImpulse", new Vector3(300, 1, 260), typeof(SereneAuraImpulse)).GetComponent<SereneAuraImpulse>();
		impulse.Popup = popup;
		impulse.trapEnvokeTime = 3;
		impulse.sereneAuraEffect = Effect("SereneAuraEffect");

		GameObject deadly = Obj("DeadlyForestTrap", new Vector3(260, 0, 290), "Untagged", typeof(DeadlyForestTrapActivation));
		Child(deadly, "DeadlyForestSpikes", typeof(DeadlyForestTrap));
		Trigger(Child(deadly, "DeadlyForestTrapTrigger", typeof(DeadlyForestTrapIncomming)));

		GameObject cata = Obj("TrapCata", new Vector3(280, 0, 290), "Untagged", typeof(TrapCataActivation));
		Child(cata, "MainChain").transform.position = new Vector3(280, 4, 290);
		GameObject ball = Child(cata, "BallFire", typeof(SphereCollider), typeof(Rigidbody), typeof(CollideCharacterContrWithRigid));
		ball.transform.position = new Vector3(280, 6, 290);
		Trigger(Child(cata, "TrapCataTrigger", typeof(TrapCataIncomming)));

		Teleporters();
	}

	static GameObject Trap(string name, Vector3 at, Type script)
	{
		return Trigger(Obj(name, at, "Untagged", script));
	}

	/// <summary>A trigger box 4 wide and 2 high on the ground under the object.</summary>
	static GameObject Trigger(GameObject go)
	{
		BoxCollider box = With(go, typeof(BoxCollider)).GetComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(4, 2, 4);
		go.transform.position = new Vector3(go.transform.position.x, 1, go.transform.position.z);
		return go;
	}

	/// <summary>The two ends of the teleport, each with its light and the effect at its door.</summary>
	static void Teleporters()
	{
		GameObject one = Trigger(Obj("Teleportation1", new Vector3(260, 1, 320), "Alliance", typeof(Teleport), typeof(Light)));
		one.GetComponent<Teleport>().teleportLight = one.GetComponent<Light>();
		one.GetComponent<Teleport>().effectCloseToTheDoor = Effect("TeleportEffect");
		GameObject two = Trigger(Obj("Teleportation2", new Vector3(290, 1, 320), "Alliance", typeof(Teleport2), typeof(Light)));
		two.GetComponent<Teleport2>().teleportLight = two.GetComponent<Light>();
		two.GetComponent<Teleport2>().effectCloseToTheDoor = Effect("TeleportEffect");
	}

	static void Forest()
	{
		if (GameObject.Find("Weather") == null) Obj("Weather", Vector3.zero, "Untagged", typeof(WeatherManagement));
		GameObject suns = Obj("Suns", new Vector3(147, 10, 141), "Untagged", typeof(Light), typeof(SunsManagement));
		suns.GetComponent<SunsManagement>().sunDay = suns.GetComponent<Light>();
		Obj("ForestSound", Vector3.zero, "Untagged", typeof(AudioSource), typeof(ForestSound));
		Obj("FireDark", new Vector3(100, 0, 100), "Untagged");
		Obj("FireForester", new Vector3(110, 0, 100), "Untagged");
		Obj("FireSwitch", Vector3.zero, "Untagged", typeof(ShowFireDarkForest));
		With(Obj("WindmillWings", new Vector3(100, 8, 150), "Untagged", typeof(BoxCollider)), typeof(Rigidbody), typeof(RotatedObject)).GetComponent<Rigidbody>().isKinematic = true;
		GameObject crate = Obj("Crate", new Vector3(165, 0.5f, 128), "Untagged", typeof(BoxCollider), typeof(Rigidbody), typeof(ObjectChanger), typeof(ToChange));
		crate.GetComponent<ObjectChanger>().objReplacement = Template("CrateBroken", "Untagged", typeof(Rigidbody)).GetComponent<Rigidbody>();
		crate.GetComponent<ToChange>().objectChanger = crate.GetComponent<ObjectChanger>();
		crate.GetComponent<ToChange>().isUpgrade = true;
	}

	/// <summary>A passing effect: it stands in no one's way and goes after 40 s (DestroyObjTimer).</summary>
	static GameObject Effect(string name)
	{
		GameObject t = Template(name, "Untagged", typeof(DestroyObjTimer));
		t.GetComponent<Collider>().isTrigger = true;
		return t;
	}
}
