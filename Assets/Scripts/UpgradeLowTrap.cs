/*
 * Shows an upgrade panel for a selected low trap and replaces the trap with its next-level prefab
 * when the player pays gold. OnGUI scales a 1920×1080 layout to the screen and picks a panel by
 * which "LowTrapLevelN" text the object's name contains. An upgrade click only sets one of four
 * request flags, and Update consumes that flag and calls the matching upgrade method. Each upgrade
 * method charges gold from the player's Status, clears SelectBuilding.selectedBuildings, spawns
 * three effect instances and the next-level trap, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeLowTrap : MonoBehaviour {
	
	/// <summary>
	/// OnGUI draws the panel only while this is true; the close button and the final "Can't Up"
	/// button set it back to false.
	/// </summary>
	public bool 				canUpgradeLowTrap;
	public Texture2D 			bookTexture;
	public GUIStyle 			closeStyle;
	public GUIStyle 			upgradeToLevel2Style;
	public GUIStyle 			upgradeToLevel3Style;
	public GUIStyle 			upgradeToLevel4Style;
	public GUIStyle 			upgradeToLevel5Style;
	public GUIStyle 			nameStyle;
	public GUIStyle 			upgradeStyle;
	public GUIStyle 			informationStyle;
	public Texture2D 			iconWindow;
	public GUIStyle 			warningStyle;
	public GUIStyle 			textStyle;
	public GameObject 			player;
	public GameObject			projectileLowTrapLevelTwo;
	public GameObject			projectileLowTrapLevelThree;
	public GameObject			projectileLowTrapLevelFour;
	public GameObject			projectileLowTrapLevelFive;
	public GameObject			projectileUpgradeEffect;
	/// <summary>
	/// Request flags set by the panel's upgrade buttons and read by Update, which clears each flag
	/// before running its upgrade.
	/// </summary>
	public bool 				canUpgradeLevelOneToLevelTwo;
	public bool 				canUpgradeLevelOneToLevelThree;
	public bool 				canUpgradeLevelOneToLevelFour;
	public bool 				canUpgradeLevelOneToLevelFive;
	public AudioClip 			youHaveNotEnoughGold;
	/// <summary>
	/// Name used in Start to look up the player object; every method here reads that object's
	/// Status or SelectBuilding component.
	/// </summary>
	public string 				alliancePlayerName = "Player";
	
	// Start
	public virtual void  Start () {
		
		player = GameObject.Find( alliancePlayerName );
	}
	
	// Update
	public virtual void  Update () {
		
		// Each flag is cleared before its upgrade runs, so a click with too little gold plays the
		// warning sound once and the upgrade is not retried later.
		if( canUpgradeLevelOneToLevelTwo ) {
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeLowTrapToLevelTwo();
		}
		
		if( canUpgradeLevelOneToLevelThree) {
			canUpgradeLevelOneToLevelThree = false;
			UpgradeLowTrapToLevelThree();
		}
		
		if( canUpgradeLevelOneToLevelFour ) {
			canUpgradeLevelOneToLevelFour = false;
			UpgradeLowTrapToLevelFour();
		}
		
		if( canUpgradeLevelOneToLevelFive ) {
			canUpgradeLevelOneToLevelFive = false;
			UpgradeLowTrapToLevelFive();
		}
	}
	
	// OnGUI
	public virtual void  OnGUI () {
		// GUI skalieren
		float sx = 1920;
		float sy = 1080;
		// Scale factors from the reference resolution. On a 1280×720 screen rx and ry are both
		// about 0.667, so the 341-wide book panel draws about 227 pixels wide; every Rect below is
		// in 1920×1080 units.
		float rx = Screen.width / sx;
		float ry = Screen.height / sy;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		if( canUpgradeLowTrap ) {
			
			// Contains rather than equality lets instantiated traps match, because their names
			// carry a "(Clone)" suffix.
			if( name.Contains("LowTrapLevel1") ) {
				
				GUI.DrawTexture( new Rect(1579, 80, 341, 465), bookTexture );
				
				// Closing clears this panel's flag and also the player's building selection.
				if( GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle ) ) {
					
					canUpgradeLowTrap = false;
					((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634, 135, 74, 74), iconWindow );
				
				// The icon style comes from GetIconBuilding, which chooses by the object's name.
				GUI.Label( new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding() );
				
				GUI.Label( new Rect(1720, 150, 50, 50), GetName(), nameStyle );
				
				GUI.Label( new Rect(1720, 180, 50, 50), "Information:", warningStyle );
				GUI.Label( new Rect(1634, 210, 50, 50), "Gallow", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle );
				
				GUI.Label( new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle );
				GUI.Label( new Rect(1634, 310, 50, 50), "+Health", informationStyle );
				GUI.Label( new Rect(1634, 330, 50, 50), "+Radius", informationStyle );
				
				GUI.Label( new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle );
				GUI.Label( new Rect(1634, 390, 50, 50), string.Empty, textStyle );
				GUI.Label( new Rect(1634, 410, 50, 50), string.Empty, textStyle );
				
				// A level-1 trap can be upgraded only at player level 12 or higher; the level-2
				// panel below requires 15.
				if( ((Status)player.GetComponent( typeof(Status) )).level >= 12 ) {
					if( GUI.Button( new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle ) ) {
						
						// The click only records the request; the gold check, spawning and Destroy
						// run in Update.
						canUpgradeLevelOneToLevelTwo = true;
					}
				}
			}
			
			if( name.Contains("LowTrapLevel2") ) {
				
				GUI.DrawTexture( new Rect(1579, 80, 341, 465), bookTexture );
				
				if( GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle ) ) {
					
					canUpgradeLowTrap = false;
					((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634, 135, 74, 74), iconWindow );
				
				GUI.Label( new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding() );
				
				GUI.Label( new Rect(1720, 150, 50, 50), GetName(), nameStyle );
				
				GUI.Label( new Rect(1720, 180, 50, 50), "Information:", warningStyle );
				GUI.Label( new Rect(1634, 210, 50, 50), "Gallow", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle );
				
				GUI.Label( new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle );
				GUI.Label( new Rect(1634, 310, 50, 50), "+Health; + Size", informationStyle );
				GUI.Label( new Rect(1634, 330, 50, 50), "+Radius", informationStyle );
				
				GUI.Label( new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle );
				GUI.Label( new Rect(1634, 390, 50, 50), string.Empty, textStyle );
				GUI.Label( new Rect(1634, 410, 50, 50), string.Empty, textStyle );
				
				if( ((Status)player.GetComponent( typeof(Status) )).level >= 15 ) {
					if( GUI.Button( new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle ) ) {
						
						canUpgradeLevelOneToLevelThree = true;
					}
				}
			}
			
			if( name.Contains("LowTrapLevel3") ) {
				
				GUI.DrawTexture( new Rect(1579, 80, 341, 465), bookTexture );
				
				if( GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle ) ) {
					
					canUpgradeLowTrap = false;
					((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634, 135, 74, 74), iconWindow );
				
				GUI.Label( new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding() );
				
				GUI.Label( new Rect(1720, 150, 50, 50), GetName(), nameStyle );
				
				GUI.Label( new Rect(1720, 180, 50, 50), "Information:", warningStyle );
				GUI.Label( new Rect(1634, 210, 50, 50), "Gallow", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle );
				
				GUI.Label( new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle );
				GUI.Label( new Rect(1634, 310, 50, 50), "+Health", informationStyle );
				GUI.Label( new Rect(1634, 330, 50, 50), "+Radius", informationStyle );
				
				GUI.Label( new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle );
				GUI.Label( new Rect(1634, 390, 50, 50), string.Empty, textStyle );
				GUI.Label( new Rect(1634, 410, 50, 50), string.Empty, textStyle );
				
				// This step has no player-level requirement, unlike the two panels above.
				if( GUI.Button( new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle ) ) {
					
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			
			if( name.Contains("LowTrapLevel4") ) {
				
				GUI.DrawTexture( new Rect(1579, 80, 341, 465), bookTexture );
				
				if( GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle ) ) {
					
					canUpgradeLowTrap = false;
					((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
				}
				
				GUI.DrawTexture( new Rect(1634, 135, 74, 74), iconWindow );
				
				GUI.Label( new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding() );
				
				GUI.Label( new Rect(1720, 150, 50, 50), GetName(), nameStyle );
				
				GUI.Label( new Rect(1720, 180, 50, 50), "Information:", warningStyle );
				GUI.Label( new Rect(1634, 210, 50, 50), "Gallow", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle );
				GUI.Label( new Rect(1634, 230, 50, 50), "Radius: 5m-5m.", informationStyle );
				
				GUI.Label( new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle );
				GUI.Label( new Rect(1634, 310, 50, 50), "--------", informationStyle );
				GUI.Label( new Rect(1634, 330, 50, 50), string.Empty, informationStyle );
				
				GUI.Label( new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle );
				GUI.Label( new Rect(1634, 390, 50, 50), string.Empty, textStyle );
				GUI.Label( new Rect(1634, 410, 50, 50), string.Empty, textStyle );
				
				// Level 4 has no further upgrade, so this button only closes the panel the same
				// way the close button does.
				if( GUI.Button( new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle ) ) {
					
					canUpgradeLowTrap = false;
					((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
				}
			}
		}
	}
	
	// UpgradeLowTrapToLevelTwo
	public virtual void  UpgradeLowTrapToLevelTwo () {
		
		// Level 2 costs 5 gold. With 7 gold the player pays 5 and keeps 2; with 4 gold only the
		// warning sound plays and the trap stays as it is.
		if( ((Status)player.GetComponent( typeof(Status) )).gold >= 5 ) {
			
			((Status)player.GetComponent( typeof(Status) )).gold -= 5;
			
			((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
			
			// The three effect positions sit 4 units above the trap, at its centre and offset by
			// (+3, +3) and (−3, −3) on x and z. A trap at (10, 0, 10) gives (10, 4, 10), (13, 4,
			// 13) and (7, 4, 7).
			var positionProjectileOne = new Vector3( transform.position.x, transform.position.y + 4, transform.position.z);
			var positionProjectileTwo = new Vector3( transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var positionProjectileThree = new Vector3( transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate( projectileUpgradeEffect, positionProjectileOne, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileTwo, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileThree, transform.rotation );
			
			// The replacement trap takes this trap's position and rotation. Destroying this object
			// afterwards also removes this component and its panel.
			Instantiate( projectileLowTrapLevelTwo, transform.position, transform.rotation );
			
			Destroy( transform.gameObject );
		}
		else {
			
			NotEnoughMoney();
		}
	}
	
	// UpgradeLowTrapToLevelThree
	public virtual void  UpgradeLowTrapToLevelThree () {
		
		// Level 3 costs 10 gold; the steps after the charge match the level-2 upgrade.
		if( ((Status)player.GetComponent( typeof(Status) )).gold >= 10 ) {
			
			((Status)player.GetComponent( typeof(Status) )).gold -= 10;
			
			((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
			
			var positionProjectileOne = new Vector3( transform.position.x, transform.position.y + 4, transform.position.z);
			var positionProjectileTwo = new Vector3( transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var positionProjectileThree = new Vector3( transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate( projectileUpgradeEffect, positionProjectileOne, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileTwo, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileThree, transform.rotation );
			
			Instantiate( projectileLowTrapLevelThree, transform.position, transform.rotation );
			
			Destroy( transform.gameObject );
		}
		else {
			
			NotEnoughMoney();
		}
	}
	
	// UpgradeLowTrapToLevelFour
	public virtual void  UpgradeLowTrapToLevelFour () {
		
		// Level 4 also costs 10 gold and follows the same spawn-and-destroy sequence.
		if( ((Status)player.GetComponent( typeof(Status) )).gold >= 10 ) {
			
			((Status)player.GetComponent( typeof(Status) )).gold -= 10;
			
			((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
			
			var positionProjectileOne = new Vector3( transform.position.x, transform.position.y + 4, transform.position.z);
			var positionProjectileTwo = new Vector3( transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var positionProjectileThree = new Vector3( transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate( projectileUpgradeEffect, positionProjectileOne, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileTwo, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileThree, transform.rotation );
			
			Instantiate( projectileLowTrapLevelFour, transform.position, transform.rotation );
			
			Destroy( transform.gameObject );
		}
		else {
			
			NotEnoughMoney();
		}
	}
	
	// UpgradeLowTrapToLevelFive
	public virtual void  UpgradeLowTrapToLevelFive () {
		
		// Level 5 costs 12 gold. The level-4 panel never sets the request flag that reaches this
		// method.
		if( ((Status)player.GetComponent( typeof(Status) )).gold >= 12 ) {
			
			((Status)player.GetComponent( typeof(Status) )).gold -= 12;
			
			((SelectBuilding)player.GetComponent( typeof(SelectBuilding) )).selectedBuildings = false;
			
			var positionProjectileOne = new Vector3( transform.position.x, transform.position.y + 4, transform.position.z);
			var positionProjectileTwo = new Vector3( transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var positionProjectileThree = new Vector3( transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate( projectileUpgradeEffect, positionProjectileOne, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileTwo, transform.rotation );
			Instantiate( projectileUpgradeEffect, positionProjectileThree, transform.rotation );
			
			Instantiate( projectileLowTrapLevelFive, transform.position, transform.rotation );
			
			Destroy( transform.gameObject );
		}
		else {
			
			NotEnoughMoney();
		}
	}
	
    // NotEnoughMoney
    public virtual void  NotEnoughMoney () {
		
        // Plays the warning clip at 0.6 volume through this object's AudioSource, without
        // interrupting other sounds on it.
        audio.PlayOneShot( youHaveNotEnoughGold, 0.6f );
    }
	
	// GetName
	public virtual string  GetName () {
		
		// "(Clone)" is 7 characters long. "LowTrapLevel2(Clone)" has 20 characters, so
		// Substring(0, 13) gives "LowTrapLevel2" for the panel title.
		if( name.EndsWith("(Clone)") ) {
			
			return name.Substring(0, name.Length - 7);
		}
		else {
			
			return name;
		}
	}
	
	// GetIconBuilding
	public virtual GUIStyle  GetIconBuilding () {
		
		// Matches "GallowLevelN" names and returns the style of the next level, so GallowLevel1
		// gets upgradeToLevel2Style. Any name without one of these four texts falls back to
		// upgradeToLevel2Style.
		if( name.Contains("GallowLevel1") ) {
			
			return upgradeToLevel2Style;
		}
		
		if( name.Contains("GallowLevel2") ) {
			
			return upgradeToLevel3Style;
		}
		
		if( name.Contains("GallowLevel3") ) {
			
			return upgradeToLevel4Style;
		}
		
		if( name.Contains("GallowLevel4") ) {
			
			return upgradeToLevel5Style;
		}
		else {
			
			return upgradeToLevel2Style;
		}
	}
}
