// The Player's avatar parts: the avatar script that GAME_AVATAR names with its body and attack point, the
// avatar's weapon under PlayerWeapons (the axe avatar's rocket launcher at its attack point) and their
// projectile prefabs (in MWFT2, or on the map that made the Player); and
// "Lessons", a scene of its own for the ability lessons, whose keys the avatar answers too (Z, 3, V).
using System;
using UnityEngine;

public static partial class Scenes
{
	static partial void MWFT2Avatar(GameObject player) { AvatarParts(player); }

	/// <summary>Made once for the Player, in MWFT2 or on the map where it was made.</summary>
	static void AvatarParts(GameObject player)
	{
		if (player.transform.Find("Weapons") != null) return;
		Type avatar = AvatarSetting();
		Avatar(player, avatar);
		// the scene's value: the spells wait for the spell icon of a wave
		player.GetComponent<HealthBar>().canCastSpell = false;
		Need<TeleportHomeLesson>(player);

		// each avatar's weapon is the first (the selected) one under its PlayerWeapons
		GameObject weapons = Child(player, "Weapons", typeof(PlayerWeapons));
		Rigidbody spell = Projectile("SpellProjectile", 0, 20);
		if (avatar == typeof(TrollCharscript))
		{
			var troll = Child(weapons, "OffensiveSpellTroll", typeof(OffensiveSpellTroll), typeof(AudioSource)).GetComponent<OffensiveSpellTroll>();
			troll.projectile = spell;
			troll.manaCost = 10;
		}
		else if (avatar == typeof(CharScript2))
		{
			var up = Child(weapons, "OffSpellUp", typeof(OffSpellUp), typeof(AudioSource)).GetComponent<OffSpellUp>();
			up.projectile = spell;
			up.manaCost = 15;
			// the axe's Fire1 also fires the launcher, held at the attack point: a homing rocket that explodes
			Rigidbody rocket = Projectile("Rocket", 10, 0);
			With(rocket.gameObject, typeof(HomingArrow), typeof(ExplosionSimple));
			GameObject launcher = Child(player.transform.Find("AttackPoint").gameObject, "Launcher", typeof(PlayerWeapons));
			Child(launcher, "RocketLauncher", typeof(RocketLauncher)).GetComponent<RocketLauncher>().projectile = rocket;
		}
		else
		{
			var off = Child(weapons, "OffensivSpell", typeof(OffensivSpell), typeof(AudioSource)).GetComponent<OffensivSpell>();
			off.projectile = spell;
			off.manaCost = 10;
		}
	}

	/// <summary>The avatar script that the setting GAME_AVATAR names (CharScript, CharScript2 or TrollCharscript); CharScript when unset.</summary>
	static Type AvatarSetting()
	{
		string name = Environment.GetEnvironmentVariable("GAME_AVATAR");
		if (string.IsNullOrEmpty(name)) return typeof(CharScript);
		Type avatar = typeof(CharScript).Assembly.GetType(name);
		if (avatar != typeof(CharScript) && avatar != typeof(CharScript2) && avatar != typeof(TrollCharscript))
			throw new ArgumentException("GAME_AVATAR names no avatar script: " + name);
		return avatar;
	}

	/// <summary>Gives the Player the avatar script of that type with its body and attack point.</summary>
	static void Avatar(GameObject player, Type avatar)
	{
		Transform body = Child(player, "Body").transform;
		Transform point = Child(player, "AttackPoint").transform;
		point.localPosition = new Vector3(0, 0, 1.5f);
		var a = (MonoBehaviour)player.AddComponent(avatar);
		if (a is CharScript2 c2)
		{
			c2.body = body;
			c2.attackPoint = point;
			// the axe's hit: a short-lived box in front of the Player
			GameObject hit = Prefab("AxeHit", "Untagged", typeof(Rigidbody), typeof(BoxCollider), typeof(BulletStatus));
			hit.GetComponent<Rigidbody>().isKinematic = true;
			hit.GetComponent<BoxCollider>().isTrigger = true;
			hit.GetComponent<BoxCollider>().size = new Vector3(2, 2, 2);
			hit.GetComponent<BulletStatus>().life = 0.3f;
			c2.bulletPrefab = hit.transform;
		}
		if (a is TrollCharscript tr)
		{
			tr.body = body;
			tr.mouseController = true;
		}
	}

	/// <summary>A flying projectile prefab: a trigger sphere without gravity that hurts the first Enemy it meets.</summary>
	static Rigidbody Projectile(string name, int atk, int matk)
	{
		GameObject p = Prefab(name, "Untagged", typeof(Rigidbody), typeof(SphereCollider), typeof(BulletStatus));
		p.GetComponent<Rigidbody>().useGravity = false;
		p.GetComponent<SphereCollider>().isTrigger = true;
		p.GetComponent<BulletStatus>().Setting(atk, matk, "Enemy");
		return p.GetComponent<Rigidbody>();
	}

	static partial void AvatarMap(string name, ref bool known)
	{
		if (name != "Lessons")
		{
			if (known && GameObject.Find("Player") != null) AvatarParts(GameObject.Find("Player"));
			return;
		}
		known = true;
		Ground();
		Camera.main.transform.position = new Vector3(10, 100, 10);
		GameObject lesson = Obj("Lesson", new Vector3(10, 1, 10), "Untagged", typeof(CharacterController), typeof(AudioSource),
			typeof(GravityWalkLesson), typeof(MatrixLesson), typeof(TeleportLesson), typeof(CodeLikeMirror), typeof(DAndD));
		lesson.GetComponent<TeleportLesson>().player = lesson;
		GameObject stone = Prefab("MirrorStone", "Untagged", typeof(Rigidbody), typeof(SphereCollider));
		lesson.GetComponent<CodeLikeMirror>().projectile = stone.GetComponent<Rigidbody>();
		lesson.GetComponent<DAndD>().ObjectToPlace = Prefab("PlacedObject").transform;
		Obj("DragBox", new Vector3(20, 1, 10), "Untagged", typeof(BoxCollider), typeof(DragAndDrop));
	}
	static partial void AvatarMap(string name, ref bool known);
}
