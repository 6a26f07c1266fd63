/// <summary>
/// Shows an upgrade panel for a selected unit and, when the player pays gold, replaces the unit
/// with a stronger prefab. Start finds the player object by name. OnGUI draws one of several
/// panels, chosen by substrings of this object's name, and an Upgrade click only raises a request
/// flag. Update consumes that flag on the next frame and calls the matching upgrade method, then
/// refreshes the displayed stat copies from this object's Status and AIOgrSettings. An upgrade
/// method takes gold from the player's Status, spawns effects and the next-level prefab at this
/// transform, and destroys this object; with too little gold it only plays a warning sound.
/// </summary>
[System.Serializable]
public class UpgradeDarkTorturer : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// While true, OnGUI draws the panel for this object; every close and "Can't Up" button resets
	/// it to false, which hides the panel from the next GUI pass on.
	/// </summary>
	public bool canUpgradeDarkTorturer;
	
	/// <summary>
	/// Panel background, drawn at 1579,80 with size 341x465 in the 1920x1080 layout space that
	/// OnGUI scales to the real screen.
	/// </summary>
	public UnityEngine.Texture2D bookTexture;
	public UnityEngine.GUIStyle closeStyle;
	/// <summary>
	/// GetIconBuilding picks one of these four styles by name, and the chosen style draws the icon
	/// inside the iconWindow frame.
	/// </summary>
	public UnityEngine.GUIStyle upgradeToLevel2Style;
	public UnityEngine.GUIStyle upgradeToLevel3Style;
	public UnityEngine.GUIStyle upgradeToLevel4Style;
	public UnityEngine.GUIStyle upgradeToLevel5Style;
	public UnityEngine.GUIStyle nameStyle;
	public UnityEngine.GUIStyle upgradeStyle;
	public UnityEngine.GUIStyle informationStyle;
	public UnityEngine.Texture2D iconWindow;
	public UnityEngine.GUIStyle warningStyle;
	public UnityEngine.GUIStyle textStyle;
	
	/// <summary>
	/// Set in Start; its Status supplies the gold for upgrades and its SelectBuilding has its
	/// selection cleared by every close, "Can't Up" and successful upgrade.
	/// </summary>
	public UnityEngine.GameObject player;
	
	/// <summary>
	/// Prefabs instantiated at this object's position and rotation to replace it; each upgrade
	/// method uses exactly one of these four.
	/// </summary>
	public UnityEngine.GameObject projectileDarkTorturerLevelTwo;
	public UnityEngine.GameObject projectileDarkTorturerLevelThree;
	public UnityEngine.GameObject projectileDarkTorturerLevelFour;
	public UnityEngine.GameObject projectileDarkTorturerLevelFive;
	/// <summary>
	/// Spawned three times per successful upgrade, at the offsets each upgrade method computes.
	/// </summary>
	public UnityEngine.GameObject projectileUpgradeEffect;
	
	/// <summary>
	/// Request flags set by panel buttons in OnGUI and consumed by Update.
	/// </summary>
	public  bool canUpgradeLevelOneToLevelTwo;
	public  bool canUpgradeLevelOneToLevelThree;
	public  bool canUpgradeLevelOneToLevelFour;
	public  bool canUpgradeLevelOneToLevelFive;
	
	/// <summary>
	/// Played at volume 0.6 by NotEnoughMoney whenever the player's gold is below an upgrade's
	/// price.
	/// </summary>
	public UnityEngine.AudioClip youHaveNotEnoughGold;
	
	/// <summary>
	/// Name that Start looks up; if no active object has this name, player stays null and every
	/// button or upgrade that reaches through it throws.
	/// </summary>
	public  string alliancePlayerName = "Player";
	
	/// <summary>
	/// Display copies shown in the base panel; Update overwrites them every frame with (int) casts
	/// of the live component values.
	/// </summary>
	public  int damageStatus;
	public  int healthStatus;
	public  int detectRangeStatus;
	public  int lostSightStatus;
	public  int approachDistanceStatus;
	public  int speedStatus;

	public virtual void Start()
	{
		// Start runs before the first Update, so player is in place before any upgrade request is
		// handled; GameObject.Find only returns an active object with a matching name.
		player = (UnityEngine.GameObject)UnityEngine.GameObject.Find(alliancePlayerName);
	}

	/// <summary>
	/// The upgrade flags are set from the panel buttons in OnGUI and acted on here on the next
	/// frame. A successful upgrade destroys this object. Each flag is cleared before its check, so
	/// while gold is short one click plays the warning once and nothing is bought later.
	/// </summary>
	public virtual void Update()
	{
		if (canUpgradeLevelOneToLevelTwo)
		{
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeDarkTorturerToLevelTwo();
		}
		if (canUpgradeLevelOneToLevelThree)
		{
			canUpgradeLevelOneToLevelThree = false;
			UpgradeDarkTorturerToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour)
		{
			canUpgradeLevelOneToLevelFour = false;
			UpgradeDarkTorturerToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive)
		{
			canUpgradeLevelOneToLevelFive = false;
			UpgradeDarkTorturerToLevelFive();
		}
		// These reads still run in a frame where an upgrade succeeded, because Destroy removes the
		// object only after the current update.
		healthStatus = (int)((Status)GetComponent(typeof(Status))).health;
		damageStatus = (int)((Status)GetComponent(typeof(Status))).atk;
		
		// Status and AIOgrSettings must both be on this same object; if either is missing,
		// GetComponent returns null and these lines throw every frame.
		detectRangeStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).detectRange;
		lostSightStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).lostSight;
		approachDistanceStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).approachDistance;
		speedStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).speed;
	}

	public virtual void OnGUI()
	{
		// The layout below uses a fixed 1920x1080 space, and the matrix scales it to the real
		// screen. For example, at 1280x720 both factors are 0.6667, so the panel's x of 1579 lands
		// near 1052.7 and its width of 341 becomes about 227.3. Each axis scales separately, so a
		// screen that is not 16:9 stretches the panel.
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		float resizeWidth = (UnityEngine.Screen.width) / nativeWidth;
		float resizeHeight = (UnityEngine.Screen.height) / nativeHeight;
		
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(resizeWidth, resizeHeight, 1));
		
		// OnGUI can run several times per frame for different events, so the buttons only set
		// flags and the purchase itself waits for Update.
		if ((canUpgradeDarkTorturer))
		{
			// Any name containing a numbered variant such as "DarkTorturer2" also contains
			// "DarkTorturer", so those variants are excluded here and drawn only by the later,
			// more specific blocks.
			if (name.Contains("DarkTorturer") && !name.Contains("DarkTorturer2") && !name.Contains("DarkTorturer3") && !name.Contains("DarkTorturer4"))
			{							
				// The base panel lists the live stats and fixed skill names and offers no upgrade.
				// A name such as "DarkTorturer5" also lands here, since only 2, 3 and 4 are
				// excluded.
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,80,341,465),bookTexture);
				// The close button hides this panel and clears the player's building selection.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634,135,74,74),iconWindow);
				// An empty label, so only the image supplied by the style returned from
				// GetIconBuilding shows inside the icon frame.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639,140,64,64),"",GetIconBuilding());
				// GetName strips the "(Clone)" suffix, so a spawned unit shows its prefab name.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,150,50,50),GetName(),nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,180,50,50),"Information:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,210,50,50),"Dark Torturer",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Health: "+healthStatus.ToString(),informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,250,50,50),"Damage: "+damageStatus.ToString(),informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,270,50,50),"Detect Range: "+ detectRangeStatus.ToString() +" m.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,290,50,50),"Lost Sight: "+ lostSightStatus.ToString() +" m.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,310,50,50),"Approach Distance: "+ approachDistanceStatus.ToString() +" m.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,330,50,50),"Speed: "+ speedStatus.ToString(),informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,350,50,50),"Skills:",textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,370,50,50),"Dark Passanger",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,390,50,50),"Dark Wanderer",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,410,50,50),"Thunder Strike",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,430,50,50),"Leap",informationStyle);
				// Acts exactly like the close button; there is no purchase from this panel.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620,460,257,51),"Can't Up",upgradeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
			
			
			// Matches any name containing "DarkTorturer2", including "DarkTorturer2(Clone)" from
			// an upgrade spawn. Its Upgrade button requests UpgradeDarkTorturerToLevelThree, which
			// costs 10 gold and is applied by Update on the next frame.
			if (name.Contains("DarkTorturer2"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,80,341,465),bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634,135,74,74),iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639,140,64,64),"",GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,150,50,50),GetName(),nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,180,50,50),"Information:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,210,50,50),"Gallow",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Radius: 5m",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,280,50,50),"Upgrade:",nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,310,50,50),"+Health; + Size",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,330,50,50),"+Radius",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,390,50,50),"",textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,410,50,50),"",textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620,460,257,51),"Upgrade",upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			
			// For names containing "DarkTorturer3", the Upgrade button requests
			// UpgradeDarkTorturerToLevelFour, which costs 10 gold.
			if (name.Contains("DarkTorturer3"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,80,341,465),bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634,135,74,74),iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639,140,64,64),"",GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,150,50,50),GetName(),nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,180,50,50),"Information:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,210,50,50),"Gallow",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Radius: 5m",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,280,50,50),"Upgrade:",nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,310,50,50),"+Health",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,330,50,50),"+Radius",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,390,50,50),"",textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,410,50,50),"",textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620,460,257,51),"Upgrade",upgradeStyle))
				{
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			
			// For names containing "DarkTorturer4", no further upgrade is offered, and "Can't Up"
			// closes the panel like the close button.
			if (name.Contains("DarkTorturer4"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579,80,341,465),bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880,100,21,21),"",closeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634,135,74,74),iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639,140,64,64),"",GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,150,50,50),GetName(),nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720,180,50,50),"Information:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,210,50,50),"Gallow",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Fear: 5 sec.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,230,50,50),"Radius: 5m-5m.",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,280,50,50),"Upgrade:",nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,310,50,50),"--------",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,330,50,50),"",informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,370,50,50),"Additional Informtion:",warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,390,50,50),"",textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634,410,50,50),"",textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620,460,257,51),"Can't Up",upgradeStyle))
				{
					canUpgradeDarkTorturer = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
		}		
	}
	

	
	
	/// <summary>
	/// Takes 5 gold from the player's Status and swaps this object for the level-two prefab.
	/// </summary>
	public virtual void UpgradeDarkTorturerToLevelTwo()
	{
		// The test is >=, so exactly 5 gold is enough and leaves 0. Anything less takes no gold
		// and only plays the warning.
		if (((Status)player.GetComponent(typeof(Status))).gold>=5)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 5;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			
			// Effect spawn points: one 4 units above this object, and two more 4 units up and
			// offset by 3 on both x and z in opposite directions. For example, at (10,0,10) the
			// effects appear at (10,4,10), (13,4,13) and (7,4,7).
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position2,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position3,transform.rotation);
			
			// The new unit takes this object's exact position and rotation. The Destroy that
			// follows removes this object at the end of the frame, and its panel and flags go with
			// it.
			UnityEngine.Object.Instantiate(projectileDarkTorturerLevelTwo,transform.position,transform.rotation);

			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence as level two, priced at 10 gold and spawning the level-three prefab.
	/// </summary>
	public virtual void UpgradeDarkTorturerToLevelThree()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold>=10)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position2,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position3,transform.rotation);
			UnityEngine.Object.Instantiate(projectileDarkTorturerLevelThree,transform.position,transform.rotation);

			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence, priced at 10 gold and spawning the level-four prefab.
	/// </summary>
	public virtual void UpgradeDarkTorturerToLevelFour()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold>=10)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position2,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position3,transform.rotation);
			UnityEngine.Object.Instantiate(projectileDarkTorturerLevelFour,transform.position,transform.rotation);

			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	/// <summary>
	/// Same sequence, priced at 12 gold and spawning the level-five prefab; 11 gold or less only
	/// plays the warning.
	/// </summary>
	public virtual void UpgradeDarkTorturerToLevelFive()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold>=12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position2,transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect,position3,transform.rotation);
			UnityEngine.Object.Instantiate(projectileDarkTorturerLevelFive,transform.position,transform.rotation);

			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public virtual void NotEnoughMoney()
	{
		// Uses the AudioSource on this object through the audio shortcut. PlayOneShot lets clips
		// from repeated clicks overlap instead of restarting a single clip.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}
	
	public virtual string GetName()
	{
		// Unity appends the 7-character "(Clone)" to instantiated objects. For example,
		// "DarkTorturer2(Clone)" has length 20, so Substring(0, 13) gives "DarkTorturer2". A name
		// without the suffix is returned unchanged.
		if (name.EndsWith("(Clone)")) 				
		{
			return name.Substring(0, name.Length - 7);
			
		}
		else
		{
			return name;
		}
	}
	
	/// <summary>
	/// Checks name substrings in order, DoubleTowerLevel1 through DoubleTowerLevel4, and returns
	/// the style for the next level. A name matching none of them, such as a DarkTorturer name with
	/// no DoubleTowerLevel part, falls back to upgradeToLevel2Style.
	/// </summary>
	public virtual UnityEngine.GUIStyle GetIconBuilding()
	{
		if (name.Contains("DoubleTowerLevel1"))
		{
			return upgradeToLevel2Style;
		}
		else
		{
			if (name.Contains("DoubleTowerLevel2"))
			{
				return upgradeToLevel3Style;
			}
			else
			{
				if (name.Contains("DoubleTowerLevel3"))
				{
					return upgradeToLevel4Style;
				}
				else
				{
					if (name.Contains("DoubleTowerLevel4"))
					{
						return upgradeToLevel5Style;
					}
					else
					{
						return upgradeToLevel2Style;
					}
				}
			}
		}
		
	}
}
