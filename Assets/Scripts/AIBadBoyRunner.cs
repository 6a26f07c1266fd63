using System;
using UnityEngine;
using System.Collections;
 
/// <summary>
/// Enemy controller with three states: Idle waits for detection or damage, Moving chases, and
/// Pausing attacks in range. It reads atk, matk, health and maxHealth from Status.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(Status))]
public class AIBadBoyRunner : MonoBehaviour {
	protected Animator animator; // use the animator component for the animation for the new Unity update is fast then Animation
    public Transform followTarget;
    public float approachDistance = 2.0f;
    public float detectRange = 15.0f;
    public float lostSight = 100.0f;
    public float speed = 4.0f;
    
    public AnimationClip movingAnimation;
    public AnimationClip idleAnimation;
    public AnimationClip idleAnimation2;
    public AnimationClip attackAnimation;
    public AnimationClip hurtAnimation;
    public AnimationClip runAnimation;
    public float pickNextWaypointDistance = 2.0f;
    public float rotationSpeed = 5.0f;
    private bool flinch = false;
    public bool stability = false;
	public bool freeze = false; // newly added
	public bool cleverOrcs = false; // newly added
	public float moveAvoid = 0;
	public bool trollAI1 = false; // newly added
    public Transform bulletPrefab;
    public Transform attackPoint;
    public AudioClip strikeEffekt;
    public float attackCast = 0.3f;
    public float attackDelay = 0.5f;
	public bool easyWayPointBoolean = false;
    private BadBoyRunnerAI followState;
    private float distance = 0.0f;
    private int atk;
    private int matk;
    private Vector3 knock = Vector3.zero;
    private bool cancelAttack = false;
	public bool isWalking = false;
	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer = 0.0f;
	public AudioClip soundStep;
	public bool canJump = true;
	public float springTimer = 0.0f;
	public bool canDarkPassanger = true;
	public float darkPassangerCountDown = 0.0f;
	public Transform darkPassangers; 
	public GameObject callDarkPassangerEffect;
	public float darkWandererCountDown = 0.0f;
	public bool canDarkWanderer = true;
	public GameObject darkWandererEffect;
	public AudioClip lightningSoundEffekt;
	public int strikeCounter = 0;
	public GameObject thunderEffect;
	public AudioClip strikeFiveEffekt;
	public float timerProber = 0.0f;
	public float DirectionDampTime = 0.25f;

    public virtual void Start () {
        
		this.animator = GetComponent<Animator>() as Animator;
		// Layer 1 only exists on controllers with enough layers; setting its weight elsewhere
		// would index a missing layer.
		if(this.animator.layerCount >=4)
			this.animator.SetLayerWeight(1, 1);
        this.gameObject.tag = "Enemy";
        if(!followTarget) {
			GameObject closestTarget = FindClosest ();
			if(closestTarget)
				followTarget = closestTarget.transform; // Because the Player object can be destroy, require physical on enemy to the nearest target.
			if(easyWayPointBoolean)
            	StartCoroutine(Patrol());  
        }
        if(!attackPoint)
            attackPoint = this.transform;
        atk = GetComponent<Status>().atk;
        matk = GetComponent<Status>().matk;
        followState = BadBoyRunnerAI.Idle;
        animation.Play(idleAnimation.name);
        // A high layer makes the hurt clip play over the idle and movement clips.
        animation[hurtAnimation.name].layer = 10;
    }
	
    public virtual bool AnimateIdle() {
        int rnd = UnityEngine.Random.Range(0, 1);
        bool _playIdle;
        if(rnd == 0) 
            _playIdle = animation.Play(idleAnimation.name);
        else { 
            animation.Play(idleAnimation2.name);
            _playIdle = false; 
        }
		return _playIdle;
    }
	
    public virtual IEnumerator Patrol() {
        GameObject player;
        player = GameObject.Find("Player"); // Can be null if the main player has been destroy, due too randomly awake small dragon Object dell the enemy object wont be awake -- or wont be destroy when the original Player Object was detroy
        AutoWayPoint curWayPoint = AutoWayPoint.FindClosest(transform.position);
        while(true) {
            Vector3 waypointPosition = curWayPoint.transform.position;
            if(Vector3.Distance(waypointPosition, transform.position) <= pickNextWaypointDistance)
                curWayPoint = PickNextWaypoint(curWayPoint);
            // Leaving the loop ends patrolling. Update then handles the chase from the Idle state.
            if(player && Vector3.Distance (player.transform.position, transform.position) <= detectRange) break;
            MoveTowards(waypointPosition);
            yield return null;
        }
    }
	
	public virtual void MoveTowards(Vector3 position) {
        Vector3 targetDir = position - transform.position;
        targetDir.y = 0;
        // Within 0.5 units on the flat plane, the enemy stops instead of turning on the spot.
        if(targetDir.magnitude < 0.5f) {
            SendMessage("SetSpeed", 0.0f);
        }
        else {
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(targetDir), rotationSpeed * Time.deltaTime);
            // Pitch and roll are zeroed so the enemy stays upright while turning toward a point
            // above or below it.
            this.transform.eulerAngles = new Vector3(0, this.transform.eulerAngles.y, 0);
            
            // Hack so that we always move forward and don't backpedal.
            // In order to do that, we need a vector that points down where our
            // nose is (transform.forward) and another vector that points towards
            // our target (targetDir).
            // The Dot product, called the scalar product in the docs, takes two normalized vectors
            // and creates a float that represents the angle between them. This way we can know
            // how exactly far are we turned towards our target.
            // This small chunk of code prevents unity from going backwards and makes sure
            // we're always heading in the right direction. Sometimes you will see guys moonwalking
            // without this.
            Vector3 fwd = this.transform.TransformDirection (Vector3.forward);
            
            float dot = Vector3.Dot(fwd, targetDir.normalized);
            // A negative dot means the point is behind, so clamping gives zero speed and the enemy
            // turns in place before moving. At 60 degrees off, the speed is half of speed.
            dot = Mathf.Clamp01(dot);
			
			// For HumanController.js, the Jump is using as Run, instead of ture Jump.
			this.animator.SetBool("Run", true);
            SendMessage("SetSpeed", speed * dot, SendMessageOptions.DontRequireReceiver);
        }
    }
	
    public virtual AutoWayPoint PickNextWaypoint(AutoWayPoint currentWaypoint) {
        Vector3 fwd = this.transform.TransformDirection (Vector3.forward);
		
        AutoWayPoint bestWp = currentWaypoint;
        // Dot products of unit vectors lie in -1..1, so the first connected waypoint other than
        // the current one always beats -10. With no such waypoint, the current one is returned.
        float bestDot = -10;
		
        foreach(AutoWayPoint wp in currentWaypoint.connected) {
            Vector3 targetDir = (wp.transform.position - transform.position).normalized;
            float dot = Vector3.Dot (targetDir, fwd);
            if(dot > bestDot && wp != currentWaypoint) {
                bestDot = dot;
                bestWp = wp;
            }    
        }
        return bestWp;
    }
	
    public virtual Vector3 GetDestination () {
        Vector3 pos = followTarget.position;
        pos.y = transform.position.y;
        return pos;
    }
	
    public virtual void Update () {
        // Guarded because FindClosest returns null when no Alliance object exists, and reading
        // transform from it would throw. Retargeting runs before the flinch and freeze checks, so
        // the target stays current while frozen.
        if(GameObject.FindGameObjectsWithTag("Alliance").Length > 0) // The old target may have been destroyed meanwhile, so the nearest one is taken again.
 		    followTarget = FindClosest ().transform;
        if(flinch)
            return;
        if(freeze)
            return;
        if(!followTarget)
            return;
		walkAudioTimer += Time.deltaTime;
		if(isWalking && walkAudioTimer > walkAudioSpeed) {
			audio.PlayOneShot(soundStep,0.1f);
			walkAudioTimer = 0;
		}
		moveAvoid += Time.deltaTime; // Time.deltaTime is scale by the computer, and IF the computer lag that value could be huge --> more lag~~~
		GameObject[] AviodImpactTarget;
		AviodImpactTarget = GameObject.FindGameObjectsWithTag ("Wall");
		GameObject player;
		player = GameObject.Find("Player");
        if(followState == BadBoyRunnerAI.Moving) {
            // Approach is tested before lostSight, so only distances between approachDistance and
            // lostSight keep the chase going.
            if((followTarget.position - transform.position).magnitude <= approachDistance) {
                followState = BadBoyRunnerAI.Pausing;
				this.animator.SetBool("IdleShort", true);
				isWalking = false;
				StartCoroutine(Attack());
            }
            else if((followTarget.position - transform.position).magnitude >= lostSight) {
						
				// Giving up the chase refills health. This also clears the healthLost > 5 trigger,
				// so Idle will not start chasing again at once.
				GetComponent<Status>().health = GetComponent<Status>().maxHealth; // full lost sight dosen't mean he will die , restore his HP.
                followState = BadBoyRunnerAI.Idle;
				animator.SetBool("IdleShort", true);
				isWalking = false;
				if(easyWayPointBoolean)
					StartCoroutine(Patrol()); 
                else if(Application.loadedLevelName.Equals("MobaAI"))
					StartCoroutine(GetComponent<AIMoba4>().Patrol());

			}
			else {
				float FormerSpeedx = speed;
				float FormerSpeedy = speed;
				Vector3 loc = followTarget.position; // get the copy of followTarget.position, because Vector3.y is followTarget.position.set(followTarget.position.x, followTarget.position.y + 10.0f, followTarget.position.z); which will cause the character to go up slop..
				loc.y = transform.position.y;
				transform.LookAt(loc);
				// This is not the real velocity: it depends only on speed, so speed 4 always sends
				// 4*4 + 4*4 = 32.
				animator.SetFloat("Speed", FormerSpeedx*FormerSpeedx + FormerSpeedy*FormerSpeedy); // velocity.sqrMagnitude // have to combine the direction into speed, since there are three dimension need to handle.
				animator.SetFloat("Direction", FormerSpeedx, DirectionDampTime, Time.deltaTime);
			}
        }
        else if(followState == BadBoyRunnerAI.Pausing) {
            Vector3 _lookAt = followTarget.position; 
            _lookAt.y = transform.position.y;
            transform.LookAt(_lookAt);
            // GetDestination flattens y, so this distance is horizontal. The Moving branch uses
            // full 3D distance against the same approachDistance.
            distance = (transform.position - GetDestination()).magnitude;
            if(distance > approachDistance) {
                followState = BadBoyRunnerAI.Moving;
				this.animator.SetBool("Jump", true);
			}
        }
        else if(followState == BadBoyRunnerAI.Idle) {
			Vector3 TargetElevated = followTarget.position; 
			// Only y is used here: it holds the height gap to the target, and the chase needs it
			// to be 4 or less.
			TargetElevated.y = transform.position.y - TargetElevated.y;
			int healthLost = GetComponent<Status>().maxHealth-GetComponent<Status>().health;
            distance = (transform.position - GetDestination()).magnitude;
            // && binds tighter than ||, so losing more than 5 health starts the chase at any range
            // or height. With maxHealth 100 and health 94, healthLost is 6 and the enemy moves
            // even 50 units away.
            if(distance < detectRange && Mathf.Abs(TargetElevated.y) <= 4 || healthLost > 5  ) { // Can make few enemy only enage in a floor. But not as Paper skeleton Moba character that enemy will jump to a floor or enbale ot attack together whin being touch.. -> keep track with elevated value
				followState = BadBoyRunnerAI.Moving;
				this.animator.SetBool("Jump", true);
			}
        }
    }
	
    public virtual void Flinch(Vector3 dir) {
        if(stability)
            return;
        // Attack checks this flag after its cast wait, so a hit during the cast stops the
        // projectile from spawning.
        cancelAttack = true;
        Vector3 loc = followTarget.position;
        loc.y = transform.position.y;
        this.transform.LookAt(loc);
        knock = transform.TransformDirection(Vector3.back);
        StartCoroutine(KnockBack());

        animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
		followState = BadBoyRunnerAI.Moving;
		this.animator.SetBool("Jump", true);
    }
	
	public virtual IEnumerator KnockBack() {
        // Update returns early while flinch is true, so each hit pauses the enemy for 0.2 seconds.
        flinch = true;
        yield return new WaitForSeconds(0.2f);
        flinch = false;
    }
	
    public virtual IEnumerator Attack() {
        // Reset on entry so a flinch from an earlier attack does not cancel this one.
        cancelAttack = false; // Interrupt and cancel the attack during the cast.
        if(flinch)
            yield break;
        // freeze makes Update return early during the cast and the delay, so Update cannot start a
        // second Attack.
        freeze = true;
		animator.SetBool("Dive", true); // Play animation.
		yield return new WaitForSeconds(attackCast);
		audio.PlayOneShot(strikeEffekt, 0.4f); // Play sound.
		
        if(flinch) {
            freeze = false; // Interrupt and cancel the attack, when the enemy casting and flinch by other object.
            yield break;
        }
        if(!cancelAttack) { // Try countinue the cast, but flinch by player's attack --> call off the projectile.
            Transform bulletShootout;
            bulletShootout = Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation) as Transform;
            // The bullet hurts the Alliance side.
            bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, "Alliance");
			strikeCounter = strikeCounter + 1;
        }
        yield return new WaitForSeconds(attackDelay); // Set up the delay time, if attack too fast that means spamming.
        freeze = false;
		animator.SetBool("Jump", true);
        // CheckDistance may start another Attack, so attacks repeat while the target stays in
        // range. The state stays Pausing until the target leaves.
        CheckDistance();
    }
	
    public virtual void CheckDistance() {
        if(!followTarget) {
			animator.SetBool("IdleShort", true);
			isWalking = false;
            followState = BadBoyRunnerAI.Idle;
        }
        else {
            float curDistance = (followTarget.position - transform.position).magnitude;
            if(curDistance <= approachDistance) {
				Vector3 loc = followTarget.position;
				loc.y = transform.position.y;
                this.transform.LookAt(loc);
                StartCoroutine(Attack()); // Can be forbidden from combo hit, only one attack per Coroutine, if enemy got flinch.
            }
            else {
                followState = BadBoyRunnerAI.Moving;
				this.animator.SetBool("Jump", true); // Ensure the chasing, cause might be false due too the execute of flinck.
            }
        }
    }
	
    public virtual GameObject FindClosest() {
  		GameObject[] AreaOfInfluence;

  		AreaOfInfluence = GameObject.FindGameObjectsWithTag("Alliance");
  		if (AreaOfInfluence == null)
    		return null;

  		GameObject closest = null;
  		// Infinity lets the first target always win. An empty array leaves closest null.
  		float distance = Mathf.Infinity;
 		Vector3 EnemySelfPosition = transform.position;
  		foreach (GameObject target in AreaOfInfluence) {
        	Vector3 diff =  target.transform.position - EnemySelfPosition;
        	// Squared distances keep the same order as real distances without a square root.
        	float UnitDistance = diff.sqrMagnitude;
        	if (UnitDistance < distance) {
    			closest = target; // just replace the method since it is the closest.
    			distance = UnitDistance;
			}
		}
  		return closest; 
	}
	
	public virtual IEnumerator Wait () {
    	yield return new WaitForSeconds(1);
	}
 
	public virtual void  Main (){}
}
