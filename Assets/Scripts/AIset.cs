/*
 * Drives an enemy that chases the nearest "Alliance"-tagged object, attacks it by spawning bullet
 * prefabs, and reacts to knockback, nearby walls, scarecrows and gallows. Update runs the chase as
 * a small state machine over followState: Idle until the target is detected, Moving toward it, and
 * Pausing once in range. Attack is a coroutine that sets freeze, which halts Update's movement
 * until the attack ends. CheckDistance then either resumes the chase or starts the next attack.
 * Scareable and Fearable run every frame before movement: the first toggles freeze, the second
 * swaps normal behaviour for a random fearful walk in OnFear.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class AIset : MonoBehaviour
{
    public Transform followTarget;
    public GameObject scarecrowTarget;
    /// <summary>
    /// Range at which chasing stops and attacking begins; Idle detection also compares against a
    /// flattened distance while Moving uses the full 3D distance.
    /// </summary>
    public float approachDistance = 2f;
    public float detectRange = 15f;
    /// <summary>
    /// Once the target is this far away while Moving, the enemy gives up, heals to full and returns
    /// to Idle.
    /// </summary>
    public float lostSight = 100f;
    /// <summary>
    /// Movement speed in world units per second, scaled by Time.deltaTime wherever it is used.
    /// </summary>
    public float speed = 4f;
    public AnimationClip movingAnimation;
    public AnimationClip idleAnimation;
    public AnimationClip attackAnimation;
    public AnimationClip hurtAnimation;
    public bool flinch;
    public bool stability;
    public bool freeze;
    /// <summary>
    /// Seconds accumulated for the "Ogr" wall sidestep; it drives a cycle of left, then right, then
    /// reset.
    /// </summary>
    public float moveAvoid;
    public bool trollAI1;
    public Transform bulletPrefab;
    public Transform attackPoint;
    public float attackCast = 0.3f;
    public float attackDelay = 0.5f;
    public float attackMeeleCast = 0.5f;
    public float attackMeeleAfter = 0.2f;
    AIState followState;
    float distance;
    int atk;
    int matk;
    /// <summary>
    /// Backward direction captured in Flinch and applied by Update for as long as flinch is true.
    /// </summary>
    Vector3 knock = Vector3.zero;
    /// <summary>
    /// Set by Flinch so that an Attack coroutine already waiting on its cast time skips spawning
    /// the bullet.
    /// </summary>
    bool cancelAttack;
    public AudioClip soundEffekt;
    public bool isWalking;
    public float walkAudioSpeed = 0.6f;
    /// <summary>
    /// Seconds since the last footstep sound; a step plays once this exceeds walkAudioSpeed.
    /// </summary>
    public float walkAudioTimer;
    public AudioClip soundStep;
    public bool wallInfluence;
    public bool isOnFear;
    public float onFearTimer;
    public float randomWalkTimer;
    public bool standardBehavor = true;

    public virtual void  Start ()
    {
        // The tag is forced here, so every enemy carrying this script is tagged "Enemy" whatever
        // the scene set.
        gameObject.tag = "Enemy";

        if (followTarget) { /* Do nothing */ } else if (FindClosest()) { followTarget = FindClosest().transform;	 }
        // Without an explicit attack point, bullets spawn at the enemy's own position and
        // rotation.
        if (attackPoint) { /* Do nothing */ } else {attackPoint = transform;}
        // Attack values are read from Status once, so later changes to Status.atk or matk do not
        // reach bullets.
        atk = ((Status)GetComponent(typeof(Status))).atk;
        matk = ((Status)GetComponent(typeof(Status))).matk;
        followState = AIState.Idle;
        animation.Play(idleAnimation.name);
        // Putting the hurt clip on layer 10 lets it play over the idle, move and attack clips on
        // lower layers instead of replacing them.
        animation[hurtAnimation.name].layer = 10;
    }
    
    public virtual Vector3  GetDestination ()
    {
        // Flattens the target to this enemy's height, so distances computed from it ignore
        // vertical separation.
        Vector3 destination = followTarget.position;
        destination.y = transform.position.y;
        return destination;
    }
    
    public virtual void  Update ()
    {
        var controller = (CharacterController)GetComponent(typeof(CharacterController));
        // Retargets every frame to the nearest Alliance object; the length check ensures
        // FindClosest returns a non-null result here.
        if (GameObject.FindGameObjectsWithTag("Alliance").Length > 0) { followTarget = FindClosest().transform; }
        Scareable();
        Fearable();

        if (standardBehavor)
        {
            if (flinch) {
                // During the 0.2 s knockback window this pushes the enemy back at 6 units per
                // second, about 1.2 units in total, and skips all chasing.
                controller.Move(knock * 6 * Time.deltaTime);
            }
            else
            {
                // Scarecrow fear and an attack in progress both work by setting freeze, which
                // stops every movement below.
                if (freeze) { return; }
                if (followTarget) { /* Do nothing */ } else { return;	 }

                // With the default walkAudioSpeed of 0.6, a step sound plays roughly every 0.6 s
                // while walking, at low volume.
                if ((isWalking && !(walkAudioTimer <= walkAudioSpeed)))
                {
                    audio.PlayOneShot(soundStep, 0.1f);
                    walkAudioTimer = 0;
                }
                walkAudioTimer = walkAudioTimer + Time.deltaTime;
                moveAvoid = moveAvoid + Time.deltaTime;

                var walls = new GameObject[]{};
                walls = GameObject.FindGameObjectsWithTag("Wall");

                // Wall avoidance applies only to objects whose names contain "Meat", "Troll" or
                // "Ogr", and it runs before the normal chase movement in the same frame.
                if (wallInfluence)
                {
                    foreach (var wall in walls)
                    {
                        // "Meat" enemies within 4 units of a wall sidestep to their left at
                        // two-thirds speed while still turning to face the target.
                        if (Vector3.Distance(wall.transform.position, transform.position) < 4 && gameObject.name.Contains("Meat")) 
                        {
                            Vector3 forward = transform.TransformDirection(Vector3.left);
                            controller.Move(forward * speed / (1.5f) * Time.deltaTime);

                            Vector3 destination = followTarget.position;
                            destination.y = transform.position.y;
                            transform.LookAt(destination);
                        }
                        // A "Troll" with trollAI1 set backs away at half speed once within
                        // approachDistance + 2 of a wall, which is 4 units with the defaults.
                        if (gameObject.name.Contains("Troll") && trollAI1 && Vector3.Distance(wall.transform.position, transform.position) < approachDistance + 2) 
                        {
                            animation.CrossFade(idleAnimation.name, 0.2f);
                            isWalking = false;

                            Vector3 forward = transform.TransformDirection(Vector3.back);
                            controller.Move(forward * speed / (2) * Time.deltaTime);

                            Vector3 destination = followTarget.position;
                            destination.y = transform.position.y;
                            transform.LookAt(destination);
                        }
                        if (gameObject.name.Contains("Ogr"))
                        {
                            // With moveAvoid between 5 and 10 s the enemy slides right, after 10 s
                            // the timer resets to 0, and below 5 s the branch below slides it
                            // left. For example, at moveAvoid 7 it goes right, at 3 it goes left,
                            // and at exactly 5 neither branch runs.
                            if (Vector3.Distance(wall.transform.position, transform.position) < 4 && !(moveAvoid <= 5)) 
                            {
                                Vector3 forward = transform.TransformDirection(Vector3.right);
                                controller.Move(forward * speed * 0.4f * Time.deltaTime);

                                Vector3 destination = followTarget.position;
                                destination.y = transform.position.y;
                                transform.LookAt(destination);

                                if(!(moveAvoid <= 10)){moveAvoid = 0;}
                            }
                            else if (Vector3.Distance(wall.transform.position, transform.position) < 4 &&  !(moveAvoid>=5)) 
                            {
                                Vector3 forward = transform.TransformDirection(Vector3.left);
                                controller.Move(forward * speed * 0.4f * Time.deltaTime);

                                Vector3 destination = followTarget.position;
                                destination.y = transform.position.y;
                                transform.LookAt(destination);
                            }
                        }
                    }
                }
                if (followState == AIState.Moving)
                {                
                    // Reaching the target switches to Pausing and starts the attack loop; Pausing
                    // then only watches for the target leaving range.
                    if ((followTarget.position - transform.position).magnitude <= approachDistance)
                    {
                        followState = AIState.Pausing;
                        animation.CrossFade(idleAnimation.name, 0.2f);
                        isWalking = false;

                        StartCoroutine_Auto(Attack());
                    }
                    else if  ((followTarget.position - transform.position).magnitude >= lostSight) 
                    {
                        ((Status)GetComponent(typeof(Status))).health = ((Status)GetComponent(typeof(Status))).maxHealth; //Full Regeneration
                        followState = AIState.Idle;
                        animation.CrossFade(idleAnimation.name, 0.2f);
                        isWalking = false;
                    }
                    else
                    {
                        // Moves along the enemy's current facing, then turns toward the target, so
                        // each frame's step uses last frame's heading.
                        Vector3 forward = transform.TransformDirection(Vector3.forward);
                        controller.Move(forward * speed * Time.deltaTime);

                        Vector3 destination = followTarget.position;
                        destination.y = transform.position.y;
                        transform.LookAt(destination);
                    }
                }
                else if (followState == AIState.Pausing)
                {
                    Vector3 destination = followTarget.position;
                    destination.y = transform.position.y;
                    transform.LookAt(destination);

                    // Attacks set freeze, so this check runs only between attacks, when Update
                    // reaches this branch.
                    distance = (transform.position - GetDestination()).magnitude;
                    if (distance > approachDistance)
                    {
                        followState = AIState.Moving;
                        animation.CrossFade(movingAnimation.name, 0.2f);
                        isWalking = true;
                    }
                }
                else if (followState == AIState.Idle)
                {
                    //check Y axis
                    Vector3 yVector = followTarget.position;
                    // Only the vertical offset is kept here; the horizontal components are not
                    // used.
                    yVector.y = (transform.position.y - yVector.y);

                    int gapA = ((Status)GetComponent(typeof(Status))).maxHealth - ((Status)GetComponent(typeof(Status))).health;

                    distance = (transform.position - GetDestination()).magnitude;
                    // Detection needs the flattened distance within detectRange, plus either a
                    // height gap of at most 4 or any damage taken. For example, a target 10 units
                    // away and 6 units higher is ignored until health drops below maxHealth.
                    if (distance < detectRange && (Mathf.Abs(yVector.y) <= 4 || gapA > 0))
                    {
                        followState = AIState.Moving;
                        animation.CrossFade(movingAnimation.name, 0.2f);
                        isWalking = true;
                    }
                }
            }
        }
        else
        {
            if(!standardBehavor){
                // While afraid, none of the chase, attack or wall logic runs; only OnFear moves
                // the enemy.
                OnFear();
            }
        }
    }
    
    public virtual void  Flinch ( Vector3 dir  )
    {
        // Stable enemies ignore hits completely; otherwise any attack still casting is told to
        // drop its bullet.
        if (stability) { return; } else {cancelAttack = true;	}
        Vector3 destination = followTarget.position;
        destination.y = transform.position.y;
        transform.LookAt(destination);
        // Faces the target first, so the knockback pushes directly away from it.
        knock = transform.TransformDirection(Vector3.back);
        StartCoroutine_Auto(KnockBack());
        animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
        // A flinched enemy always resumes chasing, even if it was Idle or Pausing.
        followState = AIState.Moving;
        animation.CrossFade(movingAnimation.name, 0.2f);
        isWalking = true;
    }
    
    /// <summary>
    /// Keeps flinch true for 0.2 s; Update's knockback movement and the checks in Attack both read
    /// this flag.
    /// </summary>
    public virtual System.Collections.IEnumerator   KnockBack ()
    {
        flinch = true;
        yield return new WaitForSeconds(0.2f);
        flinch = false;
    }
    
    public virtual System.Collections.IEnumerator   Attack ()
    {
        // Clearing the flag at the start means a Flinch that happened before this attack began
        // does not cancel it.
        cancelAttack = false;
        if (flinch) { yield break; }
        freeze = true;
        isWalking = false;
        animation.Play(attackAnimation.name);

        // The wind-up time depends on the sound clip's name: the fire and bolt sounds wait
        // attackCast, and impact sounds use the melee timings. Any other clip gets no wait and no
        // sound before the bullet spawns.
        if (soundEffekt.name.Equals("spell_fire"))
        {
            yield return new WaitForSeconds(attackCast);
            audio.PlayOneShot(soundEffekt, 0.2f);
        }
        else if ((soundEffekt.name.Contains("bolt"))) 
        {
            yield return new WaitForSeconds(attackCast);
            audio.PlayOneShot(soundEffekt, 0.2f);
        }
        else if ((soundEffekt.name.Contains("impact"))) {
            yield return new WaitForSeconds(attackMeeleCast);
            audio.PlayOneShot(soundEffekt, 0.4f);
            yield return new WaitForSeconds(attackMeeleAfter);
        }

        // A flinch during the wind-up aborts the attack and unfreezes at once, skipping
        // attackDelay and CheckDistance.
        if (flinch)
        {
            freeze = false; 
            yield break; 
        }

        if (!cancelAttack) 
        {
            // The bullet hurts the Alliance side.
            Transform bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
            ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, "Alliance");
        }
        // freeze stays set through this recovery delay, so the enemy neither moves nor starts a
        // new attack.
        yield return new WaitForSeconds(attackDelay);
        freeze = false;
        
        animation.CrossFade(movingAnimation.name, 0.2f);
        isWalking = true;
        
        // Ends by re-evaluating range, so an enemy that stays in range chains attacks
        // indefinitely.
        CheckDistance();
    }

    
    public virtual void  CheckDistance ()
    {
        // A lost target, for example a destroyed Alliance object, sends the enemy back to Idle
        // instead of attacking nothing.
        if (!followTarget) 
        {
            animation.CrossFade(idleAnimation.name, 0.2f); 
            isWalking = false; 
            followState = AIState.Idle;
            return;
        }
        float distanceA =  (followTarget.position - transform.position).magnitude;
        if (distanceA > approachDistance)
        {
            followState = AIState.Moving;
            animation.CrossFade(movingAnimation.name, 0.2f);
            isWalking = true;
        }
        else
        {
            Vector3 destination = followTarget.position;
            destination.y = transform.position.y;
            transform.LookAt(destination);
            // Starts the next attack directly, keeping the Attack, CheckDistance, Attack cycle
            // going without going through Update.
            StartCoroutine_Auto(Attack());
        }
    }
    
    public virtual void  Scareable ()
    {
        GameObject[] objects = null;
        objects = GameObject.FindGameObjectsWithTag("Alliance");
        if (objects == null) { return;}
        foreach (GameObject ally in objects)
        {
            // A scareable scarecrow within its onScareDistance freezes this enemy; it stays frozen
            // until a non-scareable scarecrow within range clears the flag.
            if (ally.name.Contains("Scarecrow") && ((ScarecrowScare)ally.GetComponent(typeof(ScarecrowScare))).isScareable)
            {
                if ((ally.transform.position - transform.position).magnitude <= ((ScarecrowScare)ally.GetComponent(typeof(ScarecrowScare))).onScareDistance)
                {
                    freeze = true;
                    animation.CrossFade(idleAnimation.name, 0.2f);
                }
            }
            //stop being scared
            if ((ally.name.Contains("Scarecrow")) && !((ScarecrowScare)ally.GetComponent(typeof(ScarecrowScare))).isScareable)
            {
                if ((ally.transform.position - transform.position).magnitude <= ((ScarecrowScare)ally.GetComponent(typeof(ScarecrowScare))).onScareDistance)
                {
                    freeze = false;
                }
            }
        }
    }
    
    public virtual void  Fearable ()
    {
        GameObject[] objects = null;
        
        objects = GameObject.FindGameObjectsWithTag("Alliance");
        if (objects == null) { return;}
        foreach (GameObject ally in objects)
        {
            if (ally.name.Contains("Gallow") && ((GallowFear)ally.GetComponent(typeof(GallowFear))).isFearable)
            {
                if ((ally.transform.position - transform.position).magnitude <= ((GallowFear)ally.GetComponent(typeof(GallowFear))).onFearDistance)
                {
                    isOnFear = true;
                    // Copies the gallow's fear duration; OnFear compares it with randomWalkTimer
                    // to end the fear.
                    onFearTimer = ((GallowFear)ally.GetComponent(typeof(GallowFear))).onFearTimer;
                    // Turning standardBehavor off makes Update call OnFear instead of the normal
                    // chase.
                    standardBehavor = false;
                }
            }
            //stop being scared
            if ((ally.name.Contains("Gallow")) && !((GallowFear)ally.GetComponent(typeof(GallowFear))).isFearable)
            {
                if ((ally.transform.position - transform.position).magnitude <= ((GallowFear)ally.GetComponent(typeof(GallowFear))).onFearDistance)
                {
                    isOnFear = false;
                    standardBehavor = true;
                }
            }
        }
    }
    
    public virtual void  OnFear ()
    {
        // The integer overload returns 0, 1 or 2, so the enemy turns by up to 2 degrees a frame
        // and wanders in a gentle curve.
        int x = Random.Range(0, 3);
        Vector3 dir = Vector3.zero;
        transform.Rotate(new Vector3(0, x, 0));
        if (isOnFear)
        {
            // Moves the transform directly instead of through the CharacterController, so this
            // walk does not use the controller's collision handling.
            transform.position = transform.position + transform.forward * speed * Time.deltaTime;
            randomWalkTimer = randomWalkTimer + Time.deltaTime;
            // For example, with onFearTimer 3 the enemy walks for just over 3 s of accumulated
            // frame time before normal behaviour resumes.
            if (onFearTimer < randomWalkTimer)
            {
                isOnFear = false;
                standardBehavor = true;
                randomWalkTimer = 0;
            }
        }
    }


    //find closest target
    public virtual GameObject FindClosest()
    {
        // Candidates are every Alliance-tagged object, including scarecrows and gallows, whose
        // names the scare and fear checks look for.
        GameObject [] gameObjects = GameObject.FindGameObjectsWithTag("Alliance");

        if (gameObjects == null){return null;}
        else 
        {
            GameObject closest = null;
            float distance = Mathf.Infinity;
            Vector3 position = transform.position;
            foreach (GameObject go in gameObjects)
            {
                Vector3 diff = go.transform.position - position;
                // Comparing squared distances gives the same ordering as true distances without a
                // square root; an empty array leaves closest null.
                float curDistance = diff.sqrMagnitude;
                if (curDistance < distance)
                {
                    closest = go;
                    distance = curDistance;
                }
            }
            return closest;
        }
    }
    
    public virtual System.Collections.IEnumerator   Wait ()
    {
        yield return new WaitForSeconds(1);
    }
    
    public virtual void  Main ()
    {
    }
}
