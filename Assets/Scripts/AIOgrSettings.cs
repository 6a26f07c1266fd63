/*
 * Controls a tagged combat unit that chases and hits the nearest object carrying enemyTargetTag.
 * Awake and Start stack stat and range bonuses from the player's SkillsTree, held weapon, weather
 * and UnitsManagement onto this object's Status. Update runs an Idle/Moving/Pausing follow machine
 * and starts the Attack coroutine once the target is within approachDistance. Attack freezes
 * movement, spawns a bullet prefab carrying the cached atk/matk, then hands control to
 * CheckDistance to attack again or resume moving. The freeze, flinch and cancelAttack flags are
 * shared between Update, Flinch and the coroutines, so any of them can interrupt the others.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class AIOgrSettings : MonoBehaviour
{
	/// <summary>
	/// Unity applies serialized Inspector values after construction, so these act only as defaults
	/// for fields not set on the prefab or in the scene.
	/// </summary>
	public AIOgrSettings()
	{
		this.approachDistance = 2f;
		this.detectRange = 15f;
		this.lostSight = 100f;
		this.speed = 4f;
		this.attackMeeleCast = 0.5f;
		this.attackMeeleAfter = 0.2f;
		this.attackCast = 0.3f;
		this.attackDelay = 0.5f;
		this.knock = Vector3.zero;
		// Compared with Status.health each frame, so a unit spawned with health below 120 starts
		// Damage on its first Update.
		this.healthStatus = 120;
		this.walkAudioSpeed = 0.6f;
		this.enemyTargetTag = "Enemy";
		this.allianceTag = "Alliance";
		this.alliancePlayerName = "Player";
	}

	/// <summary>
	/// Needs objects named alliancePlayerName (with SkillsTree) and "PlayerWeaponBook" (with
	/// WeaponBook). Bonuses add up: Champion plus Surviver gives +150 health and maxHealth, Berserk
	/// plus Warrior +7 atk, Warlord plus UnholyProtection +2 def.
	/// </summary>
	public  virtual  void Awake()
	{
		this.player = GameObject.Find(this.alliancePlayerName);
		this.weaponObj = GameObject.Find("PlayerWeaponBook");
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canOgrChampion)
		{
			((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).health + 100;
			((Status)this.GetComponent(typeof(Status))).maxHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth + 100;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canOgrWarlord)
		{
			((Status)this.GetComponent(typeof(Status))).def = ((Status)this.GetComponent(typeof(Status))).def + 1;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canOgrBerserk)
		{
			((Status)this.GetComponent(typeof(Status))).atk = ((Status)this.GetComponent(typeof(Status))).atk + 5;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canOgrVeteran)
		{
			// With the default 2 this becomes 3, widening the radius at which the unit stops and
			// attacks.
			this.approachDistance = this.approachDistance + 1;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canEagleEyes)
		{
			this.detectRange = this.detectRange + 1;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canWarrior)
		{
			((Status)this.GetComponent(typeof(Status))).atk = ((Status)this.GetComponent(typeof(Status))).atk + 2;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canSurviver)
		{
			((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).health + 50;
			((Status)this.GetComponent(typeof(Status))).maxHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth + 50;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canUnholyProtection)
		{
			((Status)this.GetComponent(typeof(Status))).def = ((Status)this.GetComponent(typeof(Status))).def + 1;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canMagicDefence)
		{
			((Status)this.GetComponent(typeof(Status))).mdef = ((Status)this.GetComponent(typeof(Status))).mdef + 1;
		}
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canNeverGiveUp)
		{
			// Default 100 becomes 110, the distance beyond which a chase is abandoned.
			this.lostSight = this.lostSight + 10;
		}
		if (((WeaponBook)this.weaponObj.GetComponent(typeof(WeaponBook))).weaponNumber == 2)
		{
			((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).health + 100;
			((Status)this.GetComponent(typeof(Status))).maxHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth + 100;
		}
		// Must run after player is assigned, since it reads the player's SkillsTree.
		this.RainingTimeBuff();
	}

	public  virtual  void Start()
	{
		// Only objects whose name contains "Ogr" get these buffs; they stack on top of the Awake
		// bonuses because Start runs after Awake.
		if (this.player != null && this.name.Contains("Ogr"))
		{
			((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).health + ((UnitsManagement)this.player.GetComponent(typeof(UnitsManagement))).ogrHealthBuff;
			((Status)this.GetComponent(typeof(Status))).maxHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth + ((UnitsManagement)this.player.GetComponent(typeof(UnitsManagement))).ogrHealthBuff;
			((Status)this.GetComponent(typeof(Status))).def = ((Status)this.GetComponent(typeof(Status))).def + ((UnitsManagement)this.player.GetComponent(typeof(UnitsManagement))).allDefBuff;
			((Status)this.GetComponent(typeof(Status))).mdef = ((Status)this.GetComponent(typeof(Status))).mdef + ((UnitsManagement)this.player.GetComponent(typeof(UnitsManagement))).allMdefBuff;
		}
		// A target set in the Inspector is kept; otherwise the nearest tagged object is used, if
		// any.
		if (!this.followTarget) {
			GameObject closest = this.FindClosest();
			if (closest != null) {
				this.followTarget = closest.transform;
			}
		}
		if (!this.attackPoint) {
			// Without an attack point, bullets spawn at the unit's own position and rotation.
			this.attackPoint = this.transform;
		}
		// Cached after every buff is applied; bullets get these copies, so later changes to Status
		// atk/matk don't reach them.
		this.atk = ((Status)this.GetComponent(typeof(Status))).atk;
		this.matk = ((Status)this.GetComponent(typeof(Status))).matk;
		this.followState = AIOgrMovements.Idle;
		this.animation.Play(this.idleAnimation.name);
		// Layer 10 lets the hurt clip play over the idle and walk clips on lower layers.
		this.animation[this.hurtAnimation.name].layer = 10;
	}

	/// <summary>
	/// Flattens the target to this unit's height so distances are horizontal: self at (0,0,0) and
	/// target at (3,5,4) give (3,0,4), distance 5.
	/// </summary>
	public virtual  Vector3 GetDestination()
	{
		Vector3 destination = this.followTarget.position;
		destination.y = this.transform.position.y;
		return destination;
	}

	public  virtual  void Update()
	{
		CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
		if (this.followTarget == null)
		{
			this.animation.CrossFade(this.idleAnimation.name, 0.2f);
		}
		if (GameObject.FindGameObjectsWithTag(this.enemyTargetTag) != null)
		{
			if (this.FindClosest() != null)
			{
				this.followTarget = this.FindClosest().transform;
			}
			else
			{
				this.animation.CrossFade(this.idleAnimation.name, 0.2f);
			}
		}
		else
		{
			this.animation.CrossFade(this.idleAnimation.name, 0.2f);
		}
		// A health value below the last recorded one means a hit was taken since Damage last
		// synced healthStatus.
		if (this.healthStatus > ((Status)this.GetComponent(typeof(Status))).health)
		{
			this.StartCoroutine(this.Damage());
		}
		GameObject[] walls;
		// While flinching, the only movement is knockback at 6 units per second along knock; over
		// the 0.2 s of KnockBack that is about 1.2 units.
		if (this.flinch)
		{
			controller.Move(this.knock * 6f * Time.deltaTime);
		}
		else if (!this.freeze)
		{
			// Step sound plays once the timer exceeds walkAudioSpeed, about every 0.6 s with the
			// default.
			if (this.isWalking && !(this.walkAudioTimer <= this.walkAudioSpeed))
			{
				this.audio.PlayOneShot(this.soundStep, 0.1f);
				this.walkAudioTimer = 0;
			}
			this.walkAudioTimer += Time.deltaTime;
			this.moveAvoid += Time.deltaTime;
			// In this one scene, Alliance units retag any "Tree" wall within 2 units as Enemy, so
			// trees in their path become targets.
			if (this.tag.Equals("Alliance") && Application.loadedLevelName.Equals("MWFT2Enemy"))
			{
				walls = null;
				walls = GameObject.FindGameObjectsWithTag("Wall");
				int i = 0;
				int count = ((System.Array)walls).Length;
				for (; i < count; i++)
				{
					if (Vector3.Distance(walls[i].transform.position, this.transform.position) < 2 && walls[i].name.Contains("Tree"))
					{
						walls[i].tag = "Enemy";
					}
				}
			}
			if (this.followTarget != null)
			{
				if (this.followState == AIOgrMovements.Moving)
				{
					// Uses the full 3D distance, unlike the Pausing branch, which uses the
					// flattened GetDestination.
					if ((this.followTarget.position - this.transform.position).magnitude <= this.approachDistance)
					{
						this.followState = AIOgrMovements.Pausing;
						this.animation.CrossFade(this.idleAnimation.name, 0.2f);
						this.isWalking = false;
						this.StartCoroutine(this.Attack());
					}
					else if ((this.followTarget.position - this.transform.position).magnitude < this.lostSight)
					{
						// Moves along the current facing and only then turns, so the new heading
						// takes effect on the next frame.
						Vector3 forward = this.transform.TransformDirection(Vector3.forward);
						controller.Move(forward * this.speed * Time.deltaTime);
						Vector3 lookTarget = this.followTarget.position;
						lookTarget.y = this.transform.position.y;
						this.transform.LookAt(lookTarget);
					}
					else
					{
						((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).maxHealth;
						// Health was just reset to maxHealth, so healthLost is zero and the Idle
						// branch won't resume the chase unless the target comes within
						// detectRange.
						this.followState = AIOgrMovements.Idle;
						this.animation.CrossFade(this.idleAnimation.name, 0.2f);
						this.isWalking = false;
					}
				}
				else if (this.followState == AIOgrMovements.Pausing)
				{
					Vector3 lookTarget = this.followTarget.position;
					lookTarget.y = this.transform.position.y;
					this.transform.LookAt(lookTarget);
					// Stays paused until horizontal distance exceeds approachDistance; repeat
					// attacks come from CheckDistance, not from here.
					this.distance = (this.transform.position - this.GetDestination()).magnitude;
					if (this.distance > this.approachDistance)
					{
						this.followState = AIOgrMovements.Moving;
						this.animation.CrossFade(this.movingAnimation.name, 0.2f);
						this.isWalking = true;
					}
				}
				else if (this.followState == AIOgrMovements.Idle && this.followTarget != null)
				{
					Vector3 vector13 = this.followTarget.position;
					// vector13.y now holds own height minus target height; chases start only
					// within 4 units vertically.
					vector13.y = this.transform.position.y - vector13.y;
					int healthLost = ((Status)this.GetComponent(typeof(Status))).maxHealth - ((Status)this.GetComponent(typeof(Status))).health;
					this.distance = (this.transform.position - this.GetDestination()).magnitude;
					// && binds tighter than ||, so any lost health starts the chase regardless of
					// range: target 20 away with detectRange 15 and health 110/120 still switches
					// to Moving.
					if (this.distance < this.detectRange && Mathf.Abs(vector13.y) <= 4 || healthLost > 0)
					{
						this.followState = AIOgrMovements.Moving;
						this.animation.CrossFade(this.movingAnimation.name, 0.2f);
						this.isWalking = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns 0 when no ally name contains "Kungfu"; otherwise parses six characters starting at
	/// index 5, so int.Parse throws on non-digits and Substring throws on names shorter than 11
	/// characters.
	/// </summary>
	public  virtual  int ReturnWorkOutLevel()
	{
		GameObject[] allies = null;
		allies = GameObject.FindGameObjectsWithTag(this.allianceTag);
		int i = 0;
		int count = ((System.Array)allies).Length;
		for (; i < count; i++) {
			if (allies[i].name.Contains("Kungfu")) {
				return int.Parse(allies[i].name.Substring(5, 6));
			}
		}
		return 0;
	}

	/// <summary>
	/// Ignored when stability is set. Reads followTarget.position, so followTarget must be non-null
	/// here.
	/// </summary>
	public  virtual  void Flinch(Vector3 dir)
	{
		if (this.stability) {
			return;
		}
		// Tells a running Attack to skip spawning its bullet.
		this.cancelAttack = true;
		Vector3 lookTarget = this.followTarget.position;
		lookTarget.y = this.transform.position.y;
		this.transform.LookAt(lookTarget);
		// Backward from a facing toward the target, so the push is away from it.
		this.knock = this.transform.TransformDirection(Vector3.back);
		this.StartCoroutine(this.KnockBack());
		this.animation.PlayQueued(this.hurtAnimation.name, QueueMode.PlayNow);
		this.followState = AIOgrMovements.Moving;
		this.animation.CrossFade(this.movingAnimation.name, 0.2f);
		this.isWalking = true;
	}

	public  virtual  IEnumerator KnockBack()
	{
		this.flinch = true;
		yield return new WaitForSeconds(0.2f);
		this.flinch = false;
	}

	/// <summary>
	/// cancelAttack is cleared first so only a Flinch during the waits can cancel this swing.
	/// </summary>
	public  virtual  IEnumerator Attack()
	{
		this.cancelAttack = false;
		if (this.flinch) {
		    yield break;
		}
		this.freeze = true;
		this.isWalking = false;
		this.animation.Play(this.attackAnimation.name);
		// The timed waits happen only for a clip whose name contains "impact"; otherwise the
		// bullet spawns in the same frame the attack starts.
		if (this.soundEffekt.name.Contains("impact")) {
			yield return new WaitForSeconds(this.attackMeeleCast);
			this.audio.PlayOneShot(this.soundEffekt, 0.4f);
			yield return new WaitForSeconds(this.attackMeeleAfter);
		}
		// A flinch during the waits aborts the swing without CheckDistance; Update's Pausing
		// branch takes over.
		if (this.flinch) {
			this.freeze = false;
			yield break;
		}
		// With canOgrKing each normal bullet counts; the attack that brings the counter to 3 also
		// fires the triple bullet below. So counter 2 gives a normal bullet (counter 3), then an
		// atk*3 bullet (counter 0).
		if (!this.cancelAttack && this.strikeCounter != 3) {
			Transform bullet = (Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, this.attackPoint.transform.position, this.attackPoint.transform.rotation);
			((BulletStatus)bullet.GetComponent(typeof(BulletStatus))).Setting(this.atk, this.matk, this.enemyTargetTag);
			if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canOgrKing) {
				this.strikeCounter++;
			}
		}
		if (!this.cancelAttack && this.strikeCounter == 3) {
			Transform tripleBullet = (Transform)UnityEngine.Object.Instantiate(this.bulletPrefab, this.attackPoint.transform.position, this.attackPoint.transform.rotation);
			((BulletStatus)tripleBullet.GetComponent(typeof(BulletStatus))).Setting(this.atk * 3, this.matk, this.enemyTargetTag);
			this.strikeCounter = 0;
		}
		// After the recovery delay, CheckDistance chooses between another attack and moving.
		yield return new WaitForSeconds(this.attackDelay);
		this.freeze = false;
		this.animation.CrossFade(this.movingAnimation.name, 0.2f);
		this.isWalking = true;
		this.CheckDistance();
	}

	/// <summary>
	/// Attacks again without touching followState, so a target that stays close is hit on repeat.
	/// </summary>
	public  virtual  void CheckDistance()
	{
		if (!this.followTarget) {
			this.animation.CrossFade(this.idleAnimation.name, 0.2f);
			this.followState = AIOgrMovements.Idle;
		}
		else
		{
			// A 3D distance, matching the Moving branch's attack check.
			float magnitude = (this.followTarget.position - this.transform.position).magnitude;
			if (magnitude <= this.approachDistance)
			{
				Vector3 lookTarget = this.followTarget.position;
				lookTarget.y = this.transform.position.y;
				this.transform.LookAt(lookTarget);
				this.StartCoroutine(this.Attack());
			}
			else
			{
				this.followState = AIOgrMovements.Moving;
				this.animation.CrossFade(this.movingAnimation.name, 0.2f);
				this.isWalking = true;
			}
		}
	}

	/// <summary>
	/// Plays the clip named "Damage" rather than hurtAnimation, then records current health so
	/// Update stops treating this hit as new.
	/// </summary>
	public  virtual  IEnumerator Damage()
	{
		if (this.followTarget != null)
		{
			Vector3 look = this.followTarget.position;
			look.y = this.transform.position.y;
			this.transform.LookAt(look);
		}
		// knock is only applied by Update while flinch is set.
		this.knock = this.transform.TransformDirection(Vector3.back);
		yield return new WaitForSeconds(0.2f);
		this.animation.CrossFade("Damage", 0.2f);
		this.healthStatus = ((Status)this.GetComponent(typeof(Status))).health;
	}

	/// <summary>
	/// Compares squared distances to avoid square roots; with strict less-than the first of equally
	/// close objects wins. Returns null when no object carries the tag, with no distance limit
	/// otherwise.
	/// </summary>
	public  virtual  GameObject FindClosest()
	{
		GameObject[] targets = null;
		targets = GameObject.FindGameObjectsWithTag(this.enemyTargetTag);
		if (targets == null) {
			return null;
		}
		GameObject closest = null;
		float closestSqrDistance = float.PositiveInfinity;
		Vector3 position = this.transform.position;
		int i = 0;
		int count = ((System.Array)targets).Length;
		for (; i < count; i++) {
			Vector3 offset = targets[i].transform.position - position;
			float sqrMagnitude = offset.sqrMagnitude;
			if (!(sqrMagnitude >= closestSqrDistance)) {
				closest = targets[i];
				closestSqrDistance = sqrMagnitude;
			}
		}
		return closest;
	}

	/// <summary>
	/// Checked once from Awake, so rain starting or stopping later doesn't change speed. The null
	/// check comes before GetComponent, so a missing Weather object just skips the buff.
	/// </summary>
	public  virtual  void RainingTimeBuff()
	{
		this.weatherWorld = GameObject.Find("Weather");
		if (((SkillsTree)this.player.GetComponent(typeof(SkillsTree))).canRainingDay && this.weatherWorld != null && ((WeatherManagement)this.weatherWorld.GetComponent(typeof(WeatherManagement))).itsRain)
		{
			this.speed = this.speed + 1;
		}
	}

	public Transform followTarget;

	public float approachDistance;

	public float detectRange;

	public float lostSight;

	public float speed;

	public AnimationClip movingAnimation;

	public AnimationClip idleAnimation;

	public AnimationClip attackAnimation;

	public AnimationClip hurtAnimation;

	public float attackMeeleCast;

	public float attackMeeleAfter;

	private bool flinch;

	/// <summary>
	/// When true, Flinch does nothing.
	/// </summary>
	public bool stability;

	/// <summary>
	/// Set by Attack for the whole swing; Update skips all movement while it is true.
	/// </summary>
	public bool freeze;

	public float moveAvoid;

	public Transform bulletPrefab;

	public Transform attackPoint;

	public float attackCast;

	public float attackDelay;

	/// <summary>
	/// Idle, Moving or Pausing; Update branches on it each frame.
	/// </summary>
	private AIOgrMovements followState;

	private float distance;

	private int atk;

	private int matk;

	private Vector3 knock;

	private bool cancelAttack;

	/// <summary>
	/// Last health Damage recorded; a lower Status.health means a new hit.
	/// </summary>
	public int healthStatus;

	public AudioClip soundEffekt;

	public bool isWalking;

	public float walkAudioSpeed;

	public float walkAudioTimer;

	public AudioClip soundStep;

	public bool isClever;

	public GameObject player;

	public GameObject weaponObj;

	/// <summary>
	/// Counts normal bullets toward the triple-damage strike; rises only with canOgrKing.
	/// </summary>
	public int strikeCounter;

	/// <summary>
	/// Tag used both for choosing targets and for telling bullets whom to hit.
	/// </summary>
	public string enemyTargetTag;

	public string allianceTag;

	public string alliancePlayerName;

	public GameObject weatherWorld;
}
