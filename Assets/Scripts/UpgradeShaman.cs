/*
 * Shows an upgrade panel for a unit or building whose object name marks its level, and replaces
 * the object with the next level's prefab when the player pays gold. OnGUI draws one of four
 * panels, chosen by matching substrings in the object name. Its buttons either close the panel or
 * raise a request flag. Update consumes those flags and calls the matching
 * UpgradeShamanForesterTo… method, which checks and spends gold on the "Player" object's Status,
 * clears its SelectBuilding selection, spawns effects and the new prefab, and destroys this
 * object. Update also copies stats from this object's Status and AIOgrSettings every frame so the
 * level-one panel can show them.
 */
using UnityEngine; 
using System.Linq;  

[System.Serializable]
public class UpgradeShaman : MonoBehaviour 
{ 
/// <summary>
/// Gates the whole panel in OnGUI. Every close and "Can't Up" button sets it back to false.
/// </summary>
public bool canUpgradeShamanForester;
public Texture2D				bookTexture;
public GUIStyle					closeStyle;

public GUIStyle					upgradeToLevel2Style;
public GUIStyle					upgradeToLevel3Style;
public GUIStyle					upgradeToLevel4Style;
public GUIStyle					upgradeToLevel5Style;

public GUIStyle					nameStyle;
public GUIStyle					upgradeStyle;
public GUIStyle					informationStyle;

public Texture2D				iconWindow;

public GUIStyle					warningStyle;
public GUIStyle					textStyle;

public GameObject				player;


public GameObject projectileShamanForesterLevelTwo;
public GameObject projectileShamanForesterLevelThree;
public GameObject projectileShamanForesterLevelFour;
public GameObject projectileShamanForesterLevelFive;

public GameObject projectileUpgradeEffect;
	
/// <summary>
/// Request flags: the panel buttons set them during OnGUI, and Update handles them, so each
/// purchase runs in Update on a later frame rather than inside the GUI pass.
/// </summary>
public bool canUpgradeLevelOneToLevelTwo;
public bool canUpgradeLevelOneToLevelThree;
public bool canUpgradeLevelOneToLevelFour;
public bool canUpgradeLevelOneToLevelFive;

public AudioClip youHaveNotEnoughGold;
	
public string	alliancePlayerName;

/// <summary>
/// Display copies of this object's Status and AIOgrSettings values. Update refreshes them each
/// frame and the level-one panel prints them.
/// </summary>
public int damageStatus;
public int healthStatus;

public int detectRangeStatus;
public int lostSightStatus;
public int approachDistanceStatus;

public int speedStatus;

/// <summary>
/// Gives the player lookup in Start a default object name, which the Inspector can override.
/// </summary>
public UpgradeShaman()
{
alliancePlayerName = "Player";
}

public virtual void Start()
{
// Start must find an object with this name, because the close, upgrade and gold paths all read
// SelectBuilding or Status from it.
player = GameObject.Find(alliancePlayerName);
}  

public virtual void Update() 
{ 
// Each flag is cleared before its purchase attempt, so one click makes one attempt; while gold is
// short the warning sound plays once and nothing is bought later.
if (canUpgradeLevelOneToLevelTwo == true)
{
canUpgradeLevelOneToLevelTwo = false;
UpgradeShamanForesterToLevelTwo();
}

if (canUpgradeLevelOneToLevelThree == true)
{
canUpgradeLevelOneToLevelThree = false;
UpgradeShamanForesterToLevelThree();
}

if (canUpgradeLevelOneToLevelFour == true)
{
canUpgradeLevelOneToLevelFour = false;
UpgradeShamanForesterToLevelFour();
}

if (canUpgradeLevelOneToLevelFive == true)
{
canUpgradeLevelOneToLevelFive = false;
UpgradeShamanForesterToLevelFive();
}

// These reads happen every frame after any purchase attempt. Unity defers Destroy to the end of
// the frame, so they still run on the frame this object is replaced.
healthStatus = ((Status)GetComponent(typeof(Status))).health;
damageStatus = ((Status)GetComponent(typeof(Status))).atk;


// The int cast drops any fractional part. For example, a detect range of 12.7 is shown as "12 m.".
detectRangeStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).detectRange;
lostSightStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).lostSight;
approachDistanceStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).approachDistance;

speedStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).speed;
}

public virtual void OnGUI()
{
//Resolution

float startResWidth = 1920;      	
float targetResHeight = 1080;      
// Layout coordinates assume a 1920x1080 screen, and this matrix scales them to the real one. At
// 1280x720 both factors are 0.667, so the panel's x of 1579 lands near pixel 1053.
float resolutionX = Screen.width/startResWidth; 
float resolutionY = Screen.height/targetResHeight;

GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(resolutionX, resolutionY, 1));

if (canUpgradeShamanForester == true)
{
// The exclusions keep the level-one panel from drawing over the level 2–4 panels.
// "ShamanForester(Clone)" shows this panel, while "ShamanForester3(Clone)" matches only the
// third-level check below.
if (name.Contains("ShamanForester") && !name.Contains("ShamanForester2") && !name.Contains("ShamanForester3") && !name.Contains("ShamanForester4"))
{
GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

// Closing also clears the player's building selection, not just this panel's flag.
if (GUI.Button (new Rect (1880, 100 ,21, 21),"",closeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}

GUI.DrawTexture(new Rect(1634, 135 ,74, 74), iconWindow);

// The text is empty, so whatever appears here comes from the style returned by GetIconBuilding.
GUI.Label(new Rect(1639, 140 ,64, 64),"",GetIconBuilding());
GUI.Label(new Rect(1720, 150 ,50, 50),GetName(),nameStyle);

GUI.Label(new Rect(1720, 180 ,50, 50),"Information:",warningStyle);						
GUI.Label(new Rect(1634, 210 ,50, 50),"Shaman Forester",informationStyle);
GUI.Label(new Rect(1634, 230 ,50, 50),"Health: "+healthStatus.ToString(),informationStyle);
GUI.Label(new Rect(1634, 250 ,50, 50),"Damage: "+damageStatus.ToString(),informationStyle);

GUI.Label(new Rect(1634, 270 ,50, 50),"Detect Range: "+detectRangeStatus.ToString() +" m."  ,informationStyle);
GUI.Label(new Rect(1634, 290 ,50, 50),"Lost Sight: "+lostSightStatus.ToString()+" m."  ,informationStyle);
GUI.Label(new Rect(1634, 310 ,50, 50),"Approach Distance: "+approachDistanceStatus.ToString()+" m."  ,informationStyle);
GUI.Label(new Rect(1634, 330 ,50, 50),"Speed: "+speedStatus.ToString(),informationStyle);

GUI.Label(new Rect(1634, 350 ,50, 50),"Can remove bodys to prison",informationStyle);
GUI.Label(new Rect(1634, 370 ,50, 50),"Can collect trees",informationStyle);

GUI.Label(new Rect(1634, 390 ,50, 50),"",textStyle);
GUI.Label(new Rect(1634, 410 ,50, 50),"",textStyle);

// On this panel the button offers no upgrade and behaves exactly like the close button.
if (GUI.Button (new Rect (1620, 460 ,257, 51),"Can't Up",upgradeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}
}

if (name.Contains("ShamanForester2"))
{
GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

if (GUI.Button (new Rect (1880, 100 ,21, 21),"",closeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}

GUI.DrawTexture(new Rect(1634, 135 ,74, 74), iconWindow);

GUI.Label(new Rect(1639, 140 ,64, 64),"",GetIconBuilding());
GUI.Label(new Rect(1720, 150 ,50, 50),GetName(),nameStyle);

GUI.Label(new Rect(1720, 180 ,50, 50),"Information:",warningStyle);						
GUI.Label(new Rect(1634, 210 ,50, 50),"Gallow",informationStyle);
GUI.Label(new Rect(1634, 230 ,50, 50),"Fear: 5 sec.",informationStyle);

GUI.Label(new Rect(1634, 230 ,50, 50),"Radius: 5m",informationStyle);

GUI.Label(new Rect(1634, 280 ,50, 50),"Upgrade:",nameStyle);
GUI.Label(new Rect(1634, 310 ,50, 50),"+Health; + Size",informationStyle);
GUI.Label(new Rect(1634, 330 ,50, 50),"+Radius",informationStyle);

GUI.Label(new Rect(1634, 370 ,50, 50),"Additional Informtion:",warningStyle);

GUI.Label(new Rect(1634, 390 ,50, 50),"",textStyle);
GUI.Label(new Rect(1634, 410 ,50, 50),"",textStyle);

// Pressing this does not buy anything yet. It only queues the level-three purchase for Update,
// which may still fail for lack of gold.
if (GUI.Button (new Rect (1620, 460 ,257, 51),"Upgrade",upgradeStyle))
{
canUpgradeLevelOneToLevelThree = true;
}
}

if (name.Contains("ShamanForester3"))
{
GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

if (GUI.Button (new Rect (1880, 100 ,21, 21),"",closeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}

GUI.DrawTexture(new Rect(1634, 135 ,74, 74), iconWindow);

GUI.Label(new Rect(1639, 140 ,64, 64),"",GetIconBuilding());
GUI.Label(new Rect(1720, 150 ,50, 50),GetName(),nameStyle);

GUI.Label(new Rect(1720, 180 ,50, 50),"Information:",warningStyle);						
GUI.Label(new Rect(1634, 210 ,50, 50),"Gallow",informationStyle);
GUI.Label(new Rect(1634, 230 ,50, 50),"Fear: 5 sec.",informationStyle);

GUI.Label(new Rect(1634, 230 ,50, 50),"Radius: 5m",informationStyle);

GUI.Label(new Rect(1634, 280 ,50, 50),"Upgrade:",nameStyle);
GUI.Label(new Rect(1634, 310 ,50, 50),"+Health",informationStyle);
GUI.Label(new Rect(1634, 330 ,50, 50),"+Radius",informationStyle);

GUI.Label(new Rect(1634, 370 ,50, 50),"Additional Informtion:",warningStyle);

GUI.Label(new Rect(1634, 390 ,50, 50),"",textStyle);
GUI.Label(new Rect(1634, 410 ,50, 50),"",textStyle);

if (GUI.Button (new Rect (1620, 460 ,257, 51),"Upgrade",upgradeStyle))
{
// The third-level panel queues the level-four purchase the same way.
canUpgradeLevelOneToLevelFour = true;
}
}

if (name.Contains("ShamanForester4"))
{
GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

if (GUI.Button (new Rect (1880, 100 ,21, 21),"",closeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}

GUI.DrawTexture(new Rect(1634, 135 ,74, 74), iconWindow);

GUI.Label(new Rect(1639, 140 ,64, 64),"",GetIconBuilding());
GUI.Label(new Rect(1720, 150 ,50, 50),GetName(),nameStyle);

GUI.Label(new Rect(1720, 180 ,50, 50),"Information:",warningStyle);						
GUI.Label(new Rect(1634, 210 ,50, 50),"Gallow",informationStyle);
GUI.Label(new Rect(1634, 230 ,50, 50),"Fear: 5 sec.",informationStyle);

GUI.Label(new Rect(1634, 230 ,50, 50),"Radius: 5m-5m.",informationStyle);

GUI.Label(new Rect(1634, 280 ,50, 50),"Upgrade:",nameStyle);
GUI.Label(new Rect(1634, 310 ,50, 50),"--------",informationStyle);
GUI.Label(new Rect(1634, 330 ,50, 50),"",informationStyle);

GUI.Label(new Rect(1634, 370 ,50, 50),"Additional Informtion:",warningStyle);

GUI.Label(new Rect(1634, 390 ,50, 50),"",textStyle);
GUI.Label(new Rect(1634, 410 ,50, 50),"",textStyle);

// The fourth-level panel offers no further upgrade, so this button only closes the panel and
// clears the selection.
if (GUI.Button (new Rect (1620, 460 ,257, 51),"Can't Up",upgradeStyle))
{
canUpgradeShamanForester = false;
((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
}
}


}
}  

public virtual void UpgradeShamanForesterToLevelTwo() 
{ 

// Costs 5 gold. The check uses >=, so exactly 5 gold succeeds and leaves 0. With less, nothing
// changes except the warning sound.
if (((Status)player.GetComponent(typeof(Status))).gold >= 5)
{
((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 5; 

((SelectBuilding)player.GetComponent (typeof(SelectBuilding))).selectedBuildings = false;

// Three effect spawns sit 4 units above the object: one centred, and two offset by (+3, +3) and
// (-3, -3) on x and z. For a building at (10, 0, 20), they land at (10,4,20), (13,4,23) and
// (7,4,17).
Vector3 currentBuildingPosition = new Vector3 (transform.position.x, transform.position.y + 4 , transform.position.z);
Vector3 currentBuildingPosition2 = new Vector3 (transform.position.x + 3, transform.position.y + 4 , transform.position.z + 3);
Vector3 currentBuildingPosition3 = new Vector3 (transform.position.x - 3, transform.position.y + 4 , transform.position.z - 3);

Instantiate (projectileUpgradeEffect, currentBuildingPosition, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition2, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition3, transform.rotation);	

// The replacement keeps this object's position and rotation. Unity will name it with a "(Clone)"
// suffix, which GetName strips for display.
Instantiate(projectileShamanForesterLevelTwo, transform.position, transform.rotation);
GameObject.Destroy(gameObject);	

}
else{NotEnoughMoney();}
} 

public virtual void UpgradeShamanForesterToLevelThree() 
{ 

// Level three costs 10 gold. For example, with 7 gold the branch is skipped, gold stays at 7 and
// NotEnoughMoney plays the warning.
if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
{
((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;  

((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

Vector3 currentBuildingPosition = new Vector3 (transform.position.x, transform.position.y + 4 , transform.position.z);
Vector3 currentBuildingPosition2 = new Vector3 (transform.position.x + 3, transform.position.y + 4 , transform.position.z + 3);
Vector3 currentBuildingPosition3 = new Vector3 (transform.position.x - 3, transform.position.y + 4 , transform.position.z - 3);

Instantiate (projectileUpgradeEffect, currentBuildingPosition, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition2, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition3, transform.rotation);	

Instantiate(projectileShamanForesterLevelThree, transform.position, transform.rotation);
GameObject.Destroy(gameObject);	

}
else{NotEnoughMoney();}


} 

public virtual void UpgradeShamanForesterToLevelFour() 
{ 

// Level four also costs 10 gold and follows the same spend, deselect, spawn and destroy order as
// the other upgrades.
if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
{
((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10; 

((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

Vector3 currentBuildingPosition = new Vector3 (transform.position.x, transform.position.y + 4 , transform.position.z);
Vector3 currentBuildingPosition2 = new Vector3 (transform.position.x + 3, transform.position.y + 4 , transform.position.z + 3);
Vector3 currentBuildingPosition3 = new Vector3 (transform.position.x - 3, transform.position.y + 4 , transform.position.z - 3);

Instantiate (projectileUpgradeEffect, currentBuildingPosition, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition2, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition3, transform.rotation);	

Instantiate(projectileShamanForesterLevelFour, transform.position, transform.rotation);
GameObject.Destroy(gameObject);	

}
else{NotEnoughMoney();}
} 

public virtual void UpgradeShamanForesterToLevelFive() 
{ 

// Level five costs 12 gold. It is reached only when Update sees canUpgradeLevelOneToLevelFive, a
// flag that no button in this class sets.
if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
{
((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 12; 

((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

Vector3 currentBuildingPosition = new Vector3 (transform.position.x, transform.position.y + 4 , transform.position.z);
Vector3 currentBuildingPosition2 = new Vector3 (transform.position.x + 3, transform.position.y + 4 , transform.position.z + 3);
Vector3 currentBuildingPosition3 = new Vector3 (transform.position.x - 3, transform.position.y + 4 , transform.position.z - 3);

Instantiate (projectileUpgradeEffect, currentBuildingPosition, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition2, transform.rotation);
Instantiate (projectileUpgradeEffect, currentBuildingPosition3, transform.rotation);	

Instantiate(projectileShamanForesterLevelFive, transform.position, transform.rotation);
GameObject.Destroy(gameObject);	

}
else{NotEnoughMoney();}
} 

public virtual void NotEnoughMoney() 
{ 


// Plays on this object's AudioSource at 0.6 volume scale. PlayOneShot lets repeated failures
// overlap instead of cutting each other off.
audio.PlayOneShot (youHaveNotEnoughGold, 0.6f);
} 

public virtual System.String GetName()
{
// Only one trailing "(Clone)" is removed, so "ShamanForester2(Clone)" becomes "ShamanForester2". A
// name without the suffix is returned unchanged.
if (name.EndsWith ("(Clone)")) 
{
return name.Substring (0, name.Length - "(Clone)".Length);
}
else 
return name;
}

public virtual GUIStyle GetIconBuilding()
{
// The checks run in order and the first substring match wins. Any name without a
// "DoubleTowerLevel1" to "DoubleTowerLevel4" part falls through to upgradeToLevel2Style.
if (name.Contains ("DoubleTowerLevel1")) 
{
return upgradeToLevel2Style;

}

if (name.Contains ("DoubleTowerLevel2")) 
{
return upgradeToLevel3Style;

}

if (name.Contains ("DoubleTowerLevel3")) 
{
return upgradeToLevel4Style;

}

if (name.Contains ("DoubleTowerLevel4")) 
{
return upgradeToLevel5Style;

}

else
return upgradeToLevel2Style;
}

public virtual void Main() 
{ 
} 

}
