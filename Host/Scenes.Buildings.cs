// MWFT2's buildings, traps and forest: the parts of each building kind, of every level and wherever it stands (the
// scene, the loaders' and the upgrades' prefabs), the dead bodies that Prison jails, the main home, the traps,
// teleports, fires, suns, weather and sound in the scene, all away from the Player's spawn.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static readonly string[] prisonKinds = { "Ogr", "Archer", "Troll", "Invisiblus", "Orc", "Warlord", "DarkTorturer" };

	static partial void MWFT2Buildings(GameObject player)
	{
		With(player, typeof(CollideRigidWithCharachterController));
		With(player, typeof(PlayerUtils));
		Kind(Obj("B_MainHome", new Vector3(200, 0, 141), "Untagged", typeof(BoxCollider)));
		With(Prefab("ForestSide"), typeof(ForestSide));
		Traps();
		Forest();
	}

	static readonly Type[] trapKinds = { typeof(LightningTrap), typeof(LowTrap), typeof(Blizzard), typeof(SereneAura), typeof(SereneAuraImpulse) };

	/// <summary>The buildings' and traps' parts, by the name's family: health and the fall of a building, its own scripts, the pieces of a sectional one,
	/// a prison's cells; the dead bodies that Prison jails; a trap's trigger and its effect; a teleport's door.</summary>
	static partial void BuildingKind(GameObject go, string family)
	{
		string level = go.name.Substring(family.Length).Replace("Level", "").Replace("Ten", "10");
		switch (family)
		{
			case "Well": With(Building(go, true), typeof(Well), typeof(AudioSource), typeof(UnderAttack)); return;
			case "Fountain": With(Building(go, true), typeof(Fountain)); return;
			case "OgrHouse": With(Building(go, true), typeof(OgrHouse)); return;
			case "B_MainHome": Building(go, true); return;
			case "WhichHouse": Pieces(go, "WhichHouseWall", new[] { typeof(WhichHouse), typeof(DestroyParent) }, typeof(PhysicEngineBellow)); return;
			case "Gallow": Pieces(go, "Beam", new[] { typeof(Rigidbody), typeof(PhysicEngineOver), typeof(GallowFear) }).GetComponent<Rigidbody>().isKinematic = true; return;
			case "Scarecrow": Pieces(go, "Straw", new[] { typeof(DestroyParentFromChild), typeof(ScarecrowScare) }); return;
			case "Prison": PrisonPrefab(go, int.Parse(level)); return;
			case "Teleportation": Teleporter(go, level == "1" ? typeof(Teleport) : typeof(Teleport2)); return;
			case "DeadlyForestTrap": DeadlyTrap(go); return;
		}
		if (family.StartsWith("ForesterHouse")) Forester(go, family == "ForesterHouseDefence");
		Type trap = Array.Find(trapKinds, t => t.Name == family);
		if (trap != null) Trap(Trigger(With(go, trap)).GetComponent(trap));
		// a ground trap of any level takes SelectBuilding's click on a body of its own; its trigger takes no clicks
		if (family == "LowTrap" && go.transform.childCount == 0) Child(go, "LowTrapBody", typeof(BoxCollider));
		string dead = Array.Find(prisonKinds, k => family == "Dead" + k);
		if (dead == null) return;
		go.tag = "Prisoner";
		GainEXP body = With(go, typeof(AudioSource), typeof(GainEXP), typeof(AdminDeadBodyEnemy)).GetComponent<GainEXP>();
		body.expGain = 20;
		body.goldGain = 10;
		body.gainMoney = 5;
	}

	/// <summary>A forester house of any level or branch: the caps it raises, the buff it gives, and its fall (PhysicEngine's forester branch).</summary>
	static void Forester(GameObject go, bool defence)
	{
		With(Building(go, true), typeof(ForesterHouseBuff), typeof(AudioSource), typeof(UnderAttackForesterHouse), typeof(Buff));
		if (defence) With(go, typeof(ForesterHouseDefence));
		ForesterHouseBuff fb = go.GetComponent<ForesterHouseBuff>();
		fb.maxKeepersNumber = fb.maxBuildingsNumber = fb.maxFarmAnimalsNubmer = 1;
		fb.maxTreesNumber = fb.maxFencesNumber = 5;
		Buff buff = go.GetComponent<Buff>();
		buff.buffTimeLimit = 60;
		buff.buff = 10;
		buff.money = 5;
	}

	/// <summary>A building: its health, a body that stays put until it falls, and the fire and damage effects of PhysicEngine.</summary>
	static GameObject Building(GameObject t, bool physics)
	{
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

	/// <summary>A building of three pieces that falls when one is gone: its root's script and the pieces' own; each piece is a target of the attackers
	/// (named apart from its root, whose name AIset takes for a scarecrow or gallow).</summary>
	static GameObject Pieces(GameObject t, string piece, Type[] root, params Type[] parts)
	{
		With(t, root);
		if (t.transform.childCount > 0) return t;
		for (int w = 0; w < 3; w++)
		{
			GameObject part = With(Child(t, piece, typeof(BoxCollider), typeof(Rigidbody), typeof(Status)), parts);
			part.tag = "Alliance";
			part.transform.localPosition = new Vector3(w - 1, 1, 0);
			part.GetComponent<Rigidbody>().isKinematic = true;
		}
		return t;
	}

	/// <summary>A prison with its cells; the jailed units of each kind, and the turned ones: the ally unit of that kind, as the loaders rebuild it.</summary>
	static void PrisonPrefab(GameObject t, int cells)
	{
		Building(t, false);
		Prison p = With(t, typeof(Prison), typeof(AdminBuildingDestroyed)).GetComponent<Prison>();
		p.prisonersCounterEngaged = cells;
		foreach (string k in prisonKinds)
		{
			string f = char.ToLowerInvariant(k[0]) + k.Substring(1);
			typeof(Prison).GetField(f + "Projectile").SetValue(p, Prefab("Prisoner" + k, "Prisoner"));
			typeof(Prison).GetField(f + "BetrayerProjectile").SetValue(p, Saved(SavedName(k)));
		}
		if (t.transform.childCount > 0) return;
		Child(t, "PrisonCell").transform.localPosition = new Vector3(0, 0, 2);
	}

	static void Traps()
	{
		// the ground trap stands among the kinds, as LowTrapLevel1
		for (int i = 0; i < trapKinds.Length; i++) if (trapKinds[i] != typeof(LowTrap)) Kind(Obj(trapKinds[i].Name, new Vector3(260 + 10 * i, 1, 260), "Untagged"));

		Kind(Obj("DeadlyForestTrap", new Vector3(260, 0, 290), "Untagged"));

		GameObject cata = Obj("TrapCata", new Vector3(280, 0, 290), "Untagged", typeof(TrapCataActivation));
		Child(cata, "MainChain").transform.position = new Vector3(280, 4, 290);
		GameObject ball = Child(cata, "BallFire", typeof(SphereCollider), typeof(Rigidbody), typeof(CollideCharacterContrWithRigid));
		ball.transform.position = new Vector3(280, 6, 290);
		Trigger(Child(cata, "TrapCataTrigger", typeof(TrapCataIncomming)));

		Kind(Obj("Teleportation1", new Vector3(260, 1, 320), "Alliance"));
		Kind(Obj("Teleportation2", new Vector3(290, 1, 320), "Alliance"));
	}

	/// <summary>The deadly trap: its spikes, shown while an enemy stands on its trigger.</summary>
	static void DeadlyTrap(GameObject go)
	{
		With(go, typeof(DeadlyForestTrapActivation));
		if (go.transform.childCount > 0) return;
		Child(go, "DeadlyForestSpikes", typeof(DeadlyForestTrap));
		Trigger(Child(go, "DeadlyForestTrapTrigger", typeof(DeadlyForestTrapIncomming)));
	}

	/// <summary>A trap's popup, and its effect named after it.</summary>
	static void Trap(Component trap)
	{
		trap.GetType().GetField("Popup").SetValue(trap, Prefab("DamagePopup", "Untagged", typeof(DamagePopup)).transform);
		Prefab("DamagePopup").GetComponent<Collider>().isTrigger = true;
		FieldInfo effect = trap.GetType().GetField("lightningTrapEffect") ?? trap.GetType().GetField("sereneAuraEffect");
		if (effect != null) effect.SetValue(trap, Effect(trap.GetType().Name.Replace("Impulse", "") + "Effect"));
		if (trap is SereneAura || trap is SereneAuraImpulse) trap.GetType().GetField("trapEnvokeTime").SetValue(trap, 3f);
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

	/// <summary>An end of the teleport, with its light and the effect at its door.</summary>
	static void Teleporter(GameObject go, Type end)
	{
		Trigger(With(go, end, typeof(Light))).tag = "Alliance";
		end.GetField("teleportLight").SetValue(go.GetComponent(end), go.GetComponent<Light>());
		end.GetField("effectCloseToTheDoor").SetValue(go.GetComponent(end), Effect("TeleportEffect"));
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
		crate.GetComponent<ObjectChanger>().objReplacement = Prefab("CrateBroken", "Untagged", typeof(Rigidbody)).GetComponent<Rigidbody>();
		crate.GetComponent<ToChange>().objectChanger = crate.GetComponent<ObjectChanger>();
		crate.GetComponent<ToChange>().isUpgrade = true;
	}

	/// <summary>A passing effect: it stands in no one's way and goes after 40 s (DestroyObjTimer).</summary>
	static GameObject Effect(string name)
	{
		GameObject t = Prefab(name, "Untagged", typeof(DestroyObjTimer));
		t.GetComponent<Collider>().isTrigger = true;
		return t;
	}
}
