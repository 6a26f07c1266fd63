/*
 * Drives an enemy that hunts the nearest "Alliance"-tagged object with a NavMeshAgent. It chases,
 * idles when out of range, turns and attacks up close, and steps back when nearer than one unit.
 * Update reads timers and flags every frame and starts coroutines, and each attack coroutine
 * clears canAttack until it finishes, so two attacks never overlap. The three attacks fire bullets
 * against the Alliance side with rising damage, and a physics jump starts once two seconds of
 * chasing have built up. Start must run before Update because it caches the agent, its speed and
 * the attack stats.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NavMDeadBarbar : MonoBehaviour
{

	private UnityEngine.NavMeshAgent navComponent;

	private UnityEngine.Transform followTarget;

	/// <summary>
	/// Horizontal distance to the target, recomputed each Update from GetDestination.
	/// </summary>
	private float distance;
	public float detectRange;

	/// <summary>
	/// Agent speed cached at Start; Update zeroes the agent when idle and restores this value when
	/// chasing, and backing off moves at 40% of it.
	/// </summary>
	private float speed;
    /// <summary>
    /// Radius at which chasing stops and attacks begin; a target within one unit makes the enemy
    /// back away instead.
    /// </summary>
    public float approachDistance;

    public UnityEngine.Transform bulletPrefab;
	public UnityEngine.Transform attackPoint;

	/// <summary>
	/// Attack stats copied once from the Status component at Start; later changes to Status are not
	/// picked up.
	/// </summary>
	private int atk;
	private int matk;

	/// <summary>
	/// Cleared by each attack coroutine for its two seconds (one of windup, one of recovery), so
	/// only one attack runs at a time.
	/// </summary>
	public bool canAttack;

	public bool canJump;

	/// <summary>
	/// Seconds spent chasing since the last jump; it grows only in the chase branch, starts a Jump
	/// at 2 and is zeroed by Jump, and at 30 the chase branch is no longer taken.
	/// </summary>
	public float springTimer;
	/// <summary>
	/// Seconds of chasing toward the middle attack; at 5 it enables canMiddleAttack and blocks the
	/// normal Attack until AttackMiddle zeroes it.
	/// </summary>
	public float attackMiddleCountDown;

    public bool canMiddleAttack;

    public bool canDoubleAttack;

    /// <summary>
    /// Same role for DoubleAttack, with a 12-second threshold.
    /// </summary>
    public float doubleAttackCounter;

    /// <summary>
    /// Defaults for a new component: detection radius 15, with attacking and jumping allowed.
    /// </summary>
    public NavMDeadBarbar()
    {
        detectRange = 15;
        canAttack = true;
        canJump = true;
    }

    public virtual void Start()
    {
        // With no target yet, pick the nearest Alliance object; a target that is already set only
        // gets the idle pose.
        if (!followTarget)
            followTarget = ClosestTransform();
        else
            animation.CrossFade("idle", 0.2f);
        navComponent = (UnityEngine.NavMeshAgent)transform.GetComponent(typeof(UnityEngine.NavMeshAgent));
        speed = navComponent.speed;
        atk = ((Status)GetComponent(typeof(Status))).atk;
        matk = ((Status)GetComponent(typeof(Status))).matk;
    }

    public virtual void Update()
    {
        // Searched again every frame because the target can be destroyed; with nothing found the
        // enemy does nothing this frame.
        if (!followTarget)
            followTarget = ClosestTransform();
        if (!followTarget)
            return;
        distance = (transform.position - GetDestination()).magnitude;
        // Chase branch: target in range but beyond approachDistance, and springTimer still under
        // 30. The three timers advance only here, so time spent standing or attacking does not
        // count toward jumps or special attacks.
        if (distance < detectRange && distance > approachDistance && springTimer < 30)
        {
            springTimer += Time.deltaTime;
            attackMiddleCountDown += Time.deltaTime;
            doubleAttackCounter += Time.deltaTime;
            navComponent.SetDestination(followTarget.position);
            navComponent.speed = speed;
            animation.CrossFade("run", 0.2f);
        }
        else if (!(distance < detectRange))
        {
            // Out of detection range: freeze the agent and idle.
            navComponent.speed = 0;
            animation.CrossFade("idle", 0.2f);
        }
        else
        {
            // A normal attack needs the target within approachDistance but more than one unit
            // away, and is held back once either special timer reaches its threshold so that the
            // special attack fires instead. Example: attackMiddleCountDown at 5.2 blocks this
            // branch until AttackMiddle resets it.
            if ((followTarget.position - transform.position).magnitude <= approachDistance
                && (followTarget.position - transform.position).magnitude > 1
                && attackMiddleCountDown < 5
                && doubleAttackCounter < 12)
            {
                // The target point is moved to the enemy's own height so the enemy turns only
                // around the vertical axis.
                UnityEngine.Vector3 targetPos = followTarget.position;
                targetPos.y = transform.position.y;
                transform.LookAt(targetPos);
                if (canAttack)
                {
                    animation.CrossFade("idle", 0.2f);
                    StartCoroutine_Auto(Attack());
                }
            }
            else if ((followTarget.position - transform.position).magnitude <= 1)
            {
                // Too close: push backwards along the local back direction at 40% speed while
                // still facing the target. Example: speed 5 gives 2 units per second.
                UnityEngine.Vector3 forward = transform.TransformDirection(UnityEngine.Vector3.back);
                navComponent.Move(forward * speed * 0.4f * Time.deltaTime);
                UnityEngine.Vector3 targetPos = followTarget.position;
                targetPos.y = transform.position.y;
                transform.LookAt(targetPos);
            }
        }
        // This check is separate from the branch above, so it can fire in the same frame as
        // chasing; canJump stops a second jump from starting while one is running.
        if (distance < detectRange && distance > approachDistance && springTimer >= 2)
        {
            UnityEngine.Vector3 targetPos = followTarget.position;
            targetPos.y = transform.position.y;
            transform.LookAt(targetPos);
            if (canJump)
            {
                animation.CrossFade("idle", 0.2f);
                StartCoroutine_Auto(Jump());
            }
        }
        // Checked before the middle attack, so when both are ready in the same frame the double
        // attack wins: it clears canAttack at once and the middle attack waits.
        if (canDoubleAttack)
        {
            if ((followTarget.position - transform.position).magnitude <= approachDistance)
            {
                UnityEngine.Vector3 targetPos = followTarget.position;
                targetPos.y = transform.position.y;
                transform.LookAt(targetPos);
                if (canAttack)
                {
                    animation.CrossFade("idle", 0.2f);
                    StartCoroutine_Auto(DoubleAttack());
                }
            }
        }
        if ((followTarget.position - transform.position).magnitude <= approachDistance && canMiddleAttack)
        {
            UnityEngine.Vector3 targetPos = followTarget.position;
            targetPos.y = transform.position.y;
            transform.LookAt(targetPos);
            if (canAttack)
            {
                animation.CrossFade("idle", 0.2f);
                StartCoroutine_Auto(AttackMiddle());
            }
        }
        // The thresholds switch the special attacks on; their coroutines switch them off and zero
        // the timers.
        if (attackMiddleCountDown >= 5)
            canMiddleAttack = true;
        if (doubleAttackCounter >= 12)
            canDoubleAttack = true;
    }

    /// <summary>
    /// Target position lowered or raised to the enemy's height, so distance ignores vertical
    /// offset.
    /// </summary>
    public virtual UnityEngine.Vector3 GetDestination()
    {
        UnityEngine.Vector3 targetPos = followTarget.position;
        targetPos.y = transform.position.y;
        return targetPos;
    }

    /// <summary>
    /// Scans every Alliance-tagged object and compares squared distances, which keeps the same
    /// order without square roots. Ties keep the first object found, and with no tagged objects the
    /// result is null.
    /// </summary>
    public virtual UnityEngine.GameObject FindClosest()
    {
        UnityEngine.GameObject[] gos = GameObject.FindGameObjectsWithTag("Alliance");
        if (gos == null)
            return null;
        UnityEngine.GameObject closest = null;
        float distance = Mathf.Infinity;
        UnityEngine.Vector3 position = transform.position;
        foreach (UnityEngine.GameObject go in gos)
        {
            UnityEngine.Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }

    /// <summary>
    /// Returns null when FindClosest finds nothing, which clears followTarget wherever the result
    /// is assigned.
    /// </summary>
    private UnityEngine.Transform ClosestTransform()
    {
        UnityEngine.GameObject closest = FindClosest();
        return closest ? closest.transform : null;
    }

    /// <summary>
    /// One-second windup, a bullet spawned at attackPoint with base damage, then one second of
    /// recovery. It then retargets to whichever object is now closest and allows attacks again.
    /// </summary>
    public virtual IEnumerator Attack()
    {
        canAttack = false;
        animation.CrossFade("attack01", 0.6f);
        yield return new WaitForSeconds(1);
        UnityEngine.Transform bulletShootout = (UnityEngine.Transform)Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
        // The bullet hurts the Alliance side.
        ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Alliance");
        yield return new WaitForSeconds(1);
        animation.CrossFade("run", 0.2f);
        followTarget = ClosestTransform();
        canAttack = true;
    }

    /// <summary>
    /// Hands the body to physics for one second: gravity on and an impulse of 10 up and 10 forward
    /// in local space, then back to kinematic. Zeroing springTimer at the end restarts the
    /// two-second count.
    /// </summary>
    public virtual IEnumerator Jump()
    {
        canJump = false;
        rigidbody.isKinematic = false;
        animation.CrossFade("jump", 0.4f);
        rigidbody.useGravity = true;
        rigidbody.AddRelativeForce(new UnityEngine.Vector3(0, 10, 10), UnityEngine.ForceMode.Impulse);
        yield return new WaitForSeconds(1);
        rigidbody.isKinematic = true;
        rigidbody.useGravity = false;
        canJump = true;
        springTimer = 0;
    }

    /// <summary>
    /// Same pattern as Attack with another animation and 20 extra damage (atk 30 gives 50). It also
    /// zeroes doubleAttackCounter and disables itself until the counter reaches 12 again.
    /// </summary>
    public virtual IEnumerator DoubleAttack()
    {
        canAttack = false;
        animation.CrossFade("attack02", 0.4f);
        yield return new WaitForSeconds(1);
        UnityEngine.Transform bulletShootout = (UnityEngine.Transform)Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
        // The bullet hurts the Alliance side.
        ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk + 20, matk, "Alliance");
        yield return new WaitForSeconds(1);
        animation.CrossFade("run", 0.2f);
        followTarget = ClosestTransform();
        canAttack = true;
        doubleAttackCounter = 0;
        canDoubleAttack = false;
    }

    /// <summary>
    /// Same pattern with 50 extra damage (atk 30 gives 80); it zeroes the middle-attack timer and
    /// clears its flag.
    /// </summary>
    public virtual IEnumerator AttackMiddle()
    {
        canAttack = false;
        animation.CrossFade("attack03", 0.4f);
        yield return new WaitForSeconds(1);
        UnityEngine.Transform bulletShootout = (UnityEngine.Transform)Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
        // The bullet hurts the Alliance side.
        ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk + 50, matk, "Alliance");
        yield return new WaitForSeconds(1);
        animation.CrossFade("run", 0.2f);
        followTarget = ClosestTransform();
        canAttack = true;
        attackMiddleCountDown = 0;
        canMiddleAttack = false;
    }

    /// <summary>
    /// Plays idle without a target, starts Attack when the target is within approachDistance, and
    /// otherwise plays run.
    /// </summary>
    public virtual void CheckDistance()
    {
        if (!followTarget)
            animation.CrossFade("idle", 0.2f);
        else
        {
            float distance = (followTarget.position - transform.position).magnitude;
            if (distance <= approachDistance)
                StartCoroutine_Auto(Attack());
            else
                animation.CrossFade("run", 0.2f);
        }
    }
}
