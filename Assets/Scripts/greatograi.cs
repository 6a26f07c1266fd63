/*
 * Drives a hostile unit that chases and shoots at the nearest object tagged "Alliance", moving
 * between the Idle, Moving and Pausing states. Start adds stat buffs from the named player
 * object's UnitsManagement. Update then picks a new target, reacts to health loss, walks toward
 * the target and, once within approachDistance, switches to Pausing and starts the Attack
 * coroutine. Attack sets freeze so Update returns early during the swing, spawns a projectile and
 * ends by calling CheckDistance, which either attacks again or resumes moving. Flinch and
 * KnockBack share the flinch and cancelAttack flags with Update and Attack.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class GreatOgrAi : MonoBehaviour
{
  /// <summary>
  /// Replaced every frame in Update by the closest "Alliance" object. CheckDistance is the only
  /// method that handles it being unset.
  /// </summary>
  public Transform followTarget;
  
  /// <summary>
  /// Reach for attacking: within this distance Moving becomes Pausing plus an attack, and
  /// CheckDistance chains another attack.
  /// </summary>
  public float approachDistance = 2.0f;
  
  /// <summary>
  /// Idle starts chasing inside this flattened range, but only if the vertical gap is at most 4
  /// units.
  /// </summary>
  public float detectRange = 15.0f;
  
  /// <summary>
  /// While Moving, a target at this distance or farther sends the unit back to Idle.
  /// </summary>
  public float lostSight = 100.0f;
  
  public float speed = 4.0f;
  
  public AnimationClip movingAnimation;
  
  public AnimationClip idleAnimation;
  
  public AnimationClip attackAnimation;
  
  public AnimationClip hurtAnimation;
  
  /// <summary>
  /// Used only when soundEffekt's name contains "impact". It is the wait before the sound;
  /// attackMeeleAfter is the extra wait after it.
  /// </summary>
  public float attackMeeleCast = 0.5f;
  
  public float attackMeeleAfter = 0.2f;
  
  /// <summary>
  /// True for the 0.2 s of KnockBack. While set, Update pushes the unit along knock instead of
  /// running its routines, and Attack aborts.
  /// </summary>
  private bool flinch = false;
  
  public bool stability = false;
  
  public bool freeze = false;
  
  /// <summary>
  /// Seconds counter for the Ogr's wall dodge: under 5 it sidesteps left, over 5 right, and past 10
  /// it resets to 0.
  /// </summary>
  public float moveAvoid = 0;
  
  public Transform bulletPrefab;
  
  public Transform attackPoint;
  
  /// <summary>
  /// Wind-up before a "fire" or "bolt" sound. attackDelay is the recovery after the projectile
  /// spawns.
  /// </summary>
  public float attackCast = 0.3f;
  
  public float attackDelay = 0.5f;
  
  private AIStateAlli followState;
  
  private float distance;
  
  /// <summary>
  /// Copied from Status once in Start and passed to every projectile, so later changes to
  /// Status.atk or matk are not seen here.
  /// </summary>
  private int atk;
  
  private int matk;
  
  /// <summary>
  /// Backward direction set by Flinch and Damage after turning to face the target. Update moves 6 ×
  /// knock per second while flinch is set.
  /// </summary>
  private Vector3 knock = Vector3.zero;
  
  /// <summary>
  /// Cleared when an attack begins and set by Flinch. If it is set when the wind-up ends, no
  /// projectile is spawned.
  /// </summary>
  private bool cancelAttack = false;
  
  /// <summary>
  /// Last health value this script has seen. When Status.health drops below it, Update starts
  /// Damage, which syncs this field after 0.2 s.
  /// </summary>
  public int healthStatus = 120;
  
  public AudioClip soundEffekt;
  
  public bool isWalking = false;
  
  public float walkAudioSpeed = 0.6f;
  
  public float walkAudioTimer = 0;
  
  public AudioClip soundStep;
  
  public bool isClever = false;
  
  public GameObject player;
  
  /// <summary>
  /// Passed to each projectile through Setting. allianceTag is only read by ReturnWorkOutLevel.
  /// </summary>
  public string enemyTargetTag = "Alliance";
  
  public string allianceTag = "Enemy";
  
  public string alliancePlayerName = "Player";
  
  public virtual void  Start()
  {
    // Buffs depend on this object's name. With ogrHealthBuff 30, an Ogr with health 100/100 starts
    // at 130/130. A Troll gets the shared def/mdef buffs plus its own; any other unit gets only
    // the shared ones.
    player = GameObject.Find(alliancePlayerName);
    if (player != null)
      {
        if (this.name.Contains("Ogr")){
          GetComponent<Status>().health = GetComponent<Status>().health + player.GetComponent<UnitsManagement>().ogrHealthBuff;
          GetComponent<Status>().maxHealth = GetComponent<Status>().maxHealth + player.GetComponent<UnitsManagement>().ogrHealthBuff;
          GetComponent<Status>().def = GetComponent<Status>().def + player.GetComponent<UnitsManagement>().allDefBuff;
          GetComponent<Status>().mdef = GetComponent<Status>().mdef + player.GetComponent<UnitsManagement>().allMdefBuff;
        }
        else if (this.name.Contains("Troll")){
          GetComponent<Status>().health = GetComponent<Status>().health + player.GetComponent<UnitsManagement>().trollHealthBuff;
          GetComponent<Status>().maxHealth = GetComponent<Status>().maxHealth + player.GetComponent<UnitsManagement>().trollHealthBuff;
          GetComponent<Status>().def = GetComponent<Status>().def + player.GetComponent<UnitsManagement>().allDefBuff + player.GetComponent<UnitsManagement>().trollDefBuff;
          GetComponent<Status>().mdef = GetComponent<Status>().mdef + player.GetComponent<UnitsManagement>().allMdefBuff + player.GetComponent<UnitsManagement>().trollMdefBuff;
        }
        else{
          GetComponent<Status>().def = GetComponent<Status>().def + player.GetComponent<UnitsManagement>().allDefBuff;
          GetComponent<Status>().mdef = GetComponent<Status>().mdef + player.GetComponent<UnitsManagement>().allMdefBuff;     		
      	}
      }
    
		// Takes the closest target only when none was assigned beforehand.
		if (!followTarget && FindClosest() != null)
			followTarget = FindClosest().transform;
		
		// Without an attack point, projectiles spawn at the unit's own transform.
		if (!attackPoint)
			attackPoint = transform;
		
		atk = GetComponent<Status>().atk;
		matk = GetComponent<Status>().matk;
		
		followState = AIStateAlli.Idle;
		
		// Set all animations
		animation.Play(idleAnimation.name);
		// Puts the hurt clip on a higher layer so it blends over the idle and moving clips that
		// CrossFade plays on the lower layer.
		animation[hurtAnimation.name].layer = 10;
  }
  
  /// <summary>
  /// Flattens the target to this unit's height, so Pausing and Idle measure only horizontal
  /// distance.
  /// </summary>
  public virtual Vector3 GetDestination()
  {
    Vector3 pos = followTarget.position;
    pos.y = transform.position.y;
    return pos;
  }
	
	// Main logic of AI
  public virtual void  Update()
  {
    CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
    
		// Picks a new closest target each frame. If there is none, it plays idle and skips the
		// rest of Update, including the damage check.
		if (GameObject.FindGameObjectsWithTag("Alliance")!= null)
		{
			if(FindClosest() != null)
				followTarget = FindClosest().transform;
			else
			{
				animation.CrossFade(idleAnimation.name, 0.2f);
				return;
			}
		}
		else
			animation.CrossFade(idleAnimation.name, 0.2f);
		
    if (healthStatus > GetComponent<Status>().health)
      StartCoroutine(Damage());
    if (flinch)
      {controller.Move(knock * 6 * Time.deltaTime);}
    else // Routines for AI
      {
        if (freeze)
          {return;}
        
        
        // Plays a step every walkAudioSpeed seconds while walking. The timer also runs while
        // standing, so the first step plays as soon as walking resumes.
        if (isWalking && walkAudioTimer > walkAudioSpeed)
          {
            audio.PlayOneShot(soundStep, 0.1f); walkAudioTimer = 0;}
        walkAudioTimer += Time.deltaTime;
        
        moveAvoid += Time.deltaTime;
        
        // Trees tagged "Wall" within 2 units lose kinematic mode so physics can push them aside.
        GameObject[] walls = null;
        walls = GameObject.FindGameObjectsWithTag("Wall");
        foreach(GameObject tempObj in walls) {
          if (Vector3.Distance (tempObj.transform.position,transform.position)<2)
            if (tempObj.name.Contains("Tree"))
              tempObj.GetComponent<Rigidbody>().isKinematic = false;
        }
        // Checks each wall. A "Meat" unit within 4 units moves left at speed/1.5. A "Troll" within
        // approachDistance+2 idles and backs off at half speed. Each unit then turns to face its
        // target.
        if (isClever == true )
          {
            GameObject player = GameObject.Find("Player");
            foreach(GameObject tempObj in walls) {
              if (Vector3.Distance (tempObj.transform.position,transform.position)<4)
                if (gameObject.name.Contains("Meat"))
                  {
                    Vector3 back = transform.TransformDirection(Vector3.left);
                    
                    controller.Move(back * speed/1.5f * Time.deltaTime);
                    
                    Vector3 look = followTarget.position;
                    look.y = transform.position.y;
                    transform.LookAt(look);
                  }
              
              if (gameObject.name.Contains("Troll"))
                if (Vector3.Distance (tempObj.transform.position,transform.position)< approachDistance + 2)
                  {
                    animation.CrossFade(idleAnimation.name, 0.2f);
                    
                    Vector3 back = transform.TransformDirection(Vector3.back);
                    
                    controller.Move(back * speed/2 * Time.deltaTime);
                    
                    Vector3 look = followTarget.position;
                    look.y = transform.position.y;
                    transform.LookAt(look);
                  }
              
              if (gameObject.name.Contains("Ogr"))//Ogr's behaviour exceptions, dodge the obstacle first then pursue the target
                if (Vector3.Distance (tempObj.transform.position,transform.position) < 4)
                  if (moveAvoid > 5)
                  {
                    // During the 5 to 10 s phase of moveAvoid it sidesteps right at 0.4 × speed.
                    // For example, at 7.3 s it moves right, and passing 10 s restarts the left
                    // phase.
                    Vector3 right = transform.TransformDirection(Vector3.right);
                    
                    controller.Move(right * speed * 0.4f * Time.deltaTime);
                    
                    Vector3 look = followTarget.position;
                    look.y = transform.position.y;
                    transform.LookAt(look);
                    if (moveAvoid>10)
                      {moveAvoid = 0;}
                  }
                  else 
                    if (Vector3.Distance (tempObj.transform.position,transform.position) < 4)
                      if (moveAvoid < 5)
                      {
                        // During the first 5 s of the cycle it sidesteps left instead. At exactly
                        // 5 neither branch moves.
                        Vector3 left = transform.TransformDirection(Vector3.left);
                        
                        controller.Move(left * speed * 0.4f * Time.deltaTime);
                        
                        Vector3 look = followTarget.position;
                        look.y = transform.position.y;
                        transform.LookAt(look);
                      }
            }
          }
        // If the AI is in the Moving state, perform moving behaviour
        if (followState == AIStateAlli.Moving)
          if (!((followTarget.position - transform.position).magnitude > approachDistance))
            {
              // Attack itself does not change state. The unit stays Pausing until Pausing or
              // CheckDistance moves it on.
              followState = AIStateAlli.Pausing;
              
              // Set all animations
              animation.CrossFade(idleAnimation.name, 0.2f);
              isWalking = false;
              StartCoroutine(Attack());
            }
          else if (!((followTarget.position - transform.position).magnitude < lostSight))
            {
              GetComponent<Status>().health = GetComponent<Status>().maxHealth; // restore full health once the target is out of sight
              followState = AIStateAlli.Idle;
              
              // Set all animations
              animation.CrossFade(idleAnimation.name, 0.2f);
              isWalking = false;
            }
          else
            {
              // Walks along its own facing. The LookAt after it turns the unit toward the target
              // for the next frame.
              Vector3 forward = transform.TransformDirection(Vector3.forward);
              
              controller.Move(forward * speed * Time.deltaTime);
              
              Vector3 look = followTarget.position;
              look.y = transform.position.y;
              transform.LookAt(look);
            }
        else if (followState == AIStateAlli.Pausing)
          {
            Vector3 look = followTarget.position;
            look.y = transform.position.y;
            transform.LookAt(look);
            
            // Starts chasing again once the flattened distance exceeds approachDistance.
            distance = (transform.position - GetDestination()).magnitude;
            if (distance > approachDistance)
              {
                followState = AIStateAlli.Moving;
                
                // Set all animations
                animation.CrossFade(movingAnimation.name, 0.2f);
                isWalking = true;
              }
          }
        else if (followState == AIStateAlli.Idle)
          {
            Vector3 look = followTarget.position;
            // look.y becomes own height minus target height. For a unit at y=0 and a target at y=5
            // that gives -5, outside the 4-unit limit.
            look.y = transform.position.y-look.y;
            
            var healthLost = GetComponent<Status>().maxHealth-GetComponent<Status>().health ;
            
            distance = (transform.position - GetDestination()).magnitude;
            // Any lost health starts the chase whatever the range or height.
            if ((distance < detectRange && (Mathf.Abs(look.y) <= 4)) || healthLost > 0 )
              {
                followState = AIStateAlli.Moving;
                
                // Set all animations
                animation.CrossFade(movingAnimation.name, 0.2f);
                isWalking = true;
              }
          }
      }
  }
  
  /// <summary>
  /// Returns the level from the first allianceTag object whose name contains "Kungfu", reading six
  /// characters from index 5. That name must have at least 11 characters and those six must be
  /// digits, or Substring or int.Parse throws. Returns 0 when there is no match.
  /// </summary>
  public virtual int ReturnWorkOutLevel()
  {
    {
      GameObject[] alliances = null;
      alliances = GameObject.FindGameObjectsWithTag(allianceTag);
      foreach(GameObject tempObj in alliances) {
        if (tempObj.name.Contains("Kungfu"))
          {
            return int.Parse(tempObj.name.Substring(5,6));
          }
      }
      return 0;
    }
  }
	
	// Called upon by other objects in gamescene
  public virtual void  Flinch(Vector3 dir)
  {
    
    // Units marked stable ignore hits completely.
    if (stability)
      return;
    // Stops the projectile of an attack that is still winding up.
    cancelAttack = true;
    // Always look towards target
    Vector3 look = followTarget.position;
    look.y = transform.position.y;
    transform.LookAt(look);
    knock = transform.TransformDirection(Vector3.back);
    StartCoroutine(KnockBack());
    // PlayNow starts the hurt clip at once on its own layer. The crossfade below then resumes the
    // walk underneath it.
    animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
    followState = AIStateAlli.Moving;
    animation.CrossFade(movingAnimation.name, 0.2f);
    isWalking = true;
  }
	
	// AI knockback behaviour (happens when AI is attacked)
  public virtual IEnumerator  KnockBack()
  {
    flinch = true;
    yield return new WaitForSeconds(0.2f);
    flinch = false;
  }
	
	// The AI attack behaviour
  public virtual IEnumerator  Attack()
  {
    // Cleared first so that only a Flinch during this attack's wind-up cancels it.
    cancelAttack = false;
    if (flinch)
      yield break;
    
    // Set all animations
    freeze = true;
    isWalking = false;
    animation.Play(attackAnimation.name);
    
    // The wind-up depends on the clip's name. With "impact" and the defaults, the projectile comes
    // after 0.5 + 0.2 = 0.7 s. Other names do not wait at all.
    if (soundEffekt.name.Contains("fire"))
      {
        yield return new WaitForSeconds(attackCast);
        audio.PlayOneShot(soundEffekt, 0.2f);
      }
    else if (soundEffekt.name.Contains("bolt"))
      {
        yield return new WaitForSeconds(attackCast);
        audio.PlayOneShot(soundEffekt, 0.2f);
      }
    else if (soundEffekt.name.Contains("impact"))
      {
        yield return new WaitForSeconds(attackMeeleCast);
        audio.PlayOneShot(soundEffekt, 0.4f);
        yield return new WaitForSeconds(attackMeeleAfter);
      }
    
    // A knockback during the wind-up unfreezes and exits. CheckDistance is skipped, so the unit
    // keeps the Moving state Flinch set.
    if (flinch)
      {
        freeze = false;
        yield break;
      }
    
		// Instantiate the projectile object as a clone at the attack point
    if (cancelAttack == false)
      {
        Transform bulletShootout = Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation) as Transform;
        bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, enemyTargetTag);
      }
    // With "fire" and the defaults, one shot takes 0.3 + 0.5 = 0.8 s before the next check.
    yield return new WaitForSeconds(attackDelay);
    
    freeze = false;
    animation.CrossFade(movingAnimation.name, 0.2f);
    isWalking = true;
    // Chains the next attack if the target is still in reach.
    CheckDistance();
  }
  
	// ALWAYS check the distance between you and other targets for AI
  public virtual void  CheckDistance()
  {
		// With no target the unit falls back to Idle.
		if (!followTarget)
			{
      	animation.CrossFade(idleAnimation.name, 0.2f);
      	followState = AIStateAlli.Idle;
			}
    else
			{
		    float targetDistance = (followTarget.position - transform.position).magnitude;
		    if (!(targetDistance > approachDistance))
		      {
		        Vector3 look = followTarget.position;
		        look.y = transform.position.y;
		        transform.LookAt(look);
		        // Attacks again while still within reach. The state is not changed, so it usually
		        // stays Pausing.
		        StartCoroutine(Attack());
		      }
		    else
		      {
		        followState = AIStateAlli.Moving;
		        
		        // Set all animations
		        animation.CrossFade(movingAnimation.name, 0.2f);
		        isWalking = true;
		      }
			}
  }
  
  /// <summary>
  /// Does not set flinch, so the knock vector only moves the unit if Flinch also runs KnockBack.
  /// </summary>
  public virtual IEnumerator  Damage()
  {
    // Look at target at first
    Vector3 look = followTarget.position;
    look.y = transform.position.y;
    transform.LookAt(look);
    knock = transform.TransformDirection(Vector3.back);
    yield return new WaitForSeconds(0.2f);
    // Set all animations
    animation.CrossFade("Damage", 0.2f);
    healthStatus = GetComponent<Status>().health;
  }
  
  public virtual GameObject  FindClosest()
  {
    GameObject[] gos;
    gos = GameObject.FindGameObjectsWithTag("Alliance");
    if(gos == null)
      return null;
    GameObject closest = null;
    float distance = Mathf.Infinity;
    Vector3 position = transform.position;
    foreach (GameObject go in gos)
      {
        Vector3 diff = go.transform.position - position;
        // Squared distances keep the same order without a square root. On a tie, the first object
        // found wins.
        float curDistance = diff.sqrMagnitude;
        if (curDistance < distance)
          {
            closest = go;
            distance = curDistance;
          }
      }
    // Returns null when no object carries the tag, because the empty loop leaves closest unset.
    return closest;
  }
}
