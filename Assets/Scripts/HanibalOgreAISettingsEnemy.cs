/*
 * Drives an enemy each frame. It picks the nearest object tagged "Alliance" as its target and
 * moves toward it with a CharacterController through the Idle, Moving and Pausing states. Within
 * approachDistance it runs the Attack coroutine, which spawns a bullet prefab set up with the
 * Status atk and matk values. Attack holds Update at the freeze check until it ends, then calls
 * CheckDistance to pick the next state. Flinch and KnockBack share the flinch and knock fields to
 * push the body backward. Nearby walls and allies whose names match set words are made
 * non-kinematic or retagged, and clever enemies strafe or back off near walls.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Status))]
[RequireComponent(typeof(CharacterMotor))]
public class HanibalOgreAISettingsEnemy : MonoBehaviour {

    public Transform followTarget;

    /// <summary>
    /// Moving switches to Pausing and attacks at or within this distance, and Pausing resumes
    /// Moving once the flattened distance exceeds it.
    /// </summary>
    public float approachDistance = 2.0f;
    /// <summary>
    /// Idle starts pursuit only inside this flattened range with at most 4 units of height
    /// difference, unless health is already below max.
    /// </summary>
    public float detectRange = 15.0f;
    /// <summary>
    /// In Moving, a target at or beyond this distance restores health to maxHealth and drops back
    /// to Idle.
    /// </summary>
    public float lostSight = 100.0f;
    public float speed = 4.0f;

    public AnimationClip movingAnimation;
    public AnimationClip idleAnimation;
    public AnimationClip attackAnimation;
    public AnimationClip hurtAnimation;

    /// <summary>
    /// These two waits run only when soundEffekt's name contains "impact"; with the defaults the
    /// bullet appears 0.5 + 0.2 = 0.7 s after the attack clip starts.
    /// </summary>
    public float attackMeeleCast = 0.5f;
    public float attackMeeleAfter = 0.2f;

    /// <summary>
    /// Set for 0.2 s by KnockBack; while true, Update only slides along knock and Attack gives up.
    /// </summary>
    private bool flinch = false;
    public bool stability = false;
    /// <summary>
    /// Set by Attack for its whole run so Update stops before any movement or state logic.
    /// </summary>
    public bool freeze = false;

    /// <summary>
    /// Grows by deltaTime on every unfrozen frame and sets the Ogr strafe side, for example left at
    /// 3 s, right at 7 s, and reset to 0 once past 10 s.
    /// </summary>
    public float moveAvoid = 0.0f;
    public Transform bulletPrefab;
    public Transform attackPoint;
    public float attackCast = 0.3f;
    public float attackDelay = 0.5f;

    private HanibalOgreAiSettingEnemyState followState;
    private float distance;
    /// <summary>
    /// Backward direction set by Flinch and Damage; while flinching, Update moves along it at 6
    /// units per second.
    /// </summary>
    private Vector3 knock = Vector3.zero;

    /// <summary>
    /// Read once in Start and handed to each bullet.
    /// </summary>
    private int atk;
    private int matk;

    /// <summary>
    /// Flinch sets this during an attack's waits so that Attack skips spawning the bullet; every
    /// Attack clears it first.
    /// </summary>
    private bool cancelAttack = false;

	/// <summary>
	/// Last health value seen; Update starts Damage while Status.health is below it, and Damage
	/// stores the new health after its 0.2 s wait.
	/// </summary>
	public int healthStatus = 120;
	
	public AudioClip soundEffekt;
	
	public bool isWalking = false;
	/// <summary>
	/// Seconds between step sounds while isWalking; with 0.6, one step plays roughly every 0.6 s.
	/// </summary>
	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer = 0.0f;
	public AudioClip soundStep;
	
	public bool isClever = false; 
	public GameObject player;
	
	/// <summary>
	/// Passed to BulletStatus.Setting; FindClosest and Update search the literal tag "Alliance",
	/// not this field.
	/// </summary>
	public string enemyTargetTag = "Alliance";
	public string allianceTag = "Enemy";
	public string alliancePlayerName = "Player";


    
    /// <summary>
    /// Needs idleAnimation and hurtAnimation assigned. Putting the hurt clip on layer 10 lets it
    /// override clips on the default layer.
    /// </summary>
    public virtual void Start () {
		player = GameObject.Find(alliancePlayerName);
        if (!followTarget && FindClosest()) followTarget = FindClosest().transform;

        // With no attack point set, bullets spawn from the character's own position and rotation.
        if (!attackPoint) attackPoint = transform;
        atk = ((Status)this.GetComponent(typeof(Status))).atk;
        matk = ((Status)this.GetComponent(typeof(Status))).matk;

        followState = HanibalOgreAiSettingEnemyState.Idle;
        animation.Play(idleAnimation.name);
        animation[hurtAnimation.name].layer = 10;
    
	}
    
    /// <summary>
    /// Puts the target at this character's height so distance checks ignore vertical offset.
    /// </summary>
    public virtual Vector3 GetDestination () {
        Vector3 destination = followTarget.position;
        destination.y = transform.position.y;
        return destination;
    }
    
    public virtual void  Update () {
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
				
		// Retargets every frame to the nearest Alliance object and shows idle when none is found.
		if(GameObject.FindGameObjectsWithTag("Alliance")!=null){
			
			if(FindClosest()!=null)
			followTarget = FindClosest().transform;
			else
			animation.CrossFade(idleAnimation.name, 0.2f);
		}else
		animation.CrossFade(idleAnimation.name, 0.2f);
		// With no target, the damage check, movement and state logic are all skipped.
		if(!followTarget) return;
		
		if(healthStatus>((Status)this.GetComponent(typeof(Status))).health)
		{
			StartCoroutine(Damage());
		}
		
        
        if (flinch) { 
            controller.Move(knock * 6 * Time.deltaTime);
            return; 
        }
        
        if (freeze) return;
        
        
		//penggunaaan logical walking yang terlalu berlebihan mengurangi performa, sehingga di reduce
        if (isWalking && walkAudioTimer > walkAudioSpeed)
        {
            audio.PlayOneShot(soundStep, 0.1F);
            walkAudioTimer = 0.0f;
        }
        walkAudioTimer += Time.deltaTime;
		
        moveAvoid += Time.deltaTime;
        
		//implementasi collision killed the code optimalization
		GameObject[] walls = null;
        // Walls are gathered once per frame and reused by the clever block below.
        walls = GameObject.FindGameObjectsWithTag("Wall");


        foreach (var wall in walls)
        {
        
			if (Vector3.Distance(wall.transform.position, transform.position) < 3)
            {
                // A tree within 3 units is released to physics if it has a Rigidbody; otherwise it
                // is retagged "Alliance" and becomes a target candidate for FindClosest.
                if (wall.name.Contains("Tree"))
                {
                    if (wall.GetComponent(typeof(Rigidbody)))
                    {
                        ((Rigidbody)wall.GetComponent(typeof(Rigidbody))).isKinematic = false;
                    }
                    else
                    {
                        wall.tag = "Alliance";
                    }
                }
            }
        }
        
        GameObject[] allies = null;
        allies = GameObject.FindGameObjectsWithTag("Alliance");
        foreach (var ally in allies)
        {
            if (Vector3.Distance(ally.transform.position, transform.position) < 6)
            {
                // An "Addon" ally within 6 units that has a Rigidbody triggers normalAttack3 and
                // is handed to physics.
                if (ally.name.Contains("Addon"))
                {
                    if (ally.GetComponent(typeof(Rigidbody)))
                    {
                        animation.CrossFade("normalAttack3", 0.4f);
                        ((Rigidbody)ally.GetComponent(typeof(Rigidbody))).isKinematic = false;
                    }
                }
            }
        }
		
		// untuk creature yang proactive atau Clever
		if(isClever==true){
		
			GameObject player = GameObject.Find("Player");
			
			// Runs once per wall, so several nearby walls add several moves in one frame.
			foreach(var wall in walls){
			
				if(Vector3.Distance(wall.transform.position, transform.position) < 4){
					
					if(this.gameObject.name.Contains("Meat")){
						var strafe = transform.TransformDirection(Vector3.left);
						// With speed 4, this strafes left at about 2.67 units per second while
						// turning to face the target.
						controller.Move(strafe * speed/1.5f * Time.deltaTime);
						Vector3 interest = followTarget.position;
						interest.y = transform.position.y;
						transform.LookAt(interest);
					}
				}
					
				if(this.gameObject.name.Contains("Troll"))
				if(Vector3.Distance(wall.transform.position, transform.position) < (approachDistance+2)){
					animation.CrossFade(idleAnimation.name, 0.2f);
					var back = transform.TransformDirection(Vector3.back);
					controller.Move(back * speed/2 * Time.deltaTime);
					Vector3 interest = followTarget.position;
					interest.y = transform.position.y;
					transform.LookAt(interest);
				}
				
				if(this.gameObject.name.Contains("Ogr")){
				
					if(Vector3.Distance(wall.transform.position, transform.position) < 4){
						// Strafes right between 5 and 10 s, left below 5 s, and does nothing at
						// exactly 5.
						if(moveAvoid > 5){
							var strafe = transform.TransformDirection(Vector3.right);
							controller.Move(strafe * speed*0.4f * Time.deltaTime);
							Vector3 interest = followTarget.position;
							interest.y = transform.position.y;
							transform.LookAt(interest);
							
							if(moveAvoid > 10){
								moveAvoid = 0;
							}
						}else if(moveAvoid < 5){
							var strafe = transform.TransformDirection(Vector3.left);
							controller.Move(strafe * speed*0.4f * Time.deltaTime);
							Vector3 interest = followTarget.position;
							interest.y = transform.position.y;
							transform.LookAt(interest);
						}
					}
				}
			}
		}
        
        if (followState == HanibalOgreAiSettingEnemyState.Moving) {
            // Uses full 3D distance here, while Pausing and Idle use the flattened GetDestination.
            if ((followTarget.position - transform.position).magnitude <= approachDistance) {
                followState = HanibalOgreAiSettingEnemyState.Pausing;
                animation.CrossFade(idleAnimation.name, 0.2f);
                isWalking = false; // for walking sound Timer
                // Attack sets freeze, so Update stops early until the attack finishes and
                // CheckDistance runs.
                StartCoroutine(Attack());
            
            } else if ((followTarget.position - transform.position).magnitude >= lostSight) {
				//insert this part when target is getting lost
                ((Status)(GetComponent(typeof(Status)))).health = ((Status)(GetComponent(typeof(Status)))).maxHealth; //reset hp to max
                followState = HanibalOgreAiSettingEnemyState.Idle;
                animation.CrossFade(idleAnimation.name, 0.2f);
                isWalking = false; // for walking sound Timer
            } else {
                // Moves along the current facing before turning, so the turn steers the next
                // frame's step.
                var forward = transform.TransformDirection(Vector3.forward);
                controller.Move(forward * speed * Time.deltaTime);
                Vector3 targetPosition = followTarget.position;
                targetPosition.y = transform.position.y;
                transform.LookAt(targetPosition);
            }
        } else if (followState == HanibalOgreAiSettingEnemyState.Pausing) {
            Vector3 targetPosition = followTarget.position;
            targetPosition.y = transform.position.y;
            transform.LookAt(targetPosition);
            distance = (transform.position - GetDestination()).magnitude;
            if (distance > approachDistance) {
                followState = HanibalOgreAiSettingEnemyState.Moving;
                animation.CrossFade(movingAnimation.name, 0.2f);
                isWalking = true;
            }
        } else if (followState == HanibalOgreAiSettingEnemyState.Idle) {
            Vector3 floorLevel = followTarget.position;
            // After this line, floorLevel.y holds the height difference between this character and
            // the target.
            floorLevel.y = transform.position.y - floorLevel.y;
            
            int subtracehealth = ((Status)(GetComponent(typeof(Status)))).maxHealth - ((Status)(GetComponent(typeof(Status)))).health;
			
            distance = (transform.position - GetDestination()).magnitude;
            // && binds tighter than ||, so any lost health starts pursuit; at 20 units with
            // detectRange 15 it stays idle at full health but moves after losing 1 point.
            if (distance < detectRange && Mathf.Abs(floorLevel.y) <= 4 || subtracehealth > 0) {
                followState = HanibalOgreAiSettingEnemyState.Moving;
                animation.CrossFade(movingAnimation.name, 0.2f);
                isWalking = true; //for walking sound timer
            }
        }
    }


    public virtual IEnumerator KnockBack () {
        flinch = true;
        
        yield return new WaitForSeconds(0.2f);
        
        flinch = false;
    }

    /// <summary>
    /// Returns at once if already flinching, and it reads soundEffekt.name, so a clip has to be
    /// assigned.
    /// </summary>
    public virtual IEnumerator Attack () {
        cancelAttack = false;
        if (flinch) yield break;
        freeze = true; isWalking = false;
		
        animation.Play(attackAnimation.name);
		if(soundEffekt.name.Contains("impact")){
			yield return new WaitForSeconds(attackMeeleCast);
			audio.PlayOneShot(soundEffekt, 0.4f);
			yield return new WaitForSeconds(attackMeeleAfter);
		}
        
        if (flinch) {
            freeze = false;
            yield break;
        }
        
        if (cancelAttack == false) {
            // The prefab needs a BulletStatus component to receive atk, matk and the target tag.
            var bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
            ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, enemyTargetTag);
        }
        
        yield return new WaitForSeconds(attackDelay);
        
        freeze = false;
        animation.CrossFade(movingAnimation.name, 0.2f);
        isWalking = true; //for walking sound timer
        CheckDistance();
    }

    /// <summary>
    /// Parses six characters from index 5 of the first allianceTag object whose name contains
    /// "Kungfu", and returns 0 when there is none; int.Parse throws on non-digits, and Substring
    /// throws on names shorter than 11 characters.
    /// </summary>
    public virtual int ReturnWorkOutLevel () {
        GameObject[] allies = null;
        allies = GameObject.FindGameObjectsWithTag(allianceTag);
        foreach(var ally in allies){
            if(ally.name.Contains("Kungfu")){
                return(int.Parse(ally.name.Substring(5, 6)));
            }
        }
        return 0;
    }

    /// <summary>
    /// Turns to face the target, knocks back along its own backward direction for 0.2 s, cancels a
    /// pending bullet, and resumes Moving; the stability flag makes it return before any of this.
    /// </summary>
    public virtual void  Flinch (Vector3 dir) {
        if (stability) return;
        cancelAttack = true;
        
        Vector3 look = followTarget.position;
        look.y = transform.position.y;
        transform.LookAt(look);
        
        knock = transform.TransformDirection(Vector3.back);
        StartCoroutine(KnockBack());
        
        animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
        followState = HanibalOgreAiSettingEnemyState.Moving;
        animation.CrossFade(movingAnimation.name, 0.2f);
        isWalking = true;
    }


    public virtual void CheckDistance () {
		
        if (!followTarget)
        {
            animation.CrossFade(idleAnimation.name, 0.2f);
            followState = HanibalOgreAiSettingEnemyState.Idle;
        }else{
		
			float distance = (followTarget.position - transform.position).magnitude;
			if (distance <= approachDistance) {
				
				//CreatureDestroyingEnvironment for breakable object
				if(followTarget.name.Contains("Addon")){
				
					animation.CrossFade("normalAttack3", 0.4f);
					((Rigidbody)followTarget.GetComponent(typeof(Rigidbody))).isKinematic = false;
					
				}else{
					Vector3 look = followTarget.position;
					look.y = transform.position.y;
					transform.LookAt(look);
					StartCoroutine(Attack());
				}
				
			}else{
				followState = HanibalOgreAiSettingEnemyState.Moving;
				animation.CrossFade(movingAnimation.name, 0.2f);
				isWalking = true; //for walking volume
			}
		
		}
    }
    
    /// <summary>
    /// Faces the target and sets knock, plays "Damage" after 0.2 s, then records the current health
    /// so that Update stops restarting this coroutine.
    /// </summary>
    public virtual IEnumerator Damage () {
        Vector3 look = followTarget.position;
        look.y = transform.position.y;
        transform.LookAt(look);
        knock = transform.TransformDirection(Vector3.back);
        yield return new WaitForSeconds(0.2f);
        
        animation.CrossFade("Damage", 0.2f);
			
		
		healthStatus = ((Status)(GetComponent(typeof(Status)))).health;
			
    }
    
    public virtual GameObject FindClosest() {
    
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag("Alliance");
        if(gos == null){
            return null;
        }
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            // Compares squared distances, which keeps the same order without a square root; on
            // ties the first object found wins, and an empty array returns null.
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }

    public virtual void  Main () {}
}
