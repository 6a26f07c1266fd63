/*
 * Drives whole scenes through the player loop and checks what the avatars do on keys, mouse and
 * taps: the default avatar's jump, teleport, home port, slow motion and invulnerability, the
 * camera and its overlays, CharScript2's and the troll's movement and weapons, the lesson keys,
 * spell casting during a wave, and the skill tree. Each test starts a scene, sometimes with a
 * named avatar, plays scripted input and frames, then reads the scripts' public fields, object
 * positions and Time.timeScale. Screen points are picked against the Player's start at
 * (153,1,132), so each pixel offset lands on a known world point.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AvatarTests : Play
{
	// The Player stands at (153,1,132) under the camera: screen point (1160,540) is 10 units east of it.
	static GameObject Orc(float x, float z)
	{
		// A bare target at height 1: the Enemy tag, a BoxCollider for the hits to find and a
		// Status whose health the weapon checks read.
		var orc = new GameObject("Orc") { tag = "Enemy" };
		orc.transform.position = new Vector3(x, 1, z);
		orc.AddComponent<BoxCollider>();
		orc.AddComponent<Status>();
		return orc;
	}
	static Vector3 At(string name) { return Find(name).transform.position; }

	[Fact]
	public void CharScriptKeysJumpTeleportHomePortSlowMotionAndInvulnerabilityAfterTheirCooldownsAndLevels()
	{
		Start("MWFT2");
		Do("frames 2");
		var c = Get<CharScript>("Player");
		var s = Get<Status>("Player");
		s.mana = 50;
		Do("key space", "frames 1");
		// A negative gravity marks a jump under way; once the jump is over it is expected back at
		// 50.
		Assert.True(c.gravity < 0);
		Do("frames 50", "key space", "frames 60"); // a press in the 2 s of the jump starts no second one
		Assert.Equal(50, c.gravity);
		// A press just after landing starts nothing either; only after the 500 frames below does
		// space jump again.
		Do("key space", "frames 1");
		Assert.Equal(50, c.gravity);
		Do("frames 500", "key space", "frames 1");
		Assert.True(c.gravity < 0);
		// 54 is two of those ticks on the 50 set above.
		Assert.Equal(54, s.mana); // +2 each 5 s at level 1

		// The first T lands the Player on the point 10 units east, x 163; a second T straight
		// after, aimed elsewhere, leaves it there.
		Do("move 1160 540", "key t", "frames 1");
		Assert.Equal(163, At("Player").x, 1);
		Do("move 960 700", "key t", "frames 1");
		Assert.Equal(163, At("Player").x, 1);

		// Z and R wait for their cooldowns alone, F for level 51
		Do("key z", "key r", "key f", "frames 1");
		// In one frame Z ports home to (138,1,138) and R sets the slow motion's 0.4, while F at
		// level 1 leaves def at 0.
		Assert.Equal(new Vector3(138, 1, 138), At("Player"));
		Assert.Equal(0.4f, Time.timeScale);
		Assert.Equal(0, s.def);
		s.level = 51;
		Do("key f", "frames 1");
		Assert.Equal(100, s.def);
		// After 700 more frames both the slow motion and the 100 def have run out.
		Do("frames 700");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, s.def);
	}

	[Fact]
	public void TheCameraFollowsThePlayerAndMAndPShowAndHideTheMiniMapAndThePortrait()
	{
		Start("MWFT2");
		// After the teleport the camera sits 100 above the Player's new point, x 163, z 132.
		Do("frames 2", "move 1160 540", "key t", "frames 2");
		Assert.Equal(new Vector3(163, 100, 132), Camera.main.transform.position);
		Assert.Null(Find("MiniCamera"));
		// The minimap and portrait cameras start hidden; these key pairs are expected to leave
		// both shown, and one more M hides the minimap again.
		Do("key m", "frames 1", "key m", "frames 1", "key p", "frames 1", "key p", "frames 1");
		Assert.NotNull(Find("MiniCamera"));
		Assert.NotNull(Find("PortretCamera"));
		Do("key m", "frames 1");
		Assert.Null(Find("MiniCamera"));
	}

	[Fact]
	public void CharScript2WalksAndItsHeldFire1HurtsTheEnemyInFrontByItsAttack()
	{
		Start("MWFT2", "CharScript2");
		Do("frames 2");
		var a = Get<CharScript2>("Player");
		// Two units north of the Player's start, in front of it.
		Status orc = Orc(153, 134).GetComponent<Status>();
		Do("hold fire1", "frames 40");
		Assert.Equal(100 - 2 * 10, orc.health); // the launcher's rockets, one each 0.5 s
		// Twenty frames more add a third rocket, and the release swings the axe for 10 more,
		// leaving 60.
		Do("frames 20", "release fire1", "frames 1");
		Assert.Equal(100 - 3 * 10 - 10, orc.health); // and the axe, by the Player's attack

		// Key 2 switches to the axe's raised stance.
		Do("key 2", "frames 1");
		Assert.True(a.attack2HandAxeUp && !a.attack2HandAxeMiddle);
		// Fifty frames of W carry the Player from z 132 to about 136.
		Do("hold w", "frames 50", "release w", "frames 1");
		Assert.Equal(136, At("Player").z, 0);
		Do("key z", "frames 1");
		Assert.Equal(new Vector3(138, 1, 138), At("Player"));
		// After F, holding D moves it east from the home x 138 to about 150.
		Do("key f", "hold d", "frames 50", "release d", "frames 1");
		Assert.Equal(150, At("Player").x, 0);
	}

	[Fact]
	public void TheAvatarsThatMoveTheirControllerStandOnTheGroundWhereTTeleportsThem()
	{
		// Each avatar must end at height 1 on the teleport point, not above or below the ground.
		foreach (string avatar in new[] { "CharScript2", "TrollCharscript" })
		{
			Start("MWFT2", avatar);
			Do("frames 2", "move 1160 540", "key t", "frames 20");
			Assert.Equal(new Vector3(163, 1, 132), At("Player"));
		}
	}

	[Fact]
	public void TrollWalksToTheRightClickedPointAndPortsHome()
	{
		Start("MWFT2", "TrollCharscript");
		Do("frames 3", "rclick 1160 540", "frames 150");
		// The walk ends within 0.7 short of the clicked x 163.
		Assert.InRange(At("Player").x, 162.3f, 163);
		Do("key z", "frames 1");
		Assert.Equal((138, 138), (At("Player").x, At("Player").z));
	}

	[Fact]
	public void EachLessonKeyDoesItsThing()
	{
		Start("MWFT2");
		Do("frames 2", "key b", "frames 1");
		// B moves the Player to (130,1,140).
		Assert.Equal(new Vector3(130, 1, 140), At("Player"));

		Start("Lessons");
		Do("frames 10");
		float y = At("Lesson").y;
		// J lifts the Lesson object more than 1 unit above where it stood.
		Do("key j", "frames 20");
		Assert.True(At("Lesson").y > y + 1);
		Do("frames 70"); // the 1.4 s of the lift are over and it stands on the ground again
		Assert.Equal(y, At("Lesson").y, 1);
		Do("key z", "frames 1");
		Assert.Equal(0.5f, Time.timeScale);
		Do("frames 560"); // the slow motion's 4 s of game time are over
		Assert.Equal(1f, Time.timeScale);
		// V sends it to the point under the cursor, x 15 in this scene.
		Do("move 1060 540", "key v", "frames 1");
		Assert.Equal(15, At("Lesson").x, 1);
		Do("key 3", "frames 1");
		Assert.Equal(1, Count("MirrorStone(Clone)"));
		// Pressing fire1 at one point and releasing it 100 pixels to the right places the object
		// at (25,0,5).
		Do("move 1160 640", "hold fire1", "frames 1", "move 1260 640", "frames 1", "release fire1", "frames 1");
		Assert.Equal(new Vector3(25, 0, 5), At("PlacedObject(Clone)"));
		// Dragging with mouse button 0 from x 1160 to 1200 carries the DragBox to x 22.
		Do("move 1160 540", "hold mouse 0", "frames 1", "move 1200 540", "frames 1", "release mouse 0", "frames 1");
		Assert.Equal(22, At("DragBox").x, 1);
	}

	[Fact]
	public void SpellIconDuringAWaveLetsADoubleTapCastAtAnEnemyForItsMana()
	{
		Start("MWFT2");
		Do("frames 2");
		var s = Get<Status>("Player");
		Status orc = Orc(163, 132).GetComponent<Status>();
		// Before the wave and the spell icon, a double tap casts nothing and costs no mana.
		Do("tap 1160 540 2", "frames 1");
		Assert.Equal(100, s.mana);
		// The sandwatch starts the wave and the spell icon arms the cast; the double tap then
		// spends 10 mana on one projectile, which takes 20 of the orc's health once it arrives.
		Do("click sandwatchStyle", "frames 1", "click spellStyle", "frames 1", "tap 1160 540 2", "frames 2");
		Assert.Equal(90, s.mana);
		Assert.Equal(1, Count("SpellProjectile(Clone)"));
		Do("frames 60");
		Assert.Equal(80, orc.health);
		s.mana = 5;
		// With 5 mana, under the cost of 10, nothing is cast and nothing spent.
		Do("tap 1160 540 2", "frames 1");
		Assert.Equal(5, s.mana);
		Assert.Equal(0, Count("SpellProjectile(Clone)"));
	}

	[Fact]
	public void EachAvatarFiresItsOwnWeaponTheTrollsSpellTheSpellAtTheHitAndTheHomingRocket()
	{
		Start("MWFT2", "TrollCharscript");
		Orc(163, 132);
		// The troll casts with fire1 at the cursor, for the same 10 mana.
		Do("frames 2", "click sandwatchStyle", "frames 1", "click spellStyle", "frames 60", "move 1160 540", "key fire1", "frames 30");
		Assert.Equal(90, Get<Status>("Player").mana);
		Assert.Equal(1, Count("SpellProjectile(Clone)"));

		Start("MWFT2", "CharScript2");
		Status orc = Orc(163, 132).GetComponent<Status>();
		Do("frames 2", "click sandwatchStyle", "frames 1", "click spellStyle", "frames 1", "tap 1160 540 2", "frames 2");
		// CharScript2 ends at 85 rather than 90, and the orc is already 20 down two frames after
		// the tap.
		Assert.Equal(85, Get<Status>("Player").mana);
		Assert.Equal(80, orc.health); // the spell appears at the hit point
		Rigidbody rocket = Find("Rocket(Clone)").GetComponent<Rigidbody>();
		// One rocket has left the launcher's 20.
		Assert.Equal(19, Get<RocketLauncher>("RocketLauncher").ammoCount);
		Assert.True(rocket.transform.forward.x > 0.9f, "the rocket turns to the enemy");
		Assert.True(rocket.velocity.y > 0, "its explosion lifts it");
		Do("frames 60");
		// The rocket is gone within 60 frames.
		Assert.Null(Find("Rocket(Clone)"));
	}

	[Fact]
	public void SkillTreeOpensFromLevel3AndADoubleTapLearnsWhilePointsLast()
	{
		Start("MWFT2");
		Do("frames 2", "key h", "frames 1");
		var tree = Get<SkillsTree>("Player");
		// At level 1, H does not open the tree.
		Assert.False(tree.showSkillsTree);
		Get<Status>("Player").level = 3;
		Do("frames 1", "key h", "frames 1", "move 560 180", "gui");
		Assert.True(tree.showSkillsTree);
		Assert.True(Drawn("+20/40/60/80/100 Health"));
		// A single tap learns nothing; a double tap learns the first skill, while the double tap
		// on the row below leaves Warlord unlearned and one point spare.
		Do("tap 562 182 1", "frames 1");
		Assert.False(tree.canOgrChampion);
		Do("tap 562 182 2", "frames 1", "tap 562 282 2", "frames 1");
		Assert.True(tree.canOgrChampion);
		Assert.False(tree.canOgrWarlord);
		Assert.Equal(1, tree.skillsPointCounter);
	}
}
