/*
 * Shows an upgrade panel for a selected ground catapult building and replaces the building with a
 * higher-level prefab when the player pays gold. OnGUI scales an immediate-mode panel from a
 * 1920x1080 layout, picks its content by searching the GameObject's name for a level tag, and
 * turns an Upgrade click into a public request flag. On the next Update the flag is cleared and
 * the matching upgrade method checks and deducts gold on the player's Status, clears
 * SelectBuilding.selectedBuildings, spawns three effect prefabs and the next-level prefab at this
 * transform, and destroys this object. The player object, looked up by name in Start, is shared
 * state for gold, selection and the close buttons.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeGroundCata : MonoBehaviour {
	/// <summary>
	/// While true, OnGUI draws this building's panel on every GUI event; within this class it is
	/// only ever cleared, by the close and Can't Up buttons, so it has to be raised from outside or
	/// set in the Inspector.
	/// </summary>
	public bool canUpgradeGroundCata = false;
	/// <summary>
	/// Panel background, drawn 341x465 reference pixels at the top right corner of the 1920-wide
	/// layout.
	/// </summary>
	public Texture2D bookTexture;
	public GUIStyle closeStyle;
	/// <summary>
	/// Not used as button styles here: GetIconBuilding returns this or upgradeToLevel3Style to
	/// style the 64x64 icon label drawn inside iconWindow.
	/// </summary>
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle nameStyle;
	/// <summary>
	/// Used for every action button, including the Can't Up buttons that only close the panel.
	/// </summary>
	public GUIStyle upgradeStyle;
	public GUIStyle upgradeDarkStyle;
	public GUIStyle upgradeForestStyle;
	public GUIStyle informationStyle;
	public Texture2D iconWindow;
	/// <summary>
	/// Styles the section headings (Information, Path, Additional Informtion) and not only
	/// warnings.
	/// </summary>
	public GUIStyle warningStyle;
	public GUIStyle textStyle;
	/// <summary>
	/// Overwritten in Start by a name lookup, so any Inspector value is replaced; it carries the
	/// Status component holding gold and the SelectBuilding component whose flag the panel clears.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Replacement prefabs, one per target level; each upgrade method instantiates exactly one of
	/// them at this building's position and rotation.
	/// </summary>
	public GameObject projectileGroundCataLevelTwo;
	public GameObject projectileGroundCataLevelThree;
	public GameObject projectileGroundCataLevelFour;
	public GameObject projectileGroundCataLevelFive;
	public GameObject projectileGroundCataLevelSix;
	public GameObject projectileGroundCataLevelSeven;
	public GameObject projectileGroundCataLevelEight;
	public GameObject projectileGroundCataLevelNine;
	public GameObject projectileGroundCataLevelTen;
	/// <summary>
	/// Spawned three times per successful upgrade, four units above the building.
	/// </summary>
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// Request flags: an OnGUI button sets one, and Update clears it and runs the matching
	/// purchase, so gold changes and Destroy happen in Update rather than inside OnGUI, which can
	/// run several times per frame.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo = false;
	public bool canUpgradeLevelOneToLevelThree = false;
	public bool canUpgradeLevelOneToLevelFour = false;
	public bool canUpgradeLevelOneToLevelFive = false;
	public bool canUpgradeLevelOneToLevelSix = false;
	public bool canUpgradeLevelOneToLevelSeven = false;
	public bool canUpgradeLevelOneToLevelEight = false;
	public bool canUpgradeLevelOneToLevelNine = false;
	public bool canUpgradeLevelOneToLevelTen = false;
	public bool chooseDark = false;
	public bool chooseForest = false;
	public bool chooseDefence = false;
	/// <summary>
	/// Clip played by NotEnoughMoney when a purchase is refused.
	/// </summary>
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Exact name of the player GameObject searched for in Start.
	/// </summary>
	public string alliancePlayerName = "Player";
	
	/// <summary>
	/// GameObject.Find returns only an active object with this exact name; if none exists, player
	/// stays null and every close button and upgrade attempt dereferences it, so the player object
	/// must be active in the scene before this building starts.
	/// </summary>
	public void Start () {
		player = GameObject.Find(alliancePlayerName);
	}
	
	/// <summary>
	/// Flags are checked in ascending level order; a successful upgrade calls Destroy, which Unity
	/// defers to the end of the frame, so the later checks in this same call still run on the old
	/// building.
	/// </summary>
	public void Update () {
		// Update runs every frame and calls an upgrade for each flag that is set. Each flag is
		// cleared before its upgrade runs, so when gold is short the warning sound plays once per
		// click and nothing is bought later.
		if (canUpgradeLevelOneToLevelTwo == true){
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeHouseToLevelTwo();
		}
		
		if (canUpgradeLevelOneToLevelThree == true){
			canUpgradeLevelOneToLevelThree = false;
			UpgradeHouseToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour == true){
			canUpgradeLevelOneToLevelFour = false;
			UpgradeHouseToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive == true){
			canUpgradeLevelOneToLevelFive = false;
			UpgradeHouseToLevelFive();
		}
		if (canUpgradeLevelOneToLevelSix == true){
			canUpgradeLevelOneToLevelSix = false;
			UpgradeHouseToLevelSix();
		}
		if (canUpgradeLevelOneToLevelSeven == true){
			canUpgradeLevelOneToLevelSeven = false;
			UpgradeHouseToLevelSeven();
		}
		if (canUpgradeLevelOneToLevelEight == true){
			canUpgradeLevelOneToLevelEight = false;
			UpgradeHouseToLevelEight();
		}
		if (canUpgradeLevelOneToLevelNine == true){
			canUpgradeLevelOneToLevelNine = false;
			UpgradeHouseToLevelNine();
		}
		if (canUpgradeLevelOneToLevelTen == true){
			canUpgradeLevelOneToLevelTen = false;
			UpgradeHouseToLevelTen();
		}
	}
	
	/// <summary>
	/// Runs once per GUI event and redraws the whole panel each time; the immediate-mode GUI keeps
	/// no widgets between calls, so a button reports its click only in the event pass where the
	/// click happens.
	/// </summary>
	public void OnGUI () {
		float defaultWidth = 1920;
		float defaultHeight = 1080;
		// Maps the 1920x1080 layout onto the real screen; at 1280x720 both factors are about
		// 0.667, so the panel at x 1579 lands near x 1053 and the 341-wide book still ends at the
		// right edge. Width and height scale separately, so other aspect ratios stretch the panel.
		float rx = Screen.width / defaultWidth;
		float ry = Screen.height / defaultHeight;
		// GUI.matrix applies to every later GUI call in this OnGUI, so all Rects below are written
		// in reference pixels.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		// Nothing is drawn unless the panel flag is set; closing sets it false and also clears the
		// player's building selection.
		if (canUpgradeGroundCata == true){
			// GroundCataLevel1 is a substring of GroundCataLevel10, so level ten is excluded here
			// to keep a level-ten building from also drawing this panel; the other tags need no
			// exclusion, and names like GroundCataLevel1(Clone) still match.
			if (name.Contains("GroundCataLevel1") && !name.Contains("GroundCataLevel10")){
				// Every level block uses the same layout: book background, close button at its top
				// right corner, framed icon, stripped name, fixed text, then an action button at y
				// 460 (level two adds a second at y 360).
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				// Closing hides this panel and clears the player's selection; it sets no request
				// flag, so nothing is bought.
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				// The label text is empty; the returned style supplies the icon image itself.
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				// GetName drops the (Clone) suffix so instantiated buildings show the prefab name.
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "2 Bracket Health: 800", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Ground Cata: 100 Damage", informationStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "+400 Damage: Ground Cata", informationStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "Fire effect", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Ground catas are powerful", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "weapon. Use it to assign", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "or protect your forest.", textStyle);
				// Only raises a request; gold is checked and spent in UpgradeHouseToLevelTwo on
				// the next Update, so clicking with too little gold just plays the warning.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					canUpgradeLevelOneToLevelTwo = true;
				}
			}
			// Level two is where the path branches: the button at y 360 leads to the level-three
			// prefab and the one at y 460 to the level-four prefab.
			if (name.Contains("GroundCataLevel2")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Path:", warningStyle);
				GUI.Label (new Rect(1634, 220, 50, 50), "Ground Catas:+Health", textStyle);
				GUI.Label (new Rect(1634, 240, 50, 50), "Great Ground Catas: ", textStyle);
				GUI.Label (new Rect(1634, 260, 50, 50), "+length,+range, but need ", textStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "more place. So be carefully. ", textStyle);
				GUI.Label (new Rect(1634, 320, 50, 50), "Build small defencive ", informationStyle);
				GUI.Label (new Rect(1634, 340, 50, 50), "Ground catas", informationStyle);
				// Level-three request, costing 3 gold.
				if(GUI.Button(new Rect(1620, 360, 257, 51), "Upgrade", upgradeStyle)){
					canUpgradeLevelOneToLevelThree = true;
				}
				GUI.Label (new Rect(1634, 420, 50, 50), "Build Mighty Assign", informationStyle);
				GUI.Label (new Rect(1634, 440, 50, 50), "Great Ground Cata",informationStyle);
				// Level-four request, costing 7 gold.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			// Level three continues its branch with a single button to level five.
			if (name.Contains("GroundCataLevel3")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "2 Bracket Health: 1200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Ground Cata: 500 Damage", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Fire effect", informationStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "+800 Health", informationStyle);
				
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Ground catas are powerful", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "weapon. Use it to assign", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "or protect your forest.", textStyle);
				// Level-five request, costing 10 gold.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					canUpgradeLevelOneToLevelFive = true;
				}
			}
			// Level four continues its branch with a single button to level six.
			if (name.Contains("GroundCataLevel4")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "2 Bracket Health: 1200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Ground Cata: 500 Damage", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Double length; faster",informationStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "+400 Health", informationStyle);
				
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Ground catas are powerful", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "weapon. Use it to assign", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "or protect your forest.", textStyle);
				// Level-six request, costing 12 gold.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					canUpgradeLevelOneToLevelSix = true;
				}
			}
			// Level five ends its branch: the bottom button reads Can't Up and behaves exactly
			// like the close button, setting no request.
			if (name.Contains("GroundCataLevel5")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "2 Bracket Health: 2000", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Ground Cata: 500 Damage", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Fire effect", informationStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "-------", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Ground catas are powerful", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "weapon. Use it to assign", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "or protect your forest.", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			
			// Level six ends the other branch in the same way, its Can't Up button only closing
			// the panel.
			if (name.Contains("GroundCataLevel6")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "2 Bracket Health: 1600", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Ground Cata: 500 Damage",informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Double length; faster", informationStyle);
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "-----",informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Ground catas are powerful", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "weapon. Use it to assign", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "or protect your forest.", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			
			// Levels seven to nine each chain to the next level through one Upgrade button costing
			// 12 gold.
			if (name.Contains("GroundCataLevel7")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label (new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label (new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				// GetName is embedded so the remark names the building without the (Clone) suffix.
				GUI.Label (new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has" , textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					// Level-eight request.
					canUpgradeLevelOneToLevelEight = true;
				}
			}
			if (name.Contains("GroundCataLevel8")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label (new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label (new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					// Level-nine request.
					canUpgradeLevelOneToLevelNine = true;
				}
			}
			if (name.Contains("GroundCataLevel9")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label (new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label (new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has" , textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)){
					// Level-ten request.
					canUpgradeLevelOneToLevelTen = true;
				}
			}
			// Only this block matches a level-ten name, since the level-one test excludes it.
			if (name.Contains("GroundCataLevel10")){
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880, 100, 21, 21),"", closeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label (new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label (new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				// Final level: Can't Up closes the panel and clears the selection like the close
				// button.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)){
					canUpgradeGroundCata =false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
		}
	}
	
	/// <summary>
	/// All nine upgrade methods share this shape and differ only in cost and prefab: check gold,
	/// deduct, clear the selection, spawn three effects and the next-level prefab, destroy this
	/// building. Costs are 1, 3, 7 and 10 gold for levels two to five and 12 for levels six to ten.
	/// </summary>
	public void UpgradeHouseToLevelTwo(){
		
		// The test is >= so an exact balance is enough: with 1 gold the upgrade goes through and
		// leaves 0, with 0 gold nothing is deducted and only the warning plays.
		if(player.GetComponent<Status>().gold >= 1){
			player.GetComponent<Status>().gold -=1;
			// Clears the player's selection the same way the close button does, so the selection
			// ends along with this building.
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			// Three effect spots four units up: at the centre and at +3 and -3 on both x and z,
			// along one diagonal; for a building at (10,0,5) they are (10,4,5), (13,4,8) and
			// (7,4,2).
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			// The replacement takes this exact position and rotation; Unity names it after the
			// prefab with (Clone) appended, which GetName strips and the Contains checks tolerate.
			Instantiate(projectileGroundCataLevelTwo, transform.position, transform.rotation);
			// Destroy takes effect at the end of the frame, so the rest of the current Update
			// still runs on this object.
			Destroy (gameObject);
		}
		else{
			// A refused purchase leaves gold, selection and the open panel unchanged, so the
			// player can retry once they have more gold.
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Level two to three for 3 gold; with 5 gold the player ends on 2.
	/// </summary>
	public void UpgradeHouseToLevelThree(){
		
		
		if(player.GetComponent<Status>().gold >= 3){
			player.GetComponent<Status>().gold -=3;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelThree, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// The other branch from level two, for 7 gold; with 10 gold the player ends on 3.
	/// </summary>
	public void UpgradeHouseToLevelFour(){
		
		
		if(player.GetComponent<Status>().gold >= 7){
			player.GetComponent<Status>().gold -=7;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelFour, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Level three to five for 10 gold.
	/// </summary>
	public void UpgradeHouseToLevelFive(){
		
		
		if(player.GetComponent<Status>().gold >= 10){
			player.GetComponent<Status>().gold -=10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelFive, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Level four to six for 12 gold, the same cost used by every later step.
	/// </summary>
	public void UpgradeHouseToLevelSix(){
		
		
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold -=12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelSix, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same 12-gold step, spawning the level-seven prefab.
	/// </summary>
	public void UpgradeHouseToLevelSeven(){
		
		
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold -=12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelSeven, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Level seven to eight for 12 gold.
	/// </summary>
	public void UpgradeHouseToLevelEight(){
		
		
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold -=12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelEight, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Level eight to nine for 12 gold.
	/// </summary>
	public void UpgradeHouseToLevelNine(){
		
		
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold -=12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelNine, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Last step of the chain; a building whose name carries GroundCataLevel10 gets the Can't Up
	/// panel, so nothing follows it.
	/// </summary>
	public void UpgradeHouseToLevelTen(){
		
		
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold -=12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 buildingVector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z );
			Vector3 buildingVector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3 );
			Vector3 buildingVector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3 );
			
			Instantiate(projectileUpgradeEffect, buildingVector1, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector2, transform.rotation);
			Instantiate(projectileUpgradeEffect, buildingVector3, transform.rotation);
			
			Instantiate(projectileGroundCataLevelTen, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Plays through this GameObject's AudioSource at 0.6 volume scale; PlayOneShot does not stop
	/// sounds already playing, so repeated refusals can overlap.
	/// </summary>
	public void NotEnoughMoney(){
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	/// <summary>
	/// Gives the display name used in the panel heading and the remark lines.
	/// </summary>
	public string GetName(){
		
		// Removes the 7-character (Clone) suffix Unity adds to instantiated objects:
		// GroundCataLevel3(Clone) becomes GroundCataLevel3. Only one suffix is removed, and names
		// without it are returned unchanged.
		if(name.EndsWith("(Clone)")){
			return name.Substring(0, name.Length - 7);
		}
		return name;
	}

	/// <summary>
	/// Picks the icon style from the name: levels one, two, three and five get
	/// upgradeToLevel2Style; four, six and every other name get upgradeToLevel3Style, since both
	/// later branches return it.
	/// </summary>
	public GUIStyle GetIconBuilding(){
		
		// GroundCataLevel10 contains GroundCataLevel1, so a level-ten building matches this first
		// test and gets upgradeToLevel2Style, while levels seven to nine fall through to
		// upgradeToLevel3Style.
		if(name.Contains("GroundCataLevel1") || name.Contains("GroundCataLevel2") || name.Contains("GroundCataLevel3") ||
			name.Contains("GroundCataLevel5")
			){
			return upgradeToLevel2Style;
		}
		if(name.Contains("GroundCataLevel4") || name.Contains("GroundCataLevel6")){
			return upgradeToLevel3Style;
		}
		else{
			return upgradeToLevel3Style;
		}
	}
}
