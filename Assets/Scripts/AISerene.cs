/*
 * Drives an enemy that targets the nearest "Alliance"-tagged object, may walk a waypoint graph
 * until the object named Player comes near, then chases, shoots bullets and falls back to idle.
 * Update runs a three-state machine over followState: Idle becomes Moving when the target is close
 * enough or the enemy has lost health; Moving becomes Pausing inside approachDistance and starts
 * the Attack coroutine. While Attack holds freeze, Update does nothing, and Attack ends in
 * CheckDistance, which either chains another Attack or resumes the chase. Flinch cancels any
 * pending shot and starts KnockBack, whose flinch flag also halts Update for 0.2 seconds.
 */
#pragma warning disable 109

using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
[RequireComponent(typeof(Status))]
public class AISerene : MonoBehaviour
{
	/// <summary>
	/// Receives the Run, IdleShort, Dive, Speed and Direction parameters; the legacy `animation`
	/// component plays the clips separately.
	/// </summary>
	protected Animator animator;

	public Transform followTarget;

	public float approachDistance;

	public float detectRange;

	public float lostSight;

	public float speed;

	public AnimationClip movingAnimation;

	public AnimationClip idleAnimation;

	public AnimationClip idleAnimation2;

	public AnimationClip attackAnimation;

	public AnimationClip hurtAnimation;

	public AnimationClip runAnimation;

	public float pickNextWaypointDistance;

	public float rotationSpeed;

	private bool flinch;

	public bool stability;

	public bool freeze;

	public bool cleverOrcs;

	public float moveAvoid;

	public bool trollAI1;

	public Transform bulletPrefab;

	public Transform attackPoint;

	public AudioClip strikeEffekt;

	public float attackCast;

	public float attackDelay;

	public bool easyWayPointBoolean;

	/// <summary>
	/// Read and written by Update, Flinch and CheckDistance; Attack only reads the flags below, so
	/// Update's early returns keep the state unchanged while they are set.
	/// </summary>
	private SereneAIChar followState;

	private float distance;

	/// <summary>
	/// Copied from Status once in Start, so later changes to Status do not reach the bullets this
	/// enemy fires.
	/// </summary>
	private int atk;

	private int matk;

	private Vector3 knock;

	/// <summary>
	/// Set by Flinch and cleared at the start of each Attack; if it is set during the cast delay,
	/// that cast fires no bullet.
	/// </summary>
	private bool cancelAttack;

	public bool isWalking;

	public float walkAudioSpeed;

	public float walkAudioTimer;

	public AudioClip soundStep;

	public bool canJump;

	public float springTimer;

	public bool canDarkPassanger;

	public float darkPassangerCountDown;

	public Transform darkPassangers;

	public GameObject callDarkPassangerEffect;

	public float darkWandererCountDown;

	public bool canDarkWanderer;

	public GameObject darkWandererEffect;

	public AudioClip lightningSoundEffekt;

	public int strikeCounter;

	public GameObject thunderEffect;

	public AudioClip strikeFiveEffekt;

	public float timerProber;

	public float DirectionDampTime;

	public AISerene()
	{
		approachDistance = 2f;
		detectRange = 15f;
		lostSight = 100f;
		speed = 4f;
		pickNextWaypointDistance = 2f;
		rotationSpeed = 5f;
		attackCast = 0.3f;
		attackDelay = 0.5f;
		knock = Vector3.zero;
		walkAudioSpeed = 0.6f;
		canJump = true;
		canDarkPassanger = true;
		canDarkWanderer = true;
		DirectionDampTime = 0.25f;
	}

	public virtual void Start()
	{
		animator = (Animator)GetComponent(typeof(Animator));
		if (animator.layerCount >= 4)
		{
			animator.SetLayerWeight(1, 1);
		}
		gameObject.tag = "Enemy";
		// Only when no target was set in the Inspector is the nearest Alliance object used, and
		// only then can patrolling start here.
		if (!followTarget)
		{
			GameObject closest = FindClosest();
			followTarget = closest ? closest.transform : null;
			if (easyWayPointBoolean)
			{
				StartCoroutine(Patrol());
			}
		}
		if (!attackPoint)
		{
			attackPoint = transform;
		}
		atk = ((Status)GetComponent(typeof(Status))).atk;
		matk = ((Status)GetComponent(typeof(Status))).matk;
		followState = SereneAIChar.Idle;
		animation.Play(idleAnimation.name);
		// Layer 10 sits above the idle and movement clips, so the hurt clip plays over them
		// instead of waiting for them.
		animation[hurtAnimation.name].layer = 10;
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so clip is 0 or 1; the result of Play is
	/// reported only for the first clip, and the second clip always yields false.
	/// </summary>
	public virtual bool AnimateIdle()
	{
		int clip = UnityEngine.Random.Range(0, 2);
		bool played;
		if (clip == 0)
		{
			played = animation.Play(idleAnimation.name);
		}
		else
		{
			animation.Play(idleAnimation2.name);
			played = false;
		}
		return played;
	}

	/// <summary>
	/// Starts at the closest waypoint and advances whenever within pickNextWaypointDistance; the
	/// loop ends once Player is within detectRange but leaves followState to Update. If no Player
	/// object exists at the start, detection never ends the loop.
	/// </summary>
	public virtual IEnumerator Patrol()
	{
		GameObject player = GameObject.Find("Player");
		AutoWayPoint curWayPoint = AutoWayPoint.FindClosest(transform.position);
		while (true)
		{
			Vector3 waypointPosition = curWayPoint.transform.position;
			if (Vector3.Distance(waypointPosition, transform.position) <= pickNextWaypointDistance)
			{
				curWayPoint = PickNextWaypoint(curWayPoint);
			}
			if (player && Vector3.Distance(player.transform.position, transform.position) <= detectRange)
			{
				break;
			}
			MoveTowards(waypointPosition);
			yield return null;
		}
	}

	/// <summary>
	/// Under 0.5 horizontal units it sends speed 0, and that SendMessage requires a receiver.
	/// Otherwise it turns gradually and scales speed by facing: 60° off gives dot 0.5, so speed 4
	/// sends 2, and facing away clamps to 0.
	/// </summary>
	public virtual void MoveTowards(Vector3 position)
	{
		Vector3 direction = position - transform.position;
		direction.y = 0;
		if (!(direction.magnitude >= 0.5f))
		{
			SendMessage("SetSpeed", 0f);
			return;
		}
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
		// Keeps only the yaw, so the Slerp toward a raised or lowered point never tilts the body.
		transform.eulerAngles = new Vector3(0f, transform.eulerAngles.y, 0f);
		Vector3 lhs = transform.TransformDirection(Vector3.forward);
		float speedFactor = Vector3.Dot(lhs, direction.normalized);
		speedFactor = Mathf.Clamp01(speedFactor);
		animator.SetBool("Run", true);
		SendMessage("SetSpeed", speed * speedFactor, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Returns the connected waypoint that lies most in front of the current facing. bestDot starts
	/// at -10, below any dot product of unit vectors, so any neighbour other than the current
	/// waypoint wins; with none, the current waypoint comes back.
	/// </summary>
	public virtual AutoWayPoint PickNextWaypoint(AutoWayPoint currentWaypoint)
	{
		Vector3 rhs = transform.TransformDirection(Vector3.forward);
		AutoWayPoint result = currentWaypoint;
		float bestDot = -10f;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(currentWaypoint.connected);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			AutoWayPoint autoWayPoint = (AutoWayPoint)((current is AutoWayPoint) ? current : RuntimeServices.Coerce(current, typeof(AutoWayPoint)));
			Vector3 normalized = Vector3.Normalize(autoWayPoint.transform.position - transform.position);
			UnityRuntimeServices.Update(enumerator, autoWayPoint);
			float dot = Vector3.Dot(normalized, rhs);
			if (!(dot > bestDot) || !(autoWayPoint != currentWaypoint))
			{
				continue;
			}
			bestDot = dot;
			result = autoWayPoint;
			UnityRuntimeServices.Update(enumerator, autoWayPoint);
		}
		return result;
	}

	public virtual Vector3 GetDestination()
	{
		// Uses the target's position at this object's height, so the distances taken from it
		// ignore height differences.
		Vector3 result = followTarget.position;
		result.y = transform.position.y;
		return result;
	}

	public virtual void Update()
	{
		// Whenever any Alliance object exists, the target is swapped for the nearest one every
		// frame, even during an attack.
		if (GameObject.FindGameObjectsWithTag("Alliance").Length > 0)
		{
			followTarget = FindClosest().transform;
		}
		if (flinch)
		{
			return;
		}
		if (freeze)
		{
			return;
		}
		if (!followTarget)
		{
			return;
		}
		walkAudioTimer += Time.deltaTime;
		if (isWalking && !(walkAudioTimer <= walkAudioSpeed))
		{
			audio.PlayOneShot(soundStep, 0.1f);
			walkAudioTimer = 0;
		}
		moveAvoid += Time.deltaTime;
		if (followState == SereneAIChar.Moving)
		{
			// Inside approachDistance the chase stops and a single Attack starts; CheckDistance
			// decides what comes after it.
			if ((followTarget.position - transform.position).magnitude <= approachDistance)
			{
				followState = SereneAIChar.Pausing;
				animator.SetBool("IdleShort", true);
				isWalking = false;
				StartCoroutine(Attack());
				return;
			}
			// Giving up the chase restores full health, then restarts waypoint patrol, or in the
			// MobaAI level hands over to AIMoba4's Patrol.
			if ((followTarget.position - transform.position).magnitude >= lostSight)
			{
				((Status)GetComponent(typeof(Status))).health = ((Status)GetComponent(typeof(Status))).maxHealth;
				followState = SereneAIChar.Idle;
				animator.SetBool("IdleShort", true);
				isWalking = false;
				if (easyWayPointBoolean)
				{
					StartCoroutine(Patrol());
				}
				else if (Application.loadedLevelName.Equals("MobaAI"))
				{
					StartCoroutine(((AIMoba4)GetComponent(typeof(AIMoba4))).Patrol());
				}
				return;
			}
			float speedX = speed;
			float speedY = speed;
			Vector3 position = followTarget.position;
			position.y = transform.position.y;
			transform.LookAt(position);
			// With speed 4, Speed is set to 4*4+4*4 = 32 and Direction is damped toward 4 over
			// DirectionDampTime.
			animator.SetFloat("Speed", speedX * speedX + speedY * speedY);
			animator.SetFloat("Direction", speedX, DirectionDampTime, Time.deltaTime);
			return;
		}
		if (followState == SereneAIChar.Pausing)
		{
			Vector3 position2 = followTarget.position;
			position2.y = transform.position.y;
			transform.LookAt(position2);
			// Stays in Pausing while the target is within approachDistance; Attack's CheckDistance
			// may also move it on.
			distance = (transform.position - GetDestination()).magnitude;
			if (!(distance <= approachDistance))
			{
				followState = SereneAIChar.Moving;
				animator.SetBool("Dive", true);
			}
			return;
		}
		if (followState == SereneAIChar.Idle)
		{
			Vector3 position3 = followTarget.position;
			// The y component now holds this object's height minus the target's, so the test below
			// limits the vertical gap to 4 units.
			position3.y = transform.position.y - position3.y;
			int healthLost = ((Status)GetComponent(typeof(Status))).maxHealth - ((Status)GetComponent(typeof(Status))).health;
			distance = (transform.position - GetDestination()).magnitude;
			// With detectRange 15, a target 10 units away and 2 units higher starts the chase; one
			// 20 units away does so only once more than 5 health is lost.
			if (!(distance >= detectRange) && !(Mathf.Abs(position3.y) > 4f) || healthLost > 5)
			{
				followState = SereneAIChar.Moving;
				animator.SetBool("Dive", true);
			}
		}
	}

	/// <summary>
	/// Does nothing when stability is set; otherwise it needs a followTarget to face, knocks the
	/// enemy toward its back and forces the chase state.
	/// </summary>
	public virtual void Flinch(Vector3 dir)
	{
		if (stability)
		{
			return;
		}
		cancelAttack = true;
		Vector3 position = followTarget.position;
		position.y = transform.position.y;
		transform.LookAt(position);
		knock = transform.TransformDirection(Vector3.back);
		StartCoroutine(KnockBack());
		animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
		followState = SereneAIChar.Moving;
		animator.SetBool("Dive", true);
	}

	/// <summary>
	/// For 0.2 seconds Update returns early and a newly started Attack exits at once.
	/// </summary>
	public virtual IEnumerator KnockBack()
	{
		flinch = true;
		yield return new WaitForSeconds(0.2f);
		flinch = false;
	}

	/// <summary>
	/// Timeline: freeze, wait attackCast, play the strike sound, fire unless flinched or cancelled,
	/// wait attackDelay, unfreeze, then CheckDistance.
	/// </summary>
	public virtual IEnumerator Attack()
	{
		cancelAttack = false;
		if (flinch)
		{
			yield break;
		}
		freeze = true;
		animator.SetBool("Dive", true);
		yield return new WaitForSeconds(attackCast);
		audio.PlayOneShot(strikeEffekt, 0.4f);
		// A flinch during the cast ends here without CheckDistance, leaving the Moving state that
		// Flinch set.
		if (flinch)
		{
			freeze = false;
			yield break;
		}
		if (!cancelAttack)
		{
			Transform bullet = (Transform)UnityEngine.Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
			// The bullet hurts the Alliance side.
			((BulletStatus)bullet.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Alliance");
			// Counts only bullets actually fired.
			strikeCounter++;
		}
		yield return new WaitForSeconds(attackDelay);
		freeze = false;
		animator.SetBool("Dive", true);
		CheckDistance();
	}

	/// <summary>
	/// With the target still within approachDistance another Attack starts at once, so attacks
	/// repeat for as long as the target stays close.
	/// </summary>
	public virtual void CheckDistance()
	{
		if (!followTarget)
		{
			animator.SetBool("IdleShort", true);
			isWalking = false;
			followState = SereneAIChar.Idle;
		}
		else if (!((followTarget.position - transform.position).magnitude > approachDistance))
		{
			Vector3 position = followTarget.position;
			position.y = transform.position.y;
			transform.LookAt(position);
			StartCoroutine(Attack());
		}
		else
		{
			followState = SereneAIChar.Moving;
			animator.SetBool("Dive", true);
		}
	}

	/// <summary>
	/// Squared distances keep the same order as real ones; a strict comparison keeps the first of
	/// tied objects, and the result is null when no Alliance object exists.
	/// </summary>
	public virtual GameObject FindClosest()
	{
		GameObject[] allies = null;
		allies = GameObject.FindGameObjectsWithTag("Alliance");
		if (allies == null)
		{
			return null;
		}
		GameObject result = null;
		float closestSqrDistance = float.PositiveInfinity;
		Vector3 position = transform.position;
		foreach (GameObject ally in allies)
		{
			Vector3 offset = ally.transform.position - position;
			float sqrMagnitude = offset.sqrMagnitude;
			if (!(sqrMagnitude >= closestSqrDistance))
			{
				result = ally;
				closestSqrDistance = sqrMagnitude;
			}
		}
		return result;
	}

	public virtual IEnumerator Wait()
	{
		yield return new WaitForSeconds(1f);
	}

	public virtual void Main()
	{
	}
}
