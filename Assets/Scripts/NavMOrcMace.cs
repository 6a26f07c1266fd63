/*
 * Drives an enemy that chases the nearest Alliance-tagged object over the NavMesh. It strikes with
 * a quick melee bullet when close, backs off inside one unit and jumps after long chases. Two
 * timed abilities sit on top: DarkPassanger spawns a prefab at the enemy after 24 seconds of
 * chasing, and DarkWanderer teleports the enemy beside the target after 20. All timers advance
 * only while the chase branch of Update runs. Retarget keeps the old reference when no candidate
 * exists, and Update stops the agent and idles whenever no live target remains.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NavMOrcMace : MonoBehaviour
{

	private UnityEngine.NavMeshAgent navComponent;

	private UnityEngine.Transform followTarget;

	/// <summary>
	/// Horizontal distance to the target from this Update; the DarkWanderer range check reads it as
	/// well.
	/// </summary>
	private float distance;
	public float detectRange;

	/// <summary>
	/// Agent speed cached at Start and restored when chasing, after idling has zeroed it.
	/// </summary>
	private float speed;
    public float approachDistance;

    public UnityEngine.Transform bulletPrefab;
	public UnityEngine.Transform attackPoint;

	private int atk;
	private int matk;

	public bool canAttack;

	public bool canJump;

	/// <summary>
	/// Seconds of chasing since the last jump; the chase branch stops being taken at 30, and Jump
	/// zeroes it.
	/// </summary>
	public float springTimer;
	public bool canDarkPassanger;

    /// <summary>
    /// Seconds of chasing toward the next DarkPassanger summon, which fires at 24 and resets this
    /// to 0.
    /// </summary>
    public float darkPassangerCountDown;

    /// <summary>
    /// Prefab spawned at the enemy's position by DarkPassanger; it is skipped when unassigned.
    /// </summary>
    public UnityEngine.Transform darkPassangers;

    public UnityEngine.GameObject callDarkPassangerEffect;
	public UnityEngine.GameObject callDarkWandererEffect;

	/// <summary>
	/// Seconds of chasing toward the next DarkWanderer teleport, which fires at 20.
	/// </summary>
	public float darkWandererCountDown;

    public bool canDarkWanderer;

    /// <summary>
    /// Defaults for a new component: detection radius 15, with every action allowed.
    /// </summary>
    public NavMOrcMace()
    {
        detectRange = 15;
        canAttack = true;
        canJump = true;
        canDarkPassanger = true;
        canDarkWanderer = true;
    }

    public virtual void Start()
    {
        if (!followTarget)
            Retarget();
        else
            animation.CrossFade("idle", 0.2f);
        navComponent = (UnityEngine.NavMeshAgent)transform.GetComponent(typeof(UnityEngine.NavMeshAgent));
        speed = navComponent.speed;
        atk = ((Status)GetComponent(typeof(Status))).atk;
        matk = ((Status)GetComponent(typeof(Status))).matk;
    }

    public virtual void Update()
    {
        // Searched again each frame; if there is still no target, stop the agent and idle so it
        // does not keep moving.
        if (!followTarget)
        {
            Retarget();
            if (!followTarget)
            {
                navComponent.speed = 0;
                animation.CrossFade("idle", 0.2f);
                return;
            }
        }
        distance = (transform.position - GetDestination()).magnitude;
        // Chase branch, the only place the three ability timers advance.
        if (distance < detectRange && distance > approachDistance && springTimer < 30)
        {
            springTimer += Time.deltaTime;
            darkPassangerCountDown += Time.deltaTime;
            darkWandererCountDown += Time.deltaTime;
            navComponent.SetDestination(followTarget.position);
            navComponent.speed = speed;
            animation.CrossFade("run", 0.2f);
        }
        else if (!(distance < detectRange))
        {
            navComponent.speed = 0;
            animation.CrossFade("idle", 0.2f);
        }
        else
        {
            // Melee range runs from approachDistance down to one unit, measured in 3D; any closer
            // and the enemy backs off at 40% speed.
            if ((followTarget.position - transform.position).magnitude <= approachDistance
                && (followTarget.position - transform.position).magnitude > 1)
            {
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
                UnityEngine.Vector3 forward = transform.TransformDirection(UnityEngine.Vector3.back);
                navComponent.Move(forward * speed * 0.4f * Time.deltaTime);
                UnityEngine.Vector3 targetPos = followTarget.position;
                targetPos.y = transform.position.y;
                transform.LookAt(targetPos);
            }
            else if (distance < detectRange && distance > approachDistance && springTimer >= 15)
            {
                // Reached only when the target is beyond approachDistance but the chase branch was
                // skipped, which means springTimer has reached 30; Jump then zeroes it so chasing
                // resumes.
                UnityEngine.Vector3 targetPos = followTarget.position;
                targetPos.y = transform.position.y;
                transform.LookAt(targetPos);
                if (canJump)
                {
                    animation.CrossFade("idle", 0.2f);
                    StartCoroutine_Auto(Jump());
                }
            }
        }
        // Zeroing the countdown before the coroutine starts keeps the next frame from starting
        // another summon, so one runs per 24 seconds of chasing.
        if (canDarkPassanger && darkPassangerCountDown >= 24)
        {
            canDarkPassanger = false;
            darkPassangerCountDown = 0;
            StartCoroutine_Auto(DarkPassanger());
            canDarkPassanger = true;
        }
        // The teleport needs 20 seconds of chasing and the target inside detectRange as measured
        // this frame.
        if (canDarkWanderer && darkWandererCountDown >= 20 && distance < detectRange)
            DarkWanderer();
    }

    /// <summary>
    /// Target position moved to the enemy's height, so distance ignores vertical offset.
    /// </summary>
    public virtual UnityEngine.Vector3 GetDestination()
    {
        UnityEngine.Vector3 targetPos = followTarget.position;
        targetPos.y = transform.position.y;
        return targetPos;
    }

    /// <summary>
    /// Scans every Alliance-tagged object and compares squared distances to skip square roots. Ties
    /// keep the first object found, and with no tagged objects the result is null.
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
    /// Replaces followTarget only when a candidate exists; otherwise the old reference stays, and
    /// Update's check on it decides whether to idle.
    /// </summary>
    private void Retarget()
    {
        UnityEngine.GameObject closest = FindClosest();
        if (closest)
            followTarget = closest.transform;
    }

    /// <summary>
    /// Fast melee: 0.4 s windup, a bullet at attackPoint with base damage, then 0.3 s of recovery.
    /// It then retargets and allows attacks again, 0.7 s in all.
    /// </summary>
    public virtual IEnumerator Attack()
    {
        canAttack = false;
        animation.CrossFade("sword attack", 0.4f);
        yield return new WaitForSeconds(0.4f);
        UnityEngine.Transform bulletShootout = (UnityEngine.Transform)Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
        // The bullet hurts the Alliance side.
        ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Alliance");
        yield return new WaitForSeconds(0.3f);
        animation.CrossFade("run", 0.2f);
        Retarget();
        canAttack = true;
    }

    /// <summary>
    /// One second of physics flight from a local impulse of 10 up and 10 forward. Then "falling"
    /// plays as the body goes back to kinematic and springTimer is zeroed.
    /// </summary>
    public virtual IEnumerator Jump()
    {
        canJump = false;
        rigidbody.isKinematic = false;
        animation.CrossFade("jump", 0.4f);
        rigidbody.useGravity = true;
        rigidbody.AddRelativeForce(new UnityEngine.Vector3(0, 10, 10), UnityEngine.ForceMode.Impulse);
        yield return new WaitForSeconds(1);
        animation.CrossFade("falling", 0.4f);
        rigidbody.isKinematic = true;
        rigidbody.useGravity = false;
        canJump = true;
        springTimer = 0;
    }

    /// <summary>
    /// After 0.4 s, spawns the optional effect and the summoned prefab at the enemy's current
    /// position and rotation.
    /// </summary>
    public virtual IEnumerator DarkPassanger()
    {
        yield return new WaitForSeconds(0.4f);
        if (callDarkPassangerEffect)
        {
            Object.Instantiate(callDarkPassangerEffect, transform.position, transform.rotation);
        }
        if (darkPassangers)
            Object.Instantiate(darkPassangers, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Faces the target, spawns the effect where the enemy stands, moves the enemy one unit lower
    /// on x and z than the target, and spawns the effect again there. Example: a target at (10, 0,
    /// 5) puts the enemy at (9, 0, 4), about 1.41 units away and outside the one-unit back-off
    /// zone.
    /// </summary>
    public virtual void DarkWanderer()
    {
        canDarkWanderer = false;
        darkWandererCountDown = 0;
        UnityEngine.Vector3 targetPos = followTarget.position;
        targetPos.y = transform.position.y;
        transform.LookAt(targetPos);
        Object.Instantiate(callDarkWandererEffect, transform.position, transform.rotation);
        gameObject.transform.position = new UnityEngine.Vector3(followTarget.position.x - 1, followTarget.position.y, followTarget.position.z - 1);
        Object.Instantiate(callDarkWandererEffect, transform.position, transform.rotation);
        canDarkWanderer = true;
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
