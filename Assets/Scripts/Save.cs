/*
 * Saves and restores the forest world's layout as text, and restores the player from a second
 * file. Pressing X collects objects by tag, and SaveGame writes every non-player Alliance,
 * Interactable and Wall object to Save.txt through FileOperations as a name, position and rotation
 * record. When the scene starts, and when V is pressed, LoadPlayer runs first and LoadGame second.
 * LoadGame clears the current non-player objects of those tags, then instantiates a prefab field
 * for each saved name it recognises. Before loading, Start settles which object is playerObject
 * and removes extra player objects, because LoadPlayer writes straight into playerObject.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Holds one prefab reference for each kind of object that can be restored. The mapping from saved
/// name to prefab exists only in LoadGame's chain of string comparisons. A field left unassigned in
/// the Inspector makes Instantiate fail once a record with its name is loaded.
/// </summary>
public class Save : MonoBehaviour {
	/// <summary>
	/// Die Objekte die in der Waldwelt erstellt und zerstört werden - Save.cs ist in der Waldwelt
	/// Hier sind die Arrays für das speichern und laden anderer Objekte
	/// </summary>
	public GameObject[] objects;
	/// <summary>
	/// Refilled from its tag on every X press, just before SaveGame runs. SaveGame reads this array
	/// together with interactableObjects and wallObjects, so a save reflects the scene at the
	/// moment of the last X press, not at the moment of writing.
	/// </summary>
	public GameObject[] alliObjects;
	public GameObject[] enemyObjects;
	/// <summary>
	/// Wall records follow the Alliance and Interactable records in the file. LoadGame handles each
	/// record on its own, so the order of the groups does not change what gets rebuilt.
	/// </summary>
	public GameObject[] wallObjects;
	public GameObject[] interactableObjects;
	public GameObject[] prisonerObjects;
	public GameObject[] deadWallsObjects;
	public string SaveString;
	/// <summary>
	/// Raw Save.txt text from the last LoadGame call, before it is split into ';' records.
	/// </summary>
	public string LoadString;
	/// <summary>
	/// Raw SavePlayer.txt text from the last LoadPlayer call, before it is split on ','.
	/// </summary>
	public string LoadPlayerString;
	public GameObject[] objects_;
	/// <summary>
	/// Building prefabs. LoadGame instantiates one when a saved name equals the quoted name in its
	/// chain, with or without the "(Clone)" suffix.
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
	/// Unit prefabs. The saved names they are matched by differ from these field names, for example
	/// "OgrHammer" loads Ogr, "OrcArcher" loads Archer and "TrollGuard" loads Troll.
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
	/// <summary>
	/// Farm animal prefabs, matched by saved names ending in "Animal", such as "CowAnimal" for Cow.
	/// </summary>
	public GameObject Cow;
	public GameObject Chicken;
	public GameObject Sheep;
	public GameObject Goat;
	public GameObject Pig;
	/// <summary>
	/// Tree prefabs, matched by the saved names "Tree1" to "Tree15".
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
	/// <summary>
	/// The player instance that LoadPlayer moves and fills. Start sets it from the object named
	/// "Player" or "Player(Clone)". When no player-named object is found, it keeps whatever the
	/// Inspector assigned.
	/// </summary>
	public GameObject playerObject;
	/// <summary>
	/// Number of Alliance objects whose name contains "Player", counted once in Start. It is reset
	/// to 0 only in the branch for more than one player.
	/// </summary>
	public int playerCounter;
	/// <summary>
	/// Text fields from SavePlayer.txt, one per comma-separated value. They stay strings until
	/// LoadPlayer converts the position, rotation and counters.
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
	public int testLength;
	/// <summary>
	/// Records from the last Save.txt split, kept in a public field so they can be viewed.
	/// </summary>
	public string[] testString;
	
	/// <summary>
	/// Runs once when the scene starts. It first resolves playerObject, then loads the player, then
	/// the world. That order matters because LoadGame spares player-named objects, so the player
	/// LoadPlayer has just placed survives the clear.
	/// </summary>
	void Start () {
		// Contains matches "Player(Clone)" as well as "Player", so spawned copies are counted too.
		foreach (GameObject name in GameObject.FindGameObjectsWithTag("Alliance"))
		{
			if(name.name.Contains("Player")){
				playerCounter++;
			}
		}
		// With a single player, the object named exactly "Player" is preferred over a clone. If
		// neither name exists, playerObject is left unchanged.
		if(playerCounter == 1){
			if(GameObject.Find("Player")){
				playerObject = GameObject.Find("Player");
			} else if(GameObject.Find("Player(Clone)")){
				playerObject = GameObject.Find("Player(Clone)");
			}
		}
		// With several players, only those whose WorldLocation.wasNotOnMWFT flag is true survive
		// the loop below.
		if(playerCounter > 1){
			foreach (GameObject name in GameObject.FindGameObjectsWithTag("Alliance"))
			{
			if(name.name.Contains("Player")){
				// Every player-named object needs a WorldLocation component; GetComponent returns
				// null otherwise, and reading the flag then throws. Objects whose flag is true
				// take the empty branch and are kept.
				if(name.GetComponent<WorldLocation>().wasNotOnMWFT){
				
				} else {
					// DestroyImmediate removes the object at once, so GameObject.Find below cannot
					// return it. Destroy would defer removal to the end of the frame, and Find
					// could still pick up a copy being removed.
					DestroyImmediate(name);
				}
			}
			}
			if(GameObject.Find("Player")){
				playerObject = GameObject.Find("Player");
			} else if(GameObject.Find("Player(Clone)")){
				playerObject = GameObject.Find("Player(Clone)");
			}
			// The kept player's flag is set to false, which is the value the loop above destroys
			// when several players are present again.
			playerObject.GetComponent<WorldLocation>().wasNotOnMWFT = false;
			playerCounter = 0;
		}
		// Player first, then world. If LoadPlayer throws on a short or malformed SavePlayer.txt,
		// Start stops there and LoadGame does not run.
		LoadPlayer();
		LoadGame();
	}
	
	/// <summary>
	/// Polls the keyboard every frame. X snapshots the tagged objects and saves; V reloads the
	/// player and then the world.
	/// </summary>
	void Update () {
		if(Input.GetKeyDown (KeyCode.X)) {
			// The tag arrays are refreshed immediately before saving, so objects created or
			// destroyed since the last press are included or left out correctly.
			alliObjects = GameObject.FindGameObjectsWithTag("Alliance");
			enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
			wallObjects = GameObject.FindGameObjectsWithTag("Wall");
			interactableObjects = GameObject.FindGameObjectsWithTag("Interactable");
			prisonerObjects = GameObject.FindGameObjectsWithTag("Prisoner");
			deadWallsObjects = GameObject.FindGameObjectsWithTag("DeadWall");
			SaveGame();}
		if(Input.GetKeyDown (KeyCode.V)) {
			// Same order as Start. An exception in LoadPlayer ends this Update call before
			// LoadGame starts.
			LoadPlayer();
			LoadGame();}
	}
	
	/// <summary>
	/// Builds the whole save as one string and passes it to FileOperations.WriteToFile in a single
	/// call. Each record has the form name,x|y|z|,x|y|z|w|; and every number ends with '|'. For
	/// example, a tree at (1.5, 0, -2) turned 90° about Y becomes
	/// "Tree3(Clone),1.5|0|-2|,0|0.7071068|0|0.7071068|;".
	/// </summary>
	private void SaveGame()
	{
		// Concatenating inside the loops copies the growing text every time, so saving time grows
		// roughly with the square of the object count.
		string str = string.Empty;
		for(int k = 0; k < alliObjects.Length; k++){
			// Player-named objects are skipped. On load the player's position comes from
			// SavePlayer.txt, and LoadGame has no branch for a player name.
			if(alliObjects[k].name.Contains ("Player")){
				continue;
			} else {
			// Numbers are turned into text with the invariant culture, so the decimal separator is
			// always a point. The ',' and ';' separators therefore need object names without ',' or ';'.
			str += (alliObjects[k].name + "," + FormatFloat(alliObjects[k].transform.position.x) + "|" + FormatFloat(alliObjects[k].transform.position.y) + "|" + FormatFloat(alliObjects[k].transform.position.z) + "|," + FormatFloat(alliObjects[k].transform.rotation.x) + "|" + FormatFloat(alliObjects[k].transform.rotation.y) + "|" + FormatFloat(alliObjects[k].transform.rotation.z) + "|" + FormatFloat(alliObjects[k].transform.rotation.w) + "|;");
			}
		}
		// Interactable objects use the same record format, with no player filter.
		for(int i = 0; i < interactableObjects.Length; i++){
			str += (interactableObjects[i].name + "," + FormatFloat(interactableObjects[i].transform.position.x) + "|" + FormatFloat(interactableObjects[i].transform.position.y) + "|" + FormatFloat(interactableObjects[i].transform.position.z) + "|," + FormatFloat(interactableObjects[i].transform.rotation.x) + "|" + FormatFloat(interactableObjects[i].transform.rotation.y) + "|" + FormatFloat(interactableObjects[i].transform.rotation.z) + "|" + FormatFloat(interactableObjects[i].transform.rotation.w) + "|;");
		}
		// Wall objects are written last, in the same format.
		for(int m = 0; m < wallObjects.Length; m++){
			str += (wallObjects[m].name + "," + FormatFloat(wallObjects[m].transform.position.x) + "|" + FormatFloat(wallObjects[m].transform.position.y) + "|" + FormatFloat(wallObjects[m].transform.position.z) + "|," + FormatFloat(wallObjects[m].transform.rotation.x) + "|" + FormatFloat(wallObjects[m].transform.rotation.y) + "|" + FormatFloat(wallObjects[m].transform.rotation.z) + "|" + FormatFloat(wallObjects[m].transform.rotation.w) + "|;");
		}
		// The final ';' leaves one empty record after splitting, which LoadGame's field-count
		// check skips.
		FileOperations.WriteToFile("Save.txt", str);
	}

	private static string FormatFloat(float value)
	{
		// LoadGame and LoadPlayer parse position and rotation with the same invariant culture, so
		// the text round-trips regardless of the machine's regional settings.
		return value.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Rebuilds the world from Save.txt. It first clears the kinds of objects a save covers, then
	/// parses each record's position and rotation and instantiates the prefab whose name matches.
	/// Records with unknown names create nothing.
	/// </summary>
	private void LoadGame()
	{
		// What ReadFile returns for a missing file is decided inside FileOperations; the code
		// below calls Split on the result directly.
		LoadString = FileOperations.ReadFile("Save.txt");
		// Any string instance fails Equals(null), so the clear runs for every text returned, even
		// an empty one. An empty Save.txt therefore leaves only player-named Alliance objects and
		// objects with other tags.
		if(!LoadString.Equals(null)){
			foreach (GameObject name in GameObject.FindGameObjectsWithTag("Alliance"))
			{
				// Player-named Alliance objects are kept because LoadPlayer has already positioned
				// the player.
				if(name.name.Contains ("Player")){
				} else {
					// Destroy is deferred to the end of the frame. The old objects still exist
					// while the new ones are instantiated below, and they are gone before the next
					// frame.
					Destroy(name);
				}
			}
			foreach (GameObject name in GameObject.FindGameObjectsWithTag("Interactable"))
			{
				Destroy(name);
			}
			foreach (GameObject name in GameObject.FindGameObjectsWithTag("Wall"))
			{
				Destroy(name);
			}
		}
		
		// Splitting on ';' gives one empty string after the final separator. An empty file gives a
		// single empty string.
		string[] str = LoadString.Split(';');
		testString = str;
		for(int i = 0; i < str.Length; i++){
			string[] w = str[i].Split(',');
			// "".Split(',') yields one element, so empty records are skipped here. A record that
			// has three fields but too few '|' values passes this check and throws
			// IndexOutOfRangeException when c or d is indexed.
			if(w.Length < 3){
				continue;
			}
			string a = w[0].ToString();
			string posString = w[1].ToString();
			string rotString = w[2].ToString();
			string b= a;
			// Because every value ends with '|', c and d each carry an empty last element. Only
			// indexes 0–2 and 0–3 are read, so that element is ignored.
			string[] c = posString.Split('|');
			string[] d = rotString.Split('|');
			Vector3 locVector;
			// Text that is not a number makes Convert.ToSingle throw. The load then stops, and the
			// records after it are not instantiated, although the clear has already happened.
			locVector.x = System.Convert.ToSingle(c[0], CultureInfo.InvariantCulture);
			locVector.y = System.Convert.ToSingle(c[1], CultureInfo.InvariantCulture);
			locVector.z = System.Convert.ToSingle(c[2], CultureInfo.InvariantCulture);
			// The components are copied as saved, without normalising. They came from a
			// transform's rotation, so they form a unit quaternion apart from rounding in the
			// text.
			Quaternion rotQuat;
			rotQuat.x = System.Convert.ToSingle(d[0], CultureInfo.InvariantCulture);
			rotQuat.y = System.Convert.ToSingle(d[1], CultureInfo.InvariantCulture);
			rotQuat.z = System.Convert.ToSingle(d[2], CultureInfo.InvariantCulture);
			rotQuat.w = System.Convert.ToSingle(d[3], CultureInfo.InvariantCulture);
			// Each saved name is compared with the bare prefab name and with that name plus
			// "(Clone)", the suffix Unity gives to instantiated copies. Rebuilt objects are
			// themselves clones named "X(Clone)", so a name stays the same across repeated save
			// and load cycles. The ifs are independent, not else-if, but the quoted names are
			// distinct, so at most one matches.
			if(b == "ForesterHouseLevel1" || b == "ForesterHouseLevel1(Clone)"){
				Instantiate(foresterHouseLevel1, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel2" || b == "ForesterHouseLevel2(Clone)"){
				Instantiate(foresterHouseLevel2, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel3" || b == "ForesterHouseLevel3(Clone)"){
				Instantiate(foresterHouseLevel3, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel4" || b == "ForesterHouseLevel4(Clone)"){
				Instantiate(foresterHouseLevel4, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel5" || b == "ForesterHouseLevel5(Clone)"){
				Instantiate(foresterHouseLevel5, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel6" || b == "ForesterHouseLevel6(Clone)"){
				Instantiate(foresterHouseLevel6, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel7" || b == "ForesterHouseLevel7(Clone)"){
				Instantiate(foresterHouseLevel7, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel8" || b == "ForesterHouseLevel8(Clone)"){
				Instantiate(foresterHouseLevel8, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevel9" || b == "ForesterHouseLevel9(Clone)"){
				Instantiate(foresterHouseLevel9, locVector, rotQuat);
			}
			if(b == "ForesterHouseLevelTen" || b == "ForesterHouseLevelTen(Clone)"){
				Instantiate(foresterHouseLevelTen, locVector, rotQuat);
			}
			if(b == "ForesterHouseDarkLevel11" || b == "ForesterHouseDarkLevel11(Clone)"){
				Instantiate(foresterHouseDarkLevel11, locVector, rotQuat);
			}
			if(b == "ForesterHouseDefenceLevel11" || b == "ForesterHouseDefenceLevel11(Clone)"){
				Instantiate(foresterHouseDefenceLevel11, locVector, rotQuat);
			}
			if(b == "ForesterHouseEcoLevel11" || b == "ForesterHouseEcoLevel11(Clone)"){
				Instantiate(foresterHouseEcoLevel11, locVector, rotQuat);
			}
			if(b == "ForesterHouseForestLevel11" || b == "ForesterHouseForestLevel11(Clone)"){
				Instantiate(foresterHouseForestLevel11, locVector, rotQuat);
			}
			
			//OgrHouses
			if(b == "OgrHouseLevel1" || b == "OgrHouseLevel1(Clone)"){
				Instantiate(OgrHouseLevel1, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel2" || b == "OgrHouseLevel2(Clone)"){
				Instantiate(OgrHouseLevel2, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel3" || b == "OgrHouseLevel3(Clone)"){
				Instantiate(OgrHouseLevel3, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel4" || b == "OgrHouseLevel4(Clone)"){
				Instantiate(OgrHouseLevel4, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel5" || b == "OgrHouseLevel5(Clone)"){
				Instantiate(OgrHouseLevel5, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel6" || b == "OgrHouseLevel6(Clone)"){
				Instantiate(OgrHouseLevel6, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel7" || b == "OgrHouseLevel7(Clone)"){
				Instantiate(OgrHouseLevel7, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel8" || b == "OgrHouseLevel8(Clone)"){
				Instantiate(OgrHouseLevel8, locVector, rotQuat);
			}
			if(b == "OgrHouseLevel9" || b == "OgrHouseLevel9(Clone)"){
				Instantiate(OgrHouseLevel9, locVector, rotQuat);
			}
			if(b == "OgrHouseLevelTen" || b == "OgrHouseLevelTen(Clone)"){
				Instantiate(OgrHouseLevelTen, locVector, rotQuat);
			}
			
			//Others
			if(b == "WellLevel1" || b == "WellLevel1(Clone)"){
				Instantiate(WellLevel1, locVector, rotQuat);
			}
			if(b == "WellLevel2" || b == "WellLevel2(Clone)"){
				Instantiate(WellLevel2, locVector, rotQuat);
			}
			if(b == "WellLevel3" || b == "WellLevel3(Clone)"){
				Instantiate(WellLevel3, locVector, rotQuat);
			}
			if(b == "FountainLevel1" || b == "FountainLevel1(Clone)"){
				Instantiate(FountainLevel1, locVector, rotQuat);
			}
			if(b == "FountainLevel2" || b == "FountainLevel2(Clone)"){
				Instantiate(FountainLevel2, locVector, rotQuat);
			}
			if(b == "FountainLevel3" || b == "FountainLevel3(Clone)"){
				Instantiate(FountainLevel3, locVector, rotQuat);
			}
			if(b == "GroundCataLevel1" || b == "GroundCataLevel1(Clone)"){
				Instantiate(GroundCataLevel1, locVector, rotQuat);
			}
			if(b == "GroundCataLevel2" || b == "GroundCataLevel2(Clone)"){
				Instantiate(GroundCataLevel2, locVector, rotQuat);
			}
			if(b == "GroundCataLevel3" || b == "GroundCataLevel3(Clone)"){
				Instantiate(GroundCataLevel3, locVector, rotQuat);
			}
			if(b == "GroundCataLevel4" || b == "GroundCataLevel4(Clone)"){
				Instantiate(GroundCataLevel4, locVector, rotQuat);
			}
			if(b == "GroundCataLevel5" || b == "GroundCataLevel5(Clone)"){
				Instantiate(GroundCataLevel5, locVector, rotQuat);
			}
			if(b == "GroundCataLevel6" || b == "GroundCataLevel6(Clone)"){
				Instantiate(GroundCataLevel6, locVector, rotQuat);
			}
			if(b == "FenceLevel1" || b == "FenceLevel1(Clone)"){
				Instantiate(FenceLevel1, locVector, rotQuat);
			}
			if(b == "FenceLevel2" || b == "FenceLevel2(Clone)"){
				Instantiate(FenceLevel2, locVector, rotQuat);
			}
			if(b == "FenceLevel3" || b == "FenceLevel3(Clone)"){
				Instantiate(FenceLevel3, locVector, rotQuat);
			}
			if(b == "FenceLevel4" || b == "FenceLevel4(Clone)"){
				Instantiate(FenceLevel4, locVector, rotQuat);
			}
			if(b == "FenceLevel5" || b == "FenceLevel5(Clone)"){
				Instantiate(FenceLevel5, locVector, rotQuat);
			}
			if(b == "FenceLevel6" || b == "FenceLevel6(Clone)"){
				Instantiate(FenceLevel6, locVector, rotQuat);
			}
			if(b == "GallowLevel1" || b == "GallowLevel1(Clone)"){
				Instantiate(GallowLevel1, locVector, rotQuat);
			}
			if(b == "GallowLevel2" || b == "GallowLevel2(Clone)"){
				Instantiate(GallowLevel2, locVector, rotQuat);
			}
			if(b == "GallowLevel3" || b == "GallowLevel3(Clone)"){
				Instantiate(GallowLevel3, locVector, rotQuat);
			}
			if(b == "GallowLevel4" || b == "GallowLevel4(Clone)"){
				Instantiate(GallowLevel4, locVector, rotQuat);
			}
			if(b == "PrisonLevel1" || b == "PrisonLevel1(Clone)"){
				Instantiate(PrisonLevel1, locVector, rotQuat);
			}
			if(b == "PrisonLevel2" || b == "PrisonLevel2(Clone)"){
				Instantiate(PrisonLevel2, locVector, rotQuat);
			}
			if(b == "PrisonLevel3" || b == "PrisonLevel3(Clone)"){
				Instantiate(PrisonLevel3, locVector, rotQuat);
			}
			// The quoted spelling "Scarecrow" differs from the field ScareCrowLevel1. The match is
			// against the object's saved name, so the prefab must be named with the quoted
			// spelling.
			if(b == "ScarecrowLevel1" || b == "ScarecrowLevel1(Clone)"){
				Instantiate(ScareCrowLevel1, locVector, rotQuat);
			}
			if(b == "ScarecrowLevel2" || b == "ScarecrowLevel2(Clone)"){
				Instantiate(ScareCrowLevel2, locVector, rotQuat);
			}
			if(b == "ScarecrowLevel3" || b == "ScarecrowLevel3(Clone)"){
				Instantiate(ScareCrowLevel3, locVector, rotQuat);
			}
			if(b == "Teleportation1" || b == "Teleportation1(Clone)"){
				Instantiate(Teleportation1, locVector, rotQuat);
			}
			if(b == "Teleportation2" || b == "Teleportation2(Clone)"){
				Instantiate(Teleportation2, locVector, rotQuat);
			}
			if(b == "TowerLevel1" || b == "TowerLevel1(Clone)"){
				Instantiate(TowerLevel1, locVector, rotQuat);
			}
			if(b == "TowerLevel2" || b == "TowerLevel2(Clone)"){
				Instantiate(TowerLevel2, locVector, rotQuat);
			}
			if(b == "TowerLevel3" || b == "TowerLevel3(Clone)"){
				Instantiate(TowerLevel3, locVector, rotQuat);
			}
			// Level 5 is tested before level 4. The order makes no difference, because only one
			// name can match.
			if(b == "TowerLevel5" || b == "TowerLevel5(Clone)"){
				Instantiate(TowerLevel5, locVector, rotQuat);
			}
			if(b == "TowerLevel4" || b == "TowerLevel4(Clone)"){
				Instantiate(TowerLevel4, locVector, rotQuat);
			}
			if(b == "TowerLevel6" || b == "TowerLevel6(Clone)"){
				Instantiate(TowerLevel6, locVector, rotQuat);
			}
			if(b == "TowerDarkLevel7" || b == "TowerDarkLevel7(Clone)"){
				Instantiate(TowerDarkLevel7, locVector, rotQuat);
			}
			if(b == "TowerDarkLevel8" || b == "TowerDarkLevel8(Clone)"){
				Instantiate(TowerDarkLevel8, locVector, rotQuat);
			}
			if(b == "TowerDarkLevel9" || b == "TowerDarkLevel9(Clone)"){
				Instantiate(TowerDarkLevel9, locVector, rotQuat);
			}
			if(b == "TowerDarkLevel10" || b == "TowerDarkLevel10(Clone)"){
				Instantiate(TowerDarkLevel10, locVector, rotQuat);
			}
			if(b == "TowerDefenceLevel7" || b == "TowerDefenceLevel7(Clone)"){
				Instantiate(TowerDefenceLevel7, locVector, rotQuat);
			}
			if(b == "TowerDefenceLevel8" || b == "TowerDefenceLevel8(Clone)"){
				Instantiate(TowerDefenceLevel8, locVector, rotQuat);
			}
			if(b == "TowerDefenceLevel9" || b == "TowerDefenceLevel9(Clone)"){
				Instantiate(TowerDefenceLevel9, locVector, rotQuat);
			}
			if(b == "TowerDefenceLevel10" || b == "TowerDefenceLevel10(Clone)"){
				Instantiate(TowerDefenceLevel10, locVector, rotQuat);
			}
			if(b == "TowerForestLevel7" || b == "TowerForestLevel7(Clone)"){
				Instantiate(TowerForestLevel7, locVector, rotQuat);
			}
			if(b == "TowerForestLevel8" || b == "TowerForestLevel8(Clone)"){
				Instantiate(TowerForestLevel8, locVector, rotQuat);
			}
			if(b == "TowerForestLevel9" || b == "TowerForestLevel9(Clone)"){
				Instantiate(TowerForestLevel9, locVector, rotQuat);
			}
			if(b == "TowerForestLevel10" || b == "TowerForestLevel10(Clone)"){
				Instantiate(TowerForestLevel10, locVector, rotQuat);
			}
			if(b == "DoubleTLevel1" || b == "DoubleTLevel1(Clone)"){
				Instantiate(DoubleTLevel1, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel1" || b == "WhichHouseLevel1(Clone)"){
				Instantiate(WhichHouseLevel1, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel2" || b == "WhichHouseLevel2(Clone)"){
				Instantiate(WhichHouseLevel2, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel3" || b == "WhichHouseLevel3(Clone)"){
				Instantiate(WhichHouseLevel3, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel4" || b == "WhichHouseLevel4(Clone)"){
				Instantiate(WhichHouseLevel4, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel5" || b == "WhichHouseLevel5(Clone)"){
				Instantiate(WhichHouseLevel5, locVector, rotQuat);
			}
			if(b == "WhichHouseLevel6" || b == "WhichHouseLevel6(Clone)"){
				Instantiate(WhichHouseLevel6, locVector, rotQuat);
			}
			// The saved name is spelled "WorkOut", while the fields are spelled "Workout".
			if(b == "WorkOutPlaceLevel1" || b == "WorkOutPlaceLevel1(Clone)"){
				Instantiate(WorkoutPlaceLevel1, locVector, rotQuat);
			}
			if(b == "WorkOutPlaceLevel2" || b == "WorkOutPlaceLevel2(Clone)"){
				Instantiate(WorkoutPlaceLevel2, locVector, rotQuat);
			}
			if(b == "WorkOutPlaceLevel3" || b == "WorkOutPlaceLevel3(Clone)"){
				Instantiate(WorkoutPlaceLevel3, locVector, rotQuat);
			}
			if(b == "WorkOutPlaceLevel4" || b == "WorkOutPlaceLevel4(Clone)"){
				Instantiate(WorkoutPlaceLevel4, locVector, rotQuat);
			}
			
			//Enemies
			if(b == "OgrHammer" || b == "OgrHammer(Clone)"){
				// SaveGame writes only Alliance, Interactable and Wall objects. These enemy
				// branches therefore fire only for records of objects that carried one of those
				// tags when saved.
				Instantiate(Ogr, locVector, rotQuat);
			}
			if(b == "OrcArcher" || b == "OrcArcher(Clone)"){
				Instantiate(Archer, locVector, rotQuat);
			}
			if(b == "Warlord" || b == "Warlord(Clone)"){
				Instantiate(Warlord, locVector, rotQuat);
			}
			if(b == "DarkTorturer" || b == "DarkTorturer(Clone)"){
				Instantiate(DarkTorturer, locVector, rotQuat);
			}
			
			//Allis
			if(b == "TrollGuard" || b == "TrollGuard(Clone)"){
				// Guard names map to the Troll and Orc prefab fields.
				Instantiate(Troll, locVector, rotQuat);
			}
			if(b == "OrcGuard" || b == "OrcGuard(Clone)"){
				Instantiate(Orc, locVector, rotQuat);
			}
			// Matched by the same name the field uses, plus the clone suffix.
			if(b=="Invisiblus" || b == "Invisiblus(Clone)"){
				Instantiate(Invisiblus, locVector, rotQuat);
			}
			// "ShamanForester" loads the Shaman prefab and "ShamanSpirit" loads the DeadShaman
			// prefab.
			if(b=="ShamanForester" || b == "ShamanForester(Clone)"){
				Instantiate(Shaman, locVector, rotQuat);
			}
			if(b=="ShamanSpirit" || b == "ShamanSpirit(Clone)"){
				Instantiate(DeadShaman, locVector, rotQuat);
			}
			// Farm animals are rebuilt only if they were tagged Alliance, Interactable or Wall
			// when saved.
			if(b=="CowAnimal" || b == "CowAnimal(Clone)"){
				Instantiate(Cow, locVector, rotQuat);
			}
			if(b=="ChickenAnimal" || b == "ChickenAnimal(Clone)"){
				Instantiate(Chicken, locVector, rotQuat);
			}
			if(b=="PigAnimal" || b == "PigAnimal(Clone)"){
				Instantiate(Pig, locVector, rotQuat);
			}
			if(b=="SheepAnimal" || b == "SheepAnimal(Clone)"){
				Instantiate(Sheep, locVector, rotQuat);
			}
			if(b=="GoatAnimal" || b == "GoatAnimal(Clone)"){
				Instantiate(Goat, locVector, rotQuat);
			}
			
			//trees
			if(b=="Tree1" || b == "Tree1(Clone)"){
				// A tree is saved, and removed by the clear above, only when it carries the
				// Alliance, Interactable or Wall tag.
				Instantiate(Tree1, locVector, rotQuat);
			}
			if(b=="Tree2" || b == "Tree2(Clone)"){
				Instantiate(Tree2, locVector, rotQuat);
			}
			if(b=="Tree3" || b == "Tree3(Clone)"){
				Instantiate(Tree3, locVector, rotQuat);
			}
			if(b=="Tree4" || b == "Tree4(Clone)"){
				Instantiate(Tree4, locVector, rotQuat);
			}
			if(b=="Tree5" || b == "Tree5(Clone)"){
				Instantiate(Tree5, locVector, rotQuat);
			}
			if(b=="Tree6" || b == "Tree6(Clone)"){
				Instantiate(Tree6, locVector, rotQuat);
			}
			if(b=="Tree7" || b == "Tree7(Clone)"){
				Instantiate(Tree7, locVector, rotQuat);
			}
			if(b=="Tree8" || b == "Tree8(Clone)"){
				Instantiate(Tree8, locVector, rotQuat);
			}
			if(b=="Tree9" || b == "Tree9(Clone)"){
				Instantiate(Tree9, locVector, rotQuat);
			}
			if(b=="Tree10" || b == "Tree10(Clone)"){
				Instantiate(Tree10, locVector, rotQuat);
			}
			if(b=="Tree11" || b == "Tree11(Clone)"){
				Instantiate(Tree11, locVector, rotQuat);
			}
			if(b=="Tree12" || b == "Tree12(Clone)"){
				Instantiate(Tree12, locVector, rotQuat);
			}
			if(b=="Tree13" || b == "Tree13(Clone)"){
				Instantiate(Tree13, locVector, rotQuat);
			}
			if(b=="Tree14" || b == "Tree14(Clone)"){
				Instantiate(Tree14, locVector, rotQuat);
			}
			if(b=="Tree15" || b == "Tree15(Clone)"){
				Instantiate(Tree15, locVector, rotQuat);
			}
		}
	}
	
	/// <summary>
	/// Reads one comma-separated line from SavePlayer.txt, puts the player back where it was saved
	/// and copies its counters onto the player's CToJS component.
	/// </summary>
	private void LoadPlayer()
	{
		// The expected layout is name, x|y|z, x|y|z|w, then seventeen counters in the order read
		// below. A line with fewer than twenty comma fields throws IndexOutOfRangeException before
		// playerObject is touched. Calling Split on a null result would throw as well.
		LoadPlayerString = FileOperations.ReadFile("SavePlayer.txt");
		string[] w = LoadPlayerString.Split(',');
		nameO = w[0].ToString();
		posO = w[1].ToString();
		rotO = w[2].ToString();
		levelO = w[3].ToString();
		expO = w[4].ToString();
		healthO = w[5].ToString();
		manaO = w[6].ToString();
		goldO = w[7].ToString();
		woodO = w[8].ToString();
		moneyO = w[9].ToString();
		kristallO = w[10].ToString();
		// The file puts keeper before deadShaman and shaman, and trees before building, unlike the
		// declaration order of the fields. The index, not the field order, defines the format.
		keeperCounterO = w[11].ToString();
		deadShamanCounterO = w[12].ToString();
		shamanCounterO = w[13].ToString();
		farmAnimalCounterO = w[14].ToString();
		treesCounterO = w[15].ToString();
		buildingCounterO = w[16].ToString();
		specialsCounterO = w[17].ToString();
		fencesCounterO = w[18].ToString();
		waveCounterO = w[19].ToString();
		
			// Position and rotation are parsed with the invariant culture, matching SaveGame's
			// records.
			string[] PosStr = posO.Split('|');
			string[] RotStr = rotO.Split('|');
			Vector3 locVector;
			locVector.x = System.Convert.ToSingle(PosStr[0], CultureInfo.InvariantCulture);
			locVector.y = System.Convert.ToSingle(PosStr[1], CultureInfo.InvariantCulture);
			locVector.z = System.Convert.ToSingle(PosStr[2], CultureInfo.InvariantCulture);
			Quaternion rotQuat;
			rotQuat.x = System.Convert.ToSingle(RotStr[0], CultureInfo.InvariantCulture);
			rotQuat.y = System.Convert.ToSingle(RotStr[1], CultureInfo.InvariantCulture);
			rotQuat.z = System.Convert.ToSingle(RotStr[2], CultureInfo.InvariantCulture);
			rotQuat.w = System.Convert.ToSingle(RotStr[3], CultureInfo.InvariantCulture);
			// Assigning the transform directly moves and turns the player at once. playerObject
			// must be set at this point; when Start found no player-named object, it still holds
			// its Inspector value.
			playerObject.transform.position = locVector;
			playerObject.transform.rotation = rotQuat;
			// Counters are parsed as floats with the current culture, unlike the position, and
			// then cast to int, which truncates toward zero. Under a culture with a point as
			// decimal separator, "12.9" gives 12 and "-3.7" gives -3. GetComponent runs again on
			// each line, and a player without CToJS throws on the first one.
			playerObject.GetComponent<CToJS>().levelC = (int)System.Convert.ToSingle(levelO);
			playerObject.GetComponent<CToJS>().expC = (int)System.Convert.ToSingle(expO);
			playerObject.GetComponent<CToJS>().healthC = (int)System.Convert.ToSingle(healthO);
			playerObject.GetComponent<CToJS>().manaC = (int)System.Convert.ToSingle(manaO);
			playerObject.GetComponent<CToJS>().goldC = (int)System.Convert.ToSingle(goldO);
			playerObject.GetComponent<CToJS>().woodC = (int)System.Convert.ToSingle(woodO);
			playerObject.GetComponent<CToJS>().moneyC = (int)System.Convert.ToSingle(moneyO);
			playerObject.GetComponent<CToJS>().kristallC = (int)System.Convert.ToSingle(kristallO);
			// The value in shamanCounterO is written to schamanCounterC, spelled with "sch" on the
			// component.
			playerObject.GetComponent<CToJS>().schamanCounterC = (int)System.Convert.ToSingle(shamanCounterO);
			playerObject.GetComponent<CToJS>().deadShamanCounterC = (int)System.Convert.ToSingle(deadShamanCounterO);
			playerObject.GetComponent<CToJS>().keeperCounterC = (int)System.Convert.ToSingle(keeperCounterO);
			playerObject.GetComponent<CToJS>().farmAnimalCounterC = (int)System.Convert.ToSingle(farmAnimalCounterO);
			// buildingCounterO feeds buildingsCounterC, with a plural name on the component.
			playerObject.GetComponent<CToJS>().buildingsCounterC = (int)System.Convert.ToSingle(buildingCounterO);
			playerObject.GetComponent<CToJS>().specialsCounterC = (int)System.Convert.ToSingle(specialsCounterO);
			playerObject.GetComponent<CToJS>().treesCounterC = (int)System.Convert.ToSingle(treesCounterO);
			playerObject.GetComponent<CToJS>().fencesCounterC = (int)System.Convert.ToSingle(fencesCounterO);
			// waveCounterO comes from the twentieth field, the last one this method reads; any
			// further fields in the line are ignored.
			playerObject.GetComponent<CToJS>().waveCounterC = (int)System.Convert.ToSingle(waveCounterO);
	}
}
