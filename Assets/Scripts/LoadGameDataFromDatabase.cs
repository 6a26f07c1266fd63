/*
 * Loads a saved game for the logged-in user. Start finds the single player object and the login
 * name, then sends up to four POST requests that each carry that name. Coroutines wait for each
 * reply and parse its comma-separated text into the player's Status, MissionAdmin,
 * LetTheFightBegin, MissionManagement, SkillsTree and WeaponBook components. In the scene "MWFT2"
 * it also rebuilds the world: it destroys non-player Alliance, Interactable and Wall objects, then
 * instantiates one prefab per saved record of name, position and rotation. Every coroutine depends
 * on the user, playerObject and weaponObj values that Start sets before the requests go out. The
 * replies can finish in any order.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;

[System.Serializable]
public class LoadGameDataFromDatabase  : MonoBehaviour{
	public GameObject[] objects;	
	public GameObject[] alliObjects;
	public GameObject[] enemyObjects;
	public GameObject[] wallObjects;
	public GameObject[] interactableObjects;
	public GameObject[] prisonerObjects;
	public GameObject[] deadWallsObjects;
	public string SaveString;
	/// <summary>
	/// Raw response bodies, stored before parsing: LoadString is the world record list,
	/// LoadPlayerString is the player's stats, LoadPlayerSecundarySkills is the skill flags and
	/// LoadPlayerWeapon is the weapon number.
	/// </summary>
	public string LoadString;
	public string LoadPlayerString;	
	public string LoadPlayerSecundarySkills;
	public string LoadPlayerWeapon;
	public string transmitString;
	public GameObject[] objects_; 
	/// <summary>
	/// Building prefabs assigned in the Inspector. GetGameData instantiates the one whose saved
	/// name matches a record, so a building only comes back if its field here is filled.
	/// </summary>
	public GameObject foresterHouseLevel1;
	public GameObject foresterHouseLevel2;
	public GameObject foresterHouseLevel3;
	public GameObject foresterHouseLevel4;
	public GameObject foresterHouseLevel5;
	public GameObject foresterHouseLevel6;
	public GameObject foresterHouseLevel7;
	public GameObject foresterHouseLevel8;
	public GameObject foresterHouseLevel9;
	public GameObject foresterHouseLevelTen;
	public GameObject foresterHouseDarkLevel11;
	public GameObject foresterHouseDefenceLevel11;
	public GameObject foresterHouseEcoLevel11;
	public GameObject foresterHouseForestLevel11;
	public GameObject OgrHouseLevel1; 
	public GameObject OgrHouseLevel2;
	public GameObject OgrHouseLevel3;  
	public GameObject OgrHouseLevel4;  
	public GameObject OgrHouseLevel5;  
	public GameObject OgrHouseLevel6;  
	public GameObject OgrHouseLevel7;  
	public GameObject OgrHouseLevel8;  
	public GameObject OgrHouseLevel9;
	public GameObject OgrHouseLevelTen;
	public GameObject FenceLevel1;		
	public GameObject FenceLevel2;
	public GameObject FenceLevel3; 
	public GameObject FenceLevel4; 
	public GameObject FenceLevel5; 
	public GameObject FenceLevel6; 
	public GameObject FountainLevel1;	
	public GameObject FountainLevel2;	
	public GameObject FountainLevel3;
	public GameObject GallowLevel1;	
	public GameObject GallowLevel2;	
	public GameObject GallowLevel3;
	public GameObject GallowLevel4;	
	public GameObject GroundCataLevel1;	
	public GameObject GroundCataLevel2;	
	public GameObject GroundCataLevel3;
	public GameObject GroundCataLevel4;	
	public GameObject GroundCataLevel5;	
	public GameObject GroundCataLevel6;
	public GameObject PrisonLevel1;		
	public GameObject PrisonLevel2;	
	public GameObject PrisonLevel3; 
	public GameObject ScareCrowLevel1; 
	public GameObject ScareCrowLevel2;
	public GameObject ScareCrowLevel3;	
	public GameObject Teleportation1;		
	public GameObject Teleportation2;
	public GameObject TowerLevel1;		
	public GameObject TowerLevel2;	
	public GameObject TowerLevel3;
	public GameObject TowerLevel4;		
	public GameObject TowerLevel5;
	public GameObject TowerLevel6;
	public GameObject TowerDarkLevel7;
	public GameObject TowerDarkLevel8;
	public GameObject TowerDarkLevel9;
	public GameObject TowerDarkLevel10;
	public GameObject TowerDefenceLevel7;
	public GameObject TowerDefenceLevel8;
	public GameObject TowerDefenceLevel9;
	public GameObject TowerDefenceLevel10;
	public GameObject TowerForestLevel7;
	public GameObject TowerForestLevel8;
	public GameObject TowerForestLevel9;
	public GameObject TowerForestLevel10;
	public GameObject DoubleTLevel1;
	public GameObject WellLevel1;
	public GameObject WellLevel2;
	public GameObject WellLevel3;
	public GameObject WhichHouseLevel1;
	public GameObject WhichHouseLevel2; 
	public GameObject WhichHouseLevel3; 
	public GameObject WhichHouseLevel4;	
	public GameObject WhichHouseLevel5;	
	public GameObject WhichHouseLevel6;
	public GameObject WorkoutPlaceLevel1;
	public GameObject WorkoutPlaceLevel2;		
	public GameObject WorkoutPlaceLevel3; 
	public GameObject WorkoutPlaceLevel4; 
	/// <summary>
	/// Unit and farm-animal prefabs. The saved names do not always match these field names: a
	/// record named OrcGuard spawns Orc, TrollGuard spawns Troll, OgrHammer spawns Ogr, OrcArcher
	/// spawns Archer, ShamanForester spawns Shaman, ShamanSpirit spawns DeadShaman, and CowAnimal
	/// spawns Cow.
	/// </summary>
	public GameObject Ogr; 
	public GameObject Orc; 
	public GameObject Troll;
 	public GameObject Archer;
	public GameObject Warlord; 
	public GameObject DarkTorturer;
	public GameObject Shaman; 
	public GameObject DeadShaman;
	public GameObject Invisiblus;
	public GameObject Cow;
	public GameObject Chicken;
	public GameObject Sheep;
	public GameObject Goat;
	public GameObject Pig;
	/// <summary>
	/// Tree prefabs, matched by the same name in the saved record (Tree1 spawns Tree1, TreeAncestor
	/// spawns TreeAncestor).
	/// </summary>
	public GameObject Tree1;
	public GameObject Tree2;
	public GameObject Tree3;
	public GameObject Tree4;
	public GameObject Tree5;
	public GameObject Tree6;
	public GameObject Tree7;
	public GameObject Tree8;
	public GameObject Tree9;
	public GameObject Tree10;
	public GameObject Tree11;
	public GameObject Tree12;
	public GameObject Tree13;
	public GameObject Tree14;
	public GameObject Tree15;
	public GameObject TreeTroll;
	public GameObject Tree17;
	public GameObject Tree18;
	public GameObject Tree19;
	public GameObject TreeAncestor;
	/// <summary>
	/// Spawned for saved records named TornadoEnemyLevel1.
	/// </summary>
	public GameObject tornadoTrap;
	public GameObject OgrHammerKing;
	public GameObject OgrHammerWarlord;
	public GameObject CowDemolution1;
	public GameObject CowDemolution2;
	public GameObject CowDemolution3;
	
	/// <summary>
	/// Set in Start only when exactly one player-named Alliance object exists. All parsed player
	/// stats and skill flags are written into components on this object.
	/// </summary>
	public GameObject playerObject;
	/// <summary>
	/// Counts the Alliance-tagged objects whose names contain "Player". It is only incremented in
	/// Start, never reset, so it counts up from whatever value it already holds.
	/// </summary>
	public int playerCounter;
	/// <summary>
	/// Scratch strings for the fields of the record being parsed. GetPlayerData and GetGameData
	/// both write nameO, posO and rotO, so after both finish these hold whichever record was parsed
	/// last.
	/// </summary>
	public string nameO;
	public string posO;
	public string rotO;
	public string levelO;
	public string expO;
	public string healthO;
	public string manaO;
	public string goldO;
	public string woodO;
	public string moneyO;
	public string kristallO;
	public string shamanCounterO;
	public string deadShamanCounterO;
	public string keeperCounterO;
	public string farmAnimalCounterO;
	public string buildingCounterO;
	public string specialsCounterO;
	public string treesCounterO;
	public string fencesCounterO;
	public string waveCounterO;
	public string killedMonstersO;
	public string diedForestersO;
	public string diedLivestocksO;
	public string maxHealthO;
	public string maxManaO;	
	public string trapCounterO;
	
	/// <summary>
	/// Text of each secondary-skill field, at the same index as in the reply (0 is the point
	/// counter, 1 to 52 are flags). All of them are stored before any is parsed into SkillsTree.
	/// </summary>
	public string skillsPointCounter;
	public string canOgrChampion;
	public string canOgrWarlord;
	public string canOgrBerserk;
	public string canOgrVeteran;
	public string canOgrKing;
	public string canVoiceRightTime;
	public string canVoicePerfectTime;
	public string canOldArcherMightyArrow;
	public string canOldArcherLongDistance;
	public string canOldArcherWhoIsOld;
	public string canOldArcherGreatDistance;
	public string canOldArcherLikeAnAngel;
	public string canOldArcherSmarterThenMe;
	public string canRainingDay;
	public string canSnowingDay;
	public string canMyVillage;
	public string canMyForest;
	public string canWarrior;
	public string canSurviver;
	public string canEagleEyes;
	public string canUnholyProtection;
	public string canMagicDefence;
	public string canNeverGiveUp;
	public string canHealthRegeneration;
	public string canManaRegeneration;
	public string canUndefeatable;
	public string canBornToBeWizard;
	public string canImThere;
	public string canSweetHome;
	public string canTimeStoper;
	public string canChickenMutation;
	public string canTreeMutation;
	public string canTrollHealth;
	public string canTrollDefence;
	public string canTrollDistance;
	public string canTrollPhantom;
	public string canOrcWarlord;
	public string canSuperFast;
	public string canOgrFriend;
	public string canOgrConnection;
	public string canManumentum;
	public string canMammonth;
	public string canDefender;
	public string canMatender;
	public string canDarkWay;
	public string canDarkGift;
	public string canDarkWeapon;
	public string canImprovedCow;
	public string canImprovedChicken;
	public string canImprovedGoat;
	public string canImprovedSheep;
	public string canImprovedPig;
	public int testLength;
	/// <summary>
	/// Holds the same semicolon-split record list that GetGameData walks through, left on the
	/// component after loading.
	/// </summary>
	public string[] testString;
	/// <summary>
	/// Login name read from UserLoginData on the "Session" object. Every request sends it as the
	/// form field "user", so it must be set before the Load methods run.
	/// </summary>
	public string user;
	/// <summary>
	/// Receives "Error" plus the request's error text and a newline when any of the four requests
	/// fails. It is overwritten by each later failure.
	/// </summary>
	public string message;
		
	public GameObject session;	
	/// <summary>
	/// Integer copy of the saved wave counter, written alongside LetTheFightBegin.waveCounter.
	/// </summary>
	public int currentlyWaveCounter;
	public string testMeString;
	/// <summary>
	/// Object named "PlayerWeaponBook", looked up in Start. Its WeaponBook component receives the
	/// loaded weapon number.
	/// </summary>
	public GameObject weaponObj;
	
	public void Awake(){
	}
	
/// <summary>
/// Resolves the player, session and weapon objects, then fires the load requests. The lookups come
/// first because the request bodies and the coroutines read user, playerObject and weaponObj.
/// </summary>
public virtual void Start(){
		weaponObj = GameObject.Find("PlayerWeaponBook");
		// Matches by substring, so both "Player" and "Player(Clone)" are counted, along with any
		// other Alliance object whose name contains "Player".
		foreach( GameObject playerTest in GameObject.FindGameObjectsWithTag("Alliance")){
		if(playerTest.name.Contains("Player")){
		playerCounter++;
		}
		}
		// With zero or several players, playerObject, session and user keep whatever values they
		// already had. The requests below still go out with that user value.
		if(playerCounter ==1){	
			// Checks the object placed in the scene first, then the copy that Unity names with a
			// "(Clone)" suffix when a prefab is instantiated. Both branches read the login name
			// the same way.
			if(GameObject.Find("Player")){	
			playerObject = GameObject.Find("Player");
			session = GameObject.Find("Session");
			user = session.GetComponent<UserLoginData>().loginUser;
			}else if(GameObject.Find("Player(Clone)")){
			playerObject = GameObject.Find("Player(Clone)");
			session = GameObject.Find("Session");
			user = session.GetComponent<UserLoginData>().loginUser;
			}
		}
		
		// The three player requests always go out. The world request is sent only in "MWFT2". Each
		// runs as its own coroutine, so their replies are applied in whatever order they arrive.
		LoadPlayer();
		LoadSecundarySkills();
		LoadWeapon();
		if(Application.loadedLevelName.Equals("MWFT2")){	
		LoadGame();
		}
}
	
public virtual void Update(){
	}

/// <summary>
/// Posts the user name and starts GetGameData, which waits for the reply and rebuilds the scene
/// from it.
/// </summary>
public virtual void LoadGame() {
		WWWForm form = new WWWForm();
		form.AddField("user",user);
		WWW www = new WWW("http://www.game-server.example/getaccountdata.php",form);
		StartCoroutine(GetGameData(www));
	}
	
/// <summary>
/// Posts the user name and starts GetPlayerData, which fills stats, counters and placement for
/// playerObject.
/// </summary>
public virtual void LoadPlayer() {
		WWWForm form = new WWWForm();
		form.AddField("user",user);
		WWW www = new WWW("http://www.game-server.example/getplayerdata.php",form);
		StartCoroutine(GetPlayerData(www));
	}
		
/// <summary>
/// Posts the user name and starts GetPlayerSecundarySkillsData, which fills the SkillsTree flags.
/// </summary>
public virtual void LoadSecundarySkills() {
		WWWForm form = new WWWForm();
		form.AddField("user",user);
		WWW www = new WWW("http://www.game-server.example/getplayersecundaryskillsdata.php",form);
		StartCoroutine(GetPlayerSecundarySkillsData(www));
	}
	
/// <summary>
/// Posts the user name and starts GetPlayerWeaponData, which sets the weapon number on weaponObj.
/// </summary>
public virtual void LoadWeapon() {
		WWWForm form = new WWWForm();
		form.AddField("user",user);
		WWW www = new WWW("http://www.game-server.example/getplayerweapondata.php",form);
		StartCoroutine(GetPlayerWeaponData(www));
	}

/// <summary>
/// Yielding the WWW suspends the coroutine until the download ends. The reply is a single integer.
/// </summary>
public virtual IEnumerator GetPlayerWeaponData(WWW w) {
		yield return w;
		if (w.error == null) {
				LoadPlayerWeapon = w.text;
		string recordSelectedWeapon = LoadPlayerWeapon;
		// An empty reply counts as weapon 0, so a user with no saved weapon gets number 0. A
		// non-numeric reply makes int.Parse throw, and the coroutine ends without changing
		// WeaponBook.
		if (recordSelectedWeapon.Equals(string.Empty)) {
						recordSelectedWeapon = "0";
				}
				weaponObj.GetComponent<WeaponBook>().weaponNumber = int.Parse(recordSelectedWeapon);  
			} else {
				// On a request error, WeaponBook is left unchanged and only the message text is
				// set.
				message = "Error"+w.error+"\n";
			}
		
	}

	
/// <summary>
/// Expects 53 comma-separated fields: field 0 is the integer skill-point count and fields 1 to 52
/// are flags that bool.Parse reads as "True" or "False" (case-insensitive). For example,
/// "3,True,False,..." gives 3 points, canOgrChampion true and canOgrWarlord false. An empty reply
/// leaves SkillsTree untouched.
/// </summary>
public virtual IEnumerator GetPlayerSecundarySkillsData(WWW w) {
		yield return w;
		if (w.error == null) {
			LoadPlayerSecundarySkills = w.text;		
			if (!LoadPlayerSecundarySkills.Equals(string.Empty)) {
				// All 53 strings are copied before any parsing. A reply with too few fields throws
				// an index error here, before SkillsTree is touched. The field order must match
				// the server's order exactly.
				string[] recordSelected = LoadPlayerSecundarySkills.Split(',');
			skillsPointCounter = recordSelected[0].ToString();
			canOgrChampion = recordSelected[1].ToString();
			canOgrWarlord = recordSelected[2].ToString();
			canOgrBerserk = recordSelected[3].ToString();
			canOgrVeteran = recordSelected[4].ToString();
			canOgrKing = recordSelected[5].ToString();
			canVoiceRightTime = recordSelected[6].ToString();
			canVoicePerfectTime = recordSelected[7].ToString();
			canOldArcherMightyArrow = recordSelected[8].ToString();
			canOldArcherLongDistance = recordSelected[9].ToString();
			canOldArcherWhoIsOld = recordSelected[10].ToString();
			canOldArcherGreatDistance = recordSelected[11].ToString();
			canOldArcherLikeAnAngel = recordSelected[12].ToString();
			canOldArcherSmarterThenMe = recordSelected[13].ToString();
			canRainingDay = recordSelected[14].ToString();
			canSnowingDay = recordSelected[15].ToString();
			canMyVillage = recordSelected[16].ToString();
			canMyForest = recordSelected[17].ToString();
			canWarrior = recordSelected[18].ToString();
			canSurviver = recordSelected[19].ToString();
			canEagleEyes = recordSelected[20].ToString();
			canUnholyProtection = recordSelected[21].ToString();
			canMagicDefence = recordSelected[22].ToString();
			canNeverGiveUp = recordSelected[23].ToString();
			canHealthRegeneration = recordSelected[24].ToString();
			canManaRegeneration = recordSelected[25].ToString();
			canUndefeatable = recordSelected[26].ToString();
			canBornToBeWizard = recordSelected[27].ToString();
			canImThere = recordSelected[28].ToString();
			canSweetHome = recordSelected[29].ToString();
			canTimeStoper = recordSelected[30].ToString();
			canChickenMutation = recordSelected[31].ToString();
			canTreeMutation = recordSelected[32].ToString();
			canTrollHealth = recordSelected[33].ToString();
			canTrollDefence = recordSelected[34].ToString();
			canTrollDistance = recordSelected[35].ToString();
			canTrollPhantom = recordSelected[36].ToString();
			canOrcWarlord = recordSelected[37].ToString();
			canSuperFast = recordSelected[38].ToString();
			canOgrFriend = recordSelected[39].ToString();
			canOgrConnection = recordSelected[40].ToString();
			canManumentum = recordSelected[41].ToString();
			canMammonth = recordSelected[42].ToString();
			canDefender = recordSelected[43].ToString();
			canMatender = recordSelected[44].ToString();
			canDarkWay = recordSelected[45].ToString();
			canDarkGift = recordSelected[46].ToString();
			canDarkWeapon = recordSelected[47].ToString();
			canImprovedCow = recordSelected[48].ToString();
			canImprovedChicken = recordSelected[49].ToString();
			canImprovedGoat = recordSelected[50].ToString();
			canImprovedSheep = recordSelected[51].ToString();
			canImprovedPig = recordSelected[52].ToString();
			// Writes the values into SkillsTree in reply order. If one entry fails to parse, the
			// entries before it are already applied and the rest are not.
			playerObject.GetComponent<SkillsTree>().skillsPointCounter = int.Parse(skillsPointCounter);
			playerObject.GetComponent<SkillsTree>().canOgrChampion = bool.Parse(canOgrChampion);
			playerObject.GetComponent<SkillsTree>().canOgrWarlord = bool.Parse(canOgrWarlord);
			playerObject.GetComponent<SkillsTree>().canOgrBerserk = bool.Parse(canOgrBerserk);
			playerObject.GetComponent<SkillsTree>().canOgrVeteran = bool.Parse(canOgrVeteran);
			playerObject.GetComponent<SkillsTree>().canOgrKing = bool.Parse(canOgrKing);
			playerObject.GetComponent<SkillsTree>().canVoiceRightTime = bool.Parse(canVoiceRightTime);
			playerObject.GetComponent<SkillsTree>().canVoicePerfectTime = bool.Parse(canVoicePerfectTime);
			playerObject.GetComponent<SkillsTree>().canOldArcherMightyArrow = bool.Parse(canOldArcherMightyArrow);
			playerObject.GetComponent<SkillsTree>().canOldArcherLongDistance = bool.Parse(canOldArcherLongDistance);
			playerObject.GetComponent<SkillsTree>().canOldArcherWhoIsOld = bool.Parse(canOldArcherWhoIsOld);
			playerObject.GetComponent<SkillsTree>().canOldArcherGreatDistance = bool.Parse(canOldArcherGreatDistance);
			playerObject.GetComponent<SkillsTree>().canOldArcherLikeAnAngel = bool.Parse(canOldArcherLikeAnAngel);
			playerObject.GetComponent<SkillsTree>().canOldArcherSmarterThenMe = bool.Parse(canOldArcherSmarterThenMe);
			playerObject.GetComponent<SkillsTree>().canRainingDay = bool.Parse(canRainingDay);
			playerObject.GetComponent<SkillsTree>().canSnowingDay = bool.Parse(canSnowingDay);
			playerObject.GetComponent<SkillsTree>().canMyVillage = bool.Parse(canMyVillage);
			playerObject.GetComponent<SkillsTree>().canMyForest = bool.Parse(canMyForest);
			playerObject.GetComponent<SkillsTree>().canWarrior = bool.Parse(canWarrior);
			playerObject.GetComponent<SkillsTree>().canSurviver = bool.Parse(canSurviver);
			playerObject.GetComponent<SkillsTree>().canEagleEyes = bool.Parse(canEagleEyes);
			playerObject.GetComponent<SkillsTree>().canUnholyProtection = bool.Parse(canUnholyProtection);
			playerObject.GetComponent<SkillsTree>().canMagicDefence = bool.Parse(canMagicDefence);
			playerObject.GetComponent<SkillsTree>().canNeverGiveUp = bool.Parse(canNeverGiveUp);
			playerObject.GetComponent<SkillsTree>().canHealthRegeneration = bool.Parse(canHealthRegeneration);
			playerObject.GetComponent<SkillsTree>().canManaRegeneration = bool.Parse(canManaRegeneration);
			playerObject.GetComponent<SkillsTree>().canUndefeatable = bool.Parse(canUndefeatable);
			playerObject.GetComponent<SkillsTree>().canBornToBeWizard = bool.Parse(canBornToBeWizard);
			playerObject.GetComponent<SkillsTree>().canImThere = bool.Parse(canImThere);
			playerObject.GetComponent<SkillsTree>().canSweetHome = bool.Parse(canSweetHome);
			playerObject.GetComponent<SkillsTree>().canTimeStoper = bool.Parse(canTimeStoper);
			playerObject.GetComponent<SkillsTree>().canChickenMutation = bool.Parse(canChickenMutation);
			playerObject.GetComponent<SkillsTree>().canTreeMutation = bool.Parse(canTreeMutation);
			playerObject.GetComponent<SkillsTree>().canTrollHealth = bool.Parse(canTrollHealth);
			playerObject.GetComponent<SkillsTree>().canTrollDefence = bool.Parse(canTrollDefence);
			playerObject.GetComponent<SkillsTree>().canTrollDistance = bool.Parse(canTrollDistance);
			playerObject.GetComponent<SkillsTree>().canTrollPhantom = bool.Parse(canTrollPhantom);
			playerObject.GetComponent<SkillsTree>().canOrcWarlord = bool.Parse(canOrcWarlord);
			playerObject.GetComponent<SkillsTree>().canSuperFast = bool.Parse(canSuperFast);
			playerObject.GetComponent<SkillsTree>().canOgrFriend = bool.Parse(canOgrFriend);
			playerObject.GetComponent<SkillsTree>().canOgrConnection = bool.Parse(canOgrConnection);
			playerObject.GetComponent<SkillsTree>().canManumentum = bool.Parse(canManumentum);
			playerObject.GetComponent<SkillsTree>().canMammonth = bool.Parse(canMammonth);
			playerObject.GetComponent<SkillsTree>().canDefender = bool.Parse(canDefender);
			playerObject.GetComponent<SkillsTree>().canMatender = bool.Parse(canMatender);
			playerObject.GetComponent<SkillsTree>().canDarkWay = bool.Parse(canDarkWay);
			playerObject.GetComponent<SkillsTree>().canDarkGift = bool.Parse(canDarkGift);
			playerObject.GetComponent<SkillsTree>().canDarkWeapon = bool.Parse(canDarkWeapon);
			playerObject.GetComponent<SkillsTree>().canImprovedCow = bool.Parse(canImprovedCow);
			playerObject.GetComponent<SkillsTree>().canImprovedChicken = bool.Parse(canImprovedChicken);
			playerObject.GetComponent<SkillsTree>().canImprovedGoat = bool.Parse(canImprovedGoat);
			playerObject.GetComponent<SkillsTree>().canImprovedSheep = bool.Parse(canImprovedSheep);
			playerObject.GetComponent<SkillsTree>().canImprovedPig = bool.Parse(canImprovedPig);
			}
		} else {
				message = "Error"+w.error+"\n";
			}
		
	}
	
/// <summary>
/// Expects 25 comma-separated fields: name, position, rotation, then level, exp, health, mana,
/// gold, wood, money and kristall, the mission counters, wave, the kill and death totals, and
/// finally maxHealth and maxMana. An empty reply changes nothing.
/// </summary>
public virtual IEnumerator GetPlayerData(WWW w) {
		yield return w;
		if (w.error == null) {
			LoadPlayerString = w.text;		
			if (!LoadPlayerString.Equals(string.Empty)) {
				string[] recordSelected = LoadPlayerString.Split(',');
				string[] pos = null;
				string[] rot = null;
				var position = new Vector3();
				var rotation = new Quaternion();
			nameO = recordSelected[0].ToString();
			posO = recordSelected[1].ToString();
			rotO = recordSelected[2].ToString();		
			levelO = recordSelected[3].ToString();		
			expO = recordSelected[4].ToString();		
			healthO = recordSelected[5].ToString();		
			manaO = recordSelected[6].ToString();		
			goldO = recordSelected[7].ToString();		
			woodO = recordSelected[8].ToString();		
			moneyO = recordSelected[9].ToString();		
			kristallO = recordSelected[10].ToString();		
			// The reply order differs from the order of the field declarations: index 11 is the
			// keeper counter, 12 the dead-shaman counter, 13 the shaman counter and 15 the tree
			// counter, ahead of buildings at 16.
			keeperCounterO = recordSelected[11].ToString();		
			deadShamanCounterO = recordSelected[12].ToString();		
			shamanCounterO= recordSelected[13].ToString();		
			farmAnimalCounterO= recordSelected[14].ToString();	
			treesCounterO= recordSelected[15].ToString();
			buildingCounterO= recordSelected[16].ToString();		
			specialsCounterO= recordSelected[17].ToString();		
			fencesCounterO= recordSelected[18].ToString();		
			waveCounterO= recordSelected[19].ToString();
			killedMonstersO= recordSelected[20].ToString();		
			diedForestersO= recordSelected[21].ToString();		
			diedLivestocksO= recordSelected[22].ToString();		
			maxHealthO= recordSelected[23].ToString();		
			maxManaO= recordSelected[24].ToString();
			// Position is stored as "x|y|z" and rotation as "x|y|z|w". The components are parsed
			// with the invariant culture, so "." is always the decimal mark. For example,
			// "12.5|0|-3" gives (12.5, 0, -3).
			pos = posO.Split('|');
			rot = rotO.Split('|');
			// The saved placement is parsed only in "MWFT2". The quaternion components are taken
			// as given, with no normalisation.
			if(Application.loadedLevelName.Equals("MWFT2")){
			position.x = float.Parse(pos[0], CultureInfo.InvariantCulture);
			position.y = float.Parse(pos[1], CultureInfo.InvariantCulture);
			position.z = float.Parse(pos[2], CultureInfo.InvariantCulture);
				
			rotation.x = float.Parse(rot[0], CultureInfo.InvariantCulture);
			rotation.y = float.Parse(rot[1], CultureInfo.InvariantCulture);
			rotation.z = float.Parse(rot[2], CultureInfo.InvariantCulture);
			rotation.w = float.Parse(rot[3], CultureInfo.InvariantCulture);
			}
			// In "Moba1" the saved placement is not parsed. The player is moved to the fixed point
			// (37, 1, 70) instead.
			if(Application.loadedLevelName.Equals("Moba1")){
			playerObject.transform.position =  new Vector3(37,1,70);
			}
			
			// Every counter goes through int.Parse, so each field must be a whole number. A
			// failure partway leaves the earlier components updated and the later ones unchanged.
			playerObject.GetComponent<Status>().level = int.Parse(levelO);	
			playerObject.GetComponent<Status>().exp = int.Parse(expO);	
			playerObject.GetComponent<Status>().health = int.Parse(healthO);	
			playerObject.GetComponent<Status>().mana = int.Parse(manaO);	
			playerObject.GetComponent<Status>().gold = int.Parse(goldO);	
			playerObject.GetComponent<Status>().wood = int.Parse(woodO);	
			playerObject.GetComponent<Status>().money = int.Parse(moneyO);	
			playerObject.GetComponent<Status>().kristall = int.Parse(kristallO);	
			playerObject.GetComponent<MissionAdmin>().shamanCounter = int.Parse(shamanCounterO);	
			playerObject.GetComponent<MissionAdmin>().deadShamanCounter = int.Parse(deadShamanCounterO);	
			playerObject.GetComponent<MissionAdmin>().keeperCounter = int.Parse(keeperCounterO);	
			playerObject.GetComponent<MissionAdmin>().farmAnimalsCounter = int.Parse(farmAnimalCounterO);	
			playerObject.GetComponent<MissionAdmin>().buildingsCounter = int.Parse(buildingCounterO);	
			playerObject.GetComponent<MissionAdmin>().specialsCounter = int.Parse(specialsCounterO);	
			playerObject.GetComponent<MissionAdmin>().treeCounter = int.Parse(treesCounterO);	
			playerObject.GetComponent<MissionAdmin>().fencesCounter = int.Parse(fencesCounterO);	
			// The wave counter is written both to LetTheFightBegin and to currentlyWaveCounter on
			// this component.
			playerObject.GetComponent<LetTheFightBegin>().waveCounter = int.Parse(waveCounterO);	
			playerObject.GetComponent<MissionManagement>().killedMonsters = int.Parse(killedMonstersO);	
			playerObject.GetComponent<MissionManagement>().diedForesters = int.Parse(diedForestersO);	
			playerObject.GetComponent<MissionManagement>().diedLivestocks = int.Parse(diedLivestocksO);	
			playerObject.GetComponent<Status>().maxHealth = int.Parse(maxHealthO);	
			playerObject.GetComponent<Status>().maxMana = int.Parse(maxManaO);
			currentlyWaveCounter = int.Parse(waveCounterO);
			}
		} else {
				message = "Error"+w.error+"\n";
			}
		
	}

/// <summary>
/// Rebuilds the scene from records separated by ";". Each record is "name,x|y|z,x|y|z|w", and each
/// one produces at most one instantiated prefab.
/// </summary>
public virtual IEnumerator GetGameData(WWW w) {
		yield return w;
		if (w.error == null) {
			LoadString = w.text;		
			// Clearing happens only for a non-empty reply. Alliance objects whose names contain
			// "Player" survive, and all Interactable and Wall objects are removed. Unity's Destroy
			// takes effect later in the frame, but the tag searches have already run, so objects
			// instantiated below are not caught by them.
			if (!LoadString.Equals(string.Empty)) {
			foreach( GameObject must in GameObject.FindGameObjectsWithTag("Alliance")){
            if(!must.name.Contains("Player")){
			Destroy(must);
			}
			}
			
			foreach( GameObject must in GameObject.FindGameObjectsWithTag("Interactable")){
            Destroy(must);
			}
			
			foreach( GameObject must in GameObject.FindGameObjectsWithTag("Wall")){
            Destroy(must);
			}
			}
			
			// For example, "Tree1(Clone),10|0|5,0|0|0|1" becomes the Tree1 prefab at (10, 0, 5)
			// with identity rotation. Every record needs all three fields, with three position
			// parts and four rotation parts, or the parse throws and the loop stops.
			string[] objectsLoaded = LoadString.Split(';'); 	
			testString = LoadString.Split(';'); 	
			foreach(string read in objectsLoaded) {
			string[] recordSelected = read.Split(',');
			
				string[] pos = null;
				string[] rot = null;
				
				var position = new Vector3();
				var rotation = new Quaternion();
				
				// The record's fields are read into the shared scratch strings and then parsed
				// into position and rotation with the invariant culture, as in GetPlayerData.
				nameO = recordSelected[0].ToString();
				posO = recordSelected[1].ToString();
				rotO = recordSelected[2].ToString();
				pos = posO.Split('|');
				rot = rotO.Split('|');
				position.x = float.Parse(pos[0], CultureInfo.InvariantCulture);
				position.y = float.Parse(pos[1], CultureInfo.InvariantCulture);
				position.z = float.Parse(pos[2], CultureInfo.InvariantCulture);
				
				rotation.x = float.Parse(rot[0], CultureInfo.InvariantCulture);
				rotation.y = float.Parse(rot[1], CultureInfo.InvariantCulture);
				rotation.z = float.Parse(rot[2], CultureInfo.InvariantCulture);
				rotation.w = float.Parse(rot[3], CultureInfo.InvariantCulture);
			
			// Each saved name is matched exactly, both with and without Unity's "(Clone)" suffix,
			// because a save can hold either the scene-placed name or the spawned one. The matches
			// are case-sensitive, and a name with no match spawns nothing. The checks are
			// independent ifs, but the names are all distinct, so each record fires at most one.
			if((nameO == "ForesterHouseLevel1")||(nameO == "ForesterHouseLevel1(Clone)")){
			Instantiate(foresterHouseLevel1,position,rotation);
			}			
			if((nameO == "ForesterHouseLevel2")||(nameO == "ForesterHouseLevel2(Clone)")){
			Instantiate(foresterHouseLevel2,position,rotation);
			}
			if((nameO == "ForesterHouseLevel3")||(nameO == "ForesterHouseLevel3(Clone)")){
			Instantiate(foresterHouseLevel3,position,rotation);
			}
			if((nameO == "ForesterHouseLevel4")||(nameO == "ForesterHouseLevel4(Clone)")){
			Instantiate(foresterHouseLevel4,position,rotation);
			}
			if((nameO == "ForesterHouseLevel5")||(nameO == "ForesterHouseLevel5(Clone)")){
			Instantiate(foresterHouseLevel5,position,rotation);
			}
			if((nameO == "ForesterHouseLevel6")||(nameO == "ForesterHouseLevel6(Clone)")){
			Instantiate(foresterHouseLevel6,position,rotation);
			}
			if((nameO == "ForesterHouseLevel7")||(nameO == "ForesterHouseLevel7(Clone)")){
			Instantiate(foresterHouseLevel7,position,rotation);
			}
			if((nameO == "ForesterHouseLevel8")||(nameO == "ForesterHouseLevel8(Clone)")){
			Instantiate(foresterHouseLevel8,position,rotation);
			}
			if((nameO == "ForesterHouseLevel9")||(nameO == "ForesterHouseLevel9(Clone)")){
			Instantiate(foresterHouseLevel9,position,rotation);
			}
			// Level ten is stored as "LevelTen", not "Level10". A name like "ForesterHouseLevel10"
			// falls through every check.
			if((nameO == "ForesterHouseLevelTen")||(nameO == "ForesterHouseLevelTen(Clone)")){
			Instantiate(foresterHouseLevelTen,position,rotation);
			}
			// The three level-11 variants (Dark, Defence, Eco and Forest) are distinct names, each
			// mapped to its own prefab.
			if((nameO == "ForesterHouseDarkLevel11")||(nameO == "ForesterHouseDarkLevel11(Clone)")){
			Instantiate(foresterHouseDarkLevel11,position,rotation);
			}
			if((nameO == "ForesterHouseDefenceLevel11")||(nameO == "ForesterHouseDefenceLevel11(Clone)")){
			Instantiate(foresterHouseDefenceLevel11,position,rotation);
			}
			if((nameO == "ForesterHouseEcoLevel11")||(nameO == "ForesterHouseEcoLevel11(Clone)")){
			Instantiate(foresterHouseEcoLevel11,position,rotation);
			}
			if((nameO == "ForesterHouseForestLevel11")||(nameO == "ForesterHouseForestLevel11(Clone)")){
			Instantiate(foresterHouseForestLevel11,position,rotation);
			}
			// Ogr houses follow the same pattern, including the "LevelTen" spelling for the last
			// level.
			if((nameO == "OgrHouseLevel1")||(nameO == "OgrHouseLevel1(Clone)")){
			Instantiate(OgrHouseLevel1,position,rotation);
			}
			if((nameO == "OgrHouseLevel2")||(nameO == "OgrHouseLevel2(Clone)")){
			Instantiate(OgrHouseLevel2,position,rotation);
			}
			if((nameO == "OgrHouseLevel3")||(nameO == "OgrHouseLevel3(Clone)")){
			Instantiate(OgrHouseLevel3,position,rotation);
			}
			if((nameO == "OgrHouseLevel4")||(nameO == "OgrHouseLevel4(Clone)")){
			Instantiate(OgrHouseLevel4,position,rotation);
			}
			if((nameO == "OgrHouseLevel5")||(nameO == "OgrHouseLevel5(Clone)")){
			Instantiate(OgrHouseLevel5,position,rotation);
			}
			if((nameO == "OgrHouseLevel6")||(nameO == "OgrHouseLevel6(Clone)")){
			Instantiate(OgrHouseLevel6,position,rotation);
			}
			if((nameO == "OgrHouseLevel7")||(nameO == "OgrHouseLevel7(Clone)")){
			Instantiate(OgrHouseLevel7,position,rotation);
			}
			if((nameO == "OgrHouseLevel8")||(nameO == "OgrHouseLevel8(Clone)")){
			Instantiate(OgrHouseLevel8,position,rotation);
			}
			if((nameO == "OgrHouseLevel9")||(nameO == "OgrHouseLevel9(Clone)")){
			Instantiate(OgrHouseLevel9,position,rotation);
			}
			if((nameO == "OgrHouseLevelTen")||(nameO == "OgrHouseLevelTen(Clone)")){
			Instantiate(OgrHouseLevelTen,position,rotation);
			}
			// Wells and fountains each have three levels.
			if((nameO == "WellLevel1")||(nameO == "WellLevel1(Clone)")){
			Instantiate(WellLevel1,position,rotation);
			}
			if((nameO == "WellLevel2")||(nameO == "WellLevel2(Clone)")){
			Instantiate(WellLevel2,position,rotation);
			}
			if((nameO == "WellLevel3")||(nameO == "WellLevel3(Clone)")){
			Instantiate(WellLevel3,position,rotation);
			}
			if((nameO == "FountainLevel1")||(nameO == "FountainLevel1(Clone)")){
			Instantiate(FountainLevel1,position,rotation);
			}
			if((nameO == "FountainLevel2")||(nameO == "FountainLevel2(Clone)")){
			Instantiate(FountainLevel2,position,rotation);
			}
			if((nameO == "FountainLevel3")||(nameO == "FountainLevel3(Clone)")){
			Instantiate(FountainLevel3,position,rotation);
			}
			// Ground catapult levels 1 to 6.
			if((nameO == "GroundCataLevel1")||(nameO == "GroundCataLevel1(Clone)")){
			Instantiate(GroundCataLevel1,position,rotation);
			}
			if((nameO == "GroundCataLevel2")||(nameO == "GroundCataLevel2(Clone)")){
			Instantiate(GroundCataLevel2,position,rotation);
			}
			if((nameO == "GroundCataLevel3")||(nameO == "GroundCataLevel3(Clone)")){
			Instantiate(GroundCataLevel3,position,rotation);
			}
			if((nameO == "GroundCataLevel4")||(nameO == "GroundCataLevel4(Clone)")){
			Instantiate(GroundCataLevel4,position,rotation);
			}
			if((nameO == "GroundCataLevel5")||(nameO == "GroundCataLevel5(Clone)")){
			Instantiate(GroundCataLevel5,position,rotation);
			}
			if((nameO == "GroundCataLevel6")||(nameO == "GroundCataLevel6(Clone)")){
			Instantiate(GroundCataLevel6,position,rotation);
			}
			// Fence levels 1 to 6, followed by gallows levels 1 to 4 and prison levels 1 to 3.
			if((nameO == "FenceLevel1")||(nameO == "FenceLevel1(Clone)")){
			Instantiate(FenceLevel1,position,rotation);
			}
			if((nameO == "FenceLevel2")||(nameO == "FenceLevel2(Clone)")){
			Instantiate(FenceLevel2,position,rotation);
			}
			if((nameO == "FenceLevel3")||(nameO == "FenceLevel3(Clone)")){
			Instantiate(FenceLevel3,position,rotation);
			}
			if((nameO == "FenceLevel4")||(nameO == "FenceLevel4(Clone)")){
			Instantiate(FenceLevel4,position,rotation);
			}
			if((nameO == "FenceLevel5")||(nameO == "FenceLevel5(Clone)")){
			Instantiate(FenceLevel5,position,rotation);
			}
			if((nameO == "FenceLevel6")||(nameO == "FenceLevel6(Clone)")){
			Instantiate(FenceLevel6,position,rotation);
			}
			if((nameO == "GallowLevel1")||(nameO == "GallowLevel1(Clone)")){
			Instantiate(GallowLevel1,position,rotation);
			}
			if((nameO == "GallowLevel2")||(nameO == "GallowLevel2(Clone)")){
			Instantiate(GallowLevel2,position,rotation);
			}
			if((nameO == "GallowLevel3")||(nameO == "GallowLevel3(Clone)")){
			Instantiate(GallowLevel3,position,rotation);
			}
			if((nameO == "GallowLevel4")||(nameO == "GallowLevel4(Clone)")){
			Instantiate(GallowLevel4,position,rotation);
			}
			if((nameO == "PrisonLevel1")||(nameO == "PrisonLevel1(Clone)")){
			Instantiate(PrisonLevel1,position,rotation);
			}
			if((nameO == "PrisonLevel2")||(nameO == "PrisonLevel2(Clone)")){
			Instantiate(PrisonLevel2,position,rotation);
			}
			if((nameO == "PrisonLevel3")||(nameO == "PrisonLevel3(Clone)")){
			Instantiate(PrisonLevel3,position,rotation);
			}
			// The saved name is spelled "Scarecrow" with a lowercase c, while the prefab fields
			// use ScareCrow. The name must keep the lowercase spelling to match.
			if((nameO == "ScarecrowLevel1")||(nameO == "ScarecrowLevel1(Clone)")){
			Instantiate(ScareCrowLevel1,position,rotation);
			}
			if((nameO == "ScarecrowLevel2")||(nameO == "ScarecrowLevel2(Clone)")){
			Instantiate(ScareCrowLevel2,position,rotation);
			}
			if((nameO == "ScarecrowLevel3")||(nameO == "ScarecrowLevel3(Clone)")){
			Instantiate(ScareCrowLevel3,position,rotation);
			}
			if((nameO == "Teleportation1")||(nameO == "Teleportation1(Clone)")){
			Instantiate(Teleportation1,position,rotation);
			}
			if((nameO == "Teleportation2")||(nameO == "Teleportation2(Clone)")){
			Instantiate(Teleportation2,position,rotation);
			}
			// Tower levels 1 to 6 share one name pattern. Because the names are distinct, the
			// order of the checks (level 5 before level 4) makes no difference to the result.
			if((nameO == "TowerLevel1")||(nameO == "TowerLevel1(Clone)")){
			Instantiate(TowerLevel1,position,rotation);
			}
			if((nameO == "TowerLevel2")||(nameO == "TowerLevel2(Clone)")){
			Instantiate(TowerLevel2,position,rotation);
			}
			if((nameO == "TowerLevel3")||(nameO == "TowerLevel3(Clone)")){
			Instantiate(TowerLevel3,position,rotation);
			}
			if((nameO == "TowerLevel5")||(nameO == "TowerLevel5(Clone)")){
			Instantiate(TowerLevel5,position,rotation);
			}
			if((nameO == "TowerLevel4")||(nameO == "TowerLevel4(Clone)")){
			Instantiate(TowerLevel4,position,rotation);
			}
			if((nameO == "TowerLevel6")||(nameO == "TowerLevel6(Clone)")){
			Instantiate(TowerLevel6,position,rotation);
			}
			// From level 7 up, towers split into Dark, Defence and Forest branches, each with
			// levels 7 to 10.
			if((nameO == "TowerDarkLevel7")||(nameO == "TowerDarkLevel7(Clone)")){
			Instantiate(TowerDarkLevel7,position,rotation);
			}
			if((nameO == "TowerDarkLevel8")||(nameO == "TowerDarkLevel8(Clone)")){
			Instantiate(TowerDarkLevel8,position,rotation);
			}
			if((nameO == "TowerDarkLevel9")||(nameO == "TowerDarkLevel9(Clone)")){
			Instantiate(TowerDarkLevel9,position,rotation);
			}
			if((nameO == "TowerDarkLevel10")||(nameO == "TowerDarkLevel10(Clone)")){
			Instantiate(TowerDarkLevel10,position,rotation);
			}
			if((nameO == "TowerDefenceLevel7")||(nameO == "TowerDefenceLevel7(Clone)")){
			Instantiate(TowerDefenceLevel7,position,rotation);
			}
			if((nameO == "TowerDefenceLevel8")||(nameO == "TowerDefenceLevel8(Clone)")){
			Instantiate(TowerDefenceLevel8,position,rotation);
			}
			if((nameO == "TowerDefenceLevel9")||(nameO == "TowerDefenceLevel9(Clone)")){
			Instantiate(TowerDefenceLevel9,position,rotation);
			}
			if((nameO == "TowerDefenceLevel10")||(nameO == "TowerDefenceLevel10(Clone)")){
			Instantiate(TowerDefenceLevel10,position,rotation);
			}
			if((nameO == "TowerForestLevel7")||(nameO == "TowerForestLevel7(Clone)")){
			Instantiate(TowerForestLevel7,position,rotation);
			}
			if((nameO == "TowerForestLevel8")||(nameO == "TowerForestLevel8(Clone)")){
			Instantiate(TowerForestLevel8,position,rotation);
			}
			if((nameO == "TowerForestLevel9")||(nameO == "TowerForestLevel9(Clone)")){
			Instantiate(TowerForestLevel9,position,rotation);
			}
			if((nameO == "TowerForestLevel10")||(nameO == "TowerForestLevel10(Clone)")){
			Instantiate(TowerForestLevel10,position,rotation);
			}
			if((nameO == "DoubleTLevel1")||(nameO == "DoubleTLevel1(Clone)")){
			Instantiate(DoubleTLevel1,position,rotation);
			}
			// Levels 1 to 6 of the prefab family named WhichHouse.
			if((nameO == "WhichHouseLevel1")||(nameO == "WhichHouseLevel1(Clone)")){
			Instantiate(WhichHouseLevel1,position,rotation);
			}
			if((nameO == "WhichHouseLevel2")||(nameO == "WhichHouseLevel2(Clone)")){
			Instantiate(WhichHouseLevel2,position,rotation);
			}
			if((nameO == "WhichHouseLevel3")||(nameO == "WhichHouseLevel3(Clone)")){
			Instantiate(WhichHouseLevel3,position,rotation);
			}
			if((nameO == "WhichHouseLevel4")||(nameO == "WhichHouseLevel4(Clone)")){
			Instantiate(WhichHouseLevel4,position,rotation);
			}
			if((nameO == "WhichHouseLevel5")||(nameO == "WhichHouseLevel5(Clone)")){
			Instantiate(WhichHouseLevel5,position,rotation);
			}
			if((nameO == "WhichHouseLevel6")||(nameO == "WhichHouseLevel6(Clone)")){
			Instantiate(WhichHouseLevel6,position,rotation);
			}
			// The saved name is spelled "WorkOutPlace" with a capital O, while the prefab fields
			// use WorkoutPlace.
			if((nameO == "WorkOutPlaceLevel1")||(nameO == "WorkOutPlaceLevel1(Clone)")){
			Instantiate(WorkoutPlaceLevel1,position,rotation);
			}
			if((nameO == "WorkOutPlaceLevel2")||(nameO == "WorkOutPlaceLevel2(Clone)")){
			Instantiate(WorkoutPlaceLevel2,position,rotation);
			}
			if((nameO == "WorkOutPlaceLevel3")||(nameO == "WorkOutPlaceLevel3(Clone)")){
			Instantiate(WorkoutPlaceLevel3,position,rotation);
			}
			if((nameO == "WorkOutPlaceLevel4")||(nameO == "WorkOutPlaceLevel4(Clone)")){
			Instantiate(WorkoutPlaceLevel4,position,rotation);
			}
			// Units follow, where the saved name and the prefab field name differ. For example, a
			// record named OgrHammer spawns the Ogr prefab.
			if((nameO == "OgrHammer")||(nameO == "OgrHammer(Clone)")){
			Instantiate(Ogr,position,rotation);
			}
			if((nameO == "OrcArcher")||(nameO == "OrcArcher(Clone)")){
			Instantiate(Archer,position,rotation);
			}
			if((nameO == "Warlord")||(nameO == "Warlord(Clone)")){
			Instantiate(Warlord,position,rotation);
			}
			if((nameO == "DarkTorturer")||(nameO == "DarkTorturer(Clone)")){
			Instantiate(DarkTorturer,position,rotation);
			}
			if((nameO == "TrollGuard")||(nameO == "TrollGuard(Clone)")){
			Instantiate(Troll,position,rotation);
			}
			if((nameO == "OrcGuard")||(nameO == "OrcGuard(Clone)")){
			Instantiate(Orc,position,rotation);
			}
			if((nameO == "Invisiblus")||(nameO == "Invisiblus(Clone)")){
			Instantiate(Invisiblus,position,rotation);
			}
			if((nameO == "ShamanForester")||(nameO == "ShamanForester(Clone)")){
			Instantiate(Shaman,position,rotation);
			}
			if((nameO == "ShamanSpirit")||(nameO == "ShamanSpirit(Clone)")){
			Instantiate(DeadShaman,position,rotation);
			}
			// Farm animals are saved with the "Animal" suffix: CowAnimal, ChickenAnimal,
			// PigAnimal, SheepAnimal and GoatAnimal.
			if((nameO == "CowAnimal")||(nameO == "CowAnimal(Clone)")){
			Instantiate(Cow,position,rotation);
			}
			if((nameO == "ChickenAnimal")||(nameO == "ChickenAnimal(Clone)")){
			Instantiate(Chicken,position,rotation);
			}
			if((nameO == "PigAnimal")||(nameO == "PigAnimal(Clone)")){
			Instantiate(Pig,position,rotation);
			}
			if((nameO == "SheepAnimal")||(nameO == "SheepAnimal(Clone)")){
			Instantiate(Sheep,position,rotation);
			}
			if((nameO == "GoatAnimal")||(nameO == "GoatAnimal(Clone)")){
			Instantiate(Goat,position,rotation);
			}
			// Trees 1 to 15 and TreeAncestor, each spawned from the prefab field of the same name.
			if((nameO == "Tree1")||(nameO == "Tree1(Clone)")){
			Instantiate(Tree1,position,rotation);
			}
			if((nameO == "Tree2")||(nameO == "Tree2(Clone)")){
			Instantiate(Tree2,position,rotation);
			}
			if((nameO == "Tree3")||(nameO == "Tree3(Clone)")){
			Instantiate(Tree3,position,rotation);
			}
			if((nameO == "Tree4")||(nameO == "Tree4(Clone)")){
			Instantiate(Tree4,position,rotation);
			}
			if((nameO == "Tree5")||(nameO == "Tree5(Clone)")){
			Instantiate(Tree5,position,rotation);
			}
			if((nameO == "Tree6")||(nameO == "Tree6(Clone)")){
			Instantiate(Tree6,position,rotation);
			}
			if((nameO == "Tree7")||(nameO == "Tree7(Clone)")){
			Instantiate(Tree7,position,rotation);
			}
			if((nameO == "Tree8")||(nameO == "Tree8(Clone)")){
			Instantiate(Tree8,position,rotation);
			}
			if((nameO == "Tree9")||(nameO == "Tree9(Clone)")){
			Instantiate(Tree9,position,rotation);
			}
			if((nameO == "Tree10")||(nameO == "Tree10(Clone)")){
			Instantiate(Tree10,position,rotation);
			}
			if((nameO == "Tree11")||(nameO == "Tree11(Clone)")){
			Instantiate(Tree11,position,rotation);
			}
			if((nameO == "Tree12")||(nameO == "Tree12(Clone)")){
			Instantiate(Tree12,position,rotation);
			}
			if((nameO == "Tree13")||(nameO == "Tree13(Clone)")){
			Instantiate(Tree13,position,rotation);
			}
			if((nameO == "Tree14")||(nameO == "Tree14(Clone)")){
			Instantiate(Tree14,position,rotation);
			}
			if((nameO == "Tree15")||(nameO == "Tree15(Clone)")){
			Instantiate(Tree15,position,rotation);
			}
			if((nameO == "TreeAncestor")||(nameO == "TreeAncestor(Clone)")){
			Instantiate(TreeAncestor,position,rotation);
			}
			// A saved TornadoEnemyLevel1 is recreated from the tornadoTrap prefab.
			if((nameO == "TornadoEnemyLevel1")||(nameO == "TornadoEnemyLevel1(Clone)")){
			Instantiate(tornadoTrap,position,rotation);
			}
			// The upgraded ogre forms, OgrHammerWarlord and OgrHammerKing, each have their own
			// saved name and prefab.
			if((nameO == "OgrHammerWarlord")||(nameO == "OgrHammerWarlord(Clone)")){
			Instantiate(OgrHammerWarlord,position,rotation);
			}
			if((nameO == "OgrHammerKing")||(nameO == "OgrHammerKing(Clone)")){
			Instantiate(OgrHammerKing,position,rotation);
			}
			// TreeTroll and Trees 17 to 19 are matched after the other trees, but the order has no
			// effect on the result.
			if((nameO == "TreeTroll")||(nameO == "TreeTroll(Clone)")){
			Instantiate(TreeTroll,position,rotation);
			}
			if((nameO == "Tree17")||(nameO == "Tree17(Clone)")){
			Instantiate(Tree17,position,rotation);
			}
			if((nameO == "Tree18")||(nameO == "Tree18(Clone)")){
			Instantiate(Tree18,position,rotation);
			}
			if((nameO == "Tree19")||(nameO == "Tree19(Clone)")){
			Instantiate(Tree19,position,rotation);
			}
			}			
		} else {
				// On a request error, the scene is neither cleared nor rebuilt. Only the message
				// text is set.
				message = "Error"+w.error+"\n";
			}
 	}
}
