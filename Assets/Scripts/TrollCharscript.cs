using System.Collections;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class TrollCharscript : MonoBehaviour
{
	public float rotationSpeed = 10;
	public float walkSpeed = 5;
	/// <summary>
	/// Update scales the character's local up vector by -gravity and moves by that each frame, so a
	/// positive value pulls down and the negative values set by Jump lift. In mouse mode the vector
	/// stays zero and this value has no effect.
	/// </summary>
	public float gravity = 50;
	private float yRot;
	private float xRot;
	public Transform body;
	public GameObject player;
	/// <summary>
	/// Cached copy of Status.health. When Status.health drops below it, Update starts Damage, which
	/// copies the new value back after 0.2 s.
	/// </summary>
	public int healthStatus = 200;
	public bool moveToNextLevel;
	/// <summary>
	/// Each ability pairs a ready flag with a timer. Update adds scaled deltaTime to every timer
	/// and sets the flag true again once the timer passes 10 seconds.
	/// </summary>
	public bool springBoolean = true;
	public float springTime;
	public bool teleportBoolean = true;
	public float teleportTime;
	public bool portHomeBoolean = true;
	public float portHomeTime;
	/// <summary>
	/// Set when the current scene's win condition is met. While true, OnGUI freezes time and draws
	/// the win panel.
	/// </summary>
	public bool levelEndBoolean;
	public bool freezeBoolean = true;
	public float freezeTime;
	public float levelEndTime;
	public float levelEndStartTime;
	public float waitTime;
	public bool moveToMainMap;
	public bool touchingEndGoblinDream1;
	public Texture2D bookTexture;
	public Texture2D iconGold;
	public Texture2D iconGoldOver;
	public Texture2D iconGoldOverLay;
	public Texture2D iconGoldOverMain;
	public Texture2D iconGoldOverMainShadow;
	public Texture2D iconMoney;
	public Texture2D iconLevel;
	public GUIStyle overWinStyle;
	public GUIStyle textStyle;
	public GUIStyle textGoldStyle;
	public GUIStyle textLevelStyle;
	public string textOverlay;
	public float healthRegeneration;
	public GameObject freezeTimeEffect;
	/// <summary>
	/// These two flags choose the keyboard movement branch. In this class only Speed() changes
	/// them, switching from normal to fast.
	/// </summary>
	public bool speedNormal = true;
	public bool speedUp;
	public bool switchAzazel;
	public GameObject beforTeleport;
	public GameObject afterTeleport;
	public GameObject homeportEffect;
	public AudioClip teleportSound;
	public AudioClip soundStep;
	/// <summary>
	/// Drives the footstep sound. Only the normal-speed branch sets it true, and it becomes false
	/// when there is no axis input.
	/// </summary>
	public bool isWalking;
	/// <summary>
	/// Minimum time in seconds between two footstep sounds.
	/// </summary>
	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer;
	public AudioClip levelEndSound;
	public bool hasPlayedEndSound = true;
	/// <summary>
	/// Stays false until the first right click in mouse mode. After that, movement toward
	/// targetPosition runs every frame.
	/// </summary>
	private bool canCallMovementUpdate;
	public bool mouseController;
	private Vector3 targetPosition;
	public int smooth;
	private float distance;
	private bool canGoToDistanation;
	/// <summary>
	/// In mouse mode, chooses between CharacterController movement and direct changes to the
	/// transform position.
	/// </summary>
	public bool throughWanderer;

	public virtual void Start()
	{
		GetComponent<Animation>().CrossFade("Idle", 0.2f);
		hasPlayedEndSound = true;
	}

	/// <summary>
	/// Handles movement for the active control mode first, then footsteps, damage detection and
	/// ability keys. It then applies gravity, checks the win conditions of each scene, places the
	/// player after a scene change, and finally advances the cooldown and regeneration timers.
	/// </summary>
	public virtual void Update()
	{
		var cc = (CharacterController) GetComponent( typeof(CharacterController) );
		// Only the keyboard branch assigns this. In mouse mode it stays zero, so the gravity move
		// near the end of Update does nothing.
		var directionVector = Vector3.zero;
		if (mouseController)
		{
			if (Input.GetMouseButtonDown(1))
			{
				canCallMovementUpdate = true;
				smooth = 1;
				// The horizontal plane at the character's height means the clicked point lies at
				// the same y, so the following LookRotation only changes yaw. If the ray misses
				// the plane, the target and facing stay as they were.
				var plane = new Plane(Vector3.up, transform.position);
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				float dst = 0;
				if (plane.Raycast(ray, out dst))
				{
					var targetpoint = ray.GetPoint(dst);
					targetPosition = ray.GetPoint(dst);
					var targetRotation = Quaternion.LookRotation(targetpoint - transform.position);
					transform.rotation = targetRotation;
				}
			}
			if (canCallMovementUpdate)
			{
				if (!throughWanderer)
				{
					// The check below needs both the horizontal offset to exceed 0.5 and the full
					// distance to exceed 0.6. For example, a target 3 units away with walkSpeed 5
					// at 50 fps closes 0.1 per frame, which takes about 25 frames.
					distance = (transform.position - targetPosition).magnitude;
					var direction = targetPosition - transform.position;
					direction.y = 0;
					var curve = transform.TransformDirection(Vector3.forward);
					if (!(direction.magnitude <= 0.5f))
					{
						if (!(distance <= 0.6f))
						{
							GetComponent<Animation>().CrossFade("Run", 0.2f);
							// Moves along the forward direction fixed at click time, because
							// rotation is only set when the button is pressed.
							cc.Move(curve * walkSpeed * Time.deltaTime);
						}
						else
						{
							// SimpleMove with zero velocity leaves the character still but lets
							// the controller apply its own gravity.
							cc.SimpleMove(Vector3.zero);
							GetComponent<Animation>().CrossFade("Idle", 0.2f);
						}
					}
				}
				if (throughWanderer)
				{
					// Each frame steps half of walkSpeed*deltaTime toward the target and snaps
					// onto it once the remaining distance is within a full step. For example, with
					// walkSpeed 5 at deltaTime 0.02 the step is 0.05, and it snaps when 0.1 or
					// less remains.
					var mag = (targetPosition - transform.position).magnitude;
					var speed = walkSpeed * Time.deltaTime;
					if (!(mag <= speed))
					{
						transform.position = transform.position + (targetPosition - transform.position).normalized * speed / 2;
					}
					else
					{
						transform.position = targetPosition;
					}
					if (transform.position != targetPosition)
					{
						GetComponent<Animation>().CrossFade("Run", 0.2f);
					}
					else
					{
						GetComponent<Animation>().CrossFade("Idle", 0.2f);
					}

					// Adds a small extra blend toward the target, a fraction of 0.1*deltaTime of
					// the remaining offset.
					transform.position = Vector3.Slerp(transform.position, targetPosition, Time.deltaTime * 0.1f);
				}
			}
		}
		else
		{
			var forward = transform.TransformDirection(Vector3.forward);
			var right = transform.TransformDirection(Vector3.right);
			directionVector = transform.TransformDirection(Vector3.up);
			if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
			{
				if (speedNormal)
				{
					isWalking = true;
					GetComponent<Animation>().CrossFade("Run", 0.2f);
					// Forward and sideways movement are applied as two separate Move calls, each
					// scaled by its axis value.
					cc.Move(forward * (walkSpeed * Input.GetAxis("Vertical")) * Time.deltaTime);
					cc.Move(right * (walkSpeed * Input.GetAxis("Horizontal")) * Time.deltaTime);
				}
				else if (speedUp)
				{
					GetComponent<Animation>().CrossFade("Run", 0.3f);
					// The fast mode moves forward at 2.5 times walkSpeed and sideways at 2 times.
					// It does not touch isWalking, so footsteps keep whatever state they last had.
					cc.Move(forward * (walkSpeed * 2.5f * Input.GetAxis("Vertical")) * Time.deltaTime);
					cc.Move(right * (walkSpeed * 2 * Input.GetAxis("Horizontal")) * Time.deltaTime);
				}
			}
			else
			{
				isWalking = false;
				GetComponent<Animation>().CrossFade("Idle", 0.2f);
			}
		}
		// Plays a step only after the timer passes walkAudioSpeed, then resets it. With 0.6 this
		// gives at most about one step every 0.6 s while walking.
		if (isWalking && !(walkAudioTimer <= walkAudioSpeed))
		{
			GetComponent<AudioSource>().PlayOneShot(soundStep, 0.1f);
			walkAudioTimer = 0;
		}
		walkAudioTimer += Time.deltaTime;
		// After a level-up, the cached health is resynced and the flag cleared, so a changed
		// health value is not read as damage.
		if (((Status) GetComponent(typeof(Status))).waslvlUp)
		{
			healthStatus = ((Status) GetComponent(typeof(Status))).health;
			((Status) GetComponent(typeof(Status))).waslvlUp = false;
		}
		// This starts a new Damage coroutine on every frame that the cached value is higher, until
		// a coroutine copies the health back after its 0.2 s wait.
		if (healthStatus > ((Status) GetComponent(typeof(Status))).health)
		{
			StartCoroutine(Damage());
		}
		// Each ability key works only while its ready flag is true. Starting the ability clears
		// the flag and zeroes its timer, which starts the 10-second cooldown.
		if (Input.GetKeyDown("space") && springBoolean)
		{
			springBoolean = false;
			springTime = 0;
			StartCoroutine(Jump());
		}
		if (Input.GetKeyDown("t") && teleportBoolean)
		{
			Teleport();
		}
		if (Input.GetKeyDown("z") && portHomeBoolean)
		{
			HomePort();
		}
		if (Input.GetKeyDown("r") && freezeBoolean)
		{
			freezeBoolean = false;
			freezeTime = 0;
			StartCoroutine(FreezeEnemy());
		}
		if (Input.GetKeyDown("f"))
		{
			Speed();
		}
		if (!mouseController)
		{
			if (Input.GetMouseButton(1))
			{
				// Holding the right button yaws by 4 degrees per unit of Mouse X (0.02*200). The
				// next line writes this yaw every frame, overriding any other rotation in keyboard
				// mode.
				xRot += Input.GetAxis("Mouse X") * 0.02f * 200;
			}
			transform.rotation = Quaternion.Euler(0, xRot, 0);
		}
		// For example, gravity 50 at deltaTime 0.02 moves 1 unit down along local up in one frame.
		var vel1 = directionVector * -gravity;
		cc.Move(vel1 * Time.deltaTime);
		if (levelEndBoolean)
		{
			// hasPlayedEndSound starts true in Start and is cleared after the first play, so the
			// end sound plays once per win.
			if (hasPlayedEndSound)
			{
				GetComponent<AudioSource>().PlayOneShot(levelEndSound, 0.5f);
				hasPlayedEndSound = false;
			}
		}
		// FindWithTag returns null when no active object tagged Enemy remains, which ends the
		// level in the four scenes below.
		var target = GameObject.FindWithTag("Enemy");
		if (target == null && Application.loadedLevelName.Equals("BGCastle"))
		{
			levelEndBoolean = true;
		}
		if (target == null && Application.loadedLevelName.Equals("BGCastle10"))
		{
			levelEndBoolean = true;
		}
		if (target == null && Application.loadedLevelName.Equals("Tutorial_2"))
		{
			levelEndBoolean = true;
		}
		if (target == null && Application.loadedLevelName.Equals("Tutorial_1"))
		{
			levelEndBoolean = true;
		}
		// The scene name is checked first, so the ReturnToMainMap object is only looked up in the
		// scenes named here.
		if (Application.loadedLevelName.Equals("BridgeArcade") && ((GoblinDreamsEnd)GameObject.Find("ReturnToMainMap").GetComponent(typeof(GoblinDreamsEnd))).goblinDreamEnd)
		{
			levelEndBoolean = true;
		}
		if (Application.loadedLevelName.Equals("GoblinDreams2") && ((GoblinDreamsEnd)GameObject.Find("ReturnToMainMap").GetComponent(typeof(GoblinDreamsEnd))).goblinDreamEnd2)
		{
			levelEndBoolean = true;
		}
		if (Application.loadedLevelName.Equals("Moba1") && ((MissionArena) GetComponent(typeof(MissionArena))).gamewon)
		{
			levelEndBoolean = true;
		}
		if (Application.loadedLevelName.Equals("Moba2") && ((MissionArena) GetComponent(typeof(MissionArena))).gamewon)
		{
			levelEndBoolean = true;
		}
		// The win panel's button sets moveToNextLevel before loading this scene. After the load,
		// this resets time to normal (OnGUI had set it to 0), places the player at the spawn point
		// and clears the flags so the panel closes.
		if (Application.loadedLevelName.Equals("BridgeArcade") && moveToNextLevel)
		{
			Time.timeScale = 1;
			player.transform.position = new Vector3(-50.80719f, 20, 21.54644f);
			moveToNextLevel = false;
			levelEndBoolean = false;
		}
		// The same hand-over as above, for the map scene reached by the Hero Map button.
		if (Application.loadedLevelName.Equals("MWFT2") && moveToMainMap)
		{
			Time.timeScale = 1;
			player.transform.position = new Vector3(138, 1, 138);
			moveToMainMap = false;
			levelEndBoolean = false;
		}
		// Cooldown timers use scaled time, so they run slower during FreezeEnemy and stop while
		// the win panel holds timeScale at 0.
		springTime += Time.deltaTime;
		if (!(springTime <= 10))
		{
			springBoolean = true;
		}
		teleportTime += Time.deltaTime;
		if (!(teleportTime <= 10))
		{
			teleportBoolean = true;
		}
		portHomeTime += Time.deltaTime;
		if (!(portHomeTime <= 10))
		{
			portHomeBoolean = true;
		}
		freezeTime += Time.deltaTime;
		if (!(freezeTime <= 10))
		{
			freezeBoolean = true;
		}
		// Every time more than 5 seconds of scaled time have passed, Status.Heal is called with
		// these arguments and the timer restarts.
		healthRegeneration += Time.deltaTime;
		if (!(healthRegeneration <= 5))
		{
			((Status) GetComponent(typeof(Status))).Heal(1, 2);
			healthRegeneration = 0;
		}
	}

	public virtual void Speed()
	{
		speedNormal = false;
		speedUp = true;
	}

	/// <summary>
	/// Runs after Update and turns only the child body to a fixed local yaw chosen by input
	/// direction, leaving the root rotation to Update.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (mouseController)
		{
			// In mouse mode, the body yaw is chosen from the sign of horizontal mouse motion on
			// the frame the left button is pressed.
			if (Input.GetAxis("Mouse X") == 0 && Input.GetMouseButtonDown(0))
			{
				if (!(Input.GetAxis("Mouse X") <= 0) && Input.GetMouseButtonDown(0))
				{
					var a = 180;
					var v = body.localEulerAngles;
					v.y = a;
					body.localEulerAngles = v;
				}
				else if (!(Input.GetAxis("Mouse X") >= 0) && Input.GetMouseButtonDown(0))
				{
					var b = 0;
					var v2 = body.localEulerAngles;
					v2.y = b;
					body.localEulerAngles = v2;
				}
			}
			else if (!(Input.GetAxis("Mouse X") <= 0) && Input.GetMouseButtonDown(0))
			{
				if (!(Input.GetAxis("Mouse X") <= 0) && Input.GetMouseButtonDown(0))
				{
					var c = 135;
					var v3 = body.localEulerAngles;
					v3.y = c;
					body.localEulerAngles = v3;
				}
				else if (!(Input.GetAxis("Mouse X") >= 0) && Input.GetMouseButtonDown(0))
				{
					var d = 45;
					var v4 = body.localEulerAngles;
					v4.y = d;
					body.localEulerAngles = v4;
				}
			}
			else if (!(Input.GetAxis("Mouse X") >= 0) && Input.GetMouseButtonDown(0))
			{
				if (Input.GetAxis("Mouse X") == 0 && Input.GetMouseButtonDown(0))
				{
					var g = -90;
					var v5 = body.localEulerAngles;
					v5.y = g;
					body.localEulerAngles = v5;
				}
				else if (!(Input.GetAxis("Mouse X") <= 0) && Input.GetMouseButtonDown(0))
				{
					var h = -135;
					var v6 = body.localEulerAngles;
					v6.y = h;
					body.localEulerAngles = v6;
				}
				else if (!(Input.GetAxis("Mouse X") >= 0) && Input.GetMouseButtonDown(0))
				{
					var i = -45;
					var v7 = body.localEulerAngles;
					v7.y = i;
					body.localEulerAngles = v7;
				}
			}
		}
		else
		{
			// The body yaw is chosen from the signs of the two axes. For example, Horizontal > 0
			// alone gives 180, both positive give 135, and Vertical < 0 alone gives -90.
			// Combinations with no branch leave the last yaw in place.
			if (Input.GetAxis("Vertical") == 0)
			{
				if (!(Input.GetAxis("Horizontal") <= 0))
				{
					var ha = 180;
					var v8 = body.localEulerAngles;
					v8.y = ha;
					body.localEulerAngles = v8;
				}
				else if (!(Input.GetAxis("Horizontal") >= 0))
				{
					var hb = 0;
					var v9 = body.localEulerAngles;
					v9.y = hb;
					body.localEulerAngles = v9;
				}
			}
			else if (!(Input.GetAxis("Vertical") <= 0))
			{
				if (!(Input.GetAxis("Horizontal") <= 0))
				{
					var hc = 135;
					var v10 = body.localEulerAngles;
					v10.y = hc;
					body.localEulerAngles = v10;
				}
				else if (!(Input.GetAxis("Horizontal") >= 0))
				{
					var hd = 45;
					var v11 = body.localEulerAngles;
					v11.y = hd;
					body.localEulerAngles = v11;
				}
			}
			else if (!(Input.GetAxis("Vertical") >= 0))
			{
				if (Input.GetAxis("Horizontal") == 0)
				{
					var he = -90;
					var v12 = body.localEulerAngles;
					v12.y = he;
					body.localEulerAngles = v12;
				}
				else if (!(Input.GetAxis("Horizontal") <= 0))
				{
					var hf = -135;
					var v13 = body.localEulerAngles;
					v13.y = hf;
					body.localEulerAngles = v13;
				}
				else if (!(Input.GetAxis("Horizontal") >= 0))
				{
					var hg = -45;
					var v14 = body.localEulerAngles;
					v14.y = hg;
					body.localEulerAngles = v14;
				}
			}
		}
	}

	/// <summary>
	/// While negative, gravity makes the Update gravity move lift the character. This runs ten 0.2
	/// s steps (2 s of scaled time) with the lift peaking at 10, which at deltaTime 0.02 is 0.2
	/// units up per frame.
	/// </summary>
	public virtual IEnumerator Jump()
	{
		gravity = -6;
		yield return new WaitForSeconds(0.2f);
		gravity = -7;
		yield return new WaitForSeconds(0.2f);
		gravity = -8;
		yield return new WaitForSeconds(0.2f);
		gravity = -8;
		yield return new WaitForSeconds(0.2f);
		gravity = -10;
		yield return new WaitForSeconds(0.2f);
		gravity = -9;
		yield return new WaitForSeconds(0.2f);
		gravity = -8;
		yield return new WaitForSeconds(0.2f);
		gravity = -7;
		yield return new WaitForSeconds(0.2f);
		gravity = -6;
		yield return new WaitForSeconds(0.2f);
		gravity = -4;
		yield return new WaitForSeconds(0.2f);
		// Restores downward pull and restarts the cooldown from the end of the jump, not from the
		// key press.
		gravity = 50;
		springBoolean = false;
		springTime = 0;
	}

	/// <summary>
	/// Casts a ray from the mouse into the scene with no distance limit and moves the player to the
	/// hit point. Sound, the first effect and the cooldown reset happen even when nothing is hit.
	/// </summary>
	public virtual void Teleport()
	{
		var hit = new RaycastHit();
		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		GetComponent<AudioSource>().PlayOneShot(teleportSound);
		if (beforTeleport)
		{
			Instantiate(beforTeleport, transform.position, transform.rotation);
		}
		if (Physics.Raycast(ray, out hit, Mathf.Infinity))
		{
			player.transform.position = new Vector3(hit.point.x, hit.point.y, hit.point.z);
			if (afterTeleport)
			{
				// Spawned at this object's position, read after player has been moved.
				Instantiate(afterTeleport, transform.position, transform.rotation);
			}
		}
		teleportBoolean = false;
		teleportTime = 0;
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so each 1-second wait lasts 1/timeScale in real time. That
	/// is 2.5 s at 0.4 and about 3.33 s at 0.3, about 11.7 s real in total.
	/// </summary>
	public virtual IEnumerator FreezeEnemy()
	{
		GameObject clone1 = null;
		GameObject clone2 = null;
		GameObject clone3 = null;
		Time.timeScale = 0.4f;
		if (freezeTimeEffect)
		{
			clone1 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;
		if (freezeTimeEffect)
		{
			clone2 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;
		if (freezeTimeEffect)
		{
			clone3 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(1);
		Destroy(clone1);
		Destroy(clone2);
		Destroy(clone3);
		// The cooldown restarts when the slow-down ends, not when the key is pressed.
		freezeBoolean = false;
		freezeTime = 0;
		Time.timeScale = 1.0f;
	}

	/// <summary>
	/// Moves the player to a fixed point chosen by scene name. In any other scene the position is
	/// unchanged, but the cooldown and effect still apply.
	/// </summary>
	public virtual void HomePort()
	{
		if (Application.loadedLevelName.Equals("Tutorial_1"))
		{
			player.transform.position = new Vector3(19, 1, 21.22797f);
		}
		if (Application.loadedLevelName.Equals("BridgeArcade"))
		{
			player.transform.position = new Vector3(-50.80719f, 20, 21.54644f);
		}
		if (Application.loadedLevelName.Equals("BGCastle"))
		{
			player.transform.position = new Vector3(20, 1, 11);
		}
		if (Application.loadedLevelName.Equals("Tutorial_2"))
		{
			player.transform.position = new Vector3(20, 1, 20);
		}
		if (Application.loadedLevelName.Equals("BGCastle10"))
		{
			player.transform.position = new Vector3(19, 1, 11);
		}
		if (Application.loadedLevelName.Equals("GoblinDreams2"))
		{
			player.transform.position = new Vector3(22.88218f, 14, 9.505156f);
		}
		if (Application.loadedLevelName.Equals("MWFT2"))
		{
			player.transform.position = new Vector3(138, 1, 138);
		}
		if (Application.loadedLevelName.Equals("Moba1"))
		{
			player.transform.position = new Vector3(37, 1, 70);
		}
		if (Application.loadedLevelName.Equals("Moba2"))
		{
			player.transform.position = new Vector3(141, 29, 86);
		}
		portHomeBoolean = false;
		portHomeTime = 0;
		if (homeportEffect)
		{
			Instantiate(homeportEffect, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Waits 0.2 s before the damage animation, then copies the current health so the check in
	/// Update stops firing.
	/// </summary>
	public virtual IEnumerator Damage()
	{
		yield return new WaitForSeconds(0.2f);
		GetComponent<Animation>().CrossFade("Damage", 0.2f);
		healthStatus = ((Status) GetComponent(typeof(Status))).health;
	}

	public virtual void OnGUI()
	{
		// GUI coordinates below are written for a 1920x1080 layout and scaled per axis. For
		// example, on a 960x540 screen both ratios are 0.5 and a rect at (315,70) is drawn at
		// (157.5,35).
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		var rX = Screen.width / nativeWidth;
		var rY = Screen.height / nativeHeight;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rX, rY, 1));
		if (levelEndBoolean)
		{
			// Set on every GUI call while the panel shows. Only the post-load branches in Update
			// set it back to 1.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(315, 70, 400, 500), bookTexture);
			textOverlay = "Win Statistic";
			GUI.DrawTexture(new Rect(368, 105, 90, 108), iconGoldOver);
			GUI.DrawTexture(new Rect(368, 105, 90, 108), iconGoldOverMain);
			GUI.DrawTexture(new Rect(376, 117, 75, 75), iconGoldOverLay);
			GUI.DrawTexture(new Rect(379, 122, 68, 68), iconGold);
			GUI.Label(new Rect(480, 105, 100, 40), textOverlay, overWinStyle);
			textOverlay = "Congratulation, Goblin is alive! \n You can view your stats and gold. \n as well as your Bonus.";
			GUI.Label(new Rect(460, 135, 90, 40), textOverlay, textStyle);
			GUI.DrawTexture(new Rect(388, 220, 16, 32), iconMoney);
			textOverlay = (((Status) GetComponent(typeof(Status))).gold).ToString();
			GUI.Label(new Rect(415, 225, 16, 32), textOverlay + " Gold", textGoldStyle);
			GUI.DrawTexture(new Rect(380, 250, 32, 32), iconLevel);
			textOverlay = (((Status) GetComponent(typeof(Status))).level).ToString();
			GUI.Label(new Rect(415, 257, 16, 32), textOverlay + " Level", textLevelStyle);
			// Marks the flag and keeps player across the load. The flag is read by Update after
			// the new scene is loaded.
			if (GUI.Button(new Rect(565, 420, 90, 40), "Goblin Dream"))
			{
				moveToNextLevel = true;
				DontDestroyOnLoad(player);
				Application.LoadLevel("BridgeArcade");
			}
			if (GUI.Button(new Rect(365, 420, 90, 40), "Hero Map"))
			{
				moveToMainMap = true;
				DontDestroyOnLoad(player);
				Application.LoadLevel("MWFT2");
			}
			if (GUI.Button(new Rect(565, 480, 90, 40), "Main Menu"))
			{
			}
			if (GUI.Button(new Rect(365, 480, 90, 40), "Quit"))
			{
				Application.Quit();
			}
		}
	}
}
