/*
 * Moves a character that patrols waypoints, chases the nearest object carrying the opposing tag
 * and spawns a projectile prefab when it gets close. Start picks a first target and can start the
 * Patrol coroutine. After that, Update retargets every frame and runs an Idle, Moving and Pausing
 * state machine. Entering attack range starts the Attack coroutine: it sets freeze so that Update
 * stops, spawns the bullet, then calls CheckDistance, which either chains another attack or goes
 * back to chasing. Flinch and KnockBack share the flinch and cancelAttack flags with Attack, so a
 * hit both pushes the character back and cancels a shot that is still winding up.
 */
using System.Collections;
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

using Object = UnityEngine.Object;

    /// <summary>
    /// Status is read for atk, matk, health and maxHealth. Movement goes through a
    /// CharacterController fetched with GetComponent.
    /// </summary>
    [Serializable()]
    [RequireComponent(typeof(CharacterMotor))]
    [RequireComponent(typeof(Status))]
    public class IQSetBear:MonoBehaviour {
        public Transform
            followTarget;

        public float
            approachDistance = 2f;

        public float
            detectRange = 15f;

        public float
            lostSight = 100f;

        public float
            speed = 4f;

        public AnimationClip
            movingAnimation;

        public AnimationClip
            idleAnimation;

        public AnimationClip
            idleAnimation2;

        public AnimationClip
            attackAnimation;

        public AnimationClip
            attackAnimation2;

        public AnimationClip
            attackAnimation3;

        public AnimationClip
            attackAnimation4;

        public AnimationClip
            attackAnimation5;

        public AnimationClip
            attackAnimation6;

        public AnimationClip
            hurtAnimation;

        public AnimationClip
            runAnimation;

        public float
            pickNextWaypointDistance = 2f;

        public float
            rotationSpeed = 5f;

        /// <summary>
        /// True only for the 0.2 seconds that KnockBack runs; while set, Update does nothing but
        /// slide the character along knock.
        /// </summary>
        private bool
            flinch;

        public bool
            stability;

        /// <summary>
        /// Set by Attack for the whole cast and recovery; while true, Update returns before any
        /// movement or state change.
        /// </summary>
        public bool
            freeze;

        public bool
            cleverBear;

        public float
            moveAvoid;

        public bool
            trollAI1;

        public Transform
            bulletPrefab;

        public Transform
            attackPoint;

        public float
            attackCast = 0.3f;

        public float
            attackDelay = 0.5f;

        public bool
            isClever;

        public bool
            easyWayPointBoolean;

        /// <summary>
        /// The current state of the chase machine in Update; Attack and CheckDistance also write to
        /// it.
        /// </summary>
        private AIStateBear
            followState;

        private float
            distance;

        private int
            atk;

        private int
            matk;

        /// <summary>
        /// World-space backward direction chosen in Flinch; Update moves along it at 6 units per
        /// second while flinch is set.
        /// </summary>
        private Vector3
            knock = Vector3.zero;

        /// <summary>
        /// Cleared when Attack begins and set by Flinch, so a hit that lands during attackCast
        /// stops the bullet from spawning.
        /// </summary>
        private bool
            cancelAttack;

        public AudioClip
            soundEffekt;

        public bool
            isWalking;

        public float
            walkAudioSpeed = 0.6f;

        public float
            walkAudioTimer;

        public AudioClip
            soundStep;

        /// <summary>
        /// The tag given to this object in Start; Update's tree check only runs when this tag is
        /// "Enemy".
        /// </summary>
        public string
            tagname = "Enemy";

        /// <summary>
        /// Objects with this tag are the ones FindClosest searches, and the spawned bullet is
        /// handed this tag as well.
        /// </summary>
        public string
            tagenemy = "Alliance";

        
        /// <summary>
        /// Patrol only starts when no followTarget was set beforehand. atk and matk are cached once
        /// here, so later changes to Status do not reach the bullets.
        /// </summary>
        public virtual void Start() {
            gameObject.tag = this.tagname;
            if (!followTarget) {
                var closest = this.FindClosest();
                if (closest)
                    followTarget = ((Transform)(closest.transform));
                if (easyWayPointBoolean)
                    StartCoroutine(Patrol());
            }
            ;
            if (!attackPoint)
                attackPoint = transform;
            atk = ((Status)GetComponent(typeof(Status))).atk;
            matk = ((Status)GetComponent(typeof(Status))).matk;
            followState = AIStateBear.Idle;
            animation.Play(this.idleAnimation.name);
            // Layer 10 lets the hurt clip that Flinch queues play over the idle, run and attack
            // clips on lower layers.
            animation[this.hurtAnimation.name].layer = 10;
        }

        
        /// <summary>
        /// Returns the result of Play only on the branch that plays idleAnimation; the other branch
        /// always returns false.
        /// </summary>
        public virtual bool AnimateIdle() {
            var val = UnityEngine.Random.Range(0, 1);
            bool returnVal;
            if (val == 0)
                returnVal = animation.Play(this.idleAnimation.name);
            else {
                animation.Play(this.idleAnimation2.name);
                returnVal = false;
            }
            return returnVal;
        }
        
        /// <summary>
        /// Plays one attack clip chosen by a random integer and clears isWalking so that Update
        /// stops the step sounds during the attack.
        /// </summary>
        public virtual bool AnimateAttack() {
            var val = UnityEngine.Random.Range(0, 5);
            if (val == 0)
                animation.Play(this.attackAnimation.name);
            if (val == 1)
                animation.Play(this.attackAnimation2.name);
            if (val == 2)
                animation.Play(this.attackAnimation3.name);
            if (val == 3)
                animation.Play(this.attackAnimation4.name);
            if (val == 4)
                animation.Play(this.attackAnimation5.name);
            if (val == 5)
                animation.Play(this.attackAnimation6.name);
            isWalking = false;
            return false;
        }
        
        /// <summary>
        /// Runs once per frame until the object named "Player" comes within detectRange; the break
        /// then ends the coroutine for good.
        /// </summary>
        public virtual IEnumerator Patrol() {
            var player = GameObject.Find("Player");
            var curWayPoint = AutoWayPoint.FindClosest(transform.position);
            while (true) {
                var waypointPosition = curWayPoint.transform.position;
                // Within pickNextWaypointDistance the next waypoint is chosen, but this frame
                // still moves toward the position read above.
                if (Vector3.Distance(waypointPosition, transform.position) <= pickNextWaypointDistance)
                    curWayPoint = PickNextWaypoint(curWayPoint);
                if (player && Vector3.Distance(player.transform.position, transform.position) <= detectRange)
                    break;
                MoveTowards(waypointPosition);
                yield return null;
            }
        }
        
        /// <summary>
        /// Turns toward the flattened target direction and moves only as fast as the facing allows,
        /// so the character turns before it walks.
        /// </summary>
        public virtual void MoveTowards(Vector3 position) {
            var direction = (position - this.transform.position);
            direction.y = 0;
            // Stops within half a unit so the character does not circle around a point it has
            // already reached.
            if (direction.magnitude < 0.5f) {
                SendMessage("SetSpeed", 0f);
                return;
            }
            ;
            this.transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
            transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
            var forward = transform.TransformDirection(Vector3.forward);
            // The clamped dot product scales speed by how well the facing matches the direction.
            // With speed 4, a target 60 degrees off gives 0.5, so 2 units per second; at 90
            // degrees or more it gives 0 and the character only turns.
            var speed = Vector3.Dot(forward, (direction.normalized));
            speed = Mathf.Clamp01(speed);
            direction = ((forward * this.speed) * speed);
            ((CharacterController)GetComponent(typeof(CharacterController))).SimpleMove(direction);
            this.animation.CrossFade(movingAnimation.name,0.2f);
            isWalking = true;
            SendMessage("SetSpeed", ((speed * this.speed)), SendMessageOptions.DontRequireReceiver);
        }
        
        /// <summary>
        /// Scores each connected waypoint by how closely its direction matches the current facing,
        /// so patrols tend to keep going forward.
        /// </summary>
        public virtual AutoWayPoint PickNextWaypoint(AutoWayPoint currentWaypoint) {
            var forward = this.transform.TransformDirection(Vector3.forward);
            var result = currentWaypoint;
            // Starts below the lowest possible dot of -1, so any neighbor other than the current
            // one wins. With no neighbors the current waypoint is returned.
            var currentScore = -10f;
            {
                var enumerator = UnityRuntimeServices.GetEnumerator(currentWaypoint.connected);
                while (enumerator.MoveNext()) {
                    var waypoint = ((AutoWayPoint)(Boo.Lang.Runtime.RuntimeServices.Coerce(enumerator.Current, typeof(AutoWayPoint))));
                    var directionToNext = Vector3.Normalize(waypoint.transform.position - this.transform.position);
                    UnityRuntimeServices.Update(enumerator, waypoint);
                    var dot = Vector3.Dot(directionToNext, forward);
                    if ((dot > currentScore) && (waypoint != currentWaypoint)) {
                        currentScore = dot;
                        result = waypoint;
                        UnityRuntimeServices.Update(enumerator, waypoint);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies this character's height onto the target position, so distances measured to it
        /// ignore height.
        /// </summary>
        public virtual Vector3 GetDestination() {
            var pos = followTarget.position;
            pos.y = this.transform.position.y;
            return pos;
        }
        
        /// <summary>
        /// Retargeting, knockback, freeze and the step sound are handled before the state machine,
        /// in that order. Flinch movement therefore happens even while frozen.
        /// </summary>
        public virtual void Update() {
            var controller = ((CharacterController)GetComponent(typeof(CharacterController)));
            // FindClosest only returns null for an empty array, so the Length check makes the
            // dereference below safe. It also replaces any target set in the inspector.
            if (GameObject.FindGameObjectsWithTag(tagenemy).Length > 0)
                followTarget = ((Transform)(this.FindClosest().transform));
            if (flinch) {
                controller.Move((knock * 6 * Time.deltaTime));
                return;
            }
            ;
            if (freeze)
                return;
            if (!followTarget)
                return;
            // Plays a step sound each time the timer passes walkAudioSpeed. At the default 0.6,
            // that is about one step every 0.6 seconds while walking.
            if (isWalking && !(walkAudioTimer <= walkAudioSpeed)) {
                audio.PlayOneShot(this.soundStep,0.1f);
                walkAudioTimer = 0;
            }
            ;
            walkAudioTimer += Time.deltaTime;
            if (this.tag.Equals("Enemy")) {
                GameObject[] wallss = null;
                wallss = GameObject.FindGameObjectsWithTag("Wall");
                {
                    var i = 0;
                    var wallss_i = wallss;
                    int wallss_i_len = wallss_i.Length;
                    for (
;
                    i < wallss_i_len;
                    i++) {
                        var ls = ((GameObject)wallss_i[i]);
                        // Walls named with "Tree" within 2 units are retagged "Alliance". Under
                        // the default tagenemy, that makes them targets for FindClosest.
                        if (Vector3.Distance(ls.transform.position, this.transform.position) < 2)
                            if (ls.name.Contains("Tree"))
                                ls.tag = "Alliance";
                    }
                }
            }
            ;
            if (followState == AIStateBear.Moving) {
                // Uses full 3D distance here, while Pausing measures against GetDestination, which
                // ignores height.
                if ((followTarget.position - this.transform.position).magnitude <= approachDistance) {
                    followState = AIStateBear.Pausing;
                    this.animation.CrossFade(idleAnimation.name,0.2f);
                    isWalking = false;
                    StartCoroutine(Attack());
                }
                else
                    if ((followTarget.position - this.transform.position).magnitude >= lostSight) {
                        ((Status)GetComponent(typeof(Status))).health = ((Status)GetComponent(typeof(Status))).maxHealth;
                        // Health was just set to full, and that matters because the Idle branch
                        // chases whenever health is below maximum; without the reset the character
                        // would switch straight back to Moving.
                        followState = AIStateBear.Idle;
                        this.animation.CrossFade(idleAnimation.name,0.2f);
                        isWalking = false;
                        // Without waypoint patrol, a scene named "MobaAI" hands patrolling to an
                        // AIMoba4 component instead.
                        if (easyWayPointBoolean)
                            StartCoroutine(Patrol());
                        else
                            if (Application.loadedLevelName.Equals("MobaAI"))
                                StartCoroutine(((AIMoba4)GetComponent(typeof(AIMoba4))).Patrol());
                    }
                    else {
                        // Moves along the current facing at twice speed before turning, so each
                        // step uses last frame's direction toward the target.
                        var forward = transform.TransformDirection(Vector3.forward);
                        controller.Move(forward * speed * 2 * Time.deltaTime);
                        this.animation.CrossFade(runAnimation.name,0.2f);
                        var followTargetPosition = followTarget.position;
                        followTargetPosition.y = transform.position.y;
                        transform.LookAt(followTargetPosition);
                    }
            }
            else
                if (followState == AIStateBear.Pausing) {
                    var followTargetPosition = followTarget.position;
                    followTargetPosition.y = transform.position.y;
                    transform.LookAt(followTargetPosition);
                    distance = (transform.position - GetDestination()).magnitude;
                    if (distance > approachDistance) {
                        followState = AIStateBear.Moving;
                        this.animation.CrossFade(this.movingAnimation.name,0.2f);
                        isWalking = true;
                    }
                }
                else
                    if (followState == AIStateBear.Idle) {
                        // diffy.y ends up as this character's height minus the target's height;
                        // its absolute value limits detection to targets within 4 units
                        // vertically.
                        var diffy = followTarget.position;
                        diffy.y = this.transform.position.y - diffy.y;
                        var hp = ((Status)GetComponent(typeof(Status))).maxHealth - ((Status)GetComponent(typeof(Status))).health;
                        distance = (this.transform.position - GetDestination()).magnitude;
                        // && binds tighter than ||, so any missing health starts a chase whatever
                        // the distance. With detectRange 15 and no damage, a target 10 units away
                        // but 5 units lower is ignored.
                        if (distance < detectRange && Mathf.Abs(diffy.y) <= 4 || hp > 0) {
                            followState = AIStateBear.Moving;
                            this.animation.CrossFade(movingAnimation.name,0.2f);
                            isWalking = true;
                        }
                    }
        }
        
        /// <summary>
        /// Needs a non-null followTarget. The character first faces the target, so knock, taken as
        /// backward in local space, points away from it.
        /// </summary>
        public virtual void Flinch(Vector3 dir) {
            if (stability)
                return;
            ;
            cancelAttack = true;
            var pos = followTarget.position;
            pos.y = transform.position.y;
            transform.LookAt(pos);
            this.knock = this.transform.TransformDirection(Vector3.back);
            // KnockBack holds flinch for 0.2 seconds. At 6 units per second that pushes the
            // character back about 1.2 units.
            StartCoroutine(KnockBack());
            this.animation.PlayQueued(this.hurtAnimation.name,QueueMode.PlayNow);
            // Sets the state straight to Moving, so a hit character chases the target even if it
            // was idle.
            followState = AIStateBear.Moving;
            this.animation.CrossFade(movingAnimation.name,0.2f);
            isWalking = true;
        }
        
        public virtual IEnumerator KnockBack() {
            flinch = true;
            yield return new WaitForSeconds(0.2f);
            flinch = false;
        }
        
        /// <summary>
        /// Flinch state is checked before the cast and again after it, so a hit at either point
        /// unfreezes the character and no bullet is fired.
        /// </summary>
        public virtual IEnumerator Attack() {
            cancelAttack = false;
            if (flinch)
                yield break;
            freeze = true;
            AnimateAttack();
            yield return new WaitForSeconds(attackCast);
            if (flinch) {
                freeze = false;
                yield break;
            }
            ;
            // The sound plays even when cancelAttack has stopped the bullet.
            audio.PlayOneShot(this.soundEffekt,0.1f);
            if (!cancelAttack) {
                Transform bulletShootout = (Transform)(Object.Instantiate(bulletPrefab, attackPoint.transform.position, attackPoint.transform.rotation));
                // The bullet hurts the tagenemy side, "Alliance" by default.
                ((BulletStatus)bulletShootout.GetComponent(typeof(BulletStatus))).Setting(atk, matk, tagenemy);
            }
            ;
            // With the defaults, one attack cycle takes 0.3 plus 0.5, so 0.8 seconds, before
            // CheckDistance decides what comes next.
            yield return new WaitForSeconds(attackDelay);
            freeze = false;
            this.animation.CrossFade(this.movingAnimation.name,0.2f);
            isWalking = true;
            CheckDistance();
        }
        
        /// <summary>
        /// Called at the end of each attack: it starts another attack while the target is within
        /// approachDistance, so attacks loop until the target leaves range.
        /// </summary>
        public virtual void CheckDistance() {
            if (!followTarget) {
                this.animation.CrossFade(idleAnimation.name,0.2f);
                followState = AIStateBear.Idle;
                return;
            }
            var distance = (followTarget.position - this.transform.position).magnitude;
            if (distance <= approachDistance) {
                var followTargetPos = followTarget.position;
                followTargetPos.y = this.transform.position.y;
                transform.LookAt(followTargetPos);
                StartCoroutine(Attack());
            }
            else {
                followState = AIStateBear.Moving;
                this.animation.CrossFade(this.movingAnimation.name,0.2f);
                isWalking = true;
            }
        }
        
        /// <summary>
        /// Squared distances give the same ordering as real distances without a square root; for
        /// example, 3 and 4 units compare as 9 and 16. For an empty result, null is returned.
        /// </summary>
        public virtual GameObject FindClosest() {
            GameObject[] gos = null;
            gos = GameObject.FindGameObjectsWithTag(tagenemy);
            if (gos == null)
                
                return null;
            GameObject closest = null;
            var distance = float.PositiveInfinity;
            var position = transform.position;
            {
                foreach (GameObject go in gos) {
                    var diff = ((Transform)go.transform).position - position;
                    var curDistance = diff.sqrMagnitude;
                    if (curDistance >= distance)
                        continue;
                    closest = go;
                    distance = curDistance;
                }
            }
            return closest;
        }

        /// <summary>
        /// Only waits one second; it affects timing only for a coroutine that yields on it.
        /// </summary>
        public virtual IEnumerator Wait(){
            yield return new WaitForSeconds(1);
        }        
        
        public virtual void Main() {}
    }
