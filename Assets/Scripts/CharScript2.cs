/*
 * Drives a player character: each frame Update reads input to move a CharacterController, turn it
 * with the right mouse button, pull it down with gravity, fire projectile attacks and trigger
 * cooldown skills (jump, teleport, home port, time slow). It also regenerates health and, by scene
 * name, decides when a level is won. Several skills share one pattern: a ready flag is cleared and
 * its timer zeroed on use, and Update refills the flag once the timer passes 10 seconds.
 * levelEndBoolean links Update to OnGUI. OnGUI shows a result screen at zero time scale, and its
 * buttons set moveToNextLevel or moveToMainMap before loading a scene, where Update places the
 * kept player and resumes time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CharScript2 : MonoBehaviour
{
	public float rotationSpeed = 10.0f;
	public float walkSpeed = 4.0f;
	public float gravity = 50.0f;
	private float yRot = 0.0f;
	/// <summary>
	/// Accumulated yaw in degrees, rebuilt into the whole rotation every frame, so any X or Z tilt
	/// set elsewhere on this transform is overwritten.
	/// </summary>
	private float xRot = 0.0f;
	public Transform body;
	public GameObject player;
	/// <summary>
	/// Last health seen from Status; when Status.health falls below it, Update starts Damage, which
	/// copies the new value back after 0.2 s.
	/// </summary>
	public int healthStatus = 200;
	public bool moveToNextLevel = false;
	/// <summary>
	/// True means the jump is ready; the same ready-flag and timer pairing is used for teleport,
	/// port home and freeze below.
	/// </summary>
	public bool springBoolean = true;
	public float springTime;
	public bool teleportBoolean = true;
	public float teleportTime;
	public bool portHomeBoolean = true;
	public float portHomeTime;
	/// <summary>
	/// Set by Update's scene checks and read by OnGUI to show the result screen; only the two
	/// scene-move blocks in Update clear it.
	/// </summary>
	public bool levelEndBoolean = false;
	public bool freezeBoolean = true;
	public float freezeTime;

	//yang di touch
	public float levelEndTime;
	public float levelEndStartTime;
	public float waitTime;
	public bool moveToMainMap = false;
	public bool touchingEndGoblinDream1 = false;
	//screen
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
	public string textOverlay = "";
	//Setting
	public float healthRegeneration;
	public GameObject freezeTimeEffect;
	//Attack
	public AnimationClip jumpAnimation;
	/// <summary>
	/// Keys 1, 2 and 3 leave exactly one stance flag true; Attack tests them in the order
	/// OneSecond, Up, Middle.
	/// </summary>
	public bool attack2HandAxeMiddle = true;
	public bool attack2HandAxeUp = false;
	public bool attack2HandAxeOneSecond = false;
	public bool strikeLikeAnAngel = false;
	public AnimationClip attackAnimation;
	public AnimationClip attackAnimation2;
	public AnimationClip attackAnimation3;
	public Transform bulletPrefab;
	public Transform attackPoint;
	private int atk;
	private int matk;
	/// <summary>
	/// Grows only while Fire1 is held, because strikeLikeAnAngel is true only then; Attack fires
	/// once it exceeds 1.4 s (OneSecond stance) or 0.9 s (the others) and zeroes it, so holding
	/// Fire1 gives about one projectile per threshold.
	/// </summary>
	public float strikeTimer;
	/// <summary>
	/// Speed switches these to running, and no code in this class sets speedNormal back to true.
	/// </summary>
	public bool speedNormal = true;
	public bool speedUp = false;
		
	public bool pointOgrBubble = false;
	public Texture2D ogrBubble;


	/// <summary>
	/// atk and matk are read once here, so later changes to Status values do not reach the
	/// projectiles.
	/// </summary>
	public void  Start (){
		atk = GetComponent<Status>().atk;
		matk = GetComponent<Status>().matk;
	}

	/// <summary>
	/// Started every frame Fire1 is held, so the stance animation is crossfaded each frame while a
	/// projectile spawns only when strikeTimer has passed the stance's threshold. The final wait
	/// has nothing after it and only delays the coroutine's end.
	/// </summary>
	public IEnumerator Attack ()
	{
		//Attack 2HandAxe
		if(attack2HandAxeOneSecond){
			animation.CrossFade("attack01",0.2f);
			if(!(strikeTimer <= 1.4f)){
				Transform bulletShootout = (Transform) Instantiate(bulletPrefab,attackPoint.transform.position ,attackPoint.transform.rotation );
				bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, "Enemy");
				strikeTimer = 0;
				yield return new WaitForSeconds(0.4f);
			}
		}
		else if(attack2HandAxeUp){
			animation.CrossFade("attack02",0.2f);
			if(!(strikeTimer <= 0.9f)){
				Transform bulletShootout = (Transform) Instantiate(bulletPrefab,attackPoint.transform.position ,attackPoint.transform.rotation );
				bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, "Enemy");
				strikeTimer = 0;
				yield return new WaitForSeconds(0.4f);
			}
		}
		else if(attack2HandAxeMiddle){
			animation.CrossFade("attack03",0.2f);
			if(!(strikeTimer <= 0.9f)){
				Transform bulletShootout = (Transform) Instantiate(bulletPrefab,attackPoint.transform.position ,attackPoint.transform.rotation );
				bulletShootout.GetComponent<BulletStatus>().Setting(atk, matk, "Enemy");
				strikeTimer = 0;
				yield return new WaitForSeconds(0.4f);
			}
		}
	}

	public void  Update (){
		var controller= (CharacterController)GetComponent(typeof(CharacterController));
		//Player Move
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		Vector3 right = transform.TransformDirection(Vector3.right);
		Vector3 up = transform.TransformDirection(Vector3.up);
		// Forward and strafe are two separate Move calls. Running scales forward by 4.5 and strafe
		// by 3, so with walkSpeed 4 a full forward axis gives 4 units/s walking and 18 units/s
		// running.
		if((Input.GetAxis("Vertical") != 0) || (Input.GetAxis("Horizontal") != 0 ))
		{
			if(speedNormal){
				animation.CrossFade("walk",0.3f);
				controller.Move(forward * walkSpeed * Input.GetAxis("Vertical") * Time.deltaTime);
				controller.Move(right * walkSpeed * Input.GetAxis("Horizontal") * Time.deltaTime);
			}
			else if(speedUp){
				animation.CrossFade("run",0.3f);
				controller.Move(forward * walkSpeed * 4.5f * Input.GetAxis("Vertical") * Time.deltaTime);
				controller.Move(right * walkSpeed * 3.0f * Input.GetAxis("Horizontal") * Time.deltaTime);
			}
		}
		else
		{
			animation.CrossFade("idle",0.3f);
		}
		
		//status healt when level up
		if(GetComponent<Status>().waslvlUp){
			healthStatus = GetComponent<Status>().health;
			GetComponent<Status>().waslvlUp = false;
		}
		
		//Player Damage
		if (healthStatus > GetComponent<Status>().health){
			StartCoroutine(Damage());
		}
		
		//Player Jump
		if (Input.GetKeyDown("space")){
			if(springBoolean){
				springBoolean = false;
				springTime = 0;
				animation.CrossFade("jump",0.3f);
				StartCoroutine(Jump());
			}
		}
		//Player Select Weapon
		if(Input.GetKeyDown("1")){
			attack2HandAxeMiddle = true;
			attack2HandAxeUp = false;
			attack2HandAxeOneSecond = false;
		}
		else if(Input.GetKeyDown("2")){
			attack2HandAxeUp = true;
			attack2HandAxeOneSecond = false;
			attack2HandAxeMiddle = false;
		}
		else if(Input.GetKeyDown("3")){
			attack2HandAxeOneSecond = true;
			attack2HandAxeMiddle = false;
			attack2HandAxeUp = false;
		}
		
		//Player Skill 
		//Teleport
		if(Input.GetKeyDown("t")){
			if(teleportBoolean){
				Teleport();
			}
		}
		//Speed Up
		if(Input.GetKeyDown("f")){
			Speed();
		}
		//Set Port Position Home
		if (Input.GetKeyDown("z")){
			if(portHomeBoolean){
				HomePort();
			}
		}
		//Freeze All Enemy
		if(Input.GetKeyDown("r")){
			if(freezeBoolean){
				freezeBoolean = false;
				freezeTime = 0;
				StartCoroutine(FreezeEnemy());
			}
		}
		
		//Player Rotation
		if(Input.GetMouseButton(1)){
			// 0.02 × 200 means each unit of Mouse X turns 4 degrees.
			xRot += Input.GetAxis("Mouse X") * 0.02f * 200;
		}
		transform.rotation = Quaternion.Euler(0, xRot, 0);
		//Gravity in real time
		controller.Move(up * -(gravity*Time.deltaTime));
		
		//Weapon Attack For Character
		//Attack Using 2Hand Weapon Like Axe Etc.
		if(strikeLikeAnAngel){
			strikeTimer += Time.deltaTime;
		}
		// Only one stance flag is normally true, so at most one Attack coroutine starts per frame.
		if(Input.GetButton("Fire1") && attack2HandAxeOneSecond){
			strikeLikeAnAngel = true;
			StartCoroutine(Attack());
		}
		if(Input.GetButton("Fire1") && attack2HandAxeMiddle){
			strikeLikeAnAngel = true;
			StartCoroutine(Attack());
		}
		if(Input.GetButton("Fire1") && attack2HandAxeUp){
			strikeLikeAnAngel = true;
			StartCoroutine(Attack());
		}
		// Zeroing here makes every new press wait the full threshold before its first projectile.
		if(Input.GetButtonUp("Fire1")){
			strikeLikeAnAngel = false;
			strikeTimer = 0;
		}
		
		//Level End Barea
		var NPC_2 = GameObject.Find("NPCOgr2");
		if(NPC_2 == null && Application.loadedLevelName.Equals("Tutorial_1")){
			levelEndBoolean = true;
		}
		var Enemy = GameObject.FindWithTag("Enemy");
		if(Enemy == null && Application.loadedLevelName.Equals("BGCastle")){
			levelEndBoolean = true;
		}
		if(Enemy == null && Application.loadedLevelName.Equals("BGCastle10")){
			levelEndBoolean = true;
		}
		if(Enemy == null && Application.loadedLevelName.Equals("Tutorial_2")){
			levelEndBoolean = true;
		}
		
		//Goblin Dream
		if(Application.loadedLevelName.Equals("BridgeArcade")){
			// GameObject.Find returns null when nothing matches, so these two scenes need an
			// object named ReturnToMainMap carrying GoblinDreamsEnd.
			if( GameObject.Find("ReturnToMainMap").GetComponent<GoblinDreamsEnd>().goblinDreamEnd){
				levelEndBoolean = true;
			}
		}else if(Application.loadedLevelName.Equals("GoblinDreams2")){
			if(GameObject.Find("ReturnToMainMap").GetComponent<GoblinDreamsEnd>().goblinDreamEnd2){
				levelEndBoolean = true;
			}
		}
		
		//Hero Map Local Server MOBA
		if(Application.loadedLevelName.Equals("Moba1")){
			// Requires a MissionArena component on this same object in the Moba scenes.
			if(GetComponent<MissionArena>().gamewon){
				levelEndBoolean = true;
			}
		}else if(Application.loadedLevelName.Equals("Moba2")){
			if(GetComponent<MissionArena>().gamewon){
				levelEndBoolean = true;
			}
		}
		
		//Move To Next Level
		if(Application.loadedLevelName.Equals("BridgeArcade")){
			if(moveToNextLevel){
				Time.timeScale = 1.0f;
				player.transform.position = new Vector3(-50.80719f, 20.0f, 21.54644f);
				moveToNextLevel = false;
				levelEndBoolean = false;
			}
		}
		if(Application.loadedLevelName.Equals("MWFT2")){
			if(moveToMainMap){
				Time.timeScale = 1.0f;
				player.transform.position = new Vector3(138.0f, 1.0f, 138.0f);
				moveToMainMap = false;
				levelEndBoolean = false;
			}
		}
		
		//Set Boolean and reset time of springTime
		springTime += Time.deltaTime;
		if(springTime > 10){
			springBoolean = true;
		}
		//Set Boolean and reset time of teleportationTime
		teleportTime += Time.deltaTime;
		if(teleportTime > 10){
			teleportBoolean = true;
		}
		//Set Boolean and reset time of portHomeTime
		portHomeTime += Time.deltaTime;
		if(portHomeTime > 10){
			portHomeBoolean = true;
		}
		//Set Boolean and reset time of FreezeEnemyTime
		freezeTime += Time.deltaTime;
		if(freezeTime > 10){
			freezeBoolean = true;
		}
		
		// Calls Heal(1,2) once each 5 seconds of scaled time.
		healthRegeneration += Time.deltaTime;
		if(healthRegeneration > 5){
			GetComponent<Status>().Heal(1,2);
			healthRegeneration = 0;
		}
	}

	//speed up
	public void  Speed (){
		speedNormal = false;
		speedUp = true;
	}

	/// <summary>
	/// Changes only the body's local Y angle and keeps its X and Z.
	/// </summary>
	private void SetBodyYaw (float yaw){
		Vector3 angles = body.localEulerAngles;
		angles.y = yaw;
		body.localEulerAngles = angles;
	}

	/// <summary>
	/// After Update, turns the body mesh toward the input direction using fixed angle tables. With
	/// no input the last yaw stays. Walking forward-right gives -45 and running forward-right gives
	/// 45, since the two tables differ.
	/// </summary>
	public void LateUpdate() {
		//Rotate Body
		if(speedNormal){
			if(Input.GetAxis("Vertical") == 0){
				if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(180); } else if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(-80); } //Right and Left
			}
			if(Input.GetAxis("Vertical") > 0){
				if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(-45); } else if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(145); }
			}
			else if(Input.GetAxis("Vertical") < 0){
				if(Input.GetAxis("Horizontal") == 0) { SetBodyYaw(90); }
				else if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(45); } 
				else if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(145); }
			}
		}
		else if(speedUp){
			if(Input.GetAxis("Vertical") == 0){
				if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(90); } else if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(-90); } //Right and Left
			}
			if(Input.GetAxis("Vertical") > 0){
				if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(45); } else if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(-45); }
			}
			else if(Input.GetAxis("Vertical") < 0){
				if(Input.GetAxis("Horizontal") == 0) { SetBodyYaw(-180); }
				else if(Input.GetAxis("Horizontal") > 0) { SetBodyYaw(135); }
				else if(Input.GetAxis("Horizontal") < 0) { SetBodyYaw(-135); }
			}
		}
	}
	
	//speed jump
	public IEnumerator Jump (){
		gravity = -6.0f;
		yield return new WaitForSeconds(2);
		gravity = 50.0f;
		springBoolean = false;
		springTime = 0;
	}
	
	//Player Position
	public void  Teleport (){
		RaycastHit hit;
		Ray ray= Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit, Mathf.Infinity)){
			player.transform.position = new Vector3(hit.point.x, hit.point.y, hit.point.z);
		}
		teleportBoolean = false;
		teleportTime = 0;
	}
	
	/// <summary>
	/// Slows the whole game through Time.timeScale, not the enemies alone. Each WaitForSeconds
	/// counts scaled time, so the four 1 s waits last about 2.5, 3.3, 3.3 and 2.5 real seconds,
	/// roughly 11.7 in total. The up to three effect copies are destroyed together at the end, and
	/// the cooldown restarts from there.
	/// </summary>
	public IEnumerator FreezeEnemy (){
		GameObject clone1 = null;
		GameObject clone2 = null;
		GameObject clone3 = null;
		
		Time.timeScale = 0.4f;
		if (freezeTimeEffect){
			clone1 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1.0f);
		Time.timeScale = 0.3f;
		if (freezeTimeEffect){
			clone2 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1.0f);
		Time.timeScale = 0.3f;
		if (freezeTimeEffect){
			clone3 = (GameObject) Instantiate(freezeTimeEffect, transform.position, transform.rotation);
		}
		yield return new WaitForSeconds(1.0f);
		Time.timeScale = 0.4f;
		yield return new WaitForSeconds(1.0f);
		Destroy(clone1);
		Destroy(clone2);
		Destroy(clone3);
		freezeBoolean = false;
		freezeTime = 0;
		Time.timeScale = 1.0f;
	}

	//Set Port Home
	public void  HomePort (){
		if (Application.loadedLevelName.Equals("Tutorial_1")){
			player.transform.position = new Vector3(19.0f, 1.0f, 21.22797f);
		}
		if(Application.loadedLevelName.Equals("BridgeArcade")){
			player.transform.position = new Vector3(-50.80719f, 20.0f, 21.54644f);
		}
		if(Application.loadedLevelName.Equals("BGCastle")){
			player.transform.position = new Vector3(20.0f, 1.0f,11.0f);
		}
		if(Application.loadedLevelName.Equals("Tutorial_2")){
			player.transform.position = new Vector3(20.0f, 1.0f,20.0f);
		}
		if(Application.loadedLevelName.Equals("BGCastle10")){
			player.transform.position = new Vector3(19.0f, 1.0f,11.0f);
		}
		if(Application.loadedLevelName.Equals("GoblinDreams2")){
			player.transform.position = new Vector3(22.88218f, 14.0f,9.505156f);
		}
		if(Application.loadedLevelName.Equals("MWFT2")){
			player.transform.position = new Vector3(138.0f, 1.0f, 138.0f);
		}
		//Arena Local Server
		if(Application.loadedLevelName.Equals("Moba1")){
			player.transform.position = new Vector3(37.0f, 1.0f, 70.0f);
		}
		if(Application.loadedLevelName.Equals("Moba2")){
			player.transform.position = new Vector3(141.0f, 29.0f, 86.0f);
		}
		portHomeBoolean = false;
		portHomeTime = 0;
	}
	
	//Animation Damage
	public IEnumerator Damage (){
		yield return new WaitForSeconds(0.2f);
		animation.CrossFade("hit",0.2f);
		healthStatus = GetComponent<Status>().health;
	}
	
	//screen
	//resolution for fix gui
	public void  OnGUI (){
		float rx = 1920f;
		float ry = 1080f;
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (Screen.width / rx, Screen.height / ry, 1)); 
		//result
		if(levelEndBoolean == true) {
			// Stops game time while the screen shows; the scene-move blocks in Update set it back
			// to 1.
			Time.timeScale = 0.0f;
			GUI.DrawTexture(new Rect(315,70,400,500), bookTexture);
			textOverlay = "Win Statistic";
			// The gold icon layers are drawn back to front in this order.
			GUI.DrawTexture(new Rect(368,105,90,90+18), iconGoldOver);
			GUI.DrawTexture(new Rect(368,105,90,90+18), iconGoldOverMain);
			GUI.DrawTexture(new Rect(376,117,75,75), iconGoldOverLay);
			GUI.DrawTexture(new Rect(379,122,68,68), iconGold);
			GUI.Label(new Rect(480,105,100,40), textOverlay, overWinStyle);	
			
			textOverlay = "Congratulation, Goblin is alive! \n You can view your stats and gold. \n as well as your Bonus.";
			GUI.Label(new Rect(460,135,90,40), textOverlay, textStyle);	
			
			GUI.DrawTexture(new Rect(388,220,16,32), iconMoney);
			textOverlay = GetComponent<Status>().gold.ToString();
			GUI.Label(new Rect(415,225,16,32), textOverlay + " Gold", textGoldStyle);	
			
			GUI.DrawTexture(new Rect(380,250,32,32), iconLevel);
			textOverlay = GetComponent<Status>().level.ToString();
			GUI.Label(new Rect(415,257,16,32), textOverlay + " Level", textLevelStyle);	
			//button  
			//next level  
			if (GUI.Button (new Rect(565,420,90,40), "Goblin Dream")) {
				moveToNextLevel = true;
				DontDestroyOnLoad(player);
				Application.LoadLevel("BridgeArcade"); 
			}
			//main map  
			if (GUI.Button (new Rect(365,420,90,40), "Hero Map")) {
				moveToMainMap = true;
				DontDestroyOnLoad(player);
				Application.LoadLevel("MWFT2"); 
			}
			//main menu  
			if (GUI.Button (new Rect(565,480,90,40), "Main Menu")) {
			}
			//quit  QUIT
			if (GUI.Button (new Rect(365,480,90,40), "Quit")) {
				// Application.Quit has no effect inside the editor.
				Application.Quit();
			}
		}
	}
}
