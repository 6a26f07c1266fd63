/*
 * Shows an upgrade panel for an orc guard building and, on request, replaces the building with a
 * higher-level prefab in exchange for the player's gold. While canUpgradeOrcGuard is set, OnGUI
 * picks a panel by substrings of the object's name. Its Upgrade buttons only set a request flag,
 * and Update consumes that flag on a later frame by calling the matching Upgrade method. Each
 * Upgrade method checks and deducts the player's Status gold, clears the player's building
 * selection, spawns effects and the next prefab here, and destroys this object. If gold is short,
 * it plays a warning clip instead. The player object is found by name in Start and is used by
 * every button and upgrade.
 */
using UnityEngine;

public class UpgradeOrcGuard : MonoBehaviour {
	
	/// <summary>
	/// Controls panel visibility: OnGUI draws nothing while this is false. The close and "Can't Up"
	/// buttons clear it, and nothing in this class sets it true.
	/// </summary>
	public bool canUpgradeOrcGuard;

	public Texture2D bookTexture;

	public GUIStyle closeStyle;
	/// <summary>
	/// These are icon styles returned by GetIconBuilding. The level 2 style is also the fallback
	/// for names that match none of its checks.
	/// </summary>
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle upgradeToLevel4Style;
	public GUIStyle upgradeToLevel5Style;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;
	public GUIStyle informationStyle;

	public Texture2D iconWindow;
	public GUIStyle warningStyle;
	public GUIStyle textStyle;

	/// <summary>
	/// Found by name in Start. Its Status holds the gold that the upgrade methods spend, and its
	/// SelectBuilding flag is cleared when a panel closes or an upgrade succeeds.
	/// </summary>
	public GameObject player;

	/// <summary>
	/// Next-tier prefabs that are spawned in place of this object; each upgrade method uses only
	/// its own prefab.
	/// </summary>
	public GameObject projectileOrcGuardLevelTwo;
	public GameObject projectileOrcGuardLevelThree;
	public GameObject projectileOrcGuardLevelFour;
	public GameObject projectileOrcGuardLevelFive;
	/// <summary>
	/// Spawned three times around the building on every successful upgrade.
	/// </summary>
	public GameObject projectileUpgradeEffect;

	/// <summary>
	/// Upgrade requests that Update consumes. In this class, only the level three and level four
	/// flags are set, by the OrcGuard2 and OrcGuard3 panels.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;

	public AudioClip youHaveNotEnoughGold;

	/// <summary>
	/// Passed to GameObject.Find in Start, which looks for an active object with exactly this name.
	/// </summary>
	public string alliancePlayerName = "Player";

	//Status
	public int damageStatus;
	/// <summary>
	/// These are cached copies of Status and AIOgrSettings values, refreshed in every Update and
	/// shown on the base OrcGuard panel.
	/// </summary>
	public int healthStatus;
	public int detectRangeStatus;
	public int lostSightStatus;
	public int approachDistanceStatus;
	public int speedStatus;
	
	//On Start
	public void Start (){
		// Runs once, so the named player object must already be active when this component starts;
		// otherwise player stays null for every later use.
		player = GameObject.Find(alliancePlayerName);
	}

	//Every frame
	public void Update () {
		// Each flag is cleared before its method runs, so a purchase that fails for lack of gold
		// is attempted only once per request rather than every frame.
		if(canUpgradeLevelOneToLevelTwo){
			canUpgradeLevelOneToLevelTwo = false;
			this.UpgradeOrcGuardToLevelTwo();
		}
		if(canUpgradeLevelOneToLevelThree){
			canUpgradeLevelOneToLevelThree = false;
			this.UpgradeOrcGuardToLevelThree();
		}
		if(canUpgradeLevelOneToLevelFour){
			canUpgradeLevelOneToLevelFour = false;
			this.UpgradeOrcGuardToLevelFour();
		}
		if(canUpgradeLevelOneToLevelFive){
			canUpgradeLevelOneToLevelFive = false;
			this.UpgradeOrcGuardToLevelFive();
		}

		// Stats are read again every frame so the panel follows live changes to health and attack;
		// Status and AIOgrSettings must be on this same object.
		healthStatus = (GetComponent(typeof(Status)) as Status).health;
		damageStatus = (GetComponent(typeof(Status)) as Status).atk;
		// The cast to int truncates, so a detect range of 12.9 is shown as 12.
		detectRangeStatus = (int)(GetComponent(typeof(AIOgrSettings)) as AIOgrSettings).detectRange;
		lostSightStatus = (int)(GetComponent(typeof(AIOgrSettings)) as AIOgrSettings).lostSight;
		approachDistanceStatus = (int)(GetComponent(typeof(AIOgrSettings)) as AIOgrSettings).approachDistance;
		speedStatus = (int)(GetComponent(typeof(AIOgrSettings)) as AIOgrSettings).speed;
	}

	public void OnGUI () {		
		// Layout coordinates below are written for a 1920x1080 screen and scaled by the matrix. At
		// 1280x720 both ratios are about 0.667, so the 341-wide book texture draws about 227
		// pixels wide.
		var nativeWidth  = 1920;
		var nativeHeight = 1080;
		// Compute how much we need to scale the UI
		var resizeRatioW = (float)Screen.width / (float)nativeWidth;
		var resizeRatioH = (float)Screen.height / (float)nativeHeight;
		// Set the GUI matrix so the GUI will be scaled in all future OnGUI calls
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(resizeRatioW, resizeRatioH, 1));

		// The three numbered blocks are separate ifs rather than else-ifs, so each name test runs
		// on every GUI event.
		if(canUpgradeOrcGuard){
		// Names are matched with Contains, and "OrcGuard2", "OrcGuard3" and "OrcGuard4" contain
		// "OrcGuard" too, so they are left out here and only their own blocks below draw a panel.
		if(this.name.Contains("OrcGuard") && !this.name.Contains("OrcGuard2") && !this.name.Contains("OrcGuard3") && !this.name.Contains("OrcGuard4")){
			GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
			
			// Closing hides the panel and clears the player's building selection. Every close and
			// "Can't Up" button below runs the same pair of steps.
			if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle)){
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
			
			GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
			// GetIconBuilding picks the style by name. A name with no DoubleTower substring falls
			// through to the level 2 style.
			GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding());
			// GetName strips the "(Clone)" suffix that spawned copies carry, so the title shows
			// the plain name.
			GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle);
			GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle);
			GUI.Label(new Rect(1634,210,50,50),"Orc" , informationStyle);

			GUI.Label(new Rect(1634,230,50,50),"Health: " + healthStatus.ToString() , informationStyle);
			GUI.Label(new Rect(1634,250,50,50),"Damage: " + damageStatus.ToString() , informationStyle);
			GUI.Label(new Rect(1634,270,50,50),"Detect Range: " +  detectRangeStatus.ToString() + " m." , informationStyle);
			GUI.Label(new Rect(1634,290,50,50),"Lost Sight: " +  lostSightStatus.ToString() + " m." , informationStyle);
			GUI.Label(new Rect(1634,310,50,50),"Approach Distance: " +  approachDistanceStatus.ToString() + " m." , informationStyle);
			GUI.Label(new Rect(1634,330,50,50),"Speed: " +  speedStatus.ToString() , informationStyle);

			GUI.Label(new Rect(1634,390,50,50),"" , textStyle);
			GUI.Label(new Rect(1634,410,50,50),"" , textStyle);
			
			// This panel offers no upgrade; its button only closes the panel, like the close
			// button does.
			if(GUI.Button(new Rect(1620,460,257,51),"Can't Up",upgradeStyle)) {
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
		}

		if(this.name.Contains("OrcGuard2")){
			GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
			if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle)){
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
			
			GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
			GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle);
			GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle);
			GUI.Label(new Rect(1634,210,50,50),"Gallow" , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec." , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Radius: 5m" , informationStyle);
			
			GUI.Label(new Rect(1634,280,50,50),"Upgrade:" , nameStyle);
			GUI.Label(new Rect(1634,310,50,50),"+Health; + Size" , informationStyle);
			GUI.Label(new Rect(1634,330,50,50),"+Radius" , informationStyle);
			GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:" ,  warningStyle);
			GUI.Label(new Rect(1634,390,50,50),"" , textStyle);
			GUI.Label(new Rect(1634,410,50,50),"" , textStyle);
			
			// This only records the request, so the gold check and replacement happen in Update
			// rather than inside the GUI event. This panel requests the level three prefab.
			if(GUI.Button(new Rect(1620,460,257,51),"Upgrade",upgradeStyle)) {
				canUpgradeLevelOneToLevelThree = true;	
			}
		}

		if(this.name.Contains("OrcGuard3")){
			GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);	
			
			if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle)){
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
			
			GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
			GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle);
			GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle);
			GUI.Label(new Rect(1634,210,50,50),"Gallow" , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec." , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Radius: 5m" , informationStyle);
			
			GUI.Label(new Rect(1634,280,50,50),"Upgrade:" , nameStyle);
			GUI.Label(new Rect(1634,310,50,50),"+Health" , informationStyle);
			GUI.Label(new Rect(1634,330,50,50),"+Radius" , informationStyle);
			GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:" ,  warningStyle);
			GUI.Label(new Rect(1634,390,50,50),"" , textStyle);
			GUI.Label(new Rect(1634,410,50,50),"" , textStyle);
			
			// Requests the level four prefab through the same Update path.
			if(GUI.Button(new Rect(1620,460,257,51),"Upgrade",upgradeStyle)) {
				canUpgradeLevelOneToLevelFour = true;		
			}
		}

		if(this.name.Contains("OrcGuard4")){
			GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
			
			if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle)){
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
			
			GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
			GUI.Label(new Rect(1639,140,64,64),"",GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50),GetName(),nameStyle);
			GUI.Label(new Rect(1720,180,50,50),"Information:",warningStyle);
			GUI.Label(new Rect(1634,210,50,50),"Gallow" , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Fear: 5 sec." , informationStyle);
			GUI.Label(new Rect(1634,230,50,50),"Radius: 5m-5m." , informationStyle);
			
			GUI.Label(new Rect(1634,280,50,50),"Upgrade:" , nameStyle);
			GUI.Label(new Rect(1634,310,50,50),"--------" , informationStyle);
			GUI.Label(new Rect(1634,330,50,50),"" , informationStyle);
			GUI.Label(new Rect(1634,370,50,50),"Additional Informtion:" ,  warningStyle);
			GUI.Label(new Rect(1634,390,50,50),"" , textStyle);
			GUI.Label(new Rect(1634,410,50,50),"" , textStyle);
			
			// Like the base panel, this tier offers no further upgrade, and its button only closes
			// the panel.
			if(GUI.Button(new Rect(1620,460,257,51),"Can't Up",upgradeStyle)) {
				canUpgradeOrcGuard = false;
				(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			}
		 }
	   }		
	}
	
	/// <summary>
	/// Costs 5 gold; with exactly 5 gold the &gt;= check passes and leaves 0. The other three
	/// upgrade methods repeat these steps and differ only in cost and prefab.
	/// </summary>
	public virtual void UpgradeOrcGuardToLevelTwo(){
		//Check gold
		if((player.GetComponent(typeof(Status)) as Status).gold >= 5) {
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 5;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			// The three effect spots sit 4 units above the building: one centred and two offset by
			// 3 on x and z in opposite directions. From (10,0,10) they land at (10,4,10),
			// (13,4,13) and (7,4,7).
			Vector3 pos1 =  new Vector3(transform.position.x,transform.position.y+4, transform.position.z);
			Vector3 pos2 =  new Vector3(transform.position.x+3,transform.position.y+4, transform.position.z+3);
			Vector3 pos3 =  new Vector3(transform.position.x-3,transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, pos1, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos3, transform.rotation);
			// The new tier spawns with this object's position and rotation. Destroy removes this
			// object only after the current frame, so the rest of this frame still runs on it.
			Instantiate(projectileOrcGuardLevelTwo, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Costs 10 gold and spawns the level three prefab.
	/// </summary>
	public virtual void UpgradeOrcGuardToLevelThree(){
		//Check gold
		if((player.GetComponent(typeof(Status)) as Status).gold >= 10) {
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 10;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			Vector3 pos1 =  new Vector3(transform.position.x,transform.position.y+4, transform.position.z);
			Vector3 pos2 =  new Vector3(transform.position.x+3,transform.position.y+4, transform.position.z+3);
			Vector3 pos3 =  new Vector3(transform.position.x-3,transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, pos1, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos3, transform.rotation);
			Instantiate(projectileOrcGuardLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Also costs 10 gold, and spawns the level four prefab.
	/// </summary>
	public virtual void UpgradeOrcGuardToLevelFour(){
		//Check gold
		if((player.GetComponent(typeof(Status)) as Status).gold >= 10) {
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 10;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			Vector3 pos1 =  new Vector3(transform.position.x,transform.position.y+4, transform.position.z);
			Vector3 pos2 =  new Vector3(transform.position.x+3,transform.position.y+4, transform.position.z+3);
			Vector3 pos3 =  new Vector3(transform.position.x-3,transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, pos1, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos3, transform.rotation);
			Instantiate(projectileOrcGuardLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Costs 12 gold and spawns the level five prefab.
	/// </summary>
	public virtual void UpgradeOrcGuardToLevelFive(){
		//Check gold
		if((player.GetComponent(typeof(Status)) as Status).gold >= 12) {
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 12;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			Vector3 pos1 =  new Vector3(transform.position.x,transform.position.y+4, transform.position.z);
			Vector3 pos2 =  new Vector3(transform.position.x+3,transform.position.y+4, transform.position.z+3);
			Vector3 pos3 =  new Vector3(transform.position.x-3,transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, pos1, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, pos3, transform.rotation);
			Instantiate(projectileOrcGuardLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Uses the audio shortcut property, so this object needs an AudioSource. PlayOneShot plays the
	/// clip at 0.6 volume without stopping other sounds on that source.
	/// </summary>
	public virtual void NotEnoughMoney(){
		audio.PlayOneShot(youHaveNotEnoughGold,0.6f);
	}
	
	/// <summary>
	/// Instantiate appends "(Clone)", which is 7 characters, to copied names. For example,
	/// "OrcGuard2(Clone)" becomes "OrcGuard2", and other names are returned unchanged.
	/// </summary>
	public virtual string GetName(){
		if(this.name.EndsWith("(Clone)")){
			return this.name.Substring(0,this.name.Length - 7);
		}else{
			return this.name;
		}
	}
	/// <summary>
	/// The checks run in order and stop at the first match. Any name containing none of the four
	/// DoubleTower substrings gets the level 2 style.
	/// </summary>
	public virtual GUIStyle GetIconBuilding(){
		if(this.name.Contains("DoubleTowerLevel1")){
			return upgradeToLevel2Style;
		}else  if(this.name.Contains("DoubleTowerLevel2")){
			return upgradeToLevel3Style;
		}else if(this.name.Contains("DoubleTowerLevel3")){
			return upgradeToLevel4Style;
		}else if(this.name.Contains("DoubleTowerLevel4")){
			return upgradeToLevel5Style;
		}else{
			return upgradeToLevel2Style;
		}
	}
}
