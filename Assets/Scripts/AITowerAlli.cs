/*
 * Drives an allied tower unit that tags itself "Alliance", aims at the nearest "Enemy"-tagged
 * object and shoots bullets at it. Update picks a new target each frame and steps a three-state
 * machine: Idle turns to Moving when the target is close and level enough or when health is below
 * max. Moving turns to Pausing and starts the Attack coroutine inside approachDistance, or heals
 * fully and returns to Idle past lostSight. Flinch, KnockBack and Attack share the flinch, freeze
 * and cancelAttack flags, which gate Update and decide whether a shot is fired.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class AITowerAlli : MonoBehaviour
{
    /// <summary>
    /// Reassigned every frame in Update while any "Enemy"-tagged object exists, so a value set in
    /// the Inspector only lasts until enemies appear.
    /// </summary>
    public Transform followTarget = null;
    public float approachDistance = 2f;
    /// <summary>
    /// Idle starts pursuing only when the flattened distance to the target is below this.
    /// </summary>
    public float detectRange = 15;
    /// <summary>
    /// In Moving, a full 3D distance at or beyond this restores full health and drops back to Idle.
    /// </summary>
    public float lostSight = 100f;
    public float speed = 4f;
    /// <summary>
    /// True during the 0.2 second KnockBack window; Update then only slides the controller along
    /// knock and skips all state logic.
    /// </summary>
    private bool flinch = false;
    /// <summary>
    /// When true, Flinch does nothing, so hits neither push the unit back nor cancel a pending
    /// shot.
    /// </summary>
    public bool stability;
    /// <summary>
    /// Set by Attack for the whole cast and delay; while true, Update skips state logic, though a
    /// knockback still moves the unit because flinch is checked first.
    /// </summary>
    public bool freeze = false;

    public Transform bulletPrefab;
    public Transform attackPoint;
    public float attackCast = 0.3f;
    /// <summary>
    /// Seconds after the shot before freeze clears and CheckDistance chooses the next step.
    /// </summary>
    public float attackDelay = 0.5f;

	private AIStateTowerAlli followState;

	private float distance;

	/// <summary>
	/// Copied from Status once in Start; every bullet receives these cached values.
	/// </summary>
	private int atk;
	private int matk;

    /// <summary>
    /// World-space direction set by Flinch; Update moves the unit 6 units per second along it while
    /// flinch is set.
    /// </summary>
    private Vector3 knock = Vector3.zero;

    /// <summary>
    /// Covers a flinch that starts and ends inside the cast: with a 0.3 s cast, a hit at 0.05 s
    /// ends its knockback at 0.25 s, so flinch is false at cast end but this flag still skips the
    /// bullet.
    /// </summary>
    private bool cancelAttack = false;

	public virtual void Start ()
	{
        // AITowerEnemy.FindClosest searches for this tag, so it is what makes the unit targetable.
        gameObject.tag = "Alliance";
        // With no enemies present the target stays null and Update returns early until one
        // appears.
        if (!followTarget)
        {
            GameObject closest = FindClosest();
            if (closest)
                followTarget = closest.transform;
        }
        // Without a dedicated point, bullets spawn at the unit's own position and rotation.
        if (!attackPoint)
        {
            attackPoint = this.transform;
        }

        atk = ((Status)GetComponent(typeof(Status))).atk;
        matk = ((Status)GetComponent(typeof(Status))).matk;

		followState = AIStateTowerAlli.Idle;
	}
	
	//returns the position toward which the AI should be moving currently
	public virtual Vector3 GetDestination ()
	{
        // Moves the target to this unit's height so that Pausing and Idle measure only horizontal
        // distance; followTarget must not be null.
        Vector3 targetTrans = followTarget.position;
        targetTrans.y = this.transform.position.y;
        return targetTrans;
	}
	
	public virtual void Update ()
	{
        CharacterController cc = (CharacterController)this.GetComponent(typeof(CharacterController));
        // Because targeting repeats each frame, the target can switch to a nearer enemy in the
        // middle of an attack.
        if(GameObject.FindGameObjectsWithTag("Enemy").Length > 0)
        {
            followTarget = FindClosest().transform;
        }
        if (flinch)
        {
            cc.Move(knock * 6 * Time.deltaTime);
        }
        else
        {
            if (freeze) return;
            if (!followTarget) return;

            Vector3 temp;
            int lostHealth;
            if (followState == AIStateTowerAlli.Moving)
            {
                // Uses full 3D distance, unlike Pausing and Idle, which measure against
                // GetDestination's flattened point.
                if ((followTarget.position - transform.position).magnitude <= approachDistance)
                {
                    followState = AIStateTowerAlli.Pausing;
                    // Attack sets freeze before its first yield, so Update stops evaluating states
                    // until the attack finishes.
                    StartCoroutine(Attack());
                }
                else if((followTarget.position - transform.position).magnitude >= lostSight)
                {
                    ((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).maxHealth;
                    followState = AIStateTowerAlli.Idle;
                }
            }
            else if (followState == AIStateTowerAlli.Pausing)
            {
                temp = followTarget.position;
                temp.y = transform.position.y;
                // Turning only on the horizontal plane keeps attackPoint, and so the bullet's
                // rotation, pointed at the target.
                transform.LookAt(temp);

                distance = (transform.position - GetDestination()).magnitude;
                if (distance > approachDistance)
                    followState = AIStateTowerAlli.Moving;
            }
            else if (followState == AIStateTowerAlli.Idle)
            {
                temp = followTarget.position;
                // temp.y becomes the height gap; a target 5 units above gives Mathf.Abs of 5,
                // which fails the 4-unit check.
                temp.y = transform.position.y - temp.y;
                lostHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth - ((Status)this.GetComponent(typeof(Status))).health;
                distance = (transform.position - GetDestination()).magnitude;
                // && binds tighter than ||, so any lost health starts pursuit whatever the range
                // or height.
                if (distance < detectRange && Mathf.Abs(temp.y) <= 4 || lostHealth > 0)
                    followState = AIStateTowerAlli.Moving;
            }
        }
	}

    /// <summary>
    /// The push goes straight away from the current target after turning to face it; followTarget
    /// must be set when this is called.
    /// </summary>
    public virtual void Flinch(Vector3 dir)
    {
        if (!stability)
        {
            cancelAttack = true;
            Vector3 temp = followTarget.position;
            temp.y = transform.position.y;
            transform.LookAt(temp);
            knock = transform.TransformDirection(-Vector3.forward);
            StartCoroutine(KnockBack());
            // Back in Moving, Update rechecks distance once the knockback ends and may start a
            // fresh attack.
            followState = AIStateTowerAlli.Moving;
        }
    }

    public virtual IEnumerator KnockBack()
    {
        flinch = true;
        yield return new WaitForSeconds(0.2f);
        flinch = false;
    }

    public virtual IEnumerator Attack()
    {
        // Reset here so that only a flinch arriving after this point cancels this shot.
        cancelAttack = false;
        // An attack requested during a knockback is dropped without setting freeze.
        if (flinch)
        {
            yield break;
        }
        freeze = true;
        yield return new WaitForSeconds(attackCast);
        // A knockback still running at cast end aborts the shot and releases freeze at once.
        if (flinch)
        {
            freeze = false;
            yield break;
        }
        if (!cancelAttack)
        {
            Transform bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
            ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Enemy");
        }
        yield return new WaitForSeconds(attackDelay);
        freeze = false;
        // Chains straight into the next attack when still in range, without going through Update's
        // Moving check.
        CheckDistance();
    }

    /// <summary>
    /// An attack in range leaves the state unchanged; out of range it sets Moving; a lost target
    /// sets Idle.
    /// </summary>
    public virtual void CheckDistance()
    {
        if (!followTarget)
        {
            followState = AIStateTowerAlli.Idle;
            return;
        }

        float distance = (followTarget.position - transform.position).magnitude;
        
        if (distance <= approachDistance)
        {
            Vector3 temp = followTarget.position;
            temp.y = transform.position.y;
            transform.LookAt(temp);
            StartCoroutine(Attack());
        }
        else followState = AIStateTowerAlli.Moving;
    }

    /// <summary>
    /// Compares squared distances, which rank the same as true distances without square roots;
    /// returns null when nothing is tagged "Enemy".
    /// </summary>
    public virtual GameObject FindClosest()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Enemy");

        if (gos == null)
            return null;

        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos)
        {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Wall")
        {
            // Touching a "Wall" trigger rolls the unit 90 degrees about its local z axis.
            transform.Rotate(0, 0, 90);
            StartCoroutine(Wait());
        }
    }

    public virtual IEnumerator Wait()
    {
        yield return new WaitForSeconds(1);
    }
}
