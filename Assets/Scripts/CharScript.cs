/*
 * Drives a player character in a Unity scene. Update polls keys for jump, teleport, home port,
 * time freeze and invulnerability, advances each ability's cooldown timer, regenerates health by
 * level and detects when a level is complete. Stats come from a Status component and shorter
 * cooldowns from flags on a SkillsTree component, both fetched from the same GameObject on every
 * use, so the code expects both to be attached. Timed effects run as coroutines that change
 * gravity, Time.timeScale or defence values, and they are undone later either inside the coroutine
 * or by Update. When a level ends, OnGUI draws a scaled win screen, pauses time and loads a scene,
 * where Update repositions the player using flags set before the load.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class CharScript : MonoBehaviour
{

	public float rotationSpeed = 10;
	public float walkSpeed = 7;
	public float gravity = 50;
	private float yRot;
	private float xRot;
	public Transform body;
	public GameObject player;

	/// <summary>
	/// Last health value this script has seen; Update compares it with Status.health to detect
	/// damage, and Damage or a level-up brings it back in line.
	/// </summary>
	public int healthStatus = 70;

	public bool moveToNextLevel = false;

	public bool springBoolean = true;
	/// <summary>
	/// Seconds since the last jump ended; Update allows a new jump once this passes 10.
	/// </summary>
	public float springTime;

	public bool teleportBoolean = true;
	/// <summary>
	/// Cooldown pairs work the same way for each ability: the plain value applies unless the
	/// matching SkillsTree flag is set, and then the Skilled value applies, e.g. teleport with
	/// canImThere waits 50 s instead of 60.
	/// </summary>
	public float timeToGoneBeforeTeleportCanBeUsed = 60;
	public float timeToGoneBeforeTeleportCanBeUsedSkilled = 50;
	public float teleportTime;

	public bool portHomeBoolean = true;
	public float timeToGoneBeforePortHome = 120;
	public float timeToGoneBeforePortHomeSkilled = 100;
	public float portHomeTime;

	public bool levelEndBoolean = false;

	public bool freezeBoolean = true;
	public float timeToGoneBeforFreezeCanBeUsed = 120;
	public float timeToGoneBeforFreezeCanBeUsedSkilled = 100;
	public float freezeTime;

	public float levelEndTime;
	public float levelEndStartTime;
	public float waitTime;
	public bool moveToMainMap = false;
	public bool touchingEndGoblinDream1 = false;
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

	public float healthRegeneration = 0;

	public GameObject freezeTimeEffect;

	public bool speedNormal = true;
	public bool speedUp = false;
	public bool switchAzazel = false;

	public GameObject beforTeleport;
	public GameObject afterTeleport;
	public GameObject homeportEffect;
	public GameObject invulnerabilityEffect;


	public AudioClip teleportSound;
	public AudioClip soundStep;

	public bool isWalking = false;
	public float walkAudioSpeed = 0.6f;
	public float walkAudioTimer;

	public AudioClip levelEndSound;
	public bool hasPlayedEndSound = true;

	public Transform transformRotation;

	/// <summary>
	/// Defence values saved by Invulnerability, which Update writes back 3 seconds later.
	/// </summary>
	private int statusDef;
	private int statusMdef;
	public bool canIvulenrability = true;
	public bool isInvulenrability;
	/// <summary>
	/// Seconds since Invulnerability was used; it is counted only while isInvulenrability is true.
	/// </summary>
	public float timeToInvulnerability;

	public float timeToGoneBeforChickenTransCanBeUsed = 600;
	public float timeToGoneBeforTreeTransCanBeUsed = 600;

	public void  Start (){
		// Arms the one-shot level-end sound; Update clears the flag after playing it.
		hasPlayedEndSound = true;
	}

	public void  Update ()
	{
		// After a level-up the new health becomes the baseline, so later drops are measured from
		// it.
		if(((Status)GetComponent(typeof(Status))).waslvlUp == true)
		{
			healthStatus = ((Status)GetComponent(typeof(Status))).health;
			((Status)GetComponent(typeof(Status))).waslvlUp = false;
		}

		// While the tracked value is above the current health, a Damage coroutine starts on every
		// frame until the first of them, 0.2 s later, copies the new health back.
		if(healthStatus > ((Status)GetComponent(typeof(Status))).health)
		{
			StartCoroutine(Damage());
		}

		if (Input.GetKeyDown("space") && springBoolean){
			springBoolean = false;
			springTime = 0;
			StartCoroutine(Jump());
		}

		if(Input.GetKeyDown("t") && teleportBoolean)
		{
			Teleport();
		}

		// Home port and freeze wait for their cooldowns alone (portHomeBoolean, freezeBoolean).
		if(Input.GetKeyDown("z") && portHomeBoolean)
		{
			HomePort();
		}

		if(Input.GetKeyDown("r") && freezeBoolean)
		{
			StartCoroutine(FreezeEnemy());
		}

		if(Input.GetKeyDown("f") && canIvulenrability  && (((Status)GetComponent(typeof(Status))).level>=51))
		{
			Invulnerability();
		}

		

		if(levelEndBoolean)
		{
			// The flag makes the end sound play once per level end rather than on every frame of
			// the win screen.
			if(hasPlayedEndSound)
			{
				audio.PlayOneShot(levelEndSound,0.5f);
				hasPlayedEndSound = false;
			}
		}

		// In BGCastle10 the level ends as soon as no object tagged Enemy remains; the lookup runs
		// every frame.
		GameObject enemy = GameObject.FindWithTag("Enemy");
		if(enemy==null)
		{
			if(Application.loadedLevelName.Equals("BGCastle10"))
			{
				levelEndBoolean =true;
			}
		}

		// Completes the Goblin Dream button from OnGUI: once BridgeArcade is loaded, time is
		// restarted from the 0 set by the win screen, and the player is placed at the same point
		// HomePort uses in that scene.
		if(Application.loadedLevelName.Equals("BridgeArcade"))
		{
			if(moveToNextLevel)
			{
				Time.timeScale = 1;
				player.transform.position = new Vector3(-50.80719f,20,21.54644f);
				moveToNextLevel = false;
				levelEndBoolean = false;
			}


		}

		// Same hand-off for the Hero Map button, using the MWFT2 home-port point.
		if(Application.loadedLevelName.Equals("MWFT2"))
		{
			if(moveToMainMap)
			{
				Time.timeScale = 1;
                player.transform.position = new Vector3(138, 1, 138);
				moveToMainMap = false;
				levelEndBoolean = false;
			}
		}

		// Jump sets the cooldown timer to zero only when it finishes, so the 10 second wait counts
		// from landing; springBoolean is cleared when the jump starts, so space cannot start
		// overlapping jumps during the 2 seconds of the arc.
		springTime += Time.deltaTime;
		if(((springTime>10)))
		{
			springBoolean = true;
		}

		teleportTime += Time.deltaTime;
		// Exactly one of the two checks applies, chosen by canImThere; the timer keeps growing
		// past the threshold, so the ability stays ready until it is used.
		if((teleportTime > timeToGoneBeforeTeleportCanBeUsed) && !(((SkillsTree)GetComponent(typeof(SkillsTree))).canImThere))
		{
			teleportBoolean = true;
		}
		if((teleportTime > timeToGoneBeforeTeleportCanBeUsedSkilled) && (((SkillsTree)GetComponent(typeof(SkillsTree))).canImThere))
		{
			teleportBoolean = true;
		}

		portHomeTime += Time.deltaTime;
		if((portHomeTime > timeToGoneBeforePortHome) && !(((SkillsTree)GetComponent(typeof(SkillsTree))).canSweetHome))
		{
			portHomeBoolean = true;
		}
		if((portHomeTime > timeToGoneBeforePortHomeSkilled) && (((SkillsTree)GetComponent(typeof(SkillsTree))).canSweetHome))
		{
			portHomeBoolean = true;
		}

		freezeTime += Time.deltaTime;
		if((freezeTime > timeToGoneBeforFreezeCanBeUsed) && !(((SkillsTree)GetComponent(typeof(SkillsTree))).canTimeStoper))
		{
			freezeBoolean = true;
		}
		if((freezeTime > timeToGoneBeforFreezeCanBeUsedSkilled) && (((SkillsTree)GetComponent(typeof(SkillsTree))).canTimeStoper))
		{
			freezeBoolean = true;
		}

		// Trace for pressing f at t=0: def and mdef stay 100 until 3 s, are written back on every
		// frame after that, and at 10 s the ability unlocks and this block stops running.
		if(isInvulenrability)
		{
			timeToInvulnerability += Time.deltaTime;
				if(timeToInvulnerability > 10)
				{
					canIvulenrability = true;
					isInvulenrability = false;
				}
				if(timeToInvulnerability > 3)
				{
					((Status)GetComponent(typeof(Status))).def = statusDef;
					((Status)GetComponent(typeof(Status))).mdef = statusMdef;
				}
		}

		// One shared timer feeds every heal branch below, and each branch resets it; levels above
		// 20 match none of the level ranges.
		healthRegeneration += Time.deltaTime;
		if((healthRegeneration> 5) && (((Status)GetComponent(typeof(Status))).level <= 2))
		{
			((Status)GetComponent(typeof(Status))).Heal( 1 , 2 );
			healthRegeneration = 0;
		}
		if((healthRegeneration> 5) && ((((Status)GetComponent(typeof(Status))).level >=3) && (((Status)GetComponent(typeof(Status))).level <= 5)))
		{
			((Status)GetComponent(typeof(Status))).Heal( 1 , 3 );
			healthRegeneration = 0;
		}
		if((healthRegeneration> 5) && ((((Status)GetComponent(typeof(Status))).level >=6) && (((Status)GetComponent(typeof(Status))).level <= 9)))
		{
			((Status)GetComponent(typeof(Status))).Heal( 1 , 4 );
			healthRegeneration = 0;
		}
		if((healthRegeneration> 5) && ((((Status)GetComponent(typeof(Status))).level >=10) && (((Status)GetComponent(typeof(Status))).level <= 20)))
		{
			((Status)GetComponent(typeof(Status))).Heal( 2 , 5 );
			healthRegeneration = 0;
		}

		// In MWFT2Enemy this branch fires just after 3 s and resets the timer, so at normal frame
		// rates the 5 s level branches above never reach their threshold there.
		if((healthRegeneration> 3) && (Application.loadedLevelName.Equals("MWFT2Enemy")))
		{
			((Status)GetComponent(typeof(Status))).Heal( 25 , 45 );
			healthRegeneration = 0;
		}


	}

	public void Speed()
	{
		speedNormal = false;
		speedUp = true;
	}

	public void LateUpdate()
	{
	}

	public IEnumerator Jump()
	{

		// Gravity goes negative for ten 0.2 s steps, about 2 s of scaled time, then returns to 50.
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
		gravity = 50;

		springBoolean = false;
		springTime = 0;
	}

	public void Teleport()
	{
		RaycastHit hit = new RaycastHit();
        // The ray runs from the main camera through the mouse cursor, so the target is whatever
        // collider is under the pointer, at any distance.
        Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		audio.PlayOneShot(teleportSound);

		if(beforTeleport)
		{
			Instantiate(beforTeleport,transform.position,transform.rotation);
		}

		// With no hit the player stays put, but the sound, the departure effect and the cooldown
		// reset still happen.
		if (Physics.Raycast (ray, out hit, Mathf.Infinity)) {
            player.transform.position = new Vector3(hit.point.x, hit.point.y, hit.point.z);
			if(afterTeleport)
			{
				Instantiate(afterTeleport,transform.position,transform.rotation);
			}
		}
		teleportBoolean = false;
		teleportTime = 0;
	}

	public void  Invulnerability (){
		// Current def and mdef are stored before being raised to 100 so that Update can restore
		// them.
		statusDef = ((Status)GetComponent(typeof(Status))).def;
		statusMdef = ((Status)GetComponent(typeof(Status))).mdef;
		((Status)GetComponent(typeof(Status))).def = 100;
		((Status)GetComponent(typeof(Status))).mdef = 100;

		Instantiate(invulnerabilityEffect,transform.position,transform.rotation);
		isInvulenrability = true;
		canIvulenrability = false;

		timeToInvulnerability = 0;
		
	}

	/// <summary>
	/// freezeBoolean and freezeTime are cleared at once and freezeTime again at the end, so the cooldown
	/// starts after the roughly 4 scaled seconds of slow motion; WaitForSeconds runs on scaled
	/// time, so each wait lasts longer in real time.
	/// </summary>
	public IEnumerator FreezeEnemy()
	{
		freezeBoolean = false;
		freezeTime = 0;
		// Slow motion runs at 0.4, then 0.3 for two steps, then 0.4, each step lasting one scaled
		// second.
		Time.timeScale = 0.4f;
		// Each clone is kept so that all three effects are destroyed together when time returns to
		// normal.
		GameObject clone1 = null;
		GameObject clone2 = null;
		GameObject clone3 = null;

		if(freezeTimeEffect)
		{
	        clone1 = (GameObject)Instantiate(freezeTimeEffect,transform.position,transform.rotation);
	    }
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;

		if(freezeTimeEffect)
		{
	        clone2 = (GameObject)Instantiate(freezeTimeEffect,transform.position,transform.rotation);
	    }
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.3f;

		if(freezeTimeEffect)
		{
	        clone3 = (GameObject)Instantiate(freezeTimeEffect,transform.position,transform.rotation);
	    }
		yield return new WaitForSeconds(1);
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(1);

		Destroy(clone1);
		Destroy(clone2);
		Destroy(clone3);

		freezeTime = 0;
		Time.timeScale = 1;
		
	}

	public void HomePort()
	{
		// Each known scene has its own fixed return point; in any other scene the player is not
		// moved, but the cooldown reset and effect below still apply.
		if(Application.loadedLevelName.Equals("Tutorial_1"))
		{
			player.transform.position = new Vector3(19,1,21.22797f);
		}
		if(Application.loadedLevelName.Equals("BridgeArcade"))
		{
			player.transform.position = new Vector3(-50.80719f,20,21.54644f);
		}
		if(Application.loadedLevelName.Equals("BGCastle"))
		{
            player.transform.position = new Vector3(20, 1, 11);
		}
		if(Application.loadedLevelName.Equals("Tutorial_2"))
		{
            player.transform.position = new Vector3(20, 1, 20);
		}
		if(Application.loadedLevelName.Equals("BGCastle10"))
		{
            player.transform.position = new Vector3(19, 1, 11);
		}
		if(Application.loadedLevelName.Equals("GoblinDreams2"))
		{
			player.transform.position = new Vector3(22.88218f,14,9.505156f);
		}
		if(Application.loadedLevelName.Equals("MWFT2"))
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
		if(homeportEffect)
		{
			Instantiate(homeportEffect,transform.position,transform.rotation);
		}
	}

	public IEnumerator Damage()
	{
		// Waits 0.2 s before playing the Damage animation and copying the current health, and that
		// copy ends the check in Update.
		yield return new WaitForSeconds(0.2f);
		animation.CrossFade("Damage", 0.2f);
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
	}

	public void OnGUI()
	{
		// GUI coordinates are laid out for 1920x1080 and scaled per axis; at 1280x720 both factors
		// are 0.667, so x=515 lands near 343.
		float screenX = 1920;
		float screenY = 1080;
		float scaleX = (float)Screen.width/screenX;
		float scaleY = (float)Screen.height/screenY;

		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3 (scaleX, scaleY, 1));

		if(levelEndBoolean)
		{
			// Time stops while the win screen shows; the scene-load branches in Update set it back
			// to 1.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(515,70,400,500), bookTexture);

			textOverlay = "Win Statistic";

			GUI.DrawTexture(new Rect(368,105,90,108), iconGoldOver);
			GUI.DrawTexture(new Rect(368,105,90,108), iconGoldOverMain);
			GUI.DrawTexture(new Rect(376,117,75,75), iconGoldOverLay);
			GUI.DrawTexture(new Rect(379,122,68,68), iconGold);

			GUI.Label(new Rect(480,105,100,40),textOverlay,overWinStyle);

			textOverlay = "Congratulation, Goblin is alive! \n You can view your stats and gold. \n as well as your Bonus.";
			GUI.Label(new Rect(460,135,90,40),textOverlay,textStyle);
			GUI.DrawTexture(new Rect(388,220,16,32), iconMoney);
			textOverlay = ((Status)GetComponent(typeof(Status))).gold.ToString();
			GUI.Label(new Rect(415,225,16,32),textOverlay+" Gold",textGoldStyle);
			GUI.DrawTexture(new Rect(380,250,32,32), iconLevel);
			textOverlay = ((Status)GetComponent(typeof(Status))).level.ToString();
			GUI.Label(new Rect(415,257,16,32),textOverlay+" Level",textLevelStyle);

			if(GUI.Button(new Rect(565,420,90,40),"Goblin Dream"))
			{
				moveToNextLevel = true;
				// The player object is kept across the load so that the BridgeArcade branch in
				// Update can reposition it.
				DontDestroyOnLoad(player);
				Application.LoadLevel("BridgeArcade");
			}

			if(GUI.Button(new Rect(365,420,90,40),"Hero Map"))
			{
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}

			if(GUI.Button(new Rect(565,480,90,40),"Main Menu"))
			{

			}

			if(GUI.Button(new Rect(365,480,90,40),"Quit"))
			{
				Application.Quit();
			}
		}
	}
}
