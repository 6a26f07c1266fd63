/*
 * Shows an upgrade panel for a selected Ogr unit and replaces the unit with a higher-level prefab
 * when the player pays gold. OnGUI picks a panel by substrings of this object's name, and its
 * Upgrade buttons only set request flags. Update consumes those flags on a later frame and calls
 * the matching upgrade method. That method checks and deducts gold on the player's Status, clears
 * the player's building selection, spawns effects and the next-level prefab, then destroys this
 * object. Update also copies Status and AIOgrSettings values into the *Status fields each frame
 * for the panel text.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class UpgradeOgr : MonoBehaviour
{
	/// <summary>
	/// OnGUI draws nothing while this is false; the close and Can't Up buttons clear it.
	/// </summary>
	public bool canUpgradeOgr;
	public Texture2D bookTexture;

	public GUIStyle closeStyle;
	/// <summary>
	/// Icon styles returned by GetIconBuilding; the level-2 style is also its fallback.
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

	/// <summary>
	/// Found by name in Start; upgrades and panels read Status, SelectBuilding and SkillsTree from
	/// it, so those components must be on that object.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Each upgrade method spawns exactly one of these in place of this object.
	/// </summary>
	public GameObject projectileOgrLevelTwo;
	public GameObject projectileOgrLevelThree;
	public GameObject projectileOgrLevelFour;
	public GameObject projectileOgrLevelFive;
	/// <summary>
	/// Spawned three times per successful upgrade, around and above the unit.
	/// </summary>
	public GameObject projectileUpgradeEffect;
	
	/// <summary>
	/// These flags are polled in Update, not in OnGUI. A flag is cleared when polled, so one click
	/// makes one attempt and plays the warning sound once if gold is short.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// If no object has this name, GameObject.Find returns null and the first use of player throws.
	/// </summary>
	public string alliancePlayerName = "Player";

	/// <summary>
	/// Snapshots of unit stats refreshed every Update; OnGUI only reads these. Float AI settings
	/// are truncated by the int cast, e.g. 7.9 becomes 7.
	/// </summary>
	public int damageStatus;
	public int healthStatus;
	public int detectRangeStatus;
	public int lostSightStatus;
	public int approachDistanceStatus;
	public int speedStatus;

	// Use this for initialization
	public virtual void Start ()
	{
		player = GameObject.Find(alliancePlayerName);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Requests run before the stat refresh; Destroy after a successful upgrade takes effect at
		// the end of the frame, so the reads below still run this frame.
		if (canUpgradeLevelOneToLevelTwo)
		{
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeOgrToLevelTwo();
		}

		if(canUpgradeLevelOneToLevelThree)
		{
			canUpgradeLevelOneToLevelThree = false;
			UpgradeOgrToLevelThree();
		}

		if (canUpgradeLevelOneToLevelFour)
		{
			canUpgradeLevelOneToLevelFour = false;
			UpgradeOgrToLevelFour();
		}

		if (canUpgradeLevelOneToLevelFive)
		{
			canUpgradeLevelOneToLevelFive = false;
			UpgradeOgrToLevelFive();
		}

		// GetComponent runs per field each frame; without Status or AIOgrSettings on this object
		// these lines throw.
		healthStatus = this.GetComponent<Status>().health;
		damageStatus = this.GetComponent<Status>().atk;
		detectRangeStatus = (int)this.GetComponent<AIOgrSettings>().detectRange;
		lostSightStatus = (int)this.GetComponent<AIOgrSettings>().lostSight;
		approachDistanceStatus = (int)this.GetComponent<AIOgrSettings>().approachDistance;
		speedStatus = (int)this.GetComponent<AIOgrSettings>().speed;
	}

	public virtual void OnGUI()
	{
		// Layout uses a fixed 1920x1080 space scaled to the real screen; on 1280x720 both scales
		// are about 0.667, so x 1880 lands near 1253. Width and height scale separately, so other
		// aspect ratios stretch the panel.
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		float scaleX = Screen.width / nativeWidth;
		float scaleY = Screen.height / nativeHeight;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(scaleX, scaleY, 1));
	
		// The panels are checked with Contains, not exact names. "OgrHammer2" also contains
		// "OgrHammer", so the base panel excludes the higher-level names.
		if(canUpgradeOgr)
		{
			// OgrHammer
			if(transform.name.Contains("OgrHammer") && !transform.name.Contains("OgrHammer2") && !transform.name.Contains("OgrHammer3") && !transform.name.Contains("OgrHammer4"))
			{
				// Panel background; every name branch repeats the same rectangle layout.
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
				// Closing hides the panel and clears the player's building selection.
				if(GUI.Button(new Rect(1880,100,21,21), "", closeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				// Icon
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				// An empty label whose style supplies the icon image.
				GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
				
				// Tower Information
				GUI.Label(new Rect(1720,150,50,50), "Ogr Hammer", nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Ogr", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Health: " + healthStatus, informationStyle);
				GUI.Label(new Rect(1634,250,50,50), "Damage: " + damageStatus, informationStyle);
				GUI.Label(new Rect(1634,270,50,50), "Detect Range: " + detectRangeStatus + " m.", informationStyle);
				GUI.Label(new Rect(1634,290,50,50), "Lost Sight: " + lostSightStatus + " m.", informationStyle);
				GUI.Label(new Rect(1634,310,50,50), "Approach Distance: " + approachDistanceStatus + " m.", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "Speed: " + speedStatus, informationStyle);
				GUI.Label(new Rect(1634,350,50,50), "Weapon: Hammer", informationStyle);
				
				// Additional information
				GUI.Label(new Rect(1634,370,50,50), "Skills:", textStyle);
				// The skill text appears only while the player's SkillsTree has canOgrKing set.
				if(player.GetComponent<SkillsTree>().canOgrKing)
				{
					GUI.Label(new Rect(1634,390,50,50), "Third strike makes", informationStyle);
					GUI.Label(new Rect(1634,410,50,50), "double damage", informationStyle);
				}

				// At this level the bottom button cannot upgrade and acts like the close button.
				if(GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			
			// OgrHammer2
			if(transform.name.Contains("OgrHammer2"))
			{
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21), "", closeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				// Icon
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
				
				// Tower Information
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);				
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "+Health; + Size", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "+Radius" , informationStyle);
				
				// Additional information
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);

				// Only raises the request; the gold check and replacement happen in Update.
				if(GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle))
					canUpgradeLevelOneToLevelThree = true;
			}

			if(transform.name.Contains("OgrHammer3"))
			{
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21), "", closeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				// Icon
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
				
				// Tower Information
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);				
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "+Health", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "+Radius" , informationStyle);
				
				// Additional information
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				// Requests level four, which costs 10 gold.
				if(GUI.Button(new Rect(1620,460,257,51), "Upgrade", upgradeStyle))
					canUpgradeLevelOneToLevelFour = true;
			}

			if(transform.name.Contains("OgrHammer4"))
			{
				GUI.DrawTexture(new Rect(1579,80,341,465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21), "", closeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				// Icon
				GUI.DrawTexture(new Rect(1634,135,74,74), iconWindow);
				GUI.Label(new Rect(1639,140,64,64), "", GetIconBuilding());
				
				// Tower Information
				GUI.Label(new Rect(1720,150,50,50), GetName(), nameStyle);
				GUI.Label(new Rect(1720,180,50,50), "Information:", warningStyle);
				GUI.Label(new Rect(1634,210,50,50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634,230,50,50), "Fear: 5 sec.", informationStyle);				
				GUI.Label(new Rect(1634,230,50,50), "Radius: 5m-5m.", informationStyle);
				GUI.Label(new Rect(1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634,310,50,50), "--------", informationStyle);
				GUI.Label(new Rect(1634,330,50,50), "", informationStyle);

				// Additional information
				GUI.Label(new Rect(1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634,390,50,50), "", textStyle);
				GUI.Label(new Rect(1634,410,50,50), "", textStyle);
				
				// The OgrHammer4 panel is the last one here; its button only closes the panel.
				if(GUI.Button(new Rect(1620,460,257,51), "Can't Up", upgradeStyle ))
				{
					canUpgradeOgr = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
		}
	}
	
	public virtual void UpgradeOgrToLevelTwo()
	{
		// Costs are 5, 10, 10 and 12 gold for levels two to five; e.g. with 9 gold, level two
		// succeeds leaving 4, while level three plays the warning.
		if(player.GetComponent<Status>().gold >= 5)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
			// Only reached on success; a failed attempt leaves canUpgradeOgr and the player's
			// selection unchanged, so the panel stays open.
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			// Effects sit 4 units above the unit, one straight up and two offset by 3 on x and z
			// in opposite directions; a unit at (10,0,10) gets (10,4,10), (13,4,13) and (7,4,7).
			Vector3 firstCircle = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 secondCircle = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 thirdCircle = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);

			Instantiate(projectileUpgradeEffect, firstCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, secondCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, thirdCircle, transform.rotation);

			// The replacement takes this object's position and rotation, and the destroy removes
			// this panel with it.
			Instantiate(projectileOgrLevelTwo, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeOgrToLevelThree()
	{
		if(player.GetComponent<Status>().gold >= 10)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 firstCircle = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 secondCircle = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 thirdCircle = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, firstCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, secondCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, thirdCircle, transform.rotation);
			
			Instantiate(projectileOgrLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeOgrToLevelFour()
	{
		// Same price and steps as level three; only the spawned prefab differs.
		if(player.GetComponent<Status>().gold >= 10)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			
			Vector3 firstCircle = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 secondCircle = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 thirdCircle = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, firstCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, secondCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, thirdCircle, transform.rotation);
			
			Instantiate(projectileOgrLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		} 
		else
		{
			NotEnoughMoney();
		}
	}
	
	public virtual void UpgradeOgrToLevelFive()
	{
		// The highest price, 12 gold; nothing is deducted if the check fails.
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;

			Vector3 firstCircle = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 secondCircle = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 thirdCircle = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			
			Instantiate(projectileUpgradeEffect, firstCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, secondCircle, transform.rotation);
			Instantiate(projectileUpgradeEffect, thirdCircle, transform.rotation);
			
			Instantiate(projectileOgrLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		} 
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney()
	{
		// Needs an AudioSource on this object; 0.6 scales the clip's volume, and PlayOneShot lets
		// repeated warnings overlap.
		this.GetComponent<AudioSource>().PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	public virtual String GetName()
	{
		// "(Clone)" is 7 characters, so OgrHammer2(Clone) becomes OgrHammer2; a name without the
		// suffix is returned unchanged.
		if(name.EndsWith("(Clone)"))
		{
			return name.Substring(0, name.Length - 7);
		} 
		else
		{
			return name;
		}
	}

	// GetIconBuilding function
	public virtual GUIStyle GetIconBuilding()
	{
		// Returns the style one level above the matched DoubleTowerLevel number, checked from 1
		// upward; a name matching none of them, such as OgrHammer2(Clone), gets
		// upgradeToLevel2Style.
		if(transform.name.Contains("DoubleTowerLevel1"))
		{
			return upgradeToLevel2Style;
		}
		else if(transform.name.Contains("DoubleTowerLevel2"))
		{
			return upgradeToLevel3Style;
		}
		else if(transform.name.Contains("DoubleTowerLevel3"))
		{
			return upgradeToLevel4Style;
		}
		else if(transform.name.Contains("DoubleTowerLevel4"))
		{
			return upgradeToLevel5Style;
		}
		else
		{
			return upgradeToLevel2Style;
		}
	}
}
