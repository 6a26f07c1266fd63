/*
 * Shows a fixed-layout upgrade panel for a selected cow object, and upgrades it by spending the
 * player's gold and replacing this GameObject with a higher-level prefab. OnGUI picks a panel
 * variant by substring checks on the GameObject name. Its Upgrade button only sets a request flag,
 * which the next Update clears before calling the matching UpgradeCowToLevel method. Update also
 * copies health and resource values from sibling Status and RessourceIncoming components into
 * public fields that the panel prints. Start must find the player object first, because closing
 * the panel, the gold check and every upgrade read components from it.
 */
using System;
using UnityEngine;

[Serializable]
/// <summary>
/// Logical functions of the upgrade authority in the game "Sacrificat"
/// </summary>
public class UpgradeCow : MonoBehaviour
{
	 // Def: Upgrade Cows Script.
	 // Logical functions of the upgrade authority in the game "Sacrificat".
	 
	 // If Player clicked a Button in Interface
	 //  A: if Rule for Upgrade is fullfilled
	 //   a) Removing Ressources from the Player
	 //   b) Instantiation of prefabs in scene and destroying of the parent prefab
	 
	 // Additional information:
	 // - Upgrade Level 1 to Level 2,...,5

	 public bool canUpgradeCow;
	 /// <summary>
	 /// Panel background, drawn at (1579,80) with size 341x465 in the 1920x1080 reference space set
	 /// up in OnGUI.
	 /// </summary>
	 public Texture2D bookTexture;
	 public GUIStyle closeStyle;
	 /// <summary>
	 /// These four styles are only handed out by GetIconBuilding as the icon label in the panel.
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
	 public GameObject player;
	 /// <summary>
	 /// Prefabs spawned at this object's position and rotation in place of the destroyed cow, one
	 /// per target level.
	 /// </summary>
	 public GameObject projectileCowLevelTwo;
	 public GameObject projectileCowLevelThree;
	 public GameObject projectileCowLevelFour;
	 public GameObject projectileCowLevelFive;
	 /// <summary>
	 /// Spawned three times around the cow on every successful upgrade.
	 /// </summary>
	 public GameObject projectileUpgradeEffect;
	 /// <summary>
	 /// Request flags: each is cleared and acted on once by the next Update, so one click gives one
	 /// upgrade attempt.
	 /// </summary>
	 public bool canUpgradeLevelOneToLevelTwo;
	 public bool canUpgradeLevelOneToLevelThree;
	 public bool canUpgradeLevelOneToLevelFour;
	 public bool canUpgradeLevelOneToLevelFive;
	 public AudioClip youHaveNotEnoughGold;
	 /// <summary>
	 /// Passed to GameObject.Find in Start, so it must match the player object's name exactly.
	 /// </summary>
	 public string alliancePlayerName = "Player";
	 
	 /// <summary>
	 /// Refreshed every frame in Update and only displayed by the level-one panel.
	 /// </summary>
	 public int healthStatus;
	 public int moneyIncStatus;
	 public int goldIncStatus;
	 public int waveIncStatus;

	 public void Start () 
	 {
	  // Find returns null when no active object has this name, and every later use of player
	  // depends on this lookup; it also replaces any value set in the inspector.
	  player = GameObject.Find (alliancePlayerName);
	 }

	 /// <summary>
	 /// Each flag is reset before its upgrade call, so a failed attempt for lack of gold plays the
	 /// warning sound once instead of repeating every frame.
	 /// </summary>
	 public void Update () 
	 {
	  // The four checks run in order from level two to five. Destroy inside an upgrade only takes
	  // effect after the frame's updates, so the checks below it and the status reads still run
	  // this frame.
	  if(canUpgradeLevelOneToLevelTwo)
	  {
	   canUpgradeLevelOneToLevelTwo=false;
	   UpgradeCowToLevelTwo();
	  }
	  
	  if(canUpgradeLevelOneToLevelThree)
	  {
	   canUpgradeLevelOneToLevelThree=false;
	   UpgradeCowToLevelThree();
	  }
	  
	  if(canUpgradeLevelOneToLevelFour)
	  {
	   canUpgradeLevelOneToLevelFour=false;
	   UpgradeCowToLevelFour();
	  }
	  
	  if(canUpgradeLevelOneToLevelFive)
	  {
	   canUpgradeLevelOneToLevelFive=false;
	   UpgradeCowToLevelFive();
	  }
	  
	  // Requires Status and RessourceIncoming on the same GameObject; the components are looked up
	  // again on every frame.
	  healthStatus=((Status)GetComponent(typeof(Status))).health;
	  goldIncStatus = ((RessourceIncoming)GetComponent(typeof(RessourceIncoming))).gold;
	  moneyIncStatus=((RessourceIncoming)GetComponent(typeof(RessourceIncoming))).money;
	  waveIncStatus = ((RessourceIncoming)GetComponent(typeof(RessourceIncoming))).waveAfterPlayerRecieveRessources;
	 }

	 /// <summary>
	 /// Scales all GUI coordinates from a 1920x1080 layout to the real screen. For example, at
	 /// 1280x720 rx = ry ≈ 0.667, so x = 1579 lands near pixel 1053. Dividing by the float width
	 /// avoids integer division.
	 /// </summary>
	 public void OnGUI () 
	 {
	  float width = 1920;
	  float height = 1080;
	  float rx = Screen.width / width;
	  float ry = Screen.height / height;
	  GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
	  
	  // Nothing is drawn, and no button can be pressed, until canUpgradeCow is set.
	  if(canUpgradeCow)
	  {
	   // ---> CowAnimal1 <---
	   if(this.name.Contains("CowAnimal") && !this.name.Contains("CowAnimal2") && !this.name.Contains("CowAnimal3") && !this.name.Contains("CowAnimal4"))
	   {
	    GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
	    
	    // Closing clears this panel's flag and the player's SelectBuilding.selectedBuildings flag.
	    if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	    
	    GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
	    
	    // The icon style comes from GetIconBuilding and the title from GetName with any "(Clone)"
	    // suffix removed.
	    GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
	    GUI.Label (new Rect (1720,150,50,50), GetName(),nameStyle);
	    
	    GUI.Label (new Rect (1720,180,50,50), "Information:",warningStyle);
	    
	    GUI.Label (new Rect (1634,210,50,50), "Cow",informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Health: "+healthStatus, informationStyle);
	    GUI.Label (new Rect (1634,250,50,50), "Gold incoming: "+goldIncStatus,informationStyle);
	    GUI.Label (new Rect (1634,270,50,50), "Money incoming: "+moneyIncStatus,informationStyle);
	    GUI.Label (new Rect (1634,290,50,50), "AW: "+waveIncStatus,informationStyle);
	    
	    
	    GUI.Label (new Rect (1634,310,50,50), "Upgrade:",nameStyle);
       GUI.Label (new Rect (1634,330,50,50), "",informationStyle);
       
       GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:",warningStyle);
	    GUI.Label (new Rect (1634,390,50,50), "",textStyle);
	    GUI.Label (new Rect (1634,410,50,50), "",textStyle);
	    
	    // At this level the bottom button cannot upgrade; it closes the panel exactly like the
	    // close button.
	    if(GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	   }
	   
	   // ---> CowAnimal2 <---
	   if(this.name.Contains("CowAnimal2"))
	   {
	    GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
	    
	    if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	    
	    GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
	    
	    GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
	    GUI.Label (new Rect (1720,150,50,50), GetName(),nameStyle);
	    
	    GUI.Label (new Rect (1720,180,50,50), "Information:",warningStyle);
	    
	    GUI.Label (new Rect (1634,210,50,50), "Gallow",informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Fear: 5 sec.", informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Radius: 5m", informationStyle);
	    
	    
	    GUI.Label (new Rect (1634,280,50,50), "Upgrade:",nameStyle);
       GUI.Label (new Rect (1634,310,50,50), "+Health; + Size",informationStyle);
       GUI.Label (new Rect (1634,330,50,50), "+Radius",informationStyle);
       
       GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:",warningStyle);
	    GUI.Label (new Rect (1634,390,50,50), "",textStyle);
	    GUI.Label (new Rect (1634,410,50,50), "",textStyle);
	    
	    if(GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle))
          canUpgradeLevelOneToLevelThree=true;
	      
	   }
	   
	   // ---> CowAnimal3 <---
	   if(this.name.Contains("CowAnimal3"))
	   {
	    GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
	    
	    if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	    
	    GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
	    
	    GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
	    GUI.Label (new Rect (1720,150,50,50), GetName(),nameStyle);
	    
	    GUI.Label (new Rect (1720,180,50,50), "Information:",warningStyle);
	    
	    GUI.Label (new Rect (1634,210,50,50), "Gallow",informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Fear: 5 sec.", informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Radius: 5m", informationStyle);
	    
	    
	    GUI.Label (new Rect (1634,280,50,50), "Upgrade:",nameStyle);
       GUI.Label (new Rect (1634,310,50,50), "+Health",informationStyle);
       GUI.Label (new Rect (1634,330,50,50), "+Radius",informationStyle);
       
       GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:",warningStyle);
	    GUI.Label (new Rect (1634,390,50,50), "",textStyle);
	    GUI.Label (new Rect (1634,410,50,50), "",textStyle);
	    
	    if(GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle))
          canUpgradeLevelOneToLevelFour=true;
	      
	   }
	   
	   // ---> CowAnimal4 <---
	   if(this.name.Contains("CowAnimal4"))
	   {
	    GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
	    
	    if (GUI.Button(new Rect(1880,100,21,21), "", closeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	    
	    GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
	    
	    GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
	    GUI.Label (new Rect (1720,150,50,50), GetName(),nameStyle);
	    
	    GUI.Label (new Rect (1720,180,50,50), "Information:",warningStyle);
	    
	    GUI.Label (new Rect (1634,210,50,50), "Gallow",informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Fear: 5 sec.", informationStyle);
	    GUI.Label (new Rect (1634,230,50,50), "Radius: 5m-5m.", informationStyle);
	    
	    
	    GUI.Label (new Rect (1634,280,50,50), "Upgrade:",nameStyle);
       GUI.Label (new Rect (1634,310,50,50), "--------",informationStyle);
       GUI.Label (new Rect (1634,330,50,50), "",informationStyle);
       
       GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:",warningStyle);
	    GUI.Label (new Rect (1634,390,50,50), "",textStyle);
	    GUI.Label (new Rect (1634,410,50,50), "",textStyle);
	    
	    if(GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle))
	    {
	     canUpgradeCow=false;
	     ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	    }
	      
	   }
	  }
	 }

	 /// <summary>
	 /// Costs 5 gold from the player's Status. On success it deducts the gold, deselects, spawns
	 /// the effect three times, spawns the level-two prefab and destroys this object. With too
	 /// little gold it only plays the warning sound.
	 /// </summary>
	 public virtual void UpgradeCowToLevelTwo () 
	 {
	  if(((Status)player.GetComponent(typeof(Status))).gold>=5)
	  {
	   ((Status)player.GetComponent(typeof(Status))).gold=((Status)player.GetComponent(typeof(Status))).gold-5;
	   ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	   
	   // Projectile at dead position
	   Vector3 posEffectOne = new Vector3(transform.position.x, transform.position.y+4 ,transform.position.z);
	   // The effects sit 4 units above the cow, one centred and two offset diagonally by ±3. A cow
	   // at (10,0,10) gives effects at (10,4,10), (13,4,13) and (7,4,7).
	   Vector3 posEffectTwo = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
	   Vector3 posEffectThree = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
	   
	   // Effect
	   Instantiate (projectileUpgradeEffect, posEffectOne, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectTwo, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectThree, transform.rotation);
	   
	   // The replacement is created before Destroy, and both use the same transform values. This
	   // keeps the new prefab exactly where the old cow stood.
	   Instantiate (projectileCowLevelTwo, transform.position, transform.rotation);
	   Destroy(this.gameObject);
	  }
	  else
	   NotEnoughMoney();
	 }

	 /// <summary>
	 /// Same sequence as UpgradeCowToLevelTwo, but it costs 10 gold and spawns the level-three
	 /// prefab.
	 /// </summary>
	 public virtual void UpgradeCowToLevelThree () 
	 {
	  if(((Status)player.GetComponent(typeof(Status))).gold>=10)
	  {
	   ((Status)player.GetComponent(typeof(Status))).gold=((Status)player.GetComponent(typeof(Status))).gold-10;
	   ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	   
	   // Projectile at dead position
	   Vector3 posEffectOne = new Vector3(transform.position.x, transform.position.y+4 ,transform.position.z);
	   Vector3 posEffectTwo = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
	   Vector3 posEffectThree = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
	   
	   // Effect
	   Instantiate (projectileUpgradeEffect, posEffectOne, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectTwo, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectThree, transform.rotation);
	   
	   Instantiate (projectileCowLevelThree, transform.position, transform.rotation);
	   Destroy(this.gameObject);
	  }
	  else
	   NotEnoughMoney();
	 }

	 /// <summary>
	 /// Same sequence, costing 10 gold and spawning the level-four prefab.
	 /// </summary>
	 public virtual void UpgradeCowToLevelFour () 
	 {
	  if(((Status)player.GetComponent(typeof(Status))).gold>=10)
	  {
	   ((Status)player.GetComponent(typeof(Status))).gold=((Status)player.GetComponent(typeof(Status))).gold-10;
	   ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	   
	   // Projectile at dead position
	   Vector3 posEffectOne = new Vector3(transform.position.x, transform.position.y+4 ,transform.position.z);
	   Vector3 posEffectTwo = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
	   Vector3 posEffectThree = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
	   
	   // Effect
	   Instantiate (projectileUpgradeEffect, posEffectOne, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectTwo, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectThree, transform.rotation);
	   
	   Instantiate (projectileCowLevelFour, transform.position, transform.rotation);
	   Destroy(this.gameObject);
	  }
	  else
	   NotEnoughMoney();
	 }

	 /// <summary>
	 /// Same sequence, costing 12 gold and spawning the level-five prefab.
	 /// </summary>
	 public virtual void UpgradeCowToLevelFive () 
	 {
	  if(((Status)player.GetComponent(typeof(Status))).gold>=12)
	  {
	   ((Status)player.GetComponent(typeof(Status))).gold=((Status)player.GetComponent(typeof(Status))).gold-12;
	   ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings=false;
	   
	   // Projectile at dead position
	   Vector3 posEffectOne = new Vector3(transform.position.x, transform.position.y+4 ,transform.position.z);
	   Vector3 posEffectTwo = new Vector3(transform.position.x+3, transform.position.y+4, transform.position.z+3);
	   Vector3 posEffectThree = new Vector3(transform.position.x-3, transform.position.y+4, transform.position.z-3);
	   
	   // Effect
	   Instantiate (projectileUpgradeEffect, posEffectOne, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectTwo, transform.rotation);
	   Instantiate (projectileUpgradeEffect, posEffectThree, transform.rotation);
	   
	   Instantiate (projectileCowLevelFive, transform.position, transform.rotation);
	   Destroy(this.gameObject);
	  }
	  else
	   NotEnoughMoney();
	 }

	 /// <summary>
	 /// Plays the clip at volume 0.6 through the object's AudioSource via the legacy audio
	 /// property, so the GameObject needs an AudioSource.
	 /// </summary>
	 public virtual void NotEnoughMoney () 
	 {
	  this.audio.PlayOneShot(youHaveNotEnoughGold,0.6f);
	 }

	 /// <summary>
	 /// Unity appends "(Clone)" to instantiated copies; removing its 7 characters turns
	 /// "CowAnimal2(Clone)" into "CowAnimal2" for the panel title.
	 /// </summary>
	 public virtual string GetName () 
	 {
	  if(this.name.EndsWith("(Clone)"))
	   return this.name.Substring(0,this.name.Length-7);
	  else
	   return this.name;
	 }

	 /// <summary>
	 /// Checks the DoubleTowerLevel names from 1 to 4 and returns the first match. A cow name
	 /// matches none of them and falls through to upgradeToLevel2Style.
	 /// </summary>
	 public virtual GUIStyle GetIconBuilding () 
	 {
	  if(this.name.Contains("DoubleTowerLevel1"))
	   return upgradeToLevel2Style;
	  if(this.name.Contains("DoubleTowerLevel2"))
	   return upgradeToLevel3Style;
	  if(this.name.Contains("DoubleTowerLevel3"))
	   return upgradeToLevel4Style;
	  if(this.name.Contains("DoubleTowerLevel4"))
	   return upgradeToLevel5Style;
	  
	  return upgradeToLevel2Style;
	 }
}
