/*
 * Shows an upgrade panel for a selected archer and, when the player pays gold, swaps the archer
 * for a stronger prefab. OnGUI draws the panel while canUpgradeOldArcher is true and picks which
 * variant to show from the GameObject's name. Its Upgrade button only raises one of the
 * canUpgradeLevelOneTo... flags. On the next frame, Update consumes that flag and calls the
 * matching UpgradeOldArcherTo... method, which charges the player's Status gold, spawns effects
 * and the replacement prefab, and destroys this object. Update also copies health, damage and AI
 * values into the int status fields that the panel prints, while the player object found in Start
 * supplies gold and the SelectBuilding selection flag.
 */
using UnityEngine;

public class UpgradeOldArcher : MonoBehaviour
{
	/// <summary>
	/// While true, OnGUI draws the panel on every GUI pass; the close and "Can't Up" buttons set it
	/// back to false.
	/// </summary>
	public 	bool		canUpgradeOldArcher;
	public 	Texture2D	bookTexture;
	public 	GUIStyle	closeStyle;
	
	/// <summary>
	/// These four styles are read only by GetIconBuilding, which picks the icon drawn inside
	/// iconWindow.
	/// </summary>
	public 	GUIStyle	upgradeToLevel2Style;
	public 	GUIStyle	upgradeToLevel3Style;
	public 	GUIStyle	upgradeToLevel4Style;
	public 	GUIStyle	upgradeToLevel5Style;
	
	public	GUIStyle	nameStyle;
	public	GUIStyle	upgradeStyle;
	public	GUIStyle	informationStyle;
	
	public	Texture2D	iconWindow;
	
	public	GUIStyle	warningStyle;
	public	GUIStyle	textStyle;
	
	/// <summary>
	/// Set in Start from alliancePlayerName; it must carry Status and SelectBuilding components,
	/// because the buttons and upgrade methods read both without checking.
	/// </summary>
	public	GameObject 	player;
	
	// Building.
	public	GameObject projectileOldArcherLevelTwo;
	public	GameObject projectileOldArcherLevelThree;
	public	GameObject projectileOldArcherLevelFour;
	public	GameObject projectileOldArcherLevelFive;
	
	// Effect.
	public	GameObject projectileUpgradeEffect;
	
	//Upgrade.
	public	bool		canUpgradeLevelOneToLevelTwo;
	public	bool		canUpgradeLevelOneToLevelThree;
	public	bool		canUpgradeLevelOneToLevelFour;
	public	bool		canUpgradeLevelOneToLevelFive;
	
	// Sound.
	public	AudioClip youHaveNotEnoughGold;
	
	//Alliance.
	public	string alliancePlayerName = "Player";
	
	// Some status.
	public	int damageStatus;
	/// <summary>
	/// These mirror Status and AIOgrSettings every Update; the AI values are cast to int and so
	/// truncated, so a detectRange of 12.8 is shown as 12.
	/// </summary>
	public	int healthStatus;
	public	int detectRangeStatus;
	public	int lostSightStatus;
	public	int approachDistanceStatus;
	public	int speedStatus;
	
	void Start () 
	{
		// GameObject.Find returns null when no active object has this name, and every close button
		// and upgrade method dereferences player, so that object must exist and be active when
		// Start runs.
		player = GameObject.Find(alliancePlayerName);
	}
	
	void Update()
	{
		// The flag is cleared before the call so each request runs once; if it stayed set, a
		// player short of gold would hear the warning on every frame.
		if (canUpgradeLevelOneToLevelTwo)
		{
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeOldArcherToLevelTwo();
		}
		
		if (canUpgradeLevelOneToLevelThree)
		{
			canUpgradeLevelOneToLevelThree = false;
			UpgradeOldArcherToLevelThree();
		}
		
		if (canUpgradeLevelOneToLevelFour)
		{
			canUpgradeLevelOneToLevelFour = false;
			UpgradeOldArcherToLevelFour();
		}
		
		if (canUpgradeLevelOneToLevelFive)
		{
			canUpgradeLevelOneToLevelFive = false;
			UpgradeOldArcherToLevelFive();
		}
		
		// This still runs on a frame where an upgrade succeeded, because Destroy takes effect only
		// after the current frame's updates. Status and AIOgrSettings are read from this same
		// GameObject, not from the player.
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
		damageStatus = ((Status)GetComponent(typeof(Status))).atk;
		detectRangeStatus = (int)((AIOgrSettings)GetComponent(typeof( AIOgrSettings ))).detectRange;
		lostSightStatus = (int)((AIOgrSettings)GetComponent(typeof( AIOgrSettings ))).lostSight;
		approachDistanceStatus = (int)((AIOgrSettings)GetComponent(typeof( AIOgrSettings ))).approachDistance;
		speedStatus = (int)((AIOgrSettings)GetComponent(typeof( AIOgrSettings ))).speed;
	}
	
	void OnGUI()
	{
		// The layout is authored in 1920x1080 coordinates and the matrix scales it to the real
		// screen; at 1280x720 both ratios are about 0.667, so the panel's left edge at x 1579
		// lands near x 1053.
		float  resX = 1920.0f; //designed Width resolution
		float  resY = 1080.0f; //designed Height resolution
		float ratioX = Screen.width / resX;
		float ratioY = Screen.height / resY;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(ratioX, ratioY, 1));
		
		if (canUpgradeOldArcher == true)
		{
			// Old Archer.
			if (this.name.Contains("OrcArcher") && !this.name.Contains("OrcArcher2") && !this.name.Contains("OrcArcher3") && !this.name.Contains("OrcArcher4"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341,465), bookTexture);
				
				// GUI.Button returns true only in the GUI event where the click lands. Closing
				// clears both this panel flag and the player's building selection.
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}

				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				// The label has empty text, so the icon comes entirely from the style that
				// GetIconBuilding returns.
				GUI.Label(new Rect (1639, 140, 64, 64), string.Empty, GetIconBuilding());
				
				GUI.Label (new Rect(1720, 150, 50, 50), "Old Archer", nameStyle);
				
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "Old Archer", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label (new Rect(1634, 250, 50, 50), "Damage: " + damageStatus.ToString(), informationStyle);
				GUI.Label (new Rect(1634, 270, 50, 50), "Detect Range: " + detectRangeStatus.ToString() + " m.", informationStyle);
				GUI.Label (new Rect(1634, 290, 50, 50), "Lost Sight: " + lostSightStatus.ToString() + " m.", informationStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "Approach Distance: " + approachDistanceStatus.ToString() + " m.", informationStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "Speed: " + speedStatus.ToString(), informationStyle);
				
				GUI.Label (new Rect(1634, 350, 50, 50), "Skill", textStyle);
				GUI.Label (new Rect(1634, 370, 50, 50), "No Mercy: Fire Damage", informationStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), "Forest Side", informationStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), "No Country for Old Archer", informationStyle);
				GUI.Label (new Rect(1634, 430, 50, 50), "Blizzard", informationStyle);
				
				// This variant offers no upgrade, so the wide button behaves exactly like the
				// close button.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
			
			
			
			// Level Two.
			if (this.name.Contains("OrcArcher2"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341,465), bookTexture);
				
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect (1639, 140, 64, 64), string.Empty, GetIconBuilding());
				
				// GetName shows the object name without the "(Clone)" suffix that Instantiate
				// adds.
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
				
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "+Health; + Size", informationStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
				
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), string.Empty, textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), string.Empty, textStyle);
				
				// The button only raises a flag, and Update performs the purchase on its next run,
				// outside the GUI pass; from level two this requests the level-three upgrade,
				// which costs 10 gold.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			
			// Level Three.
			if (this.name.Contains("OrcArcher3"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341,465), bookTexture);
				
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect (1639, 140, 64, 64), string.Empty, GetIconBuilding());
				
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
				
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "+Health", informationStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
				
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), string.Empty, textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), string.Empty, textStyle);
				
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					// From level three this requests the level-four upgrade, which also costs 10
					// gold.
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			
			// Level Four.
			if (this.name.Contains("OrcArcher4"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341,465), bookTexture);
				
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				
				GUI.DrawTexture(new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect (1639, 140, 64, 64), string.Empty, GetIconBuilding());
				
				GUI.Label (new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label (new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label (new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label (new Rect(1634, 230, 50, 50), "Radius: 5m-5m.", informationStyle);
				
				GUI.Label (new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label (new Rect(1634, 310, 50, 50), "--------", informationStyle);
				GUI.Label (new Rect(1634, 330, 50, 50), string.Empty, informationStyle);
				
				GUI.Label (new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect(1634, 390, 50, 50), string.Empty, textStyle);
				GUI.Label (new Rect(1634, 410, 50, 50), string.Empty, textStyle);
				
				// Level four is the last variant drawn here, so its button only closes the panel.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
				{
					canUpgradeOldArcher = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
		}
	}
	
	public void UpgradeOldArcherToLevelTwo()
	{
		// This costs 5 gold, checked against the player's Status; with 7 gold the player is left
		// with 2, and with 4 gold nothing changes except the warning sound.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 5)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 5;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01;
			// Three effects spawn 4 units above the archer: one at its centre and two at diagonal
			// offsets of +3 and -3 on x and z. For an archer at (10,0,20) they land at (10,4,20),
			// (13,4,23) and (7,4,17).
			position01 = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);
			Vector3 position02;
			position02 = new Vector3(transform.position.x + 3.0f, transform.position.y + 4.0f, transform.position.z + 3.0f);
			Vector3 position03;
			position03 = new Vector3(transform.position.x - 3.0f, transform.position.y + 4.0f, transform.position.z - 3.0f);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			// The replacement appears at this object's exact position and rotation, and
			// Instantiate names it with a "(Clone)" suffix that GetName later strips.
			Instantiate(projectileOldArcherLevelTwo, transform.position, transform.rotation);
			
			Destroy(this.gameObject);
		}
		else
		{
			// On failure no gold is taken, the selection stays, and this object remains in place.
			NotEnoughMoney();
		}
	}
	
	public void UpgradeOldArcherToLevelThree()
	{
		// This follows the same sequence as level two at a cost of 10 gold; with exactly 10 gold
		// the check passes and gold becomes 0.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01;
			position01 = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);
			Vector3 position02;
			position02 = new Vector3(transform.position.x + 3.0f, transform.position.y + 4.0f, transform.position.z + 3.0f);
			Vector3 position03;
			position03 = new Vector3(transform.position.x - 3.0f, transform.position.y + 4.0f, transform.position.z - 3.0f);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			Instantiate(projectileOldArcherLevelThree, transform.position, transform.rotation);
			
			Destroy(this.gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public void UpgradeOldArcherToLevelFour()
	{
		// This costs 10 gold, the same as the level-three step.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01;
			position01 = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);
			Vector3 position02;
			position02 = new Vector3(transform.position.x + 3.0f, transform.position.y + 4.0f, transform.position.z + 3.0f);
			Vector3 position03;
			position03 = new Vector3(transform.position.x - 3.0f, transform.position.y + 4.0f, transform.position.z - 3.0f);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			Instantiate(projectileOldArcherLevelFour, transform.position, transform.rotation);
			
			Destroy(this.gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public void UpgradeOldArcherToLevelFive()
	{
		// This costs 12 gold; the effects, spawn and destroy steps match the other upgrade
		// methods.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			Vector3 position01;
			position01 = new Vector3(transform.position.x, transform.position.y + 4.0f, transform.position.z);
			Vector3 position02;
			position02 = new Vector3(transform.position.x + 3.0f, transform.position.y + 4.0f, transform.position.z + 3.0f);
			Vector3 position03;
			position03 = new Vector3(transform.position.x - 3.0f, transform.position.y + 4.0f, transform.position.z - 3.0f);
			
			Instantiate(projectileUpgradeEffect, position01, transform.rotation);
			Instantiate(projectileUpgradeEffect, position02, transform.rotation);
			Instantiate(projectileUpgradeEffect, position03, transform.rotation);
			Instantiate(projectileOldArcherLevelFive, transform.position, transform.rotation);
			
			Destroy(this.gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public void NotEnoughMoney()
	{
		// This plays through the AudioSource on this GameObject at 0.6 volume; PlayOneShot lets
		// repeated warnings overlap rather than restart.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
	}
	
	public string GetName()
	{
		// "(Clone)" is seven characters, so "OrcArcher3(Clone)", which is 17 characters long,
		// becomes "OrcArcher3" through Substring(0, 10). Only a trailing suffix is removed, and
		// any other name is returned unchanged.
		if(name.EndsWith("(Clone)")) 
		{
			return name.Substring(0, name.Length -7);
		} 
		else 
		{
			return name;
		}
	}
	
	public GUIStyle GetIconBuilding()
	{
		// The checks run in order and the first match wins; a name with no "DoubleTowerLevel"
		// part, such as "OrcArcher2(Clone)", falls through to upgradeToLevel2Style.
		if (name.Contains("DoubleTowerLevel1"))
		{
			return upgradeToLevel2Style;
		}
		else if (name.Contains("DoubleTowerLevel2"))
		{
			return upgradeToLevel3Style;
		}
		else if (name.Contains("DoubleTowerLevel3"))
		{
			return upgradeToLevel4Style;
		}
		else if (name.Contains("DoubleTowerLevel4"))
		{
			return upgradeToLevel5Style;
		}
		
		return upgradeToLevel2Style;
	}
}
