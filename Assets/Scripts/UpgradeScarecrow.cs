/*
 * Draws an upgrade panel for a scarecrow building and swaps the building for a higher-level
 * prefab. OnGUI picks the panel from a level substring in the object's name. When the Upgrade
 * button is pressed, OnGUI only sets a request flag, and Update consumes it on the next frame by
 * calling the matching upgrade method. Each upgrade method checks and deducts gold on the player's
 * Status component, clears SelectBuilding.selectedBuildings, spawns three effects and the
 * next-level prefab, then destroys this object. Start finds the player by name, so that player
 * must exist by then and carry both Status and SelectBuilding.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeScarecrow : MonoBehaviour {
	/// <summary>
	/// Gates the whole panel in OnGUI; the close button and the level-three button clear it, which
	/// hides the panel on the next GUI pass.
	/// </summary>
	public bool canUpgradeScarecrow;
	public Texture2D bookTexture;
	public GUIStyle closeStyle;
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle upgradeToLevel4Style;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;
	public GUIStyle informationStyle;
	public Texture2D iconWindow;
	public GUIStyle warningStyle;
	public GUIStyle textStyle;
	public GameObject player;
	public GameObject projectileScarecrowLevelTwo;
	public GameObject projectileScarecrowLevelThree;
	public GameObject projectileScarecrowLevelFour;
	public GameObject projectileScarecrowLevelFive;
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// Request flags, set by panel buttons in OnGUI and read in Update: level one sets the LevelTwo
	/// flag, level two the LevelThree flag, level four the LevelFive flag.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Passed to GameObject.Find in Start, so it must match the player object's name exactly,
	/// unlike the substring tests used elsewhere.
	/// </summary>
	public string alliancePlayerName="Player";
	
	public virtual void Start () {
		// Cached once; if no object has this name, player stays null and every button or upgrade
		// that reads it throws.
		player = GameObject.Find(alliancePlayerName);
	}
	
	/// <summary>
	/// The flags are set by panel buttons and cleared here before the matching upgrade runs, so
	/// each click makes one attempt; while gold is short the warning sound plays once.
	/// </summary>
	public virtual void Update () {
		// Flags are checked in this order. A successful upgrade destroys this object only at the
		// end of the frame, so any later flag set in the same frame is still processed.
		if (canUpgradeLevelOneToLevelTwo) {
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeScarecrowToLevelTwo();
		}
		if (canUpgradeLevelOneToLevelThree) {
			canUpgradeLevelOneToLevelThree = false;
			UpgradeScarecrowToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour) {
			canUpgradeLevelOneToLevelFour = false;
			UpgradeScarecrowToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive) {
			canUpgradeLevelOneToLevelFive = false;
			UpgradeScarecrowToLevelFive();
		}
	}
	
	public virtual void OnGUI () {
		// Panel coordinates below are written for a 1920x1080 screen and scaled by GUI.matrix to
		// the real resolution.
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		//Find the INDEX of (x) you want by dividing the width (or height) by (x)
		//Setting the GUI
		float ResWidth = Screen.width / nativeWidth;
		float ResHeight = Screen.height / nativeHeight;
		// The x and y axes are scaled separately. At 1280x720 both factors are about 0.667, so the
		// book at x=1579 lands near x=1053. At 1280x1024 the y factor becomes about 0.948 while x
		// stays 0.667, which stretches the panel.
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ResWidth, ResHeight, 1));
		if (canUpgradeScarecrow) {
		//GUI ScarecrowBear Level one
		if (gameObject.name.Contains("ScarecrowLevel1")) {
			// All four panels share this layout; the book spans x=1579 to 1920, so its right edge
			// sits flush with the reference width.
			GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
			// Close button: hides this panel and clears the player's selectedBuildings flag.
			if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
				canUpgradeScarecrow = false;
				SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
				select2.selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
			// The label has no text and shows only its style; scarecrow names fall through to
			// upgradeToLevel2Style in GetIconBuilding.
			GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
			GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
			GUI.Label(new Rect(1634,210,50,50), "Scarecrow Bear", informationStyle);
			GUI.Label(new Rect(1634,230,50,50), "Stun: 5 sec.", informationStyle);
			GUI.Label(new Rect(1634,250,50,50), "Radius: 5m.", informationStyle);
			GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634,310,50,50), "+1 Radius", informationStyle);
			GUI.Label(new Rect(1634,330,50,50), "", informationStyle);
			GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634,390,50,50), "", textStyle);
			GUI.Label(new Rect(1634,410,50,50), "", textStyle);
			if (GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle)) {
				// Only records the request; the gold check and the replacement run in Update on
				// the next frame, outside the GUI pass.
				canUpgradeLevelOneToLevelTwo = true;
			}
		}//GUI ScarecrowBear Level one
		//GUI ScarecrowBear Level two
		if (gameObject.name.Contains("ScarecrowLevel2")) {
			GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
			if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
				canUpgradeScarecrow = false;
				SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
				select2.selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
			GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
			GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
			GUI.Label(new Rect(1634,210,50,50), "Scarecrow Bear", informationStyle);
			GUI.Label(new Rect(1634,230,50,50), "Stun: 5 sec.", informationStyle);
			GUI.Label(new Rect(1634,250,50,50), "Radius: 6m.", informationStyle);
			GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634,310,50,50), "+1 Radius", informationStyle);
			GUI.Label(new Rect(1634,330,50,50), "", informationStyle);
			GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634,390,50,50), "", textStyle);
			GUI.Label(new Rect(1634,410,50,50), "", textStyle);
			if (GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle)) {
				// From level two the request goes to UpgradeScarecrowToLevelThree, which costs 10
				// gold.
				canUpgradeLevelOneToLevelThree = true;
			}
		}//GUI ScarecrowBear Level two
		//GUI ScarecrowBear Level three
		if (gameObject.name.Contains("ScarecrowLevel3")) {
			GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
			if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
				canUpgradeScarecrow = false;
				SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
				select2.selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
			GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
			GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
			GUI.Label(new Rect(1634,210,50,50), "Scarecrow Bear", informationStyle);
			GUI.Label(new Rect(1634,230,50,50), "Stun: 5 sec.", informationStyle);
			GUI.Label(new Rect(1634,250,50,50), "Radius: 7m.", informationStyle);
			GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634,310,50,50), "--------", informationStyle);
			GUI.Label(new Rect(1634,330,50,50), "", informationStyle);
			GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634,390,50,50), "", textStyle);
			GUI.Label(new Rect(1634,410,50,50), "", textStyle);
			// At level three this button offers no upgrade and closes the panel the same way the
			// close button does.
			if (GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle)) {
				canUpgradeScarecrow = false;
				SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
				select2.selectedBuildings = false;
			}
		}//GUI ScarecrowBear Level three
		//GUI ScarecrowBear Level four
		if (gameObject.name.Contains("ScarecrowLevel4")) {
			GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
			if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
				canUpgradeScarecrow = false;
				SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
				select2.selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
			GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
			GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
			GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
			// The level-four panel shows a different set of stat lines and adds a third remark row
			// at y=430.
			GUI.Label(new Rect(1634,210,50,50), "1 Bracket Health: 200", informationStyle);
			GUI.Label(new Rect(1634,230,50,50), "1 Barricade Health: 250", informationStyle);
			GUI.Label(new Rect(1634,250,50,50), "Archer Health: 100", informationStyle);
			GUI.Label(new Rect(1634,270,50,50), "Archer Damage: 15-25", informationStyle);
			GUI.Label(new Rect(1634,300,50,50), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634,330,50,50), "+2 Ground Trap", informationStyle);
			GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634,390,50,50), "Remark, "+GetName()+" has", textStyle);
			GUI.Label(new Rect(1634,410,50,50), "4 Bracket, 1 Old Archer,", textStyle);
			GUI.Label(new Rect(1634,430,50,50), "4 Barricades and 2 Traps", textStyle);
			if (GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle)) {
				// Sets the flag that makes Update call UpgradeScarecrowToLevelFive, which costs 12
				// gold.
				canUpgradeLevelOneToLevelFive = true;
			}
		}//GUI ScarecrowBear Level four
		}
	}
	
	/// <summary>
	/// Costs 5 gold. With 7 gold the player keeps 2 and the building is replaced; with 4, nothing
	/// is deducted and NotEnoughMoney plays the warning.
	/// </summary>
	public virtual void UpgradeScarecrowToLevelTwo () {
		if (((Status)player.GetComponent(typeof(Status))).gold >= 5) {
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold-5;
			// Clears the selection, because the selected object is about to be replaced.
			SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
			select2.selectedBuildings = false;
			// Three effect points sit 4 units above the base, one centred and two offset 3 units
			// diagonally on x and z in opposite directions; from (0,0,0) they are (0,4,0), (3,4,3)
			// and (-3,4,-3).
			Vector3 scarecrowEffect1 = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 scarecrowEffect2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 scarecrowEffect3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, scarecrowEffect1, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect2, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect3, transform.rotation);
			// The next-level prefab takes the same position and rotation. Destroy takes effect at
			// the end of the frame, so the rest of this call still runs.
			Instantiate(projectileScarecrowLevelTwo, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeScarecrowToLevelThree () {
		// Same sequence as level two, with a cost of 10 gold and the level-three prefab.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10) {
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold-10;
			SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
			select2.selectedBuildings = false;
			Vector3 scarecrowEffect1 = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 scarecrowEffect2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 scarecrowEffect3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, scarecrowEffect1, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect2, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect3, transform.rotation);
			Instantiate(projectileScarecrowLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeScarecrowToLevelFour () {
		// Costs 10 gold, the same as level three.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10) {
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold-10;
			SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
			select2.selectedBuildings = false;
			Vector3 scarecrowEffect1 = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 scarecrowEffect2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 scarecrowEffect3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, scarecrowEffect1, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect2, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect3, transform.rotation);
			Instantiate(projectileScarecrowLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeScarecrowToLevelFive () {
		// Costs 12 gold, the highest cost in this file.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12) {
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold-12;
			SelectBuilding select2 = (SelectBuilding) player.GetComponent(typeof(SelectBuilding));
			select2.selectedBuildings = false;
			Vector3 scarecrowEffect1 = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 scarecrowEffect2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 scarecrowEffect3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, scarecrowEffect1, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect2, transform.rotation);
			Instantiate(projectileUpgradeEffect, scarecrowEffect3, transform.rotation);
			Instantiate(projectileScarecrowLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	public virtual void NotEnoughMoney () {
		// Uses the legacy audio shortcut, so this object needs an AudioSource; 0.6 is the volume
		// scale.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}
	
	/// <summary>
	/// Strips the "(Clone)" suffix that Unity gives instantiated copies: "ScarecrowLevel2(Clone)"
	/// has length 22, and taking 22 minus 7 characters leaves "ScarecrowLevel2".
	/// </summary>
	public virtual string GetName () {
		if (name.EndsWith("(Clone)")) {
			return name.Substring(0, name.Length-7);
		}
		return name;
	}
	
	/// <summary>
	/// Chooses the icon style by name substring. Names matching none of the three checks, including
	/// every scarecrow level name used above, get upgradeToLevel2Style.
	/// </summary>
	public virtual GUIStyle GetIconBuilding () {
		if (name.Contains("WellLevel1")) {
			return upgradeToLevel2Style;
		}
		if (name.Contains("WellLevel2")) {
			return upgradeToLevel3Style;
		}
		if (name.Contains("WhichHouseLevel6")) {
			return upgradeToLevel4Style;
		}
		return upgradeToLevel2Style;
	}
	
	public virtual void Main () {
	}
}
