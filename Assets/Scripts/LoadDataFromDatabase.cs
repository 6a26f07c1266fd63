/*
 * Saves the placed objects of a scene to a text file and rebuilds them from it, and restores the
 * player's transform and stats from a second file. Start first settles on one player object and
 * destroys surplus copies, then calls LoadPlayer and LoadGame in that order. Pressing X snapshots
 * tagged objects into the public arrays, and SaveGame turns the Alliance, Interactable and Wall
 * snapshots into ';'-separated records. Pressing V reloads. LoadGame clears those three tags,
 * sparing Alliance objects whose name contains "Player", then instantiates a prefab field for each
 * record whose name it recognizes. playerObject must be set before LoadPlayer runs, and the arrays
 * must be filled before SaveGame runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Globalization;

//Writes each object like: Object,Positionx1|Positiony1|Positionz1|,Rotationx1|Rotationy1|Rotationz1|Rotationw1|;Object2... into Save.txt
//Reverses the process, adds object, sets position and rotation where it was saved 





public class LoadDataFromDatabase : MonoBehaviour {

    public GameObject[] objects;

    /// <summary>
    /// Snapshot of active Alliance-tagged objects, refreshed only when X is pressed. SaveGame reads
    /// it as it stands, so before the first X press it holds whatever the Inspector assigned.
    /// </summary>
    public GameObject[] alliObjects;
    /// <summary>
    /// Filled on X like the other arrays, but SaveGame writes only the alliance, interactable and
    /// wall snapshots into the save text.
    /// </summary>
    public GameObject[] enemyObjects;
    /// <summary>
    /// Third group written by SaveGame, so wall records follow the alliance and interactable
    /// records in Save.txt.
    /// </summary>
    public GameObject[] wallObjects;
    /// <summary>
    /// Second group written by SaveGame. Unlike the alliance group, every entry is written with no
    /// name filter.
    /// </summary>
    public GameObject[] interactableObjects;
    /// <summary>
    /// Filled on X together with deadWallsObjects below. Neither array is written into Save.txt by
    /// SaveGame.
    /// </summary>
    public GameObject[] prisonerObjects;
    public GameObject[] deadWallsObjects;

    public string SaveString;

    /// <summary>
    /// Full text of Save.txt from the latest LoadGame call. LoadGame splits it into ';' records,
    /// then each record into ',' fields.
    /// </summary>
    public string LoadString;

    /// <summary>
    /// Raw text of SavePlayer.txt from the latest LoadPlayer call. It is split on ',' into at least
    /// 23 positional fields.
    /// </summary>
    public string LoadPlayerString;

    public GameObject[] objects_;

    /// <summary>
    /// Prefabs that LoadGame instantiates. Each is chosen when a saved record's name equals a fixed
    /// string, or that string followed by "(Clone)". A field left unassigned makes Instantiate
    /// throw as soon as its name turns up in the file.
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
    /// Unit, animal and tree prefabs for LoadGame. Their saved names differ from the field names:
    /// the record "OgrHammer" spawns Ogr, "TrollGuard" spawns Troll and "CowAnimal" spawns Cow.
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
    /// The player copy chosen in Start. LoadPlayer writes its transform and its CToJS values, so it
    /// must be non-null before LoadPlayer runs, including on a later V press.
    /// </summary>
    public GameObject playerObject;

    /// <summary>
    /// Counts the Alliance-tagged objects whose name contains "Player". It is reset to 0 only in
    /// the duplicate branch of Start, so after a single match it stays at 1.
    /// </summary>
    public int playerCounter = 0;

    //Used to store the data of the player object
    public String nameO, posO, rotO, levelO, expO, healthO, manaO, goldO, woodO, moneyO, kristallO,
        shamanCounterO, deadShamanCounterO, keeperCounterO, farmAnimalCounterO, buildingCounterO, specialsCounterO, treesCounterO,
        fencesCounterO, waveCounterO, killedMonstersO, diedForestersO, diedLivestocksO;

  


    /// <summary>
    /// Order matters: the player copy has to be picked before LoadPlayer writes into it. LoadGame
    /// comes after LoadPlayer and never destroys objects named like the player.
    /// </summary>
    void Start()
    {
        

        //Player object sometimes produces clones on level start 
        foreach (GameObject objects in GameObject.FindGameObjectsWithTag("Alliance"))
        {
            // Contains matches "Player", "Player(Clone)" and any other name with that substring,
            // so all of these count toward playerCounter.
            if ((objects.name).Contains("Player"))
            {
                playerCounter++;
            }
        }
        // With exactly one match, the plain name is looked up before the clone name. If the single
        // match has some other name containing "Player", neither lookup hits and playerObject
        // keeps its earlier or Inspector value.
        if (playerCounter == 1)
        {
            if (GameObject.Find("Player"))
            {
                playerObject = GameObject.Find("Player");
            }
            else if (GameObject.Find("Player(Clone)"))
            {
                playerObject = GameObject.Find("Player(Clone)");
            }
        }
        // Two or more copies: each copy whose WorldLocation.wasNotOnMWFT is false is destroyed,
        // and each copy where it is true survives. Every matching copy must carry a WorldLocation
        // component, because GetComponent is used on it without a check.
        if (playerCounter > 1)
        {
            GameObject keptPlayer = null;
            foreach (GameObject objects in GameObject.FindGameObjectsWithTag("Alliance"))
            {
                // Example: copy A has the flag false and copy B has it true, so A is destroyed and
                // B becomes keptPlayer. If both flags are false, both are destroyed and keptPlayer
                // stays null, which leads to the Find fallbacks below.
                if ((objects.name).Contains("Player") && (objects.GetComponent<WorldLocation>().wasNotOnMWFT == false))
                {
                    Destroy(objects);
                }
                else if ((objects.name).Contains("Player"))
                {
                    // When several copies have the flag true, none of them is destroyed, and the
                    // last one in the order returned by FindGameObjectsWithTag wins.
                    keptPlayer = objects;
                }
            }
            // Because Destroy is deferred, GameObject.Find can still return a copy destroyed just
            // above within this same frame, so the copy kept in the loop is used when there is one.
            if (keptPlayer != null)
            {
                playerObject = keptPlayer;
            }
            else if (GameObject.Find("Player"))
            {
                playerObject = GameObject.Find("Player");
            }
            else if (GameObject.Find("Player(Clone)"))
            {
                playerObject = GameObject.Find("Player(Clone)");
            }
            // The flag on the chosen copy is cleared here. That leaves it in the same state that
            // marks copies for destruction in the loop above.
            playerObject.GetComponent<WorldLocation>().wasNotOnMWFT = false;
            // The reset happens only in this branch. In the single-match case the counter keeps
            // its value of 1.
            playerCounter = 0;
        }
        // Player state is restored first, then the scene objects are rebuilt around it.
        LoadPlayer();
        LoadGame();
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame the key goes down, so holding X saves once per
        // press.
        if (Input.GetKeyDown(KeyCode.X))
        {
            // FindGameObjectsWithTag returns only active objects, so anything inactive at the
            // moment of the press is left out of the save.
            alliObjects = GameObject.FindGameObjectsWithTag("Alliance");

            enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
            wallObjects = GameObject.FindGameObjectsWithTag("Wall");
            interactableObjects = GameObject.FindGameObjectsWithTag("Interactable");
            prisonerObjects = GameObject.FindGameObjectsWithTag("Prisoner");
            deadWallsObjects = GameObject.FindGameObjectsWithTag("DeadWall");

            // Save.txt is written first, then the SaveJS component on this same GameObject is
            // called. That component must be present, or GetComponent returns null and the call
            // throws.
            SaveGame();
            GetComponent<SaveJS>().SaveGame();
        }
        // Reloading keeps the playerObject picked in Start, with no fresh duplicate check.
        if (Input.GetKeyDown(KeyCode.V))
        {

            // Same order as Start: player first, then scene objects.
            LoadPlayer();
            LoadGame();
        }
    }


    /// <summary>
    /// Writes one record per object in the format described at the top of the file. Example: an
    /// object named "Tree3(Clone)" at (1.5, 0, -2) with identity rotation becomes
    /// "Tree3(Clone),1.5|0|-2|,0|0|0|1|;". Every component ends with '|', which leaves an empty
    /// trailing piece when LoadGame splits it.
    /// </summary>
    void SaveGame()
    {


        string saveString = string.Empty;

        // Reads the alliObjects snapshot from the last X press, not a fresh search.
        for (int i = 0; i < alliObjects.Length; i++)
        {
            // Player copies are skipped. Their state goes through SavePlayer.txt and LoadPlayer
            // instead, and LoadGame never destroys them.
            if (!(alliObjects[i].name).Contains("Player"))
            {
                 // Floats are written with the invariant culture's default formatting, which
                 // may drop precision compared with the in-game value.
                 saveString += alliObjects[i].name + "," + FormatFloat(alliObjects[i].transform.position.x) + "|"
                    + FormatFloat(alliObjects[i].transform.position.y) + "|" + FormatFloat(alliObjects[i].transform.position.z) + "|," + FormatFloat(alliObjects[i].transform.rotation.x)
                    + "|" + FormatFloat(alliObjects[i].transform.rotation.y) + "|" + FormatFloat(alliObjects[i].transform.rotation.z) + "|" + FormatFloat(alliObjects[i].transform.rotation.w) + "|" + ";";
            }                           
        }

        // Interactable objects are written in full, with no name filter.
        for (int j = 0; j < interactableObjects.Length; j++)
        {
            saveString += interactableObjects[j].name + "," + FormatFloat(interactableObjects[j].transform.position.x) + "|"
                     + FormatFloat(interactableObjects[j].transform.position.y) + "|" + FormatFloat(interactableObjects[j].transform.position.z) + "|," + FormatFloat(interactableObjects[j].transform.rotation.x)
                     + "|" + FormatFloat(interactableObjects[j].transform.rotation.y) + "|" + FormatFloat(interactableObjects[j].transform.rotation.z) + "|" + FormatFloat(interactableObjects[j].transform.rotation.w) + "|" + ";";
        }

        // Walls are written last, so their records always come after the other two groups in the
        // file.
        for (int k = 0; k < wallObjects.Length; k++)
        {
            saveString += wallObjects[k].name + "," + FormatFloat(wallObjects[k].transform.position.x) + "|"
                     + FormatFloat(wallObjects[k].transform.position.y) + "|" + FormatFloat(wallObjects[k].transform.position.z) + "|," + FormatFloat(wallObjects[k].transform.rotation.x)
                     + "|" + FormatFloat(wallObjects[k].transform.rotation.y) + "|" + FormatFloat(wallObjects[k].transform.rotation.z) + "|" + FormatFloat(wallObjects[k].transform.rotation.w) + "|" + ";";
        }

        // With three empty arrays the text is empty, and it is still written. LoadGame then reads
        // zero records and only clears the scene.
        FileOperations.WriteToFile("Save.txt", saveString);
    }

    /// <summary>
    /// The invariant culture always uses '.' as the decimal mark. Under a culture with a comma
    /// decimal mark, 1.5f would become "1,5", and LoadGame's ',' split would then cut the number in
    /// two.
    /// </summary>
    private static string FormatFloat(float value)
    {
        return value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reads Save.txt, destroys the current objects of the saved tags, and instantiates
    /// replacements from the records. Destroy takes effect at the end of the frame, so old and new
    /// objects exist side by side until then. A FindGameObjectsWithTag call in the same frame would
    /// see both.
    /// </summary>
    void LoadGame()
    {
        LoadString = FileOperations.ReadFile("Save.txt");

        if (!LoadString.Equals(null))
        {
            foreach (GameObject objects in GameObject.FindGameObjectsWithTag("Alliance"))
            {
                // Player copies survive the clear, because LoadPlayer has just positioned one of
                // them.
                if (!(objects.name).Contains("Player"))
                {
                    Destroy(objects);
                }
            }

            // Interactable and wall objects are all destroyed. Only these tags and Alliance are
            // cleared, matching the three groups that SaveGame writes.
            foreach (GameObject objects in GameObject.FindGameObjectsWithTag("Interactable"))
            {
                Destroy(objects);
            }

            foreach (GameObject objects in GameObject.FindGameObjectsWithTag("Wall"))
            {
                Destroy(objects);
            }
        }



        // The trailing ';' after the last record always leaves one empty entry at the end of the
        // array.
        string[] records = LoadString.Split(';');

        // A second, identical split is stored in the public testString field. The loop below uses
        // records.
        testString = LoadString.Split(';');

        for (int i = 0; i < records.Length; i++)
        {
            // Empty entries come from the trailing ';' and from an empty save file, where Split
            // returns one empty string; without this skip, indexing fields[1] would throw.
            if (records[i].Length == 0)
            {
                continue;
            }

            // For the example record, the fields are "Tree3(Clone)", "1.5|0|-2|" and "0|0|0|1|". A
            // saved name that contains ',', ';' or '|' would shift these fields, and the parsing
            // below would fail.
            string[] fields = records[i].Split(',');

            String newName = fields[0].ToString();
            String newPosition = fields[1].ToString();
            String newRotation = fields[2].ToString();

            // The trailing '|' gives posParts four entries and rotParts five, with an empty last
            // entry in each. Only the first three and first four entries are read.
            string[] posParts = newPosition.Split('|');
            string[] rotParts = newRotation.Split('|');

            Vector3 pos;
            // Convert.ToSingle parses with the invariant culture, and SaveGame writes floats with
            // the invariant culture too, so the '.' decimal mark never collides with the ',' field
            // split.
            pos.x = Convert.ToSingle(posParts[0], CultureInfo.InvariantCulture);
            pos.y = Convert.ToSingle(posParts[1], CultureInfo.InvariantCulture);
            pos.z = Convert.ToSingle(posParts[2], CultureInfo.InvariantCulture);

            Quaternion rot;
            // The four quaternion components are copied exactly as saved, with no normalization in
            // this method.
            rot.x = Convert.ToSingle(rotParts[0], CultureInfo.InvariantCulture);
            rot.y = Convert.ToSingle(rotParts[1], CultureInfo.InvariantCulture);
            rot.z = Convert.ToSingle(rotParts[2], CultureInfo.InvariantCulture);
            rot.w = Convert.ToSingle(rotParts[3], CultureInfo.InvariantCulture);


            // Each check is a separate if rather than an else-if, so every condition is tested for
            // every record. Because the names are distinct, at most one matches, and the order of
            // the checks does not change the result. Unity names an instantiated copy after its
            // prefab plus "(Clone)", which is why both spellings are accepted. A name that matches
            // nothing, such as a renamed object, is skipped without any error.
            if (newName == "ForesterHouseLevel1" || newName == "ForesterHouseLevel1(Clone)")
            {
                Instantiate(foresterHouseLevel1, pos, rot);
            }
            if (newName == "ForesterHouseLevel2" || newName == "ForesterHouseLevel2(Clone)")
            {
                Instantiate(foresterHouseLevel2, pos, rot);
            }
            if (newName == "ForesterHouseLevel3" || newName == "ForesterHouseLevel3(Clone)")
            {
                Instantiate(foresterHouseLevel3, pos, rot);
            }
            if (newName == "ForesterHouseLevel4" || newName == "ForesterHouseLevel4(Clone)")
            {
                Instantiate(foresterHouseLevel4, pos, rot);
            }
            if (newName == "ForesterHouseLevel5" || newName == "ForesterHouseLevel5(Clone)")
            {
                Instantiate(foresterHouseLevel5, pos, rot);
            }
            if (newName == "ForesterHouseLevel6" || newName == "ForesterHouseLevel6(Clone)")
            {
                Instantiate(foresterHouseLevel6, pos, rot);
            }
            if (newName == "ForesterHouseLevel7" || newName == "ForesterHouseLevel7(Clone)")
            {
                Instantiate(foresterHouseLevel7, pos, rot);
            }
            if (newName == "ForesterHouseLevel8" || newName == "ForesterHouseLevel8(Clone)")
            {
                Instantiate(foresterHouseLevel8, pos, rot);
            }
            if (newName == "ForesterHouseLevel9" || newName == "ForesterHouseLevel9(Clone)")
            {
                Instantiate(foresterHouseLevel9, pos, rot);
            }
            // The saved name must read "LevelTen", not "Level10", for this prefab to be restored.
            if (newName == "ForesterHouseLevelTen" || newName == "ForesterHouseLevelTen(Clone)")
            {
                Instantiate(foresterHouseLevelTen, pos, rot);
            }
            if (newName == "OgrHouseLevel1" || newName == "OgrHouseLevel1(Clone)")
            {
                Instantiate(OgrHouseLevel1, pos, rot);
            }
            if (newName == "OgrHouseLevel2" || newName == "OgrHouseLevel2(Clone)")
            {
                Instantiate(OgrHouseLevel2, pos, rot);
            }
            if (newName == "OgrHouseLevel3" || newName == "OgrHouseLevel3(Clone)")
            {
                Instantiate(OgrHouseLevel3, pos, rot);
            }
            if (newName == "OgrHouseLevel4" || newName == "OgrHouseLevel4(Clone)")
            {
                Instantiate(OgrHouseLevel4, pos, rot);
            }
            if (newName == "OgrHouseLevel5" || newName == "OgrHouseLevel5(Clone)")
            {
                Instantiate(OgrHouseLevel5, pos, rot);
            }
            if (newName == "OgrHouseLevel6" || newName == "OgrHouseLevel6(Clone)")
            {
                Instantiate(OgrHouseLevel6, pos, rot);
            }
            if (newName == "OgrHouseLevel7" || newName == "OgrHouseLevel7(Clone)")
            {
                Instantiate(OgrHouseLevel7, pos, rot);
            }
            if (newName == "OgrHouseLevel8" || newName == "OgrHouseLevel8(Clone)")
            {
                Instantiate(OgrHouseLevel8, pos, rot);
            }
            if (newName == "OgrHouseLevel9" || newName == "OgrHouseLevel9(Clone)")
            {
                Instantiate(OgrHouseLevel9, pos, rot);
            }
            if (newName == "OgrHouseLevelTen" || newName == "OgrHouseLevelTen(Clone)")
            {
                Instantiate(OgrHouseLevelTen, pos, rot);
            }
            if (newName == "WellLevel1" || newName == "WellLevel1(Clone)")
            {
                Instantiate(WellLevel1, pos, rot);
            }
            if (newName == "WellLevel2" || newName == "WellLevel2(Clone)")
            {
                Instantiate(WellLevel2, pos, rot);
            }
            if (newName == "WellLevel3" || newName == "WellLevel3(Clone)")
            {
                Instantiate(WellLevel3, pos, rot);
            }
            // The level-11 forester variants each have their own saved name and prefab field.
            if (newName == "ForesterHouseDarkLevel11" || newName == "ForesterHouseDarkLevel11(Clone)")
            {
                Instantiate(foresterHouseDarkLevel11, pos, rot);
            }
            if (newName == "ForesterHouseDefenceLevel11" || newName == "ForesterHouseDefenceLevel11(Clone)")
            {
                Instantiate(foresterHouseDefenceLevel11, pos, rot);
            }
            if (newName == "ForesterHouseEcoLevel11" || newName == "ForesterHouseEcoLevel11(Clone)")
            {
                Instantiate(foresterHouseEcoLevel11, pos, rot);
            }
            if (newName == "ForesterHouseForestLevel11" || newName == "ForesterHouseForestLevel11(Clone)")
            {
                Instantiate(foresterHouseForestLevel11, pos, rot);
            }
            if (newName == "FountainLevel1" || newName == "FountainLevel1(Clone)")
            {
                Instantiate(FountainLevel1, pos, rot);
            }
            if (newName == "FountainLevel2" || newName == "FountainLevel2(Clone)")
            {
                Instantiate(FountainLevel2, pos, rot);
            }
            if (newName == "FountainLevel3" || newName == "FountainLevel3(Clone)")
            {
                Instantiate(FountainLevel3, pos, rot);
            }
            if (newName == "GroundCataLevel1" || newName == "GroundCataLevel1(Clone)")
            {
                Instantiate(GroundCataLevel1, pos, rot);
            }
            if (newName == "GroundCataLevel2" || newName == "GroundCataLevel2(Clone)")
            {
                Instantiate(GroundCataLevel2, pos, rot);
            }
            if (newName == "GroundCataLevel3" || newName == "GroundCataLevel3(Clone)")
            {
                Instantiate(GroundCataLevel3, pos, rot);
            }
            if (newName == "GroundCataLevel4" || newName == "GroundCataLevel4(Clone)")
            {
                Instantiate(GroundCataLevel4, pos, rot);
            }
            if (newName == "GroundCataLevel5" || newName == "GroundCataLevel5(Clone)")
            {
                Instantiate(GroundCataLevel5, pos, rot);
            }
            if (newName == "GroundCataLevel6" || newName == "GroundCataLevel6(Clone)")
            {
                Instantiate(GroundCataLevel6, pos, rot);
            }
            if (newName == "FenceLevel1" || newName == "FenceLevel1(Clone)")
            {
                Instantiate(FenceLevel1, pos, rot);
            }
            if (newName == "FenceLevel2" || newName == "FenceLevel2(Clone)")
            {
                Instantiate(FenceLevel2, pos, rot);
            }
            if (newName == "FenceLevel3" || newName == "FenceLevel3(Clone)")
            {
                Instantiate(FenceLevel3, pos, rot);
            }
            if (newName == "FenceLevel4" || newName == "FenceLevel4(Clone)")
            {
                Instantiate(FenceLevel4, pos, rot);
            }
            if (newName == "FenceLevel5" || newName == "FenceLevel5(Clone)")
            {
                Instantiate(FenceLevel5, pos, rot);
            }
            if (newName == "FenceLevel6" || newName == "FenceLevel6(Clone)")
            {
                Instantiate(FenceLevel6, pos, rot);
            }
            if (newName == "GallowLevel1" || newName == "GallowLevel1(Clone)")
            {
                Instantiate(GallowLevel1, pos, rot);
            }
            if (newName == "GallowLevel2" || newName == "GallowLevel2(Clone)")
            {
                Instantiate(GallowLevel2, pos, rot);
            }
            if (newName == "GallowLevel3" || newName == "GallowLevel3(Clone)")
            {
                Instantiate(GallowLevel3, pos, rot);
            }
            if (newName == "GallowLevel4" || newName == "GallowLevel4(Clone)")
            {
                Instantiate(GallowLevel4, pos, rot);
            }
            if (newName == "PrisonLevel1" || newName == "PrisonLevel1(Clone)")
            {
                Instantiate(PrisonLevel1, pos, rot);
            }
            if (newName == "PrisonLevel2" || newName == "PrisonLevel2(Clone)")
            {
                Instantiate(PrisonLevel2, pos, rot);
            }
            if (newName == "PrisonLevel3" || newName == "PrisonLevel3(Clone)")
            {
                Instantiate(PrisonLevel3, pos, rot);
            }
            // String == is case-sensitive, so only names spelled "ScarecrowLevel1", with a
            // lower-case c, match here, even though the field is ScareCrowLevel1.
            if (newName == "ScarecrowLevel1" || newName == "ScarecrowLevel1(Clone)")
            {
                Instantiate(ScareCrowLevel1, pos, rot);
            }
            if (newName == "ScarecrowLevel2" || newName == "ScarecrowLevel2(Clone)")
            {
                Instantiate(ScareCrowLevel2, pos, rot);
            }
            if (newName == "ScarecrowLevel3" || newName == "ScarecrowLevel3(Clone)")
            {
                Instantiate(ScareCrowLevel3, pos, rot);
            }
            if (newName == "Teleportation1" || newName == "Teleportation1(Clone)")
            {
                 Instantiate(Teleportation1, pos, rot);
            }
            if (newName == "Teleportation2" || newName == "Teleportation2(Clone)")
            {
                 Instantiate(Teleportation2, pos, rot);
            }
            if (newName == "TowerLevel1" || newName == "TowerLevel1(Clone)")
            {
                Instantiate(TowerLevel1, pos, rot);
            }
            if (newName == "TowerLevel2" || newName == "TowerLevel2(Clone)")
            {
                Instantiate(TowerLevel2, pos, rot);
            }
            if (newName == "TowerLevel3" || newName == "TowerLevel3(Clone)")
            {
                Instantiate(TowerLevel3, pos, rot);
            }
            // Level 5 is checked before level 4. Since at most one name can match, this order has
            // no effect.
            if (newName == "TowerLevel5" || newName == "TowerLevel5(Clone)")
            {
                Instantiate(TowerLevel5, pos, rot);
            }
            if (newName == "TowerLevel4" || newName == "TowerLevel4(Clone)")
            {
                Instantiate(TowerLevel4, pos, rot);
            }
            if (newName == "TowerLevel6" || newName == "TowerLevel6(Clone)")
            {
                Instantiate(TowerLevel6, pos, rot);
            }
            if (newName == "TowerDarkLevel7" || newName == "TowerDarkLevel7(Clone)")
            {
                Instantiate(TowerDarkLevel7, pos, rot);
            }
            if (newName == "TowerDarkLevel8" || newName == "TowerDarkLevel8(Clone)")
            {
                Instantiate(TowerDarkLevel8, pos, rot);
            }
            if (newName == "TowerDarkLevel9" || newName == "TowerDarkLevel9(Clone)")
            {
                Instantiate(TowerDarkLevel9, pos, rot);
            }
            if (newName == "TowerDarkLevel10" || newName == "TowerDarkLevel10(Clone)")
            {
                Instantiate(TowerDarkLevel10, pos, rot);
            }
            if (newName == "TowerDefenceLevel7" || newName == "TowerDefenceLevel7(Clone)")
            {
                Instantiate(TowerDefenceLevel7, pos, rot);
            }
            if (newName == "TowerDefenceLevel8" || newName == "TowerDefenceLevel8(Clone)")
            {
                Instantiate(TowerDefenceLevel8, pos, rot);
            }
            if (newName == "TowerDefenceLevel9" || newName == "TowerDefenceLevel9(Clone)")
            {
                Instantiate(TowerDefenceLevel9, pos, rot);
            }
            if (newName == "TowerDefenceLevel10" || newName == "TowerDefenceLevel10(Clone)")
            {
                Instantiate(TowerDefenceLevel10, pos, rot);
            }
            if (newName == "TowerForestLevel7" || newName == "TowerForestLevel7(Clone)")
            {
                Instantiate(TowerForestLevel7, pos, rot);
            }
            if (newName == "TowerForestLevel8" || newName == "TowerForestLevel8(Clone)")
            {
                Instantiate(TowerForestLevel8, pos, rot);
            }
            if (newName == "TowerForestLevel9" || newName == "TowerForestLevel9(Clone)")
            {
                Instantiate(TowerForestLevel9, pos, rot);
            }
            if (newName == "TowerForestLevel10" || newName == "TowerForestLevel10(Clone)")
            {
                Instantiate(TowerForestLevel10, pos, rot);
            }
            if (newName == "DoubleTLevel1" || newName == "DoubleTLevel1(Clone)")
            {
                Instantiate(DoubleTLevel1, pos, rot);
            }
            if (newName == "WhichHouseLevel1" || newName == "WhichHouseLevel1(Clone)")
            {
                Instantiate(WhichHouseLevel1, pos, rot);
            }
            if (newName == "WhichHouseLevel2" || newName == "WhichHouseLevel2(Clone)")
            {
                Instantiate(WhichHouseLevel2, pos, rot);
            }
            if (newName == "WhichHouseLevel3" || newName == "WhichHouseLevel3(Clone)")
            {
                Instantiate(WhichHouseLevel3, pos, rot);
            }
            if (newName == "WhichHouseLevel4" || newName == "WhichHouseLevel4(Clone)")
            {
                Instantiate(WhichHouseLevel4, pos, rot);
            }
            if (newName == "WhichHouseLevel5" || newName == "WhichHouseLevel5(Clone)")
            {
                Instantiate(WhichHouseLevel5, pos, rot);
            }
            if (newName == "WhichHouseLevel6" || newName == "WhichHouseLevel6(Clone)")
            {
                Instantiate(WhichHouseLevel6, pos, rot);
            }
            // The saved name uses "WorkOut" with a capital O, while the field is
            // WorkoutPlaceLevel1. The case-sensitive match follows the saved spelling.
            if (newName == "WorkOutPlaceLevel1" || newName == "WorkOutPlaceLevel1(Clone)")
            {
                Instantiate(WorkoutPlaceLevel1, pos, rot);
            }
            if (newName == "WorkOutPlaceLevel2" || newName == "WorkOutPlaceLevel2(Clone)")
            {
                Instantiate(WorkoutPlaceLevel2, pos, rot);
            }
            if (newName == "WorkOutPlaceLevel3" || newName == "WorkOutPlaceLevel3(Clone)")
            {
                Instantiate(WorkoutPlaceLevel3, pos, rot);
            }
            if (newName == "WorkOutPlaceLevel4" || newName == "WorkOutPlaceLevel4(Clone)")
            {
                Instantiate(WorkoutPlaceLevel4, pos, rot);
            }
            // From here the match is on the unit's saved instance name, which comes from its
            // prefab asset name, not from the field name.
            if (newName == "OgrHammer" || newName == "OgrHammer(Clone)")
            {
                Instantiate(Ogr, pos, rot);
            }
            if (newName == "OrcArcher" || newName == "OrcArcher(Clone)")
            {
                Instantiate(Archer, pos, rot);
            }
            if (newName == "Warlord" || newName == "Warlord(Clone)")
            {
                Instantiate(Warlord, pos, rot);
            }
            if (newName == "DarkTorturer" || newName == "DarkTorturer(Clone)")
            {
                Instantiate(DarkTorturer, pos, rot);
            }
            if (newName == "TrollGuard" || newName == "TrollGuard(Clone)")
            {
                Instantiate(Troll, pos, rot);
            }
            if (newName == "OrcGuard" || newName == "OrcGuard(Clone)")
            {
                Instantiate(Orc, pos, rot);
            }
            if (newName == "Invisiblus" || newName == "Invisiblus(Clone)")
            {
                Instantiate(Invisiblus, pos, rot);
            }
            // "ShamanForester" restores the Shaman prefab and "ShamanSpirit" restores DeadShaman.
            if (newName == "ShamanForester" || newName == "ShamanForester(Clone)")
            {
                Instantiate(Shaman, pos, rot);
            }
            if (newName == "ShamanSpirit" || newName == "ShamanSpirit(Clone)")
            {
                Instantiate(DeadShaman, pos, rot);
            }
            // Animal records carry an "Animal" suffix in their saved names.
            if (newName == "CowAnimal" || newName == "CowAnimal(Clone)")
            {
                Instantiate(Cow, pos, rot);
            }
            if (newName == "ChickenAnimal" || newName == "ChickenAnimal(Clone)")
            {
                Instantiate(Chicken, pos, rot);
            }
            if (newName == "PigAnimal" || newName == "PigAnimal(Clone)")
            {
                Instantiate(Pig, pos, rot);
            }
            if (newName == "SheepAnimal" || newName == "SheepAnimal(Clone)")
            {
                Instantiate(Sheep, pos, rot);
            }
            if (newName == "GoatAnimal" || newName == "GoatAnimal(Clone)")
            {
                Instantiate(Goat, pos, rot);
            }
            // Trees 1 to 15 map one-to-one to fields with the same names.
            if (newName == "Tree1" || newName == "Tree1(Clone)")
            {
                Instantiate(Tree1, pos, rot);
            }
            if (newName == "Tree2" || newName == "Tree2(Clone)")
            {
                Instantiate(Tree2, pos, rot);
            }
            if (newName == "Tree3" || newName == "Tree3(Clone)")
            {
                Instantiate(Tree3, pos, rot);
            }
            if (newName == "Tree4" || newName == "Tree4(Clone)")
            {
                Instantiate(Tree4, pos, rot);
            }
            if (newName == "Tree5" || newName == "Tree5(Clone)")
            {
                Instantiate(Tree5, pos, rot);
            }
            if (newName == "Tree6" || newName == "Tree6(Clone)")
            {
                Instantiate(Tree6, pos, rot);
            }
            if (newName == "Tree7" || newName == "Tree7(Clone)")
            {
                Instantiate(Tree7, pos, rot);
            }
            if (newName == "Tree8" || newName == "Tree8(Clone)")
            {
                Instantiate(Tree8, pos, rot);
            }
            if (newName == "Tree9" || newName == "Tree9(Clone)")
            {
                Instantiate(Tree9, pos, rot);
            }
            if (newName == "Tree10" || newName == "Tree10(Clone)")
            {
                Instantiate(Tree10, pos, rot);
            }
            if (newName == "Tree11" || newName == "Tree11(Clone)")
            {
                Instantiate(Tree11, pos, rot);
            }
            if (newName == "Tree12" || newName == "Tree12(Clone)")
            {
                Instantiate(Tree12, pos, rot);
            }
            if (newName == "Tree13" || newName == "Tree13(Clone)")
            {
                Instantiate(Tree13, pos, rot);
            }
            if (newName == "Tree14" || newName == "Tree14(Clone)")
            {
                Instantiate(Tree14, pos, rot);
            }
            if (newName == "Tree15" || newName == "Tree15(Clone)")
            {
                Instantiate(Tree15, pos, rot);
            }

        }
    }




    /// <summary>
    /// Reads SavePlayer.txt and applies position, rotation and twenty stats to playerObject. The
    /// file needs at least 23 comma-separated fields in a fixed order. With fewer, the first
    /// missing index throws IndexOutOfRangeException before any value is applied.
    /// </summary>
    void LoadPlayer()
    {
        // The player record uses ',' between fields and '|' inside the position and rotation
        // fields, like a single record of Save.txt, but with no ';' terminator.
        LoadPlayerString = FileOperations.ReadFile("SavePlayer.txt");

        string[] splitPlayerArray = LoadPlayerString.Split(',');

        // nameO is stored, but the method does not use it to pick or rename the player object.
        nameO = splitPlayerArray[0].ToString();
        posO = splitPlayerArray[1].ToString();
        rotO = splitPlayerArray[2].ToString();
        levelO = splitPlayerArray[3].ToString();
        expO = splitPlayerArray[4].ToString();
        healthO = splitPlayerArray[5].ToString();
        manaO = splitPlayerArray[6].ToString();
        goldO = splitPlayerArray[7].ToString();
        woodO = splitPlayerArray[8].ToString();
        moneyO = splitPlayerArray[9].ToString();
        kristallO = splitPlayerArray[10].ToString();
        // From this index on, the file order is keeper, dead shaman, shaman, farm animal, trees,
        // building, specials, fences. That differs from the declaration order of these fields, and
        // whatever writes SavePlayer.txt has to follow these indices.
        keeperCounterO = splitPlayerArray[11].ToString();
        deadShamanCounterO = splitPlayerArray[12].ToString();
        shamanCounterO = splitPlayerArray[13].ToString();
        farmAnimalCounterO = splitPlayerArray[14].ToString();
        treesCounterO = splitPlayerArray[15].ToString();
        buildingCounterO = splitPlayerArray[16].ToString();
        specialsCounterO = splitPlayerArray[17].ToString();
        fencesCounterO = splitPlayerArray[18].ToString();
        waveCounterO = splitPlayerArray[19].ToString();
        killedMonstersO = splitPlayerArray[20].ToString();
        diedForestersO = splitPlayerArray[21].ToString();
        diedLivestocksO = splitPlayerArray[22].ToString();

        // newpos and newrot are parsed from the file and applied to playerObject.
        string[] posParts = posO.Split('|');
        // As in LoadGame, the trailing '|' adds an empty last piece, which is ignored.
        string[] rotParts = rotO.Split('|');

        Vector3 newpos;
        newpos.x = Convert.ToSingle(posParts[0], CultureInfo.InvariantCulture);
        newpos.y = Convert.ToSingle(posParts[1], CultureInfo.InvariantCulture);
        newpos.z = Convert.ToSingle(posParts[2], CultureInfo.InvariantCulture);

        Quaternion newrot;
        newrot.x = Convert.ToSingle(rotParts[0], CultureInfo.InvariantCulture);
        newrot.y = Convert.ToSingle(rotParts[1], CultureInfo.InvariantCulture);
        newrot.z = Convert.ToSingle(rotParts[2], CultureInfo.InvariantCulture);
        newrot.w = Convert.ToSingle(rotParts[3], CultureInfo.InvariantCulture);

        // The transform is set directly, so the player jumps to the saved pose in this frame.
        playerObject.transform.position = newpos;
        playerObject.transform.rotation = newrot;

        // Convert.ToSingle without a culture argument parses with the current culture, unlike the
        // position values above. The cast to int then truncates toward zero: "12.9" gives 12 and
        // "-3.7" gives -3.
        playerObject.GetComponent<CToJS>().levelC = (int)Convert.ToSingle(levelO);
        playerObject.GetComponent<CToJS>().expC = (int)Convert.ToSingle(expO);
        playerObject.GetComponent<CToJS>().healthC = (int)Convert.ToSingle(healthO);
        playerObject.GetComponent<CToJS>().manaC = (int)Convert.ToSingle(manaO);
        playerObject.GetComponent<CToJS>().goldC = (int)Convert.ToSingle(goldO);
        playerObject.GetComponent<CToJS>().woodC = (int)Convert.ToSingle(woodO);
        playerObject.GetComponent<CToJS>().moneyC = (int)Convert.ToSingle(moneyO);
        playerObject.GetComponent<CToJS>().kristallC = (int)Convert.ToSingle(kristallO);
        playerObject.GetComponent<CToJS>().schamanCounterC = (int)Convert.ToSingle(shamanCounterO);
        playerObject.GetComponent<CToJS>().deadShamanCounterC = (int)Convert.ToSingle(deadShamanCounterO);
        playerObject.GetComponent<CToJS>().keeperCounterC = (int)Convert.ToSingle(keeperCounterO);
        playerObject.GetComponent<CToJS>().farmAnimalCounterC = (int)Convert.ToSingle(farmAnimalCounterO);
        playerObject.GetComponent<CToJS>().buildingsCounterC = (int)Convert.ToSingle(buildingCounterO);
        playerObject.GetComponent<CToJS>().specialsCounterC = (int)Convert.ToSingle(specialsCounterO);
        playerObject.GetComponent<CToJS>().treesCounterC = (int)Convert.ToSingle(treesCounterO);
        playerObject.GetComponent<CToJS>().fencesCounterC = (int)Convert.ToSingle(fencesCounterO);
        playerObject.GetComponent<CToJS>().waveCounterC = (int)Convert.ToSingle(waveCounterO);
        playerObject.GetComponent<CToJS>().killedMonstersC = (int)Convert.ToSingle(killedMonstersO);
        playerObject.GetComponent<CToJS>().diedForestersC = (int)Convert.ToSingle(diedForestersO);
        playerObject.GetComponent<CToJS>().diedLivestocksC = (int)Convert.ToSingle(diedLivestocksO);

    }


    ////////////////////////////////////////////////////////////////////////////////

    public int testLength;

    /// <summary>
    /// Filled by LoadGame with the ';'-split records of Save.txt, including the empty last entry.
    /// </summary>
    public string[] testString;

    
}
