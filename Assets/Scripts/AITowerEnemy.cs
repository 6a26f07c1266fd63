/*
 * Drives an enemy tower unit, mirroring AITowerAlli with the sides swapped. It tags itself
 * "Enemy", aims at the nearest "Alliance"-tagged object and fires bullets set to damage that side.
 * Update retargets each frame and steps Idle, Moving and Pausing. Idle begins pursuit when the
 * target is near and level or health is below max; Moving starts Attack inside approachDistance or
 * heals and resets past lostSight. The flinch, freeze and cancelAttack flags link Flinch,
 * KnockBack, Attack and Update.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(Status))]
[RequireComponent(typeof(CharacterMotor))]
public class AITowerEnemy : MonoBehaviour
{
    /// <summary>
    /// Overwritten every frame by Update while any "Alliance"-tagged object exists.
    /// </summary>
    public Transform followTarget = null;
    public float approachDistance = 2f;
    public float detectRange = 15f;
    /// <summary>
    /// Moving past this 3D distance refills health and returns the unit to Idle.
    /// </summary>
    public float lostSight = 100f;
    public float speed = 4f;
    /// <summary>
    /// Set for 0.2 seconds by KnockBack; while true, Update only applies the knock movement.
    /// </summary>
    private bool flinch = false;
    /// <summary>
    /// Makes Flinch a no-op, so hits cause neither knockback nor a cancelled shot.
    /// </summary>
    public bool stability;
    /// <summary>
    /// Held true by Attack through cast and delay, pausing Update's state checks while still
    /// letting knockback move the unit.
    /// </summary>
    public bool freeze = false;

    public Transform bulletPrefab;
    public Transform attackPoint;
    public float attackCast = 0.3f;
    public float attackDelay = 0.5f;

    private AIStateTower followState;

	private float distance;
	
	private int atk;
	private int matk;

    /// <summary>
    /// Direction pointing away from the target, computed in Flinch and applied at 6 units per
    /// second.
    /// </summary>
    private Vector3 knock = Vector3.zero;

    /// <summary>
    /// Catches hits whose short knockback ends before the 0.3 s cast does, so the shot is still
    /// skipped.
    /// </summary>
    private bool cancelAttack = false;
	
	public virtual void Start ()
	{
        // AITowerAlli.FindClosest looks up this tag to find targets.
        gameObject.tag = "Enemy";
        // Stays null when no allies exist yet; Update then returns early each frame.
        if (!followTarget)
        {
            GameObject closest = FindClosest();
            if (closest)
                followTarget = closest.transform;
        }
        if (!attackPoint)
        {
            attackPoint = this.transform;
        }

        atk = ((Status)GetComponent(typeof(Status))).atk;
        matk = ((Status)GetComponent(typeof(Status))).matk;

		followState = AIStateTower.Idle;
	}
	
	public virtual Vector3 GetDestination ()
	{
        // Levels the target with this unit so that later distance checks ignore height;
        // followTarget must be non-null.
        Vector3 targetTrans = followTarget.position;
        targetTrans.y = this.transform.position.y;
        return targetTrans;
	}
	
	public virtual void Update ()
	{
        CharacterController cc = (CharacterController)this.GetComponent(typeof(CharacterController));
        // Retargeting each frame means an attack in progress can end up aimed at a different ally.
        if (GameObject.FindGameObjectsWithTag("Alliance").Length > 0)
        {
            followTarget = FindClosest().transform;
        }
        if (flinch)
        {
            // Runs before the freeze check, so knockback moves the unit even during an attack.
            cc.Move(knock * 6 * Time.deltaTime);
        }
        else
        {
            if (freeze) return;
            if (!followTarget) return;

            Vector3 temp;
            int lostHealth;
            if (followState == AIStateTower.Moving)
            {
                // Full 3D distance here, while Pausing and Idle use the flattened destination.
                if ((followTarget.position - transform.position).magnitude <= approachDistance)
                {
                    followState = AIStateTower.Pausing;
                    StartCoroutine(Attack());
                }
                else if((followTarget.position - transform.position).magnitude >= lostSight)
                {
                    ((Status)this.GetComponent(typeof(Status))).health = ((Status)this.GetComponent(typeof(Status))).maxHealth;
                    followState = AIStateTower.Idle;
                }
            }
            else if (followState == AIStateTower.Pausing)
            {
                temp = followTarget.position;
                temp.y = transform.position.y;
                // Facing the target horizontally keeps the bullet's spawn rotation aimed at it.
                transform.LookAt(temp);

                distance = (transform.position - GetDestination()).magnitude;
                if (distance > approachDistance)
                    followState = AIStateTower.Moving;
            }
            else if (followState == AIStateTower.Idle)
            {
                temp = followTarget.position;
                // Holds the vertical gap; Idle ignores targets more than 4 units above or below
                // unless health is missing.
                temp.y = transform.position.y - temp.y;
                lostHealth = ((Status)this.GetComponent(typeof(Status))).maxHealth - ((Status)this.GetComponent(typeof(Status))).health;
                distance = (transform.position - GetDestination()).magnitude;
                // Grouped as (near and level) or damaged, so a wounded unit pursues from any
                // range.
                if (distance < detectRange && Mathf.Abs(temp.y) <= 4 || lostHealth > 0)
                    followState = AIStateTower.Moving;
            }
        }
	}

    public virtual void Flinch(Vector3 dir)
    {
        if (!stability)
        {
            cancelAttack = true;
            Vector3 temp = followTarget.position;
            temp.y = transform.position.y;
            transform.LookAt(temp);
            // Vector3.back turned into world space, which points away from the target the unit
            // just faced.
            knock = transform.TransformDirection(Vector3.back);
            StartCoroutine(KnockBack());
            // Moving makes Update reassess distance after the knockback ends.
            followState = AIStateTower.Moving;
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
        // Only flinches after this reset can cancel the coming shot.
        cancelAttack = false;
        if (flinch)
        {
            yield break;
        }
        // Set before the first yield, so the caller's Update sees it on the next frame.
        freeze = true;
        yield return new WaitForSeconds(attackCast);
        if (flinch)
        {
            freeze = false;
            // Releasing freeze here lets Update resume at once instead of waiting out attackDelay.
            yield break;
        }
        if (!cancelAttack)
        {
            Transform bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
            // The bullet hurts the Alliance side.
            ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Alliance");
        }
        yield return new WaitForSeconds(attackDelay);
        freeze = false;
        // Keeps attacking in a loop while the target stays within approachDistance.
        CheckDistance();
    }

    public virtual void CheckDistance()
    {
        // Drops to Idle if the target disappeared during the attack.
        if (!followTarget)
        {
            followState = AIStateTower.Idle;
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
        else followState = AIStateTower.Moving;
    }

    /// <summary>
    /// Linear scan by squared distance; returns null when no object carries the "Alliance" tag.
    /// </summary>
    public virtual GameObject FindClosest()
    {
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Alliance");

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
            // Contact with a "Wall" trigger rolls the unit 90 degrees around its local z axis.
            transform.Rotate(0, 0, 90);
            StartCoroutine(Wait());
        }
    }

    public virtual IEnumerator Wait()
    {
        yield return new WaitForSeconds(1);
    }
}
