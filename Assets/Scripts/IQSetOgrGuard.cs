/*
 * An allied guard AI: it tags itself "Alliance", retargets every frame to the nearest
 * "Enemy"-tagged object, and runs an Idle, Moving and Pausing state machine that chases, steers
 * around "Wall" objects and fires projectiles in range. Update drives movement. The Attack
 * coroutine sets freeze, which halts Update for attackCast plus attackDelay, then calls
 * CheckDistance to either attack again or resume Moving. Flinch, KnockBack and Damage share knock
 * and flinch: while flinch is true, Update only slides the character along knock.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class IQSetOgrGuard : MonoBehaviour {
	/// <summary>
	/// Start fills this only when unset; Update overwrites it whenever any Enemy-tagged object
	/// exists.
	/// </summary>
	public Transform followTarget;
	/// <summary>
	/// Within this range Moving switches to Pausing and attacks; Pausing returns to Moving once the
	/// flattened distance exceeds it.
	/// </summary>
	public float approachDistance = 2f;
	/// <summary>
	/// Checked only in Idle, together with a vertical gap of at most 4 units.
	/// </summary>
	public float detectRange = 15;
	/// <summary>
	/// In Moving, at or beyond this distance the guard refills its health and drops back to Idle.
	/// </summary>
	public float lostSight = 100;
	public float speed = 4;
	
	public AnimationClip movingAnimation;
	public AnimationClip idleAnimation;
	public AnimationClip attackAnimation;
	public AnimationClip attackAnimation2;
	public AnimationClip hurtAnimation;
	
	/// <summary>
	/// True for 0.2 s inside KnockBack; Attack aborts if it sees it.
	/// </summary>
	private bool flinch = false;
	public bool stability = false;
	/// <summary>
	/// Set by Attack for the whole cast and recovery; Update returns early while it is true, unless
	/// flinch is set.
	/// </summary>
	public bool freeze = false;

	/// <summary>
	/// Grows by deltaTime each active frame. Near a wall, an Ogr strafes left below 5 and right
	/// above 5, and resets to 0 once past 10 while strafing right.
	/// </summary>
	public float moveAvoid = 0;
	
	public Transform bulletPrefab;
	public Transform attackPoint;
	/// <summary>
	/// attackCast is the wait between starting the attack animation and spawning the projectile;
	/// attackDelay is the recovery after it.
	/// </summary>
	public float attackCast = 0.3f;
	public float attackDelay = 0.5f;
	
	private AIStateOgrGuard followState = AIStateOgrGuard.Idle;
	 
	private float distance = 0;
	
	private int atk;
	private int matk;
	
	private Vector3 knock = Vector3.zero;
	/// <summary>
	/// Set by Flinch. Flinch lasts 0.2 s but attackCast defaults to 0.3 s, so flinch may be false
	/// again after the cast while this flag still suppresses the shot.
	/// </summary>
	private bool cancelAttack = false;

	/// <summary>
	/// Last health value Damage recorded; any lower Status health starts Damage.
	/// </summary>
	public int healthStatus = 120;
	
	public void Start () {

		gameObject.tag="Alliance";
		// With no Enemy-tagged objects the loop in FindClosest finds nothing and returns null, so
		// followTarget stays unset.
		if(!followTarget && FindClosest()) followTarget = FindClosest().transform;
		if(!attackPoint) attackPoint = transform;
		atk = GetComponent<Status>().atk;
		matk = GetComponent<Status>().matk;
		
		followState = AIStateOgrGuard.Idle;
		animation.Play(idleAnimation.name);
		// Layer 10 lets the hurt clip play over the movement clips without stopping them.
		animation[hurtAnimation.name].layer = 10;
	}
	
	public Vector3 GetDestination ()
	{
		// The target is flattened to the guard's own height, so callers measure horizontal
		// distance only.
		Vector3 _followPosition = followTarget.position;
		_followPosition.y = transform.position.y;
		return _followPosition;
	}
	
	public AudioClip soundEffekt;

	public bool isWalking = false;
	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer = 0;
	
public AudioClip soundStep;	

public void Update () 
{
	CharacterController motor = (CharacterController)GetComponent(typeof(CharacterController));

	if(GameObject.FindGameObjectsWithTag("Enemy").Length > 0)
	{
	followTarget = FindClosest().transform;
	}
	else if(GameObject.FindGameObjectsWithTag("Enemy").Length == 0)
	{
		animation.CrossFade(idleAnimation.name, 0.2f);
	}
	if(!followTarget) return;
	
	if(healthStatus > GetComponent<Status>().health)
	StartCoroutine(Damage());
	

	// Knockback moves at 6 units per second; over the 0.2 s flinch that is about 1.2 units.
	if(flinch) motor.Move(knock*6 * Time.deltaTime);
	else
	{
		if(freeze) return;
		
		// With walkAudioSpeed 0.6, a step sound plays roughly every 0.6 s while walking.
		if(isWalking && walkAudioTimer > walkAudioSpeed)
		{
			audio.PlayOneShot(soundStep, 0.1f);
			walkAudioTimer = 0;
		}
		
		walkAudioTimer += Time.deltaTime;
		
		moveAvoid += Time.deltaTime;
		
		GameObject[] walls = null;
		walls = GameObject.FindGameObjectsWithTag("Wall");

		
		// Each nearby wall adds its own move this frame, so several walls stack their pushes.
		foreach (GameObject wall in walls) 
		{
			// Meat-named guards strafe left at speed/1.5, which is about 2.67 with the default
			// speed of 4.
			if ( Vector3.Distance(wall.transform.position, transform.position) < 4 && gameObject.name.Contains("Meat"))
			{
				Vector3 motionV = transform.TransformDirection(Vector3.left);
				motor.Move(motionV * (speed/1.5f) * Time.deltaTime);
				// Look toward destination
				Vector3 _followPosition = followTarget.position;
				_followPosition.y = transform.position.y;
				transform.LookAt(_followPosition);
			}
			
			// Troll-named guards back away at speed/2 within approachDistance+2, which is 4 units
			// by default.
			if ( Vector3.Distance(wall.transform.position, transform.position) < (approachDistance+2) && gameObject.name.Contains("Troll"))
			{
				animation.CrossFade(idleAnimation.name, 0.2f);
				Vector3 motionV = transform.TransformDirection(Vector3.back);
				motor.Move(motionV * (speed/2) * Time.deltaTime);
				// Look toward destination
				Vector3 _followPosition = followTarget.position;
				_followPosition.y = transform.position.y;
				transform.LookAt(_followPosition);
			}
			
			if(gameObject.name.Contains("Ogr"))
			if ( Vector3.Distance(wall.transform.position, transform.position) < 4 && moveAvoid > 5)
			{
				Vector3 motionVAvoid = transform.TransformDirection(Vector3.right);
				motor.Move(motionVAvoid * (speed*0.4f) * Time.deltaTime);
				// Look toward destination
				Vector3 _followPosition = followTarget.position;
				_followPosition.y = transform.position.y;
				transform.LookAt(_followPosition);
				
				if(moveAvoid > 10) moveAvoid = 0;
			}
			else if ( Vector3.Distance(wall.transform.position, transform.position) < 4 && moveAvoid < 5)
			{
				Vector3 motionVAvoid = transform.TransformDirection(Vector3.left);
				motor.Move(motionVAvoid * (speed*0.4f) * Time.deltaTime);
				// Look toward destination
				Vector3 _followPosition = followTarget.position;
				_followPosition.y = transform.position.y;
				transform.LookAt(_followPosition);
			}
		}		

		// Moving uses full 3D distance, while Pausing and Idle use the flattened GetDestination
		// distance.
		if(followState == AIStateOgrGuard.Moving)
		{	
			// We are near enough to follow target so pause
			if((followTarget.position - transform.position).magnitude <= approachDistance)
			{
				followState = AIStateOgrGuard.Pausing;
				animation.CrossFade(idleAnimation.name, 0.2f);
				isWalking = false;
				StartCoroutine(Attack());
			}
			// We lost opponent
			else if((followTarget.position - transform.position).magnitude >= lostSight)
			{
				// Refilling health makes _healthDiff zero, so Idle does not immediately resume the
				// chase.
				GetComponent<Status>().health = GetComponent<Status>().maxHealth;
				followState = AIStateOgrGuard.Idle;
				animation.CrossFade(idleAnimation.name, 0.2f);
				isWalking = false;
			}
			else
			{
				// Walking movement
				Vector3 _movementV = transform.TransformDirection(Vector3.forward);
				motor.Move(_movementV * speed * Time.deltaTime);
				// Look toward destination
				Vector3 _followPosition = followTarget.position;
				_followPosition.y = transform.position.y;
				transform.LookAt(_followPosition);
			}
		}
		else if(followState == AIStateOgrGuard.Pausing)
		{
			// Look toward destination
			Vector3 _followPosition = followTarget.position;
			_followPosition.y = transform.position.y;
			transform.LookAt(_followPosition);	
		
			distance = (transform.position - GetDestination()).magnitude;
			// We are too far away
			if(distance > approachDistance)
			{
				followState = AIStateOgrGuard.Moving;
				animation.CrossFade(movingAnimation.name, 0.2f);
				isWalking = true;
			}
		}
		// Watch or Follow player at distance
		else if(followState == AIStateOgrGuard.Idle)
		{
			Vector3 _watchingTarget = followTarget.position;
			// Holds only the height difference; targets more than 4 units above or below are
			// ignored unless the guard is hurt.
			_watchingTarget.y = transform.position.y - _watchingTarget.y;
			// Any missing health makes a hurt guard chase regardless of detectRange.
			int _healthDiff = GetComponent<Status>().maxHealth - GetComponent<Status>().health;
			
			distance = (transform.position - GetDestination()).magnitude;

			// Player comes into observation zone or ogre got damage then follow the player
			if( ( distance<detectRange && Mathf.Abs(_watchingTarget.y) <= 4) || (_healthDiff > 0))
			{
		
				followState = AIStateOgrGuard.Moving;
				animation.CrossFade(movingAnimation.name, 0.2f);
				isWalking = true;
			}		
		}
	}
}

// Apply requested stunned
public void Flinch (Vector3 dir) 
{
	if(stability) return;
	cancelAttack = true;

	Vector3 _followPosition = followTarget.position;
	_followPosition.y = transform.position.y;
	transform.LookAt(_followPosition);
		
	// knock is computed after turning, so the push points directly away from the target.
	knock = transform.TransformDirection(Vector3.back);
	StartCoroutine(KnockBack());
	animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
	followState = AIStateOgrGuard.Moving;
	animation.CrossFade(movingAnimation.name, 0.2f);
	isWalking = true;
}

// Apply Knock Back
public IEnumerator KnockBack()
{
	flinch = true;
	yield return new WaitForSeconds(0.2f);
	flinch = false;
}

// Apply Attack
public IEnumerator Attack ()
{
	// Only a Flinch that lands during the cast can cancel the shot, because each new attack resets
	// this flag.
	cancelAttack = false;
	if(flinch) yield break;
	
	freeze = true;	
	isWalking = false;
	// Attack
	animation.Play(attackAnimation.name);
	audio.PlayOneShot(soundEffekt, 0.4f);
	yield return new WaitForSeconds(attackCast);

	// if Recieve knock back while attack then cancel
	if(flinch)
	{
		freeze = false;
		yield break;
	}
	
	if(!cancelAttack)
	{
		Transform bulletShootout = Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation) as Transform;
		(bulletShootout.GetComponent(typeof(BulletStatus)) as BulletStatus).Setting(atk, matk, "Enemy");
	}
	
	yield return new WaitForSeconds(attackDelay);
	
	freeze = false;
	// finish attacking then check the position of player
	animation.CrossFade(movingAnimation.name, 0.2f);
	isWalking = true;
	// Hands off to CheckDistance, which chains another Attack while the target stays within
	// approachDistance.
	CheckDistance();
}

public void CheckDistance ()
{
	// A destroyed or missing target sends the guard back to Idle.
	if(!followTarget)
	{
		animation.CrossFade(idleAnimation.name, 0.2f);
		followState = AIStateOgrGuard.Idle;
		return;
	}
	
	float distance = (followTarget.position - transform.position).magnitude;
	
	// Check the distance if near to player do attack
	if(distance <= approachDistance)
	{
		// Look toward destination
		Vector3 _followPosition = followTarget.position;
		_followPosition.y = transform.position.y;
		transform.LookAt(_followPosition);
	
		StartCoroutine(Attack());
	}
	// Check the distance if far to player move toward player
	else
	{
		followState = AIStateOgrGuard.Moving;
		animation.CrossFade(movingAnimation.name, 0.2f);
		isWalking = true;
	}
}

public IEnumerator Damage(){

	// Damage only sets knock and does not set flinch. Until healthStatus is updated after 0.2 s,
	// Update starts another Damage every frame that health is still lower.
	Vector3 look = followTarget.position;
	look.y = transform.position.y;
	transform.LookAt(look);
		
	knock = transform.TransformDirection(Vector3.back);
	yield return new WaitForSeconds(0.2f);
	// Cross-fades a clip looked up by the literal name "Damage", not by hurtAnimation.
	animation.CrossFade("Damage", 0.2f);
	healthStatus = GetComponent<Status>().health;
}

// Find closest enemy based on distance
public GameObject FindClosest() 
{
	 
   GameObject[] gos = null;
    gos = GameObject.FindGameObjectsWithTag("Enemy");
 
    if(gos==null)
	{
        return null;
	}
 
    GameObject closest = null;
    float distance = Mathf.Infinity;
    Vector3 position = transform.position;
    foreach (GameObject go in gos) {
        Vector3 diff = (go.transform.position - position);
        // Compares squared distances; this picks the same nearest object without a square root.
        float curDistance = diff.sqrMagnitude;
        
        if (curDistance < distance) {
            closest = go;
            distance = curDistance;
        }
    }
    return closest;
}

public void Main () {}
}
