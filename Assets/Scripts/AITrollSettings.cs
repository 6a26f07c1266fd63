///This is base settings of ai enemy,you can set it as AI type setting file
///and attach it under ai enemy object 
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent (typeof(CharacterMotor))] //require use of CharacterMotor script
[RequireComponent (typeof(Status))] //require use of Status script


public class AITrollSettings : MonoBehaviour
{
    public Transform followTarget; //target from script
    public float approachDistance = 2f; //approach distance from targeet
    public float detectRange = 15f; //detect range
    public float lostSight = 100f; //if target out of range, ai will leave
    public float speed = 4f; //AI move speed when there is no attackanimation
    public AnimationClip movingAnimation; //move animation
    public AnimationClip idleAnimation; //iddle animation
    public AnimationClip attackAnimation; //attack animation
    public AnimationClip hurtAnimation; //hur animation
    public float attackMeeleCast = 0.5f; //attack cast time
    public float attackMeeleAfter = 0.2f; //attack round time
    bool flinch; //true when AI fall
    public bool stability; //AI immune to all force
    public bool freeze; //AI can not do anything
    public float moveAvoid;
    public Transform bulletPrefab; //the bullet prefab

    public Transform attackPoint; //distance based attack origine
    public float attackCast = 0.3f; //bullet cast time
    public float attackDelay = 0.5f; //delay time for a new attack round
    AITrollMovements followState= AITrollMovements.Idle;
    float distance;
    /// <summary>
    /// Copied from Status in Start and passed to every bullet this unit fires; later changes to
    /// Status.atk do not reach it.
    /// </summary>
    int atk;
    int matk;
    Vector3 knock = Vector3.zero; //knock back direction
    bool cancelAttack;
    /// <summary>
    /// Last health value that has been acknowledged. Update compares it with Status.health, and
    /// Damage brings it back in line.
    /// </summary>
    public int healthStatus = 120;
    public AudioClip soundEffekt;
    public bool isWalking; //walk audio offset
    public float walkAudioSpeed = 0.6f; //walk audio offset
    public float walkAudioTimer; //walk audio offset
    public AudioClip soundStep;
    public bool isClever;
    public GameObject player;
    public string enemyTargetTag = "Enemy";
    public string allianceTag = "Alliance";
    public string alliancePlayerName = "Player";
    
    public virtual void Awake(){
    // Looks up the player object by name. The skill and unit buffs below and in Start read their
    // components from it.
    player = GameObject.Find(alliancePlayerName);
    // Compares against the literal "Alliance" rather than allianceTag. Only allied units receive
    // the skill-tree bonuses, each added once on top of the inspector values.
    if (tag.Equals("Alliance")){

        if(player.GetComponent<SkillsTree>().canEagleEyes){
         detectRange+=1;
        }
        if(player.GetComponent<SkillsTree>().canSurviver){
         GetComponent<Status>().health+=50; GetComponent<Status>().maxHealth+=50;
        }
        if(player.GetComponent<SkillsTree>().canMagicDefence){
         GetComponent<Status>().mdef+=1;
        }
        if(player.GetComponent<SkillsTree>().canNeverGiveUp){
         lostSight+=10;
        }

        if(player.GetComponent<SkillsTree>().canTrollHealth){
         GetComponent<Status>().health+=80; GetComponent<Status>().maxHealth+=80;
        }
        if(player.GetComponent<SkillsTree>().canTrollDefence){
         GetComponent<Status>().def+=1;
        }
        if(player.GetComponent<SkillsTree>().canTrollDistance){
         approachDistance+=1;
        }
        if(player.GetComponent<SkillsTree>().canTrollPhantom){
         GetComponent<Status>().mdef+=3;
        }

    }
    }

    public virtual void Start ()
    {
        // Runs after Awake, so a troll ally stacks these unit buffs on the skill bonuses. Only
        // objects whose name contains "Troll" get them.
        if(player!=null){if(this.name.Contains("Troll")){
         GetComponent<Status>().health+=player.GetComponent<UnitsManagement>().trollHealthBuff;
        GetComponent<Status>().maxHealth+=player.GetComponent<UnitsManagement>().trollHealthBuff;
        GetComponent<Status>().def+=player.GetComponent<UnitsManagement>().allDefBuff+player.GetComponent<UnitsManagement>().trollDefBuff;
        GetComponent<Status>().mdef+=player.GetComponent<UnitsManagement>().allMdefBuff+player.GetComponent<UnitsManagement>().trollMdefBuff;
        }
        }
        
    if (!followTarget){
            if(FindClosest()!=null)
            followTarget =FindClosest().transform;
    }
        
    
    // Without an attack point, bullets spawn at the unit's own pivot.
    if (!attackPoint)
        attackPoint = transform;

    // Caches attack values now, so they include any buffs applied above.
    atk = GetComponent<Status>().atk;
    matk = GetComponent<Status>().matk;
    followState = AITrollMovements.Idle;
    animation.Play(idleAnimation.name);
    // Puts the hurt clip on a high layer so it plays over walking or idle without stopping them.
    animation[hurtAnimation.name].layer=10;
    }



    /// <summary>
    /// Flattens the target to this unit's height, so distances measured with it ignore vertical
    /// gaps.
    /// </summary>
    public virtual Vector3 GetDestination ()
    {
        Vector3 position = followTarget.position;
        position.y = transform.position.y;

        return position;


    }

    
   
        



    public virtual void Update ()
    {
        
      CharacterController controller = (CharacterController) GetComponent (typeof(CharacterController));

    // Retargets every frame to the nearest object with enemyTargetTag. When none is found,
    // followTarget keeps its previous value and the unit shows idle.
    if (GameObject.FindGameObjectsWithTag(enemyTargetTag) != null){
            if(FindClosest()!=null)
            followTarget =FindClosest().transform;
            else
            {
                animation.CrossFade(idleAnimation.name,0.2f);

            }
    }
    else{
    animation.CrossFade(idleAnimation.name,0.2f);}
        // With no target, all state logic below is skipped and the unit stays Idle.
        if(!followTarget){ followState = AITrollMovements.Idle; isWalking =false; return;}
        // Health below the last acknowledged value means a hit was taken. Damage plays the
        // reaction and updates healthStatus after 0.2 s.
        if (healthStatus > GetComponent<Status>().health) { StartCoroutine(Damage());
        }


			// During the 0.2 s flinch the unit only slides along knock at 6 units per second,
			// about 1.2 units in total, and runs no AI.
			if (flinch) {
				controller.Move (knock * 6 * Time.deltaTime);
			} else {
                // Attack sets freeze, so movement and state changes pause until the attack round
                // ends.
                if(freeze){ return;} //freeze;

                if(isWalking){
                // A step sound plays once the timer passes walkAudioSpeed. With 0.6, that is
                // roughly one step every 0.6 s while walking.
                if(!(walkAudioTimer<=walkAudioSpeed))
                { audio.PlayOneShot(soundStep,0.1f); walkAudioTimer=0;
                }
                }

                walkAudioTimer+=Time.deltaTime;

                moveAvoid+=Time.deltaTime;


                // Clever trolls back away from any object tagged "Wall" that is closer than
                // approachDistance + 2 (4 units with the default 2). They retreat at half speed
                // while still facing the target. This runs before the state logic, which may move
                // them again in the same frame.
                if(isClever){

                GameObject[] targets =null;
                targets = GameObject.FindGameObjectsWithTag ("Wall");
                foreach (GameObject target in targets) {
                if(gameObject.name.Contains("Troll")){


                    if(Vector3.Distance(target.transform.position,transform.position) < approachDistance+2){

                            animation.CrossFade(idleAnimation.name,0.2f);
                        Vector3 directionToMove = transform.TransformDirection (Vector3.back);
                        controller.Move (directionToMove * speed/2 * Time.deltaTime);
                        Vector3 position = followTarget.position;
                        position.y = transform.position.y;
                        transform.LookAt (position);

}
	    }
}
                }






				if (followState == AITrollMovements.Moving) {




					// This check uses full 3D distance, while the Pausing state uses the flattened
					// GetDestination distance.
					if ((followTarget.position - transform.position).magnitude <= approachDistance) {
                    followState = AITrollMovements.Pausing;
							animation.CrossFade (idleAnimation.name, 0.2f);
                    isWalking =false;
                    // The unit enters Pausing and starts one attack round; CheckDistance continues
                    // the cycle after it.
                    StartCoroutine (Attack ());
					

					} else if ((followTarget.position - transform.position).magnitude >= lostSight) {
                        // Giving up the chase restores full health. Because lifeLack becomes 0,
                        // the Idle state will not restart the chase on damage alone.
                        GetComponent<Status>().health = GetComponent<Status>().maxHealth;  //recover health when leave
                        followState = AITrollMovements.Idle;
							animation.CrossFade (idleAnimation.name, 0.2f);
                        isWalking =false;
					} else {
                     

                        Vector3 directionToMove = transform.TransformDirection (Vector3.forward);
                        controller.Move (directionToMove * speed * Time.deltaTime);
                        Vector3 position = followTarget.position;
                        position.y = transform.position.y;
                        transform.LookAt (position);

					}



				} else if (followState == AITrollMovements.Pausing) {



                    // While pausing, the unit only turns to the target. It resumes moving once the
                    // horizontal gap exceeds approachDistance.
                    Vector3 position = followTarget.position;
                    position.y = transform.position.y;
                    transform.LookAt (position);

					distance = (transform.position - GetDestination ()).magnitude;


					if (distance > approachDistance) {
                            followState = AITrollMovements.Moving;
							animation.CrossFade (movingAnimation.name, 0.2f);
                    isWalking =true;

					}
				

				} else if (followState == AITrollMovements.Idle) {

                    Vector3 position = followTarget.position;
                    // This holds the height difference between this unit and the target, not a
                    // position. It is used below to ignore targets more than 4 units above or
                    // below.
                    position.y = transform.position.y-position.y;

                    // Any missing health makes the unit chase regardless of range. For example,
                    // with maxHealth 120 and health 100, lifeLack is 20.
                    int lifeLack = GetComponent<Status>().maxHealth  -GetComponent<Status>().health;  

					distance = (transform.position - GetDestination ()).magnitude;
                    
					// The chase starts when the target is within detectRange horizontally and
					// within 4 units vertically, or when the unit has been damaged.
					if ((distance < detectRange && Mathf.Abs(position.y)<=4) || lifeLack >0) {
                        followState = AITrollMovements.Moving;
							animation.CrossFade (movingAnimation.name, 0.2f);
                isWalking =true;
					}
				}

			}


	}

    public virtual int ReturnWorkOutLevel(){
      GameObject[] targets =null;
        // Returns a number parsed from the 6 characters that start at index 5 of the name of the
        // first alliance-tagged object containing "Kungfu". int.Parse throws if that substring is
        // not numeric. The result is 0 when no such object exists.
        targets = GameObject.FindGameObjectsWithTag (allianceTag);
        foreach (GameObject target in targets) {
        if(target.name.Contains("Kungfu"))
        {return int.Parse(target.name.Substring(5,6));}
        }
      return 0;

    }



	public virtual void Flinch (Vector3 dir) //enemy stumble when they are hit
	{
        // Units with stability ignore hits entirely: no knockback, no attack cancel, no animation.
        if(stability){return;}
            // Setting cancelAttack stops a running Attack from spawning its bullet.
            cancelAttack =true;
        Vector3 position = followTarget.position;
        position.y = transform.position.y;
        transform.LookAt (position);
        // Knockback is directed straight away from the target, since the unit was just turned to
        // face it.
        knock = transform.TransformDirection (Vector3.back);
        StartCoroutine (KnockBack ()); //stumble time count
        
	animation.PlayQueued(hurtAnimation.name,QueueMode.PlayNow);
    // A hit forces the unit into the chase, even if it was idle.
    followState = AITrollMovements.Moving;
	animation.CrossFade (movingAnimation.name, 0.2f);
    isWalking =true;

	}




	public virtual IEnumerator KnockBack () 
	{
		flinch = true;
		yield return new WaitForSeconds (0.2f);
		flinch = false;
	}
//attack section

    public virtual IEnumerator Attack ()
    {
        // This is reset at the start, so only a Flinch during this round cancels the shot.
        cancelAttack = false;
        if(flinch){yield break;}
        freeze =true; //freeze while attacking
        isWalking=false; //no walking audio
        animation.Play(attackAnimation.name);
        // Only sounds whose name contains "fire" wait attackCast before shooting. All others spawn
        // the bullet immediately, with no sound.
        if(soundEffekt.name.Contains("fire")){
           yield return new WaitForSeconds(attackCast);
           audio.PlayOneShot(soundEffekt,0.2f);
        }

            // A flinch during the cast aborts the round and unfreezes the unit at once, skipping
            // attackDelay and CheckDistance.
            if(flinch){freeze=false;yield break;}

                        if(!cancelAttack){ /// cancelattack from receiving hit
                    Transform bulletShootout;
                bulletShootout= (Transform)Instantiate (bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
                // The bullet receives this unit's attack values and the tag it should hit.
                bulletShootout.GetComponent<BulletStatus>().Setting(atk,matk,enemyTargetTag);
                        }

    
        
       
        // The unit stays frozen through attackDelay, which sets the pace between shots.
        yield return new WaitForSeconds (attackDelay);
        freeze=false;
        animation.CrossFade(movingAnimation.name,0.2f);
        isWalking=true;       
        // Chains the next round: if the target is still in range, CheckDistance starts Attack
        // again, otherwise it resumes Moving.
        CheckDistance();

    }


    public virtual void CheckDistance(){

    if(!followTarget){
        animation.CrossFade(idleAnimation.name,0.2f);
        followState = AITrollMovements.Idle;
    }
    else{

        	float distance = (followTarget.position - transform.position).magnitude;

					// A target still in range is attacked again right away without changing
					// followState, so it stays Pausing.
					if (distance <= approachDistance) {

                    Vector3 position = followTarget.position;
                       position.y = transform.position.y;
                       transform.LookAt (position);

                    StartCoroutine (Attack ());

					} else {
                    followState = AITrollMovements.Moving;
							animation.CrossFade (movingAnimation.name, 0.2f);
                    isWalking =true;

					}
    }
    }



		public virtual IEnumerator Damage ()
		{
                // Faces the attacker and sets knock away from it. The knock is applied only while
                // flinch is true.
                Vector3 look = followTarget.position;
                        look.y = transform.position.y;
                        transform.LookAt (look);           
                        knock = transform.TransformDirection (Vector3.back);
						yield return new WaitForSeconds (0.2f);
						animation.CrossFade ("Damage", 0.2f);
                    // Acknowledges the current health so the same loss does not keep triggering
                    // new Damage coroutines.
                    healthStatus = GetComponent<Status>().health; 
		}




		public virtual GameObject FindClosest()
		{
			GameObject[] gameObjects = null;
			gameObjects = GameObject.FindGameObjectsWithTag (enemyTargetTag);

            /// return with argues in strange situations
            if(gameObjects==null)
            {return null;}
            else{

            ///find closest
			GameObject closest = null;
        	// Starts at infinity so the first object found always becomes the candidate. An empty
        	// array returns null.
        	float distance = Mathf.Infinity;
			Vector3 position = transform.position;
			foreach (GameObject go in gameObjects)
			{
					Vector3 diff = go.transform.position - position;
					// Squared distances keep the same order as true distances, so no square root
					// is needed. Ties keep the earlier object in the array.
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
}
