using System.Collections;
using UnityEngine;

/// <summary>
/// Ally fighter brain: skill and rain buffs in Awake, per-unit buffs in Start, then an Idle, Moving
/// and Pausing chase loop that hands off to the Attack coroutine when in reach.
/// </summary>
[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]

[System.Serializable]
public class AIInvisiblusSettings : MonoBehaviour {

	//Enemy-Ally Interaction
	//Follow Target lock
    public Transform followTarget;
	//AI Follow Target
    public float approachDistance = 2f;
	//AI detect the Enemy
	public float detectRange = 15f;
	//AI lost sight of target
	public float lostSight = 100f;
	//Movement speed
	public float speed = 4;
	//Animation Part
	//Animation moving
    public AnimationClip movingAnimation;
	//Animation Idle
    public AnimationClip idleAnimation;
	//Animation attack
    public AnimationClip attackAnimation;
	//Animation GotHit
	public AnimationClip hurtAnimation;
	//Meele cooldown (Cast)
	public float attackMeeleCast = 0.5f;
	//Meele cooldown (After)
	public float attackMeeleAfter = 0.2f;
	//Flinching state
	private bool flinch=false;
	//Stability, cannot be knocked out by the flinch
	public bool stability=false;
	//Freeze the last attack
    public bool freeze;
	//Avoid move when attack freeze
	public float moveAvoid;
	//Attack Part
	public Transform bulletPrefab;
	//Bullet spawn offset
	public Transform attackPoint;
	//Attack delay time
	//Cast time of attack
	public float attackCast = 0.3f;
	//Delay until the attack animation played
	public float attackDelay = 0.5f;
	//Other AI state
	private AIInvisiblusMovements followState;
	//Detect for status, distance, attack and matk
	private float distance;
	private int atk;
	private int matk;
	//Flinch KnockBack
	private Vector3 knock=Vector3.zero;
	//Cancel aattack because of stop the freeze attack
	private bool cancelAttack;
	//Health status (not the boss type)
	public int healthStatus=120;
	//AI Sound upload
	//Attack
	public AudioClip soundEffekt;
	//AI is walking
	public bool isWalking;
	//Walking Audio cooldown
	public float walkAudioSpeed=0.6f;
	public float walkAudioTimer;
	public AudioClip soundStep;
	//AI skills
	public bool isClever;

	//Application Part
	//Detect Enemy and Alliance
	public string enemyTargetTag="Enemy";
	public string allianceTag="Alliance";
	public string alliancePlayerName="Player";
	//player
	public GameObject player;
	//Weather World
	public GameObject weatherWorld;
	
	/// <summary>
	/// Runs before Start, so the Status buffs here are already in place when Start copies atk and
	/// matk for bullets. Needs a GameObject named alliancePlayerName that has a SkillsTree.
	/// </summary>
	public virtual void Awake(){
		// Find player
		player=GameObject.Find(alliancePlayerName);
		//skill check
		//--------------------//
		//detect range
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canEagleEyes)
		{
			detectRange+=1;
		}
		//enhance warrior
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canWarrior)
		{
			GetComponent<Status>().atk+=2;
		}
		//survival master
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canSurviver)
		{
			GetComponent<Status>().health+=50;
			GetComponent<Status>().maxHealth+=50;
		}
		//undeath
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canUnholyProtection)
		{
			GetComponent<Status>().def+=1;
		}
		//magic defence
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canMagicDefence)
		{
			GetComponent<Status>().mdef+=1;
		}
		//lost sight
		if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canNeverGiveUp)
		{
			lostSight+=10;
		}
		//--------------------//
		RainingTimeBuff();
	}
	
	//Start method to get target from player and do attack
	public virtual void Start() {
		//check skill of player
		//--------------------------//
		//alliance spawn
		if(player!=null && name.Contains("Ogr")){
		// Every buff in this block, def and mdef included, only reaches units whose name contains
		// "Ogr".
		GetComponent<Status>().health+=player.GetComponent<UnitsManagement>().ogrHealthBuff;
		GetComponent<Status>().maxHealth+=player.GetComponent<UnitsManagement>().ogrHealthBuff;
		//patience
		//def alltimes
		GetComponent<Status>().def+=player.GetComponent<UnitsManagement>().allDefBuff;
		//mdef alltimes
		GetComponent<Status>().mdef+=player.GetComponent<UnitsManagement>().allMdefBuff;
		}
		//--------------------------//
		// Follow the closest target if followTarget is null
		if(!followTarget && FindClosest()!=null) followTarget = FindClosest().transform;
		if(!attackPoint) attackPoint = transform;
		// atk and mtak detect
		atk = GetComponent<Status>().atk;
		matk = GetComponent<Status>().matk;
		//AI become idle
		followState = AIInvisiblusMovements.Idle;
		animation.Play(idleAnimation.name);
		// A higher layer lets the hurt clip play over the idle, move and attack clips without
		// stopping them.
		animation[hurtAnimation.name].layer = 10;
	}
	
	public virtual Vector3 GetDestination() { 
		// When following get destination without y position, Keeps character on ground level
		Vector3 moveToPos = followTarget.position;
		// Flattening y makes the distance checks ignore height differences.
		moveToPos.y = transform.position.y;
 		return moveToPos;
	}
	
	//Update: find enemy, Avoid trigger by same tag object, Avoid steel Alliance, Walking sounds, Decide offensive
	public virtual void Update () {
		// Set movement controller
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		
		//find target automatically without detect the player (temporery)
		if(GameObject.FindGameObjectsWithTag(enemyTargetTag)!=null){
		if(FindClosest()!=null)followTarget=FindClosest().transform;
		else animation.CrossFade(idleAnimation.name,0.2f);
		}else animation.CrossFade(idleAnimation.name,0.2f);
		// Without a live target there is nothing to chase or face this frame.
		if(!followTarget) return;
		
		// healthStatus holds the last health seen. A drop starts Damage, which copies the new
		// health back after 0.2 s.
		if(healthStatus>GetComponent<Status>().health)StartCoroutine(Damage());
		
		//flinch
		if (flinch){
			// Move in opposite direction of hit
			controller.Move(knock * 6 * Time.deltaTime);
		} else {
			//skip move control during attack (freeze)
			if(freeze)return;
			
			//walking sound effect loop (in seconds)
			if(isWalking && walkAudioTimer>walkAudioSpeed){
				audio.PlayOneShot(soundStep,0.1f);
				walkAudioTimer=0;
			}
			// The timer also runs while standing, so the first step sound plays at once when
			// walking starts; after that, about every 0.6 s.
			walkAudioTimer+=Time.deltaTime;
			moveAvoid+=Time.deltaTime;
			//buff for alliance
			if(tag.Equals("Alliance") && Application.loadedLevelName.Equals("MWFT2Enemy")){
			GameObject[] climable=null;
			climable=GameObject.FindGameObjectsWithTag("Wall");
			for (int i = 0, count = climable.Length; i < count; i++) {
				if(Vector3.Distance(climable[i].transform.position,transform.position)<2){
				// The retag is permanent: trees within 2 units of an ally become targets for
				// FindClosest.
				if(climable[i].name.Contains("Tree"))climable[i].tag="Enemy";
				}
			}
			}
			
			// When still following do move checks
			if (followState == AIInvisiblusMovements.Moving) {
				if ((followTarget.position - transform.position).magnitude <= approachDistance) {
					followState = AIInvisiblusMovements.Pausing;
					animation.CrossFade(idleAnimation.name,0.2f);
					isWalking=false;
					StartCoroutine(Attack());
				} else if ((followTarget.position - transform.position).magnitude >= lostSight){
					// Dislodge
					GetComponent<Status>().health=GetComponent<Status>().maxHealth;
					followState = AIInvisiblusMovements.Idle;
					animation.CrossFade(idleAnimation.name,0.2f);
					isWalking=false;
				} else {
					Vector3 forward = transform.TransformDirection(Vector3.forward);
					controller.Move(forward * speed * Time.deltaTime);
					
					Vector3 facepLeft = followTarget.position;
					facepLeft.y = transform.position.y;	
					transform.LookAt(facepLeft);
				}
			}else if (followState == AIInvisiblusMovements.Pausing) {
				// When idle and player came close engage them
				Vector3 facepLeft2 = followTarget.position;
				facepLeft2.y = transform.position.y;	
				transform.LookAt(facepLeft2);				
				distance = (transform.position - GetDestination()).magnitude;
					
				if (distance > approachDistance) {
					followState = AIInvisiblusMovements.Moving;	
					animation.CrossFade(movingAnimation.name,0.2f);
					isWalking=true;
				}
			}else if (followState == AIInvisiblusMovements.Idle) {
				//simple enhance AI when see other opponent around 4 Shm
				Vector3 heightCheck=followTarget.position;
				// heightCheck.y now holds the vertical gap, not a position.
				heightCheck.y=transform.position.y-heightCheck.y;
				int healthCheck=GetComponent<Status>().maxHealth-GetComponent<Status>().health;
				//Standby if the opponent is desapear, go when finish seen them
				distance = (transform.position - GetDestination()).magnitude;
				// && binds tighter than ||, so a damaged unit chases regardless of range or
				// height. Undamaged, it needs a target closer than detectRange (15) and within 4
				// units vertically.
				if(distance<detectRange && Mathf.Abs(heightCheck.y)<=4 || healthCheck>0){
					followState = AIInvisiblusMovements.Moving;
					animation.CrossFade(movingAnimation.name,0.2f);
					isWalking=true;
				}
			}
		}
	}
	
	//getting Work out Kungfu Name to be number and compare with them
	//--------------------------------//
	public virtual int ReturnWorkOutLevel(){
	int workout=0;
	GameObject[] alliance=null;
	alliance=GameObject.FindGameObjectsWithTag(allianceTag);
	for (int i = 0, count = alliance.Length; i < count; i++) {
		//check name Kungfu and substring
		if(alliance[i].name.Contains("Kungfu"))
			{
			// Takes 6 characters from index 5. The name needs at least 11 characters, and those 6
			// must parse as an integer, or this throws.
			workout=int.Parse(alliance[i].name.Substring(5,6));
			break;
			}
		}
		return workout;
	}
	//--------------------------------//
	//flinch enemy when too weak to get teared
	public virtual void Flinch(Vector3 dir) {
		// stability
		if(stability)return;
		// Makes an Attack that is already waiting skip its bullet. Attack clears it again when it
		// starts.
		cancelAttack=true;
		// Look at the player
		Vector3 look = followTarget.position;
		look.y = transform.position.y;
		transform.LookAt(look);
		// Back from facing the target, so the knock pushes away from it.
		knock = transform.TransformDirection(Vector3.back);
		StartCoroutine(KnockBack());
		animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);
		followState = AIInvisiblusMovements.Moving;
		animation.CrossFade(movingAnimation.name,0.2f);
		isWalking=true;
	}
	
	//KnockBack coroutines to seem real 
	public virtual IEnumerator KnockBack() {
		// While true, Update moves the unit along knock at 6 units per second, so 0.2 s pushes it
		// back about 1.2 units.
		flinch = true;
		yield return new WaitForSeconds(0.2f);
		flinch = false;
	}
	
	//Attack process
	public virtual IEnumerator Attack() {
		// Flags to cancel or not
		cancelAttack=false;
		// Stop attacking when got hit
		if(flinch) yield break;
		// Stop movement at AI
		freeze=true;
		isWalking=false;
		// Animation attack
		animation.Play(attackAnimation.name);
		// sound attack if melee attack
		if(soundEffekt.name.Contains("impact")) {
			// Wait until time cancel attack
			yield return new WaitForSeconds(attackMeeleCast);
			audio.PlayOneShot(soundEffekt,0.4f);
			//wait finish animation
			yield return new WaitForSeconds(attackMeeleAfter);
		}
		// Stop attacking when got hit
		if(flinch) {
			// Without this, Update would keep returning early because freeze would stay set.
			freeze=false;
			yield break;
		}
		// cancel attack
		if(!cancelAttack){
			//Spawn bullet
			Transform bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
			BulletStatus bulletStat=((BulletStatus)(bulletShootout.GetComponent(typeof(BulletStatus))));
			bulletStat.Setting(atk,matk,enemyTargetTag);
		}
		//Wait until finish anim Attack
		yield return new WaitForSeconds(attackDelay);
		// Freeze Status changed
		freeze=false;
		//Check position to decide offensive mode or else not
		animation.CrossFade(movingAnimation.name,0.2f);
		isWalking=true;
		// Chains the next attack while the target is within approachDistance; otherwise goes back
		// to Moving.
		CheckDistance();
	}
	
	//Check distance between ally with target and decide to attack or not
	public virtual void CheckDistance() {
		// A destroyed target compares false here through Unity's null check.
		if(!followTarget)
		{
			animation.CrossFade(idleAnimation.name,0.2f);
			followState = AIInvisiblusMovements.Idle;
		}
		else{
		float distance = (followTarget.position - transform.position).magnitude;
		if(distance<=approachDistance)
		{
			// Look towards player
			Vector3 look = followTarget.position;
			look.y = transform.position.y;
			transform.LookAt(look);
			StartCoroutine(Attack());
		}
		//may be not in the distance
		else
			{
			followState = AIInvisiblusMovements.Moving;
			animation.CrossFade(movingAnimation.name,0.2f);
			isWalking=true;
		}
		}
	}
	
	//weak status damage
	public virtual IEnumerator Damage() {
		// Look towards player
		Vector3 look = followTarget.position;
		look.y = transform.position.y;
		transform.LookAt(look);
		// Get Knocked out
		knock = transform.TransformDirection(Vector3.back);
		yield return new WaitForSeconds(0.2f);
		animation.CrossFade("Damage",0.2f);
		healthStatus=GetComponent<Status>().health;
	}
	
	//method to find the closest object
	public virtual GameObject FindClosest()
	{	
		GameObject[] gameObjects=null;
		gameObjects = GameObject.FindGameObjectsWithTag(enemyTargetTag);
		if(gameObjects!=null){
		// Stays null when no object has the tag.
		GameObject closest = null;
		//possitive infinite
		float distance = Mathf.Infinity;
		//positite current position
		Vector3 position = transform.position;
		// Iterate through them and find the closest one
		for(int i=0,count=gameObjects.Length;i<count;i++)
		{
		Vector3 diff = gameObjects[i].transform.position - position;
		// Squared distances keep the same order and avoid a square root, e.g. 3 and 4 compare as 9
		// and 16.
		float curDistance = diff.sqrMagnitude;
		if(curDistance < distance)
		{
			closest = gameObjects[i];
			distance = curDistance;
		}
   		}
   		return closest;
   		}else{
   		return null;
   		}
	}
	
	//raining time empower buff
	public virtual void RainingTimeBuff(){
	// Only called from Awake, so rain that starts later doesn't change speed. The buff is +1, e.g.
	// 4 to 5.
	weatherWorld=GameObject.Find("Weather");
	if (((SkillsTree)(player.GetComponent(typeof(SkillsTree)))).canRainingDay && weatherWorld!=null && ((WeatherManagement)(weatherWorld.GetComponent(typeof(WeatherManagement)))).itsRain==true)
		{
		speed+=1;
		}
	}
	
    public void Main() {}
}
