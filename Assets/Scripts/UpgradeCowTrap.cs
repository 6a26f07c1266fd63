/*
 * Shows an upgrade panel for a cow trap building and, once the player pays gold, replaces the
 * building with a higher-level prefab. OnGUI draws the panel only while canUpgradeCowTrap is true.
 * It picks which level's text to show by searching this object's name, and its buttons raise one
 * of the canUpgradeLevelOneTo flags. Update polls those flags every frame and calls the matching
 * upgrade method. That method checks and debits gold on the player's Status component, spawns
 * three effect instances and the next-level prefab at this transform, then destroys this object.
 * Every path that touches player relies on the lookup in Start having found an object.
 */
using System;

[Serializable]
public class UpgradeCowTrap : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Master switch for the panel in OnGUI. It is cleared by the close button and by the level-3
	/// button, and both also clear the player's SelectBuilding.selectedBuildings.
	/// </summary>
	public  bool canUpgradeCowTrap;
	
	public  UnityEngine.Texture2D bookTexture;
	public  UnityEngine.GUIStyle  closeStyle;
	public  UnityEngine.GUIStyle  upgradeToLevel2Style;
	public  UnityEngine.GUIStyle  upgradeToLevel3Style;
	public  UnityEngine.GUIStyle  upgradeToLevel4Style;
	public  UnityEngine.GUIStyle  nameStyle;
	public  UnityEngine.GUIStyle  upgradeStyle;
	public  UnityEngine.GUIStyle  informationStyle;
	public  UnityEngine.Texture2D iconWindow;
	public  UnityEngine.GUIStyle  warningStyle;
	public  UnityEngine.GUIStyle  textStyle;
	
	public  UnityEngine.GameObject player;
	
	/// <summary>
	/// Next-level prefabs. Each upgrade method spawns exactly one of these at this transform's
	/// position and rotation before destroying this object.
	/// </summary>
	public  UnityEngine.GameObject projectileCowTrapLevelTwo;
	public  UnityEngine.GameObject projectileCowTrapLevelThree;
	public  UnityEngine.GameObject projectileCowTrapLevelFour;
	public  UnityEngine.GameObject projectileCowTrapLevelFive;
	/// <summary>
	/// Effect prefab spawned three times per successful upgrade, in a diagonal row above the
	/// building.
	/// </summary>
	public  UnityEngine.GameObject projectileUpgradeEffect;

	/// <summary>
	/// Request flags polled by Update. The panel buttons set them, but the gold check happens on
	/// the next Update, not in OnGUI. A failed check clears the flag, so each press gives one
	/// attempt.
	/// </summary>
	public  bool  canUpgradeLevelOneToLevelTwo;
	public  bool  canUpgradeLevelOneToLevelThree;
	public  bool  canUpgradeLevelOneToLevelFour;
	public  bool  canUpgradeLevelOneToLevelFive;
	
	/// <summary>
	/// Played by NotEnoughMoney when an upgrade is requested without enough gold.
	/// </summary>
	public  UnityEngine.AudioClip youHaveNotEnoughGold;
	
	/// <summary>
	/// Object name Start passes to GameObject.Find to locate the player.
	/// </summary>
	public  string alliancePlayerName;
	
	/// <summary>
	/// Sets the default lookup name. A value saved in the scene or prefab replaces it when Unity
	/// deserializes the component.
	/// </summary>
	public UpgradeCowTrap()
	{
		alliancePlayerName = "Player";
	}
	
	public virtual void Start () 
	{
		// GameObject.Find only returns an active object with exactly this name. Every later
		// player.GetComponent call depends on this result.
		player = UnityEngine.GameObject.Find(alliancePlayerName);
	}

	public virtual void Update () 
	{
		// The checks run in fixed order, level two first. A successful upgrade destroys this
		// object at the end of the frame.
		if(canUpgradeLevelOneToLevelTwo) UpgradeCowTrapToLevelTwo();
		if(canUpgradeLevelOneToLevelThree) UpgradeCowTrapToLevelThree();
		if(canUpgradeLevelOneToLevelFour) UpgradeCowTrapToLevelFour();
		if(canUpgradeLevelOneToLevelFive) UpgradeCowTrapToLevelFive();
	}

	public virtual void OnGUI()
	{
		// Layout coordinates are written for a 1920x1080 reference screen.
		float screenx = 1920, screeny = 1080;
		// Per-axis scale factors. For example, a 1280x720 screen gives rx = ry = 0.667, so the
		// panel's x of 1579 lands near 1053 pixels.
		float rx = UnityEngine.Screen.width / screenx, ry = UnityEngine.Screen.height / screeny;
		// Scaling the whole GUI matrix keeps every hard-coded Rect below proportional to the real
		// screen, without recomputing each one.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0,0,0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rx, ry, 1));

		// OnGUI can run several times per frame, so everything inside is redrawn on each call
		// while the flag stays true.
		if(canUpgradeCowTrap)
		{
			// Level 1
			if(this.name.Contains("CowTrapLevel1"))
			{
				// The book texture is drawn first so the later labels and buttons appear on top of
				// it. The branch is chosen with Contains, so the "(Clone)" suffix on instantiated
				// objects does not stop the match.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,  80, 341, 465), bookTexture);

				// GUI.Button returns true only on the call where the click is released, so this
				// block runs once per click.
				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100,  21,  21), string.Empty, closeStyle )) 
				{
					// Hides the panel from the next OnGUI call on and deselects the building on
					// the player.
					canUpgradeCowTrap = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}

				// The icon frame is drawn before the label so the style's background icon sits
				// inside it, inset by 5 units on each side.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135,  74,  74), iconWindow);
				// The label has no text; only the background of the style from GetIconBuilding is
				// visible.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());

				// Shows the object name without the "(Clone)" suffix.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Explosive Cow", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Damage:200", informationStyle);
			
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+50 Damage", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), string.Empty, informationStyle);
	
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Radius: 5m.", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);

				// The Upgrade button is only drawn when the player's Status.level is at least 21.
				// At level 20 the panel shows no button at all.
				if(((Status)player.GetComponent(typeof(Status))).level >= 21)
				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51 ), "Upgrade", upgradeStyle))
				{
					// Only records the request; Update then calls UpgradeCowTrapToLevelTwo, which
					// checks and spends the gold.
					canUpgradeLevelOneToLevelTwo = true;
				} 
			}

			// Level 2
			if(this.name.Contains("CowTrapLevel2"))
			{
				// Level-2 panel. It has the same layout as level 1 with damage shown as 250, but
				// its Upgrade button has no player-level check and raises the level-three flag.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,  80, 341, 465), bookTexture);

				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100,  21,  21), string.Empty, closeStyle )) 
				{
					canUpgradeCowTrap = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}

				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135,  74,  74), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());

				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Explosive Cow", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Damage:250", informationStyle);
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+50 Damage", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), string.Empty, informationStyle);
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Radius: 5m.", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);

				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51 ), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}

			// Level 3
			if(this.name.Contains("CowTrapLevel3"))
			{
				// Level-3 panel. The upgrade rows show dashes and the button raises no flag.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,  80, 341, 465), bookTexture);

				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100,  21,  21), string.Empty, closeStyle )) 
				{
					canUpgradeCowTrap = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}

				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135,  74,  74), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());

				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Explosive Cow", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Damage:300", informationStyle);
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "-------", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "-------", informationStyle);
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Radius: 5m.", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);

				// Acts like the close button: it hides the panel and deselects the building.
				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51 ), "Can't Up", upgradeStyle))
				{
					canUpgradeCowTrap = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}

			// Level 4
			if(this.name.Contains("CowTrapLevel4"))
			{
				// Level-4 panel. Its information rows use 20-unit spacing from 210 to 270, and its
				// remark runs over three lines from 390 to 430.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,  80, 341, 465), bookTexture);

				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100,  21,  21), string.Empty, closeStyle )) 
				{
					canUpgradeCowTrap = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}

				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135,  74,  74), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());

				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);

				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 2 Traps", textStyle);

				// Despite the "Can't Up" caption, this button raises the level-five request flag.
				if(UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51 ), "Can't Up", upgradeStyle))
				{
					canUpgradeLevelOneToLevelFive = true;
				}
			}
		}
	}

	/// <summary>
	/// Costs 5 gold. With 7 gold the player is left with 2, the effects and the level-two prefab
	/// spawn, and this object is destroyed. With 3 gold nothing is spent, the request flag is
	/// cleared and the warning sound plays.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelTwo()
	{
		// Status is fetched again on every use rather than cached. The check and the debit read
		// the same component in the same frame.
		if(((Status)player.GetComponent(typeof(Status))).gold >= 5)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 5;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

			// Effect positions are all 4 units above the building: one centered, and one each at
			// +3 and -3 on both x and z.
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(this.transform.position.x,
			                                   this.transform.position.y + 4,
				                               this.transform.position.z);

			UnityEngine.Vector3 positionNext;
			positionNext = new UnityEngine.Vector3(this.transform.position.x + 3,
			                                       this.transform.position.y + 4,
			                                       this.transform.position.z + 3);

			UnityEngine.Vector3 positionPrevious;
			positionPrevious = new UnityEngine.Vector3(this.transform.position.x - 3,
			                                           this.transform.position.y + 4,
			                                           this.transform.position.z - 3);

			// Effects use the building's rotation, so they share its orientation.
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			               				   position, 
			                               this.transform.rotation);

			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionNext, 
			                               this.transform.rotation);

			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionPrevious, 
			                               this.transform.rotation);
			
			// The replacement prefab takes exactly this building's position and rotation, so it
			// appears in place of this object.
			UnityEngine.Object.Instantiate(projectileCowTrapLevelTwo, 
			                               this.transform.position, 
			                               this.transform.rotation);

			// Destroy is deferred until the end of the frame. The new prefab is a separate object
			// and is not affected.
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			// Clearing the flag stops Update from retrying, and replaying the sound, every frame.
			canUpgradeLevelOneToLevelTwo = false;
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same steps as the level-two upgrade, but at a cost of 10 gold and spawning the level-three
	/// prefab.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelThree()
	{
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(this.transform.position.x,
			                                   this.transform.position.y + 4,
			                                   this.transform.position.z);
			
			UnityEngine.Vector3 positionNext;
			positionNext = new UnityEngine.Vector3(this.transform.position.x + 3,
			                                       this.transform.position.y + 4,
			                                       this.transform.position.z + 3);
			
			UnityEngine.Vector3 positionPrevious;
			positionPrevious = new UnityEngine.Vector3(this.transform.position.x - 3,
			                                           this.transform.position.y + 4,
			                                           this.transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionNext, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionPrevious, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileCowTrapLevelThree, 
			                               this.transform.position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			canUpgradeLevelOneToLevelThree = false;
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Costs 10 gold and spawns the level-four prefab. It is otherwise identical to the other
	/// upgrade methods.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelFour()
	{
		if(((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(this.transform.position.x,
			                                   this.transform.position.y + 4,
			                                   this.transform.position.z);
			
			UnityEngine.Vector3 positionNext;
			positionNext = new UnityEngine.Vector3(this.transform.position.x + 3,
			                                       this.transform.position.y + 4,
			                                       this.transform.position.z + 3);
			
			UnityEngine.Vector3 positionPrevious;
			positionPrevious = new UnityEngine.Vector3(this.transform.position.x - 3,
			                                           this.transform.position.y + 4,
			                                           this.transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionNext, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionPrevious, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileCowTrapLevelFour, 
			                               this.transform.position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			canUpgradeLevelOneToLevelFour = false;
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// The highest cost, 12 gold, spawning the level-five prefab. With exactly 12 gold the check
	/// passes and gold drops to 0.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelFive()
	{
		if(((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;

			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(this.transform.position.x,
			                                   this.transform.position.y + 4,
			                                   this.transform.position.z);
			
			UnityEngine.Vector3 positionNext;
			positionNext = new UnityEngine.Vector3(this.transform.position.x + 3,
			                                       this.transform.position.y + 4,
			                                       this.transform.position.z + 3);
			
			UnityEngine.Vector3 positionPrevious;
			positionPrevious = new UnityEngine.Vector3(this.transform.position.x - 3,
			                                           this.transform.position.y + 4,
			                                           this.transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			               				   position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionNext, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, 
			                               positionPrevious, 
			                               this.transform.rotation);

			
			UnityEngine.Object.Instantiate(projectileCowTrapLevelFive,
			               				   this.transform.position, 
			                               this.transform.rotation);
			
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			canUpgradeLevelOneToLevelFive = false;
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Plays through the AudioSource reached via the component's audio property at 60% volume.
	/// PlayOneShot lets repeated warnings overlap instead of cutting each other off.
	/// </summary>
	public virtual void NotEnoughMoney()
	{
		this.audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}
	
	/// <summary>
	/// Instantiate appends "(Clone)", which is 7 characters. For example, "CowTrapLevel2(Clone)"
	/// has 20 characters, and Substring(0, 13) returns "CowTrapLevel2". Names without the suffix
	/// come back unchanged.
	/// </summary>
	public virtual string GetName()
	{
		// Clean Name
		return this.name.EndsWith("(Clone)") ? 
			this.name.Substring(0, this.name.Length-7) : 
				this.name;
	}

	/// <summary>
	/// Chooses the icon style by substrings of this object's name, checked in order. A name
	/// containing none of the three substrings, such as "CowTrapLevel2(Clone)", gets the fallback
	/// upgradeToLevel2Style.
	/// </summary>
	public virtual UnityEngine.GUIStyle GetIconBuilding()
	{
		if(this.name.Contains("WellLevel1"))
			return upgradeToLevel2Style;
		if(this.name.Contains("WellLevel2"))
			return upgradeToLevel3Style;
		if(this.name.Contains("WhichHouseLevel6"))
			return upgradeToLevel4Style;
		return upgradeToLevel2Style;
	}
}
