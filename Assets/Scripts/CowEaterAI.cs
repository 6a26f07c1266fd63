using System.Collections;
using UnityEngine;

[RequireComponent(typeof(CharacterMotor))]
[RequireComponent(typeof(Status))]
public class CowEaterAI : MonoBehaviour
{
	public Transform followTarget;						// a target for actor to follow
	public float approachDistance = 2.0f;				// approach distance to stop chasing
	public float detectRange = 15.0f;					// a distance detect the player
	public float lostSight = 100.0f;					// if player escapes, the actor loses him
	public float speed = 4.0f;							// movement speed of this actor
	public AnimationClip movingAnimation;				// walking or moving animation
	public AnimationClip idleAnimation;					// idle animation
	public AnimationClip attackAnimation;				// attack animation

	public float attackMeeleCast = 0.5f;
	public float attackMeeleAfter = 0.2f;

	public AnimationClip hurtAnimation;					// hurt animation

	private bool flinch;
	public bool stability;								// stability option
	public bool freeze;									// freeze when this actor is attacking

	public float moveAvoid;

	public Transform bulletPrefab;						// bullet prefab
	public Transform attackPoint;						// point where bullets are spawned
	public float attackCast = 0.3f;						// attack's cast
	public float attackDelay = 0.5f;					// delay after attack

	private AIStateAlli followState;					// state during follow
	private float distance;								// distance between player
	private int atk;									// player's base physics attack
	private int matk;									// player's base magic attack
	private Vector3 knock = Vector3.zero;				// save the position if the player had been hitted
	private bool cancelAttack;							// if flinched.. the actor's attack will cancel

	public int healthStatus = 120;						// a number used to check the actor's health change
	public AudioClip soundEffekt;						// effect sound

	public bool isWalking;								// if walking.. check

	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer;

	public AudioClip soundStep;							// footstep's sound

	public bool isClever = false;						// use avoidable moves

	public GameObject player;
	public GameObject attackAnimalAnimation;

	public string enemyTargetTag = "Enemy";
	public string allianceTag = "Alliance";
	public string alliancePlayerName = "Player";
	public GameObject[] animals;
	public int animalCounter = 0;

	// use for initialization
	public void Start()
	{
		player = GameObject.Find(alliancePlayerName);

		if (player != null)
		{
			// Only actors whose name contains "Ogr" take the player's upgrade bonuses, and only
			// once, in Start. Health and maxHealth rise together, so the actor starts at full
			// health.
			if (this.name.Contains("Ogr"))
			{
				GetComponent<Status>().health = GetComponent<Status>().health + player.GetComponent<UnitsManagement>().ogrHealthBuff;
				GetComponent<Status>().maxHealth = GetComponent<Status>().maxHealth + player.GetComponent<UnitsManagement>().ogrHealthBuff;

				GetComponent<Status>().def = GetComponent<Status>().def + player.GetComponent<UnitsManagement>().allDefBuff;
				GetComponent<Status>().mdef = GetComponent<Status>().mdef + player.GetComponent<UnitsManagement>().allMdefBuff;
			}
		}

		if (!followTarget && FindClosest() != null)
			followTarget = FindClosest().transform;

		if (!attackPoint)
			attackPoint = this.transform;

		// Attack values are read once, so later changes to Status do not reach the bullets.
		atk = GetComponent<Status>().atk;
		matk = GetComponent<Status>().matk;

		followState = AIStateAlli.Idle;

		// checking animation
		animation.Play(idleAnimation.name);
		// Layer 10 puts the hurt clip above the base clips, so it overrides walk, idle or attack
		// while it plays.
		animation[hurtAnimation.name].layer = 10;
	}

	// target position at this actor's height
	public Vector3 GetDestination()
	{
		Vector3 adjust = followTarget.position;
		adjust.y = transform.position.y;

		return (adjust);
	}

	// use for refresh
	public void Update()
	{
		CharacterController controller = GetComponent<CharacterController>();

		if (GameObject.FindGameObjectsWithTag(enemyTargetTag) != null)
		{
			// When no allied animal is left, this actor destroys itself.
			if (FindClosest() != null)
			{
				this.followTarget = FindClosest().transform;
			}

			else
			{
				Destroy(this.gameObject);
			}
		}

		else
		{
			animation.CrossFade(idleAnimation.name, 0.2f);
		}

		// Damage is noticed only when health drops below healthStatus. That value starts at 120
		// and is reset from Status at the end of each Damage run.
		if (healthStatus > GetComponent<Status>().health)
			StartCoroutine(Damage());

		if (flinch)
		{
			// knock is a unit vector pointing away from the target. At 6 units per second over the
			// 0.2 s flinch, the recoil covers about 1.2 units.
			controller.Move(knock * 6.0f * Time.deltaTime);
		}

		else
		{
			// Attack sets freeze, so the actor neither moves nor turns while it attacks.
			if (freeze)
				return;

			if (isWalking && (walkAudioTimer > walkAudioSpeed))
			{
				audio.PlayOneShot(soundStep, 0.1f);
				walkAudioTimer = 0;
			}
			walkAudioTimer += Time.deltaTime;

			if (isClever)
			{
				moveAvoid += Time.deltaTime;

				GameObject[] walls = null;

				walls = GameObject.FindGameObjectsWithTag("Wall");

				var player = GameObject.Find("Player");

				for (var index = 0; index < walls.Length; index++)
				{
					if (gameObject.name.Contains("Ogr"))
					{
						// Each wall in range adds its own sidestep in the same frame. At speed 4,
						// one sidestep moves 1.6 units per second.
						if (Vector3.Distance(walls[index].transform.position, transform.position) < 6 && moveAvoid > 0)
						{
							var moveDirection = transform.TransformDirection(Vector3.right);
							controller.Move(moveDirection * speed * 0.4f * Time.deltaTime);

							var lookPosition = followTarget.position;
							lookPosition.y = transform.position.y;

							transform.LookAt(lookPosition);

							// moveAvoid keeps climbing with time and falls back to 0 once it
							// passes 10.
							if (moveAvoid > 10)
							{
								moveAvoid = 0;
							}
						}
					}

					else
					{
						// The left sidestep runs while moveAvoid is under 5; it falls back to 0
						// once it passes 10, as in the Ogr branch.
						if (Vector3.Distance(walls[index].transform.position, transform.position) < 4 && moveAvoid < 5)
						{
							var moveDirection2 = transform.TransformDirection(Vector3.left);
							controller.Move(moveDirection2 * speed * 0.4f * Time.deltaTime);

							var lookPosition2 = followTarget.position;
							lookPosition2.y = transform.position.y;

							transform.LookAt(lookPosition2);
						}
						if (moveAvoid > 10)
						{
							moveAvoid = 0;
						}
					}
				}
			}


			// if moving state.. chase the target
			if (followState == AIStateAlli.Moving)
			{
				if ((followTarget.position - transform.position).magnitude <= approachDistance)
				{
					followState = AIStateAlli.Pausing;
					animation.CrossFade(idleAnimation.name, 0.2f);

					isWalking = false;

					// When Attack finishes it calls CheckDistance, which starts another Attack if
					// the target is still in reach.
					StartCoroutine(Attack());
				}

				else if ((followTarget.position - transform.position).magnitude >= lostSight)
				{
					// A target that gets away restores this actor to full health.
					GetComponent<Status>().health = GetComponent<Status>().maxHealth;
					followState = AIStateAlli.Idle;
					animation.CrossFade(idleAnimation.name, 0.2f);

					isWalking = false;
				}

				// default move
				else
				{
					var moveDirection3 = transform.TransformDirection(Vector3.forward);
					controller.Move(moveDirection3 * speed * Time.deltaTime);

					var lookPosition3 = followTarget.position;
					lookPosition3.y = transform.position.y;

					transform.LookAt(lookPosition3);
				}
			}

			// if pausing state.. resume chasing when the target is out of range
			else if (followState == AIStateAlli.Pausing)
			{
				var lookPosition4 = followTarget.position;
				lookPosition4.y = transform.position.y;

				transform.LookAt(lookPosition4);

				distance = (transform.position - GetDestination()).magnitude;
				if (distance > approachDistance)
				{
					followState = AIStateAlli.Moving;
					animation.CrossFade(movingAnimation.name, 0.2f);

					isWalking = true;
				}
			}

			// idle state
			else if (followState == AIStateAlli.Idle)
			{
				if (followTarget == null)
					return;

				var playerHeight = followTarget.position;
				// playerHeight.y now holds the vertical gap. The distance check uses
				// GetDestination, so it measures along the ground only.
				playerHeight.y = transform.position.y - playerHeight.y;

				int hpDifferences = GetComponent<Status>().maxHealth - GetComponent<Status>().health;

				distance = (transform.position - GetDestination()).magnitude;
				// Any missing health starts the chase whatever the range.
				if ((distance < detectRange && Mathf.Abs(playerHeight.y) <= 4) || hpDifferences > 0)
				{
					followState = AIStateAlli.Moving;
					animation.CrossFade(movingAnimation.name, 0.2f);

					isWalking = true;
				}
			}
		}
	}

	public int ReturnWorkOutLevel()
	{
		GameObject[] walls = null;
		walls = GameObject.FindGameObjectsWithTag(allianceTag);

		for (var index = 0; index < walls.Length; index++)
		{
			if (walls[index].name.Contains("Kungfu"))
			{
				// This takes the 6 characters starting at index 5. It throws when the name is
				// shorter than 11 characters or those characters are not an integer. The first
				// matching object wins.
				return int.Parse(walls[index].name.Substring(5, 6));
			}
		}

		return 0;
	}

	// when this actor is flinched
	public void Flinch(Vector3 dir)
	{
		if (stability)
			return;

		// The flinch flag lasts only 0.2 s, so a hit early in a long cast has already cleared it.
		// cancelAttack still stops the spawn in that case.
		this.cancelAttack = true;		// cancel attack when flinched

		var adjust = followTarget.position;
		adjust.y = transform.position.y;

		transform.LookAt(adjust);

		// The actor faces the target first, so "back" points away from it.
		knock = transform.TransformDirection(Vector3.back);
		StartCoroutine(KnockBack());

		animation.PlayQueued(hurtAnimation.name, QueueMode.PlayNow);

		followState = AIStateAlli.Moving;
		animation.CrossFade(movingAnimation.name, 0.2f);

		isWalking = true;
	}

	public IEnumerator KnockBack()
	{
		flinch = true;

		yield return new WaitForSeconds(0.2f);

		flinch = false;
	}

	// if target in range, attack
	public IEnumerator Attack()
	{
		cancelAttack = false;

		if (flinch)
			yield break;

		freeze = true;

		isWalking = false;


		animation.Play(attackAnimation.name);

		// The melee wait and sound happen only for clips named with "impact"; otherwise the
		// projectile spawns at once.
		if (soundEffekt.name.Contains("impact"))
		{
			yield return new WaitForSeconds(attackMeeleCast);

			audio.PlayOneShot(soundEffekt, 0.4f);

			yield return new WaitForSeconds(attackMeeleAfter);
		}

		if (flinch)
		{
			freeze = false;
			yield break;
		}

		if (!cancelAttack)
		{
			Instantiate(attackAnimalAnimation, transform.position, transform.rotation);
			Transform bulletShootout = (Transform)Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation);
			bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, enemyTargetTag);
		}

		yield return new WaitForSeconds(attackDelay);

		freeze = false;

		animation.CrossFade(movingAnimation.name, 0.2f);

		isWalking = true;

		CheckDistance();
	}

	// check if target in range for attacking
	public void CheckDistance()
	{
		if (!followTarget)
		{
			animation.CrossFade(idleAnimation.name, 0.2f);
			followState = AIStateAlli.Idle;
		}

		else
		{
			var distance = (followTarget.position - transform.position).magnitude;

			if (distance <= approachDistance)
			{
				var look = followTarget.position;
				look.y = transform.position.y;

				transform.LookAt(look);

				StartCoroutine(Attack());
			}

			else
			{
				followState = AIStateAlli.Moving;
				animation.CrossFade(movingAnimation.name, 0.2f);

				isWalking = true;
			}
		}
	}

	// if damaged, face the target and play the damage animation
	public IEnumerator Damage()
	{
		var look = followTarget.position;
		look.y = transform.position.y;

		transform.LookAt(look);

		knock = transform.TransformDirection(Vector3.back);

		yield return new WaitForSeconds(0.2f);
		animation.CrossFade("Damage", 0.2f);
		healthStatus = GetComponent<Status>().health;
	}

	public void FindAnimals()
	{
		GameObject[] animalList = null;

		animalList = GameObject.FindGameObjectsWithTag("Alliance");

		for (var index = 0; index < animalList.Length; index++)
		{
			if (animalList[index].name.Contains("Animal"))
			{
				// Entries are stored at the index they have in animalList, so animals must be at
				// least that long.
				animals[index] = animalList[index];
				animalCounter++;
			}
		}

	}

	// closest distance target to attack
	public GameObject FindClosest()
	{
		// find all game objects with target tag
		GameObject[] targets = null;

		targets = GameObject.FindGameObjectsWithTag("Alliance");

		// if no game objects found..
		if (targets == null)
		{
			return (null);
		}

		else
		{
			// creating closest gameobject
			GameObject closest = null;
			float closestDist = Mathf.Infinity;

			var currentPos = transform.position;

			// for each game object in list, return if this game object is in range
			for (var index = 0; index < targets.Length; index++)
			{
				if (targets[index].name.Contains("Animal"))
				{
					var animalDifferences = targets[index].transform.position - currentPos;
					// Squared distances keep the order without a square root. For example, 3 and 4
					// units compare as 9 and 16.
					var animalDifferencesPos = animalDifferences.sqrMagnitude;

					// return closest game object..
					if (animalDifferencesPos < closestDist)
					{
						closest = targets[index];
						closestDist = animalDifferencesPos;
					}
				}
			}

			// return closest distance for game object
			return (closest);
		}

	}
}
