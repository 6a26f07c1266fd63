/*
 * Shows an upgrade panel for a selected well and, when asked, charges the player gold and replaces
 * the well with a higher-level prefab. OnGUI only draws the panel and raises request flags. Update
 * consumes each flag on the next frame and calls the matching upgrade method. That method checks
 * gold on the player's Status, spawns three effect objects, instantiates the new well at the same
 * pose and destroys this one. Panel text, buttons and icon are all chosen by substrings of the
 * GameObject's name, and the player object found in Start is needed by the close button and every
 * purchase.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeWell : MonoBehaviour {
	/* Style */
	public bool canUpgradeWell = false;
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
	/// Looked up by name in Start; if no object has that name it stays null and every
	/// player.GetComponent call below will throw.
	/// </summary>
	public GameObject player;
	
	public GameObject projectileWellLevelTwo;
	public GameObject projectileWellLevelThree;
	public GameObject projectileWellLevelFour;
	public GameObject projectileWellLevelFive;
	
	public GameObject projectileUpgradeEffect;
	
	/// <summary>
	/// Request flags written by OnGUI buttons and read by Update, which keeps the purchase and the
	/// Destroy out of the GUI pass.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo = false;
	public bool canUpgradeLevelOneToLevelThree = false;
	public bool canUpgradeLevelOneToLevelFour = false;
	public bool canUpgradeLevelOneToLevelFive = false;
	
	public AudioClip youHaveNotEnoughGold;
	
	public string alliancePlayerName = "Player";
	/// <summary>
	/// Copied from this object's Status every frame so the panel shows the current value rather
	/// than the value at selection time.
	/// </summary>
	public int healthStatus;
	
	public virtual void Start () {
		// GameObject.Find needs an exact match with an active object's name, here "Player" unless
		// changed in the Inspector.
		player = GameObject.Find(alliancePlayerName);
	}
	
	public virtual void Update () {
		// Each flag is cleared before its method runs, so one click makes exactly one attempt; a
		// failed attempt for lack of gold is not retried next frame.
		if(canUpgradeLevelOneToLevelTwo == true){
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeHouseToLevelTwo();
		}
		if(canUpgradeLevelOneToLevelThree == true){
			canUpgradeLevelOneToLevelThree = false;
			UpgradeHouseToLevelThree();
		}
		if(canUpgradeLevelOneToLevelFour == true){
			canUpgradeLevelOneToLevelFour = false;
			UpgradeHouseToLevelFour();
		}
		if(canUpgradeLevelOneToLevelFive == true){
			canUpgradeLevelOneToLevelFive = false;
			UpgradeHouseToLevelFive();
		}
		
		// Runs even on a frame where an upgrade called Destroy, since Unity removes the object
		// only at the end of the frame; a missing Status makes the cast null and throws here.
		healthStatus = ((Status)gameObject.GetComponent(typeof(Status))).health;
	}
	
	public virtual void OnGUI () {
		// Layout is authored for a 1920x1080 reference; all Rect values below are in that space.
		float width = 1920;
		float height = 1080;
		// Screen.width is an int but width is a float, so this is float division; at 1280x720 both
		// scales are about 0.667, so x 1579 lands near pixel 1053.
		float scaleX = Screen.width / width;
		float scaleY = Screen.height / height;
	
		// Every later GUI call in this pass is scaled by this matrix, stretching the panel
		// non-uniformly if the aspect ratio differs from 16:9.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3 (scaleX, scaleY, 1));
		
		if(canUpgradeWell == true){
			// Contains rather than equality, so an instantiated "WellLevel1(Clone)" still matches.
			if(name.Contains("WellLevel1")){
				/* Book */
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				// Closing also clears the player's selectedBuildings flag so the selection state
				// and the panel stay in step.
				if (GUI.Button (new Rect (1880, 100, 21, 21), "", closeStyle)) {
					canUpgradeWell = false;
					
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				// The label draws no text; the icon comes entirely from the GUIStyle returned by
				// GetIconBuilding.
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding());
				
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: " + healthStatus, informationStyle); 
				GUI.Label(new Rect(1634, 230, 50, 50), "+1 Creature", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle); 
				GUI.Label(new Rect(1634, 310, 50, 50), "+100 Health", informationStyle); 
				GUI.Label(new Rect(1634, 330, 50, 50), "+1 Creature", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Allow you to summon and", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "control more creatures.", textStyle);
				
				// Only raises the request; the gold check and replacement happen in the next
				// Update.
				if(GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle) ){
					canUpgradeLevelOneToLevelTwo = true;
				}
			}
			if(name.Contains("WellLevel2")){
				/* Book */
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21), "", closeStyle)) {
					canUpgradeWell = false;
					
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding());
				
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: " + healthStatus, informationStyle); 
				GUI.Label(new Rect(1634, 230, 50, 50), "+2 Creatures", informationStyle);
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle); 
				GUI.Label(new Rect(1634, 330, 50, 50), "--------", informationStyle);
				GUI.Label(new Rect(1634, 350, 50, 50), "--------", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Allow you to summon and", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "control more creatures.", textStyle);
				
				// Behaves like the close button: hides the panel and deselects, without any
				// purchase.
				if(GUI.Button (new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle) ){
					canUpgradeWell = false;
					
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
			if(name.Contains("WellLevel3")){
				/* Book */
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21), "", closeStyle)) {
					canUpgradeWell = false;
					
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding());
				
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle); 
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle); 
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Barricades", informationStyle);
				GUI.Label(new Rect(1634, 350, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer and", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades", textStyle);
				
				if(GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle) ){
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			if(name.Contains("WellLevel4")){
				/* Book */
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21), "", closeStyle)) {
					canUpgradeWell = false;
					
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label (new Rect (1639, 140, 64, 64), "", GetIconBuilding());
				
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle); 
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle); 
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle); 
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 2 Traps", textStyle);
				
				if(GUI.Button (new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle) ){
					canUpgradeLevelOneToLevelFive = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Costs 5 gold, tested with &gt;=, so gold 5 upgrades and leaves 0 while gold 4 only plays the
	/// warning sound. Status is fetched anew on each access.
	/// </summary>
	public virtual void UpgradeHouseToLevelTwo (){
		if(((Status)player.GetComponent(typeof(Status))).gold >= 5){
	 		((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 5;
		
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			// Three effect points 4 units above the well: one at its centre and two on the
			// diagonal, offset by (+3, +3) and (-3, -3) in x and z.
			Vector3 position01 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position02 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position03 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			
			// The replacement keeps this well's position and rotation; its name becomes the prefab
			// name plus "(Clone)", which the name-based checks above rely on.
			Instantiate(projectileWellLevelTwo, transform.position, transform.rotation);
			// Destroy is deferred to the end of the frame, so the rest of this frame's Update and
			// OnGUI still run on this object.
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence as the level two upgrade, at a cost of 10 gold and spawning
	/// projectileWellLevelThree.
	/// </summary>
	public virtual void UpgradeHouseToLevelThree (){
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10){
	 		((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
		
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position02 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position03 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			
			Instantiate(projectileWellLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence at a cost of 10 gold, spawning projectileWellLevelFour.
	/// </summary>
	public virtual void UpgradeHouseToLevelFour (){
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10){
	 		((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
		
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position02 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position03 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			
			Instantiate(projectileWellLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence at a cost of 12 gold, spawning projectileWellLevelFive; with gold 11 nothing
	/// changes except the warning sound.
	/// </summary>
	public virtual void UpgradeHouseToLevelFive (){
		if(((Status)player.GetComponent(typeof(Status))).gold >= 12){
	 		((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 12;
		
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position02 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position03 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			
			Instantiate(projectileWellLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	public virtual void NotEnoughMoney () {
		// Plays through this object's AudioSource at 0.6 volume; PlayOneShot lets repeated
		// failures overlap instead of restarting the clip.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}
	
	public virtual string GetName () {
		// "(Clone)" is 7 characters, so "WellLevel2(Clone)" (17 characters) becomes Substring(0,
		// 10), which is "WellLevel2"; names without the suffix are returned unchanged.
		if(name.EndsWith("(Clone)")){
			return name.Substring(0, name.Length-7);
		}
		return name;
	}
	
	public virtual GUIStyle GetIconBuilding () {
		// Checks run in order and the first match wins; any name matching none of them falls back
		// to upgradeToLevel2Style.
		if(name.Contains("WellLevel1")){
			return upgradeToLevel2Style;
		}
		if(name.Contains("WellLevel2")){
			return upgradeToLevel3Style;
		}
		if(name.Contains("WhichHouseLevel6")){
			return upgradeToLevel4Style;
		}
		return upgradeToLevel2Style;
	}
}
