/*
 * Draws an upgrade panel for a tower object and swaps the tower for its next-level prefab when an
 * upgrade is bought. OnGUI shows the panel while canUpgradeDoubleTower is true and picks its
 * content by which level substring the GameObject's name contains. Upgrade buttons only set
 * request flags; Update clears a flag and calls the matching upgrade method. That method charges
 * gold on the player's Status, spawns effects, instantiates the new tower and destroys this
 * object. The close and "Can't Up" buttons hide the panel and clear the player's
 * SelectBuilding.selectedBuildings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UpgradeDoubleTower : MonoBehaviour {
	/// <summary>
	/// Gates the whole panel in OnGUI; the close and "Can't Up" buttons reset it to false.
	/// </summary>
	public bool canUpgradeDoubleTower;
	public Texture2D bookTexture;
	public GUIStyle closeStyle;
	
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
	public GameObject player;
	public GameObject projectileDoubleTowerLevelTwo;
	public GameObject projectileDoubleTowerLevelThree;
	public GameObject projectileDoubleTowerLevelFour;
	public GameObject projectileDoubleTowerLevelFive;
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// Request flags: OnGUI buttons set them and Update clears and acts on them on the next frame.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	public AudioClip youHaveNotEnoughGold;
	public string alliancePlayerName = "Player";
	
	public virtual void Start (){
		// Found by name once; if no object has this name, player stays null and the later
		// GetComponent calls on it throw.
		player = GameObject.Find(alliancePlayerName);
	}
	
	public virtual void Update (){
		// Each flag is cleared before its method runs, so a purchase refused for lack of gold is
		// not retried every frame; the player must press the button again.
		if(canUpgradeLevelOneToLevelTwo){
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeDoubleTowerToLevelTwo();
		}
		
		if(canUpgradeLevelOneToLevelThree){
			canUpgradeLevelOneToLevelThree = false;
			UpgradeDoubleTowerToLevelThree();
		}
		
		if(canUpgradeLevelOneToLevelFour){
			canUpgradeLevelOneToLevelFour = false;
			UpgradeDoubleTowerToLevelFour();
		}
		
		if(canUpgradeLevelOneToLevelFive){
			canUpgradeLevelOneToLevelFive = false;
			UpgradeDoubleTowerToLevelFive();
		}
	}
	
	public virtual void OnGUI (){
		float nativeWidth = 1920;
        float nativeHeight = 1080;
        // Scales a 1920x1080 layout to the real screen: on 1280x720, resX = resY = 0.667, so the
        // panel drawn at x = 1579 lands near x = 1053.
        float resX = Screen.width / nativeWidth;
        float resY = Screen.height / nativeHeight;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(resX, resY, 1));
		
		// The level blocks are tested independently by name substring. The level-1 and level-4
		// panels offer only a "Can't Up" button, which closes the panel. The level-2 and level-3
		// buttons request the level-three and level-four upgrades.
		if (canUpgradeDoubleTower == true){
			if(gameObject.name.Contains("DoubleTLevel1")){
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				// Closing clears both this panel's flag and the player's selection state, so both
				// must be reset together.
				if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "",GetIconBuilding());
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "DoubleTower", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "2 Tower Archer", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "2 Tower", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "--------", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "", informationStyle);
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				if (GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			
			if(gameObject.name.Contains("DoubleTLevel2")){
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "",GetIconBuilding());
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "+Health; + Size", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "+Radius", informationStyle);
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				// Picked up by the next Update, which calls UpgradeDoubleTowerToLevelThree (10
				// gold).
				if (GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle)) {
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			
			if(gameObject.name.Contains("DoubleTLevel3")){
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "",GetIconBuilding());
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "+Health", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "+Radius", informationStyle);
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				// Picked up by the next Update, which calls UpgradeDoubleTowerToLevelFour (10
				// gold).
				if (GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle)) {
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			
			if(gameObject.name.Contains("DoubleTLevel4")){
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "",GetIconBuilding());
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m-5m.", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "--------", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "", informationStyle);
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				if (GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle)) {
					canUpgradeDoubleTower = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Costs 5 gold; the comparison is &gt;=, so exactly 5 gold is enough and leaves 0. On success
	/// it deducts the gold and clears the player's selection. It spawns three effects 4 units up,
	/// at the centre and offset by +3 and -3 on both x and z. A tower at (10,0,10) gets effects at
	/// (10,4,10), (13,4,13) and (7,4,7). It then instantiates the level-two prefab with the same
	/// position and rotation and destroys this object, removing its panel with it. Otherwise gold
	/// is untouched and the warning sound plays.
	/// </summary>
	public virtual void UpgradeDoubleTowerToLevelTwo (){
		if(player.GetComponent<Status>().gold >= 5){
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var projectilePos = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
			var projectilePos2 = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
			var projectilePos3 = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, projectilePos, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos3, transform.rotation);
			Instantiate(projectileDoubleTowerLevelTwo, transform.position, transform.rotation);
			// Destroy takes effect at the end of the frame, so the rest of the current Update
			// still runs on this object.
			Destroy(this.gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence as the level-two upgrade, but costs 10 gold and spawns the level-three prefab.
	/// </summary>
	public virtual void UpgradeDoubleTowerToLevelThree (){
		if(player.GetComponent<Status>().gold >= 10){
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var projectilePos = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
			var projectilePos2 = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
			var projectilePos3 = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, projectilePos, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos3, transform.rotation);
			Instantiate(projectileDoubleTowerLevelThree, transform.position, transform.rotation);
			Destroy(this.gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence, costs 10 gold and spawns the level-four prefab.
	/// </summary>
	public virtual void UpgradeDoubleTowerToLevelFour (){
		if(player.GetComponent<Status>().gold >= 10){
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var projectilePos = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
			var projectilePos2 = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
			var projectilePos3 = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, projectilePos, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos3, transform.rotation);
			Instantiate(projectileDoubleTowerLevelFour, transform.position, transform.rotation);
			Destroy(this.gameObject);
		}else{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence, costs 12 gold and spawns the level-five prefab.
	/// </summary>
	public virtual void UpgradeDoubleTowerToLevelFive (){
		if(player.GetComponent<Status>().gold >= 12){
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var projectilePos = new Vector3(transform.position.x, transform.position.y+4, transform.position.z);
			var projectilePos2 = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
			var projectilePos3 = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
			Instantiate(projectileUpgradeEffect, projectilePos, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos2, transform.rotation);
			Instantiate(projectileUpgradeEffect, projectilePos3, transform.rotation);
			Instantiate(projectileDoubleTowerLevelFive, transform.position, transform.rotation);
			Destroy(this.gameObject);
		}else{
			NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney (){
		// PlayOneShot on this object's AudioSource at volume 0.6 layers the clip over any sound
		// already playing instead of replacing it.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
	}
	
	/// <summary>
	/// Unity names instantiated copies with a "(Clone)" suffix, which is seven characters long.
	/// This strips it, so "DoubleTLevel2(Clone)" is shown as "DoubleTLevel2". Names without the
	/// suffix are returned unchanged.
	/// </summary>
	public virtual string GetName (){
		if (gameObject.name.EndsWith("(Clone)")){
			return gameObject.name.Substring(0, gameObject.name.Length - 7);
		}
		return gameObject.name;
	}
	
	/// <summary>
	/// Returns the icon style for the level after the one found in the name, testing
	/// "DoubleTowerLevel1" through "DoubleTowerLevel4" in order. A name matching none of them falls
	/// back to the level-two style.
	/// </summary>
	public virtual GUIStyle GetIconBuilding (){
		if(gameObject.name.Contains("DoubleTowerLevel1")){
			return upgradeToLevel2Style;
		}else{
			if(gameObject.name.Contains("DoubleTowerLevel2")){
				return upgradeToLevel3Style;
			}else{
				if(gameObject.name.Contains("DoubleTowerLevel3")){
					return upgradeToLevel4Style;
				}else{
					if(gameObject.name.Contains("DoubleTowerLevel4")){
						return upgradeToLevel5Style;
					}else{
						return upgradeToLevel2Style;
					}
				}
			}
		}
	}
}
