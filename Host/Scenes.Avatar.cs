// The Player's avatar parts: the avatar script with its body and attack point, the spells and the rocket
// under PlayerWeapons, their projectile templates (in MWFT2, or on the map that made the Player); and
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
		Avatar(player, typeof(CharScript));
		// the scene's value: the spells wait for the spell icon of a wave
		player.GetComponent<HealthBar>().canCastSpell = false;
		Need<TeleportHomeLesson>(player);

		GameObject weapons = Child(player, "Weapons", typeof(PlayerWeapons));
		Rigidbody spell = Projectile("SpellProjectile", 0, 20);
		var off = Child(weapons, "OffensivSpell", typeof(OffensivSpell), typeof(AudioSource)).GetComponent<OffensivSpell>();
		off.projectile = spell;
		off.manaCost = 10;
		var up = Child(weapons, "OffSpellUp", typeof(OffSpellUp), typeof(AudioSource)).GetComponent<OffSpellUp>();
		up.projectile = spell;
		up.manaCost = 15;
		var troll = Child(weapons, "OffensiveSpellTroll", typeof(OffensiveSpellTroll), typeof(AudioSource)).GetComponent<OffensiveSpellTroll>();
		troll.projectile = spell;
		troll.manaCost = 10;
		Rigidbody rocket = Projectile("Rocket", 10, 0);
		rocket.gameObject.AddComponent<HomingArrow>();
		Child(weapons, "RocketLauncher", typeof(RocketLauncher)).GetComponent<RocketLauncher>().projectile = rocket;
	}

	/// <summary>Gives the Player the avatar script of that type (CharScript, CharScript2 or TrollCharscript) in place of the one it has.</summary>
	public static MonoBehaviour Avatar(GameObject player, Type avatar)
	{
		foreach (Type t in new[] { typeof(CharScript), typeof(CharScript2), typeof(TrollCharscript) })
			if (t != avatar && player.GetComponent(t) != null) UnityEngine.Object.DestroyImmediate(player.GetComponent(t));
		Transform body = player.transform.Find("Body") ?? Child(player, "Body").transform;
		Transform point = player.transform.Find("AttackPoint");
		if (point == null)
		{
			point = Child(player, "AttackPoint").transform;
			point.localPosition = new Vector3(0, 0, 1.5f);
		}
		var a = (MonoBehaviour)(player.GetComponent(avatar) ?? player.AddComponent(avatar));
		if (a is CharScript2 c2)
		{
			c2.body = body;
			c2.attackPoint = point;
			// the axe's hit: a short-lived box in front of the Player
			GameObject hit = Template("AxeHit", "Untagged", typeof(Rigidbody), typeof(BoxCollider), typeof(BulletStatus));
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
		Fill(a);
		return a;
	}

	/// <summary>A flying projectile template: a trigger sphere without gravity that hurts the first Enemy it meets.</summary>
	static Rigidbody Projectile(string name, int atk, int matk)
	{
		GameObject p = Template(name, "Untagged", typeof(Rigidbody), typeof(SphereCollider), typeof(BulletStatus));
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
		GameObject stone = Template("MirrorStone", "Untagged", typeof(Rigidbody), typeof(SphereCollider));
		lesson.GetComponent<CodeLikeMirror>().projectile = stone.GetComponent<Rigidbody>();
		lesson.GetComponent<DAndD>().ObjectToPlace = Template("PlacedObject").transform;
		Obj("DragBox", new Vector3(20, 1, 10), "Untagged", typeof(BoxCollider), typeof(DragAndDrop));
	}
	static partial void AvatarMap(string name, ref bool known);
}
