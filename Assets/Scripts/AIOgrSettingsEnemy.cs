/*
 * Drives a melee enemy through an Idle, Moving and Pausing state loop that chases the closest
 * object tagged enemyTargetTag and attacks once it is within approachDistance. Each frame Update
 * retargets and compares Status.health with healthStatus to start Damage. It then either slides
 * along knock while flinch is set, or steps the state machine unless freeze is set. Attack is a
 * coroutine that freezes the enemy, spawns a projectile carrying the atk and matk cached from
 * Status, then calls CheckDistance to chain another attack or resume chasing. Flinch and KnockBack
 * push the enemy backward and set cancelAttack so a pending strike spawns nothing.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class AIOgrSettingsEnemy : MonoBehaviour
{

    /// <summary>
    /// Update overwrites this every frame with FindClosest's result, so an inspector value survives
    /// only while FindClosest returns null.
    /// </summary>
    public Transform followTarget;
	
	/// <summary>
	/// Moving switches to Pausing and starts an attack at or below this distance.
	/// </summary>
	public float approachDistance = 2;
	/// <summary>
	/// Idle starts chasing only inside this horizontal range, unless the enemy has lost health.
	/// </summary>
	public float detectRange = 15;
	/// <summary>
	/// At or beyond this distance while Moving, health is refilled to maxHealth and the state drops
	/// to Idle.
	/// </summary>
	public float lostSight = 100;

	public float speed = 4;
	
	public AnimationClip movingAnimation;
	public AnimationClip idleAnimation;
	
	public AnimationClip attackAnimation;
	public AnimationClip hurtAnimation;
	
	/// <summary>
	/// These two waits, before and after the sound, only happen when soundEffekt's name contains
	/// "impact".
	/// </summary>
	public float attackMeeleCast = 0.5f;
	public float attackMeeleAfter = 0.2f;
	 
	/// <summary>
	/// True for the 0.2 seconds of KnockBack; while set, Update only moves along knock and skips
	/// all other behaviour.
	/// </summary>
	bool flinch = false;
	public bool stability = false;
	/// <summary>
	/// Set for the whole of Attack; Update returns early while it is true, so the enemy neither
	/// moves nor turns.
	/// </summary>
	public bool freeze = false;
	/// <summary>
	/// Wall-avoidance timer, advanced every unfrozen frame and reset to 0 once it passes 10 while
	/// near a wall.
	/// </summary>
	public float moveAvoid = 0;
	
	public Transform  bulletPrefab; 
	public Transform  attackPoint;
	public float attackCast = 0.3f;
	public float attackDelay = 0.5f;
	
	AIOgrMovementsEnemy followState;
	
	float distance;
	int atk;
	int matk;
	/// <summary>
	/// Backward direction set by Flinch and Damage, applied at 6 units per second while flinch is
	/// true.
	/// </summary>
	Vector3 knock = Vector3.zero;
	
	/// <summary>
	/// Set by Flinch and read by Attack after its wind-up: when true, no projectile is spawned.
	/// </summary>
	bool cancelAttack = false;
	
	
	/// <summary>
	/// Last known health. Update starts Damage on each frame health is below this, until Damage
	/// copies the new health in after its wait.
	/// </summary>
	public int healthStatus = 120;
	
	public AudioClip soundEffekt;
	
	public bool isWalking;
	
	public float walkAudioSpeed = 0.6f;
	/// <summary>
	/// A step sound plays once this exceeds walkAudioSpeed, then it restarts at 0. With 0.6,
	/// walking gives roughly one step every 0.6 seconds.
	/// </summary>
	public float walkAudioTimer;
	public AudioClip soundStep;
    public bool isClever = false;

    public GameObject player;

    /// <summary>
    /// Counts strikes only when the player's SkillsTree has canOgrKing; see Attack for the triple
    /// strike.
    /// </summary>
    public int strikeCounter = 0;

    public string enemyTargetTag = "Alliance";

    public string allianceTag = "Enemy";

    public string alliancePlayerName = "Player";

    public GameObject weatherWorld;
	
	public new virtual void Awake () {
	
	}
	
	/// <summary>
	/// Status.atk and matk are read once here, so later changes to Status do not reach projectiles.
	/// Hurt is put on layer 10 so it plays over the other clips.
	/// </summary>
	public virtual void Start () {
		if (!followTarget)
		{
			GameObject closestTarget = FindClosest();
			if (closestTarget != null)
				followTarget = closestTarget.transform;
		}
		if (!attackPoint)
			attackPoint = transform;
		
		atk = ((Status)GetComponent(typeof(Status))).atk;
		matk = ((Status)GetComponent(typeof(Status))).matk;
				
		followState = AIOgrMovementsEnemy.Idle;
		
		animation.Play(idleAnimation.name);
		animation[hurtAnimation.name].layer = 10;
		
	}
	
	
	
	/// <summary>
	/// Flattens the target to this object's height so the distance ignores vertical gaps;
	/// followTarget must not be null.
	/// </summary>
	public virtual Vector3 GetDestination (){
		
		Vector3 newTarget = followTarget.position;
		newTarget.y = transform.position.y;
		return newTarget;
		
	}
	
	// Update is called once per frame.
	public virtual void Update () {
	
        CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));

        // enemyTargetTag
        var gameObjEnemy = GameObject.FindGameObjectsWithTag(enemyTargetTag);
        // FindClosest scans every tagged object and runs twice when a target exists; with none,
        // the idle clip is crossfaded.
        if (gameObjEnemy != null)
            if (FindClosest() != null)
                followTarget = FindClosest().transform;
            else 
                animation.CrossFade(idleAnimation.name, 0.2f);
        else
            animation.CrossFade(idleAnimation.name, 0.2f);

	
		if (healthStatus > ((Status)GetComponent(typeof(Status))).health)
		{
			 StartCoroutine(Damage());
		}
	
		// Knockback replaces all AI for the frame; freeze is only checked in the else branch.
		if (flinch == true){
			controller.Move(knock * 6 * Time.deltaTime);
		}
		else
		{
			
		if (freeze == true) return;
		
		if (isWalking == true && walkAudioTimer > walkAudioSpeed)
		{
			audio.PlayOneShot(soundStep, 0.1f);
			walkAudioTimer = 0;
		}
			walkAudioTimer += Time.deltaTime;
			
			moveAvoid += Time.deltaTime;
			

            // Avoidance needs both isClever and "Ogr" in the object's name. Each wall within 6
            // units, while moveAvoid is positive, strafes the enemy right at 40% speed while it
            // keeps facing the target.
            if (isClever == true)
            {
                var walls = GameObject.FindGameObjectsWithTag("Wall");

                                
                foreach (var wall in walls)
                {
                    if (gameObject.name.Contains("Ogr"))
                    {
                        if (Vector3.Distance(wall.transform.position, transform.position) < 6 && moveAvoid > 0)
                        {
                            Vector3 forwardStrafe = transform.TransformDirection(Vector3.right);
                            controller.Move(forwardStrafe * speed * 0.4f * Time.deltaTime);

                            Vector3 strafeTarget = followTarget.position;
                            strafeTarget.y = transform.position.y;
                            transform.LookAt(strafeTarget);

                            if (moveAvoid > 10) moveAvoid = 0;
                        }

                        else if (Vector3.Distance(wall.transform.position, transform.position) < 4 && moveAvoid < 5)
                        {
                            Vector3 backwardStrafe = transform.TransformDirection(Vector3.left);
                            controller.Move(backwardStrafe * speed * 0.4f * Time.deltaTime);

                            Vector3 strafeTarget = followTarget.position;
                            strafeTarget.y = transform.position.y;
                            transform.LookAt(strafeTarget);
                        }
                    }
                }
            }
		
			// A destroyed or missing target drops the enemy to Idle once; the Idle branch then
			// waits for a new target.
			if (!followTarget && followState != AIOgrMovementsEnemy.Idle){
				followState = AIOgrMovementsEnemy.Idle;
				animation.CrossFade(idleAnimation.name, 0.2f);
				isWalking = false;
			}
		
			if (followState == AIOgrMovementsEnemy.Moving){

				if ((followTarget.position - transform.position).magnitude <= approachDistance){

						followState = AIOgrMovementsEnemy.Pausing;
						animation.CrossFade(idleAnimation.name, 0.2f);
						isWalking = false;
						StartCoroutine(Attack());
						
				}
				else if ((followTarget.position - transform.position).magnitude >= lostSight){

						((Status)GetComponent(typeof(Status))).health = ((Status)GetComponent(typeof(Status))).maxHealth;

					    // Giving up the chase: health was just refilled, so healthDiff in Idle is
					    // 0 and only detectRange can wake the enemy again.
					    followState = AIOgrMovementsEnemy.Idle;
						animation.CrossFade(idleAnimation.name, 0.2f);				
						isWalking = false;

				}else{
				
					// Walks along its current facing, then turns toward the target for the next
					// frame.
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					controller.Move(forward * speed * Time.deltaTime);
					Vector3 newTarget = followTarget.position;
					newTarget.y = transform.position.y;
					transform.LookAt(newTarget);
				
				}
						
			}else if (followState == AIOgrMovementsEnemy.Pausing){
			
				// Keeps facing the target. Attacks in this state are chained by CheckDistance;
				// this branch only resumes chasing once the target moves out of range.
				Vector3 newTarget = followTarget.position;
				newTarget.y = transform.position.y;
				transform.LookAt(newTarget);
				
				distance = (transform.position - GetDestination()).magnitude;
				
				//Switch to MoveState depending on the distance
				if (distance > approachDistance)
				{
					followState = AIOgrMovementsEnemy.Moving;
					animation.CrossFade(movingAnimation.name, 0.2f);
					isWalking = true;
				}
			}
			else if (followState == AIOgrMovementsEnemy.Idle){
			
				if (followTarget != null){
					
					Vector3 pos = followTarget.position;
					// pos.y becomes the height gap. Example: a target 10 units away and 5 units
					// higher stays ignored with detectRange 15, unless health is below maxHealth.
					pos.y = transform.position.y - pos.y;
					
					int healthDiff = ((Status)GetComponent(typeof(Status))).maxHealth - ((Status)GetComponent(typeof(Status))).health;
					
					distance = (transform.position - GetDestination()).magnitude;
					if ((distance < detectRange && Mathf.Abs(pos.y) <= 4) || healthDiff > 0)
					{
						followState = AIOgrMovementsEnemy.Moving;
						animation.CrossFade(movingAnimation.name, 0.2f);
						isWalking = true;
					}
					
				}
			
			}
		}
		
		
	}
	
	/// <summary>
	/// Returns the integer in characters 5 to 10 of the first allianceTag object whose name
	/// contains "Kungfu", or 0 if there is none. Substring and int.Parse throw if the name is
	/// shorter or those characters are not a number.
	/// </summary>
	public virtual int ReturnWorkOutLevel(){
	
        var gameObjEnemyLevel = GameObject.FindGameObjectsWithTag(allianceTag);
        var gameObjEnemiesLevel = gameObjEnemyLevel;

		foreach ( var gameObj in gameObjEnemiesLevel )
		{
			if (gameObj.name.Contains("Kungfu"))
			{
				var level = int.Parse(gameObj.name.Substring(5, 6));
				
				return level;
			}
		}
		
		return 0;
	}
	
	/// <summary>
	/// Ignored when stability is set; followTarget must not be null. Any running Attack is
	/// cancelled, and the state is forced to Moving.
	/// </summary>
	public virtual void Flinch (Vector3 dir)
	{
		if (stability == true) return;
		
		cancelAttack = true;
		
		Vector3 newTarget = followTarget.position;
		newTarget.y = transform.position.y;
		transform.LookAt(newTarget);
		
		
		knock = transform.TransformDirection(Vector3.back); 
		StartCoroutine(KnockBack());
		
		// PlayNow starts the layer-10 hurt clip at once instead of after the current clip.
		animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
		
		followState = AIOgrMovementsEnemy.Moving;
		animation.CrossFade(movingAnimation.name, 0.2f);
		isWalking = true;
	}
	
	public virtual IEnumerator KnockBack ()
	{
		flinch = true;
		
		yield return new WaitForSeconds(0.2f);
		
		flinch = false;
	}
	
	/// <summary>
	/// cancelAttack is cleared at the start, so only a Flinch during the wind-up cancels the
	/// strike. Without an "impact" sound there is no wind-up and the projectile spawns in the same
	/// frame.
	/// </summary>
	public virtual IEnumerator Attack (){
		
		cancelAttack = false;
		
		if (flinch == true) yield break;
		
		freeze = true;
		
		isWalking = false;
		
		animation.Play(attackAnimation.name);
		
		if (soundEffekt.name.Contains("impact")) {
			yield return new WaitForSeconds(attackMeeleCast);
			audio.PlayOneShot(soundEffekt, 0.4f);
			yield return new WaitForSeconds(attackMeeleAfter);
		}
		
		// A flinch during the wind-up unfreezes the enemy and ends the attack with no projectile
		// and no CheckDistance.
		if (flinch == true) { freeze = false; yield break; }

		// With canOgrKing, the third strike takes the counter from 2 to 3 here, so the next block
		// also runs. That attack spawns a normal and a triple-atk projectile.
		if (cancelAttack == false && strikeCounter != 3)
		{
			Transform bulletShootout = (Transform) Instantiate(
				bulletPrefab, 
				attackPoint.transform.position, 
				attackPoint.transform.rotation) ;

			var setting = (BulletStatus) bulletShootout.GetComponent(typeof(BulletStatus));
			setting.Setting(atk, matk, enemyTargetTag);

            // player must be assigned and carry SkillsTree, or this throws.
            if (((SkillsTree)player.GetComponent(typeof(SkillsTree))).canOgrKing)
                strikeCounter++;
		}

        if (cancelAttack == false && strikeCounter == 3)
		{
			Transform bulletShootoutTripple = (Transform) Instantiate(
				bulletPrefab, 
				attackPoint.transform.position, 
				attackPoint.transform.rotation) ;

			var setting = (BulletStatus) bulletShootoutTripple.GetComponent(typeof(BulletStatus));
			setting.Setting(atk * 3, matk, enemyTargetTag);

            strikeCounter = 0;
		}

		// After the recovery delay the enemy walks again, and CheckDistance decides whether to
		// strike again.
		yield return new WaitForSeconds(attackDelay);
		
		freeze = false; 
		animation.CrossFade(movingAnimation.name, 0.2f);
		isWalking = true;
		
		CheckDistance();
	}
	
	/// <summary>
	/// Within range it starts Attack directly while followState stays as it was, so a target that
	/// stays close is hit repeatedly.
	/// </summary>
	public virtual void CheckDistance(){
		
		if (!followTarget)
		{
			animation.CrossFade(idleAnimation.name, 0.2f);
			followState = AIOgrMovementsEnemy.Idle;
			return;
		}
		
		float distance = (followTarget.position - transform.position).magnitude;
		
		if (distance <= approachDistance){
		
			Vector3 newTarget = followTarget.position;
			newTarget.y = transform.position.y;
			transform.LookAt(newTarget);
			
			StartCoroutine(Attack());
		
		}else{
			
			followState = AIOgrMovementsEnemy.Moving;
			animation.CrossFade(movingAnimation.name, 0.2f);
			isWalking = true;

		}
		
	}
	
	public virtual IEnumerator Damage ()
	{
		if (followTarget)
		{
			Vector3 look = followTarget.position;
			look.y = transform.position.y;
			transform.LookAt(look);
		}
		
		knock = transform.TransformDirection(Vector3.back); 
		
		yield return new WaitForSeconds(0.2f);
		
		// Plays a clip named "Damage", which is separate from hurtAnimation.
		animation.CrossFade("Damage", 0.2f);
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
	}

    /// <summary>
    /// Compares squared distances, which avoids square roots and gives the same order; on ties the
    /// first object found wins, and null is returned when there are none.
    /// </summary>
    public virtual GameObject FindClosest()
    {
        var gameObjEnemies = GameObject.FindGameObjectsWithTag(enemyTargetTag);
        if (gameObjEnemies == null)
            return null;

        var gameObjects = gameObjEnemies;
        GameObject closest = null;
        var distance = Mathf.Infinity;
        var position = transform.position;
        foreach (var gameObj in gameObjects)
        {
            var diff = gameObj.transform.position - position;
            var curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = gameObj;
                distance = curDistance;
            }
        }
        return closest;
    }

	/// <summary>
	/// Each qualifying call adds 1 to speed, so repeated calls during rain keep stacking.
	/// </summary>
	public virtual void RainingTimeBuff()
	{
		weatherWorld = GameObject.Find("Weather");

        if (((SkillsTree)player.GetComponent(typeof(SkillsTree))).canRainingDay && weatherWorld != null && ((WeatherManagement)weatherWorld.GetComponent(typeof(WeatherManagement))).itsRain) 
                speed +=1;
	}



	public new virtual void Main () {}

}
