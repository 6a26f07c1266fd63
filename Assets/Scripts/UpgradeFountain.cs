/*
 * Shows an upgrade panel for a selected fountain and swaps the fountain for a higher-level prefab
 * when the player pays. While canUpgradeFountain is true, OnGUI draws the panel for whichever
 * FountainLevelN the object's name contains, and its Upgrade button only raises a flag. On the
 * next frame, Update consumes the flag and calls the matching upgrade method. That method checks
 * and deducts the player's Status gold, spawns effects and the new prefab, and destroys this
 * object. Closing the panel clears canUpgradeFountain and the player's SelectBuilding
 * selectedBuildings.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class UpgradeFountain : MonoBehaviour {
	//Default
	public bool canUpgradeFountain;
	public Texture2D bookTexture;
	public GUIStyle closeStyle;
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle upgradeToLevel4Style;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;
	public GUIStyle upgradeDarkStyle;
	public GUIStyle upgradeForestStyle;
	public GUIStyle informationStyle;
	public Texture2D iconWindow;
	public GUIStyle warningStyle;
	public GUIStyle textStyle;
	/// <summary>
	/// Filled in Start by name lookup; the gold and level checks, the closing of the panel and
	/// every upgrade read its Status and SelectBuilding components.
	/// </summary>
	public GameObject player;
	
	//The Fountain
	public GameObject projectileFountainLevelTwo;
	public GameObject projectileFountainLevelThree;
	public GameObject projectileFountainLevelFour;
	public GameObject projectileFountainLevelFive;
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// These are one-shot requests set from OnGUI or from other components; Update clears each flag
	/// before calling its upgrade method, so a single press gives one attempt.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	
	//Sound
	public AudioClip youHaveNotEnoughGold;
	
	/// <summary>
	/// Default name of the player object that Start looks up; GameObject.Find returns null when no
	/// active object has this name.
	/// </summary>
	public string alliancePlayerName;
	public int healthStatus;
	
	public UpgradeFountain () {
		alliancePlayerName = "Player";
	}

	public virtual void Start () {
		player = GameObject.Find (alliancePlayerName);
	}
	

	/// <summary>
	/// The flags are checked in order: two to five. Destroy takes effect after the current frame,
	/// so the rest of Update still runs on the frame of an upgrade.
	/// </summary>
	public virtual void Update () {
		if(canUpgradeLevelOneToLevelTwo) {
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeHouseToLevelTwo();
		}
		if(canUpgradeLevelOneToLevelThree) {
			canUpgradeLevelOneToLevelThree = false;
			UpgradeHouseToLevelThree();
		}
		if(canUpgradeLevelOneToLevelFour) {
			canUpgradeLevelOneToLevelFour = false;
			UpgradeHouseToLevelFour();
		}
		if(canUpgradeLevelOneToLevelFive) {
			canUpgradeLevelOneToLevelFive = false;
			UpgradeHouseToLevelFive();
		}
		
		// The fountain's own health is copied each frame, so the panel shows the value from the
		// last Update.
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
	}
	
	/// <summary>
	/// The panel is laid out in 1920x1080 coordinates and scaled to the real screen; on 1280x720
	/// both factors are about 0.667, so the panel drawn at x = 1579 appears near x = 1053.
	/// </summary>
	public virtual void OnGUI () {
		float aspectRatioWidth =  1920f;
		float aspectRatioHeight =1080f;
		
		float aspectRationX = Screen.width / aspectRatioWidth;
		float aspectRationY = Screen.height / aspectRatioHeight;
		
		// The scale is applied to GUI.matrix, so it affects every GUI call that follows in this
		// OnGUI.
		GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0), Quaternion.identity, new Vector3(aspectRationX, aspectRationY, 1 ));
		
		// Nothing is drawn until something sets canUpgradeFountain.
		if(canUpgradeFountain) {
			//UPGRADE LEVEL ONE TO LEVEL TWO
			if(transform.name.Contains ("FountainLevel1")) {
				// Each level block repeats the same frame: book background, close button, icon and
				// name, then text and an action button at the bottom.
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture); 
				
				//CLOSE
				if (GUI.Button (new Rect(1880, 100, 21, 21), "" , closeStyle)) {
					// Closing hides this panel and also tells the player's SelectBuilding that no
					// building is selected.
					canUpgradeFountain = false;
					((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				//icon
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				// The icon comes from a style rather than a texture; GetIconBuilding picks it from
				// the fountain's level.
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding ());
				
				//name
				GUI.Label (new Rect (1720, 150, 50, 50), GetName (), nameStyle);
				
				//information
				GUI.Label (new Rect (1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect (1634, 210, 50, 50), "Health: " + healthStatus, informationStyle);
				GUI.Label (new Rect (1634, 230, 50, 50), "+1 Creature", informationStyle);
				
				//Upgrade
				GUI.Label (new Rect (1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634, 310, 50, 50), "+150 Health", informationStyle);
				GUI.Label (new Rect (1634, 330, 50, 50), "+1 Radnom Wild Animal", informationStyle);
				
				//Additional information
				GUI.Label (new Rect (1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634, 390, 50, 50), "Allow you to summon and", textStyle);
				GUI.Label (new Rect (1634, 410, 50, 50), "control more creatures.", textStyle);
				GUI.Label (new Rect (1634, 430, 50, 50), "Random animal join you.", textStyle);

				//UPGRADE LEVEL 1-2
				if(((Status)player.GetComponent(typeof(Status))).level >= 14) {
					// Reached only when the player's Status level is 14 or more; below that, the
					// level 1 panel has no Upgrade button.
					if (GUI.Button(new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
						canUpgradeLevelOneToLevelTwo = true;
					}
				}
			}
			
			//UPGRADE LEVEL TWO TO LEVEL THREE
			if(transform.name.Contains ("FountainLevel2")) {
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture); 
				
				//CLOSE
				if (GUI.Button (new Rect(1880, 100, 21, 21), "" , closeStyle)) {
					canUpgradeFountain = false;
					((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				//icon
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding ());
				
				//name
				GUI.Label (new Rect (1720, 150, 50, 50), GetName (), nameStyle);
				
				//information
				GUI.Label (new Rect (1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect (1634, 210, 50, 50), "Health: " +healthStatus, informationStyle);
				GUI.Label (new Rect (1634, 230, 50, 50), "+1 Creature", informationStyle);
				GUI.Label (new Rect (1634, 250, 50, 50), "+1 Random Wild Animal", informationStyle);
				
				//Upgrade
				GUI.Label (new Rect (1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634, 310, 50, 50), "+50 Health", informationStyle);
				GUI.Label (new Rect (1634, 330, 50, 50), "+1 Radnom Wild Animal", informationStyle);
				
				//Additional information
				GUI.Label (new Rect (1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634, 390, 50, 50), "Allow you to summon and", textStyle);
				GUI.Label (new Rect (1634, 410, 50, 50), "control more creatures.", textStyle);
				GUI.Label (new Rect (1634, 430, 50, 50), "Random animal join you.", textStyle);

				//UPGRADE LEVEL 2-3
				if (GUI.Button(new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
					// Although the flag name says level one, here it requests the two-to-three
					// upgrade; UpgradeHouseToLevelThree runs on the next Update.
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			
			//Can't UPGRADE LEVEL THREE TO LEVEL ****
			if(transform.name.Contains ("FountainLevel3")) {
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture); 
				
				//CLOSE
				if (GUI.Button (new Rect(1880, 100, 21, 21), "" , closeStyle)) {
					canUpgradeFountain = false;
					((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				//icon
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding ());
				
				//name
				GUI.Label (new Rect (1720, 150, 50, 50), GetName (), nameStyle);
				
				//information
				GUI.Label (new Rect (1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect (1634, 210, 50, 50), "Health: " + healthStatus, informationStyle);
				GUI.Label (new Rect (1634, 230, 50, 50), "+1 Creature", informationStyle);
				GUI.Label (new Rect (1634, 250, 50, 50), "+2 Random Wild Animal", informationStyle);
				
				//Upgrade
				GUI.Label (new Rect (1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634, 310, 50, 50), "-------", informationStyle);
				GUI.Label (new Rect (1634, 330, 50, 50), "-------", informationStyle);
				
				//Additional information
				GUI.Label (new Rect (1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634, 390, 50, 50), "Allow you to summon and", textStyle);
				GUI.Label (new Rect (1634, 410, 50, 50), "control more creatures.", textStyle);
				GUI.Label (new Rect (1634, 430, 50, 50), "Random animal join you.", textStyle);

				//UPGRADE LEVEL 3-4 DISABLE
				if (GUI.Button(new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
					// Level 3 has no further upgrade, so this button only closes the panel, the
					// same way the close button does.
					canUpgradeFountain = false;
					((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
				}
			}

			//Can't UPGRADE LEVEL FOUR TO LEVEL ****
			if(transform.name.Contains ("FountainLevel4")) {
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture); 
				
				//CLOSE
				if (GUI.Button (new Rect(1880, 100, 21, 21), "" , closeStyle)) {
					canUpgradeFountain = false;
					((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				//icon
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding ());
				
				//name
				GUI.Label (new Rect (1720, 150, 50, 50), GetName (), nameStyle);
				
				//information
				GUI.Label (new Rect (1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect (1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label (new Rect (1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label (new Rect (1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label (new Rect (1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				//Upgrade
				GUI.Label (new Rect (1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				//Additional information
				GUI.Label (new Rect (1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634, 390, 50, 50), "Remark, " + GetName () + " has", textStyle);
				GUI.Label (new Rect (1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect (1634, 430, 50, 50), "4 Barricades and 2 Traps", textStyle);
			
				//UPGRADE LEVEL 4-5
				if (GUI.Button(new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
					// Despite its label, pressing this sets canUpgradeLevelOneToLevelFive, so on
					// the next frame Update runs UpgradeHouseToLevelFive and its gold check.
					canUpgradeLevelOneToLevelFive = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Costs 5 gold. With 7 gold the player is left with 2 and the fountain is replaced; with 4
	/// gold nothing changes except the warning sound.
	/// </summary>
	public virtual void UpgradeHouseToLevelTwo (){
		if(((Status)player.GetComponent(typeof(Status))).gold >= 5) {
			((Status)player.GetComponent (typeof(Status))).gold =  ((Status)player.GetComponent (typeof(Status))).gold  - 5;
			((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 vector;
			Vector3 vector2;
			Vector3 vector3;
			
			// Three effect instances sit 4 units above the fountain: one at the centre and two on
			// the diagonal at (+3, +3) and (−3, −3).
			vector = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			vector2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			vector3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect, vector, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector2, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector3, transform.rotation);
		
			// The new prefab takes this fountain's exact position and rotation. Its clone's name
			// carries the next FountainLevelN, so its own Fountain and UpgradeFountain logic
			// switches to the new level.
			Instantiate (projectileFountainLevelTwo, transform.position, transform.rotation);
			// Removing this object ends its panel and flags; the new instance starts with its own
			// defaults.
			Destroy (transform.gameObject);
		}else {
			NotEnoughMoney ();
		}
	}
	
	public virtual void UpgradeHouseToLevelThree (){
		// Costs 10 gold; otherwise this follows the same steps as UpgradeHouseToLevelTwo.
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10) {
			((Status)player.GetComponent (typeof(Status))).gold =  ((Status)player.GetComponent (typeof(Status))).gold  - 10;
			((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 vector;
			Vector3 vector2;
			Vector3 vector3;
			
			vector = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			vector2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			vector3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect, vector, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector2, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector3, transform.rotation);
			
			Instantiate (projectileFountainLevelThree, transform.position, transform.rotation);
			Destroy (transform.gameObject);
		}else {
			NotEnoughMoney ();
		}
	}
	
	
	public virtual void UpgradeHouseToLevelFour (){
		// Also costs 10 gold, and places the level four prefab the same way.
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10) {
			((Status)player.GetComponent (typeof(Status))).gold =  ((Status)player.GetComponent (typeof(Status))).gold  - 10;
			((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 vector;
			Vector3 vector2;
			Vector3 vector3;
			
			vector = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			vector2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			vector3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect, vector, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector2, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector3, transform.rotation);
			
			Instantiate (projectileFountainLevelFour, transform.position, transform.rotation);
			Destroy (transform.gameObject);
		}else {
			NotEnoughMoney ();
		}
	}
	
	public virtual void UpgradeHouseToLevelFive (){
		// Costs 12 gold, the highest of the four upgrade prices.
		if(((Status)player.GetComponent(typeof(Status))).gold >= 12) {
			((Status)player.GetComponent (typeof(Status))).gold =  ((Status)player.GetComponent (typeof(Status))).gold  - 12;
			((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 vector;
			Vector3 vector2;
			Vector3 vector3;
			
			vector = new Vector3 (transform.position.x, transform.position.y + 4, transform.position.z);
			vector2 = new Vector3 (transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			vector3 = new Vector3 (transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect, vector, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector2, transform.rotation);
			Instantiate (projectileUpgradeEffect, vector3, transform.rotation);
			
			Instantiate (projectileFountainLevelFive, transform.position, transform.rotation);
			Destroy (transform.gameObject);
		}else {
			NotEnoughMoney ();
		}
	}
	
	public virtual void NotEnoughMoney() {
		// Plays on this object's AudioSource at 0.6 volume without interrupting other sounds.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}
	
	/// <summary>
	/// Gives the display name used in the panel headings and the level 4 remark.
	/// </summary>
	public virtual string GetName() {
		string item = transform.name;
		// Instantiate appends "(Clone)" to new objects; its 7 characters are cut, so
		// "FountainLevel2(Clone)" shows as "FountainLevel2".
		if(item.EndsWith ("(Clone)"))
			item = item.Substring (0, item.Length - 7);
		return item;
	}	
	
	/// <summary>
	/// Returns the style of the next level's icon: level 1 shows the level 2 icon, level 2 the
	/// level 3 icon, and level 3 the level 4 icon.
	/// </summary>
	public virtual GUIStyle GetIconBuilding() {
		if(transform.name.Contains ("FountainLevel1"))
			return upgradeToLevel2Style;
		else if(transform.name.Contains ("FountainLevel2"))
			return upgradeToLevel3Style;
		else if(transform.name.Contains ("FountainLevel3"))
			return upgradeToLevel4Style;
		// Any other name, level 4 included, falls back to the level 2 icon style.
		return upgradeToLevel2Style;
	}

	public virtual void Main () {
		
	}
}
