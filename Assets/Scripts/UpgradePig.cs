/*
 * Shows an upgrade panel for a selected pig building and replaces the building with a higher-level
 * prefab when the player pays gold. OnGUI draws the panel while canUpgradePig is true and picks
 * its content by which PigAnimal variant the object's name contains. Its Upgrade buttons only
 * raise one of the canUpgradeLevelOneTo flags. Update consumes a raised flag by clearing it and
 * calling the matching UpgradePigTo method, and each frame copies health and resource values from
 * sibling components into the fields the panel prints. Each upgrade either takes gold from the
 * player's Status, spawns effects and the new prefab and destroys this object, or plays the
 * not-enough-gold clip.
 */
using UnityEngine;
using System;

public class UpgradePig : MonoBehaviour
{
	
	/// <summary>
	/// While true, OnGUI draws the panel. The close button and both "Can't Up" buttons set it back
	/// to false.
	/// </summary>
	public bool canUpgradePig = false;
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
	
	/// <summary>
	/// Resolved by name in Start. Every upgrade path and close path dereferences it, so an object
	/// named alliancePlayerName must exist and carry Status and SelectBuilding components.
	/// </summary>
	public GameObject player = null;
	public GameObject projectilePigLevelTwo = null;
	public GameObject projectilePigLevelThree = null;
	public GameObject projectilePigLevelFour = null;
	public GameObject projectilePigLevelFive = null;
	public GameObject projectileUpgradeEffect = null;
	/// <summary>
	/// Request flags raised by the panel's Upgrade buttons and consumed by Update, which runs the
	/// purchase outside OnGUI once per click.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo = false;
	public bool canUpgradeLevelOneToLevelThree = false;
	public bool canUpgradeLevelOneToLevelFour = false;
	public bool canUpgradeLevelOneToLevelFive = false;
	public AudioClip youHaveNotEnoughGold;
	public string alliancePlayerName = "Player";
	
	/// <summary>
	/// Snapshot of Status and RessourceIncoming values, refreshed every Update and only read by
	/// OnGUI for display.
	/// </summary>
	public int healthStatus;
	public int moneyIncStatus;
	public int goldIncStatus;
	public int waveIncStatus;
	
	void Start()
	{
		// GameObject.Find returns null when no active object has this name.
		player = GameObject.Find(alliancePlayerName);
	}
	
	void Update()
	{
		// Each flag is cleared before its call, so a purchase that fails for lack of gold plays
		// the warning once rather than every frame. Destroy is deferred to the end of the frame,
		// so the rest of this Update still runs after a successful upgrade.
		if(canUpgradeLevelOneToLevelTwo) { canUpgradeLevelOneToLevelTwo = false; UpgradePigToLevelTwo(); }
		if(canUpgradeLevelOneToLevelThree) { canUpgradeLevelOneToLevelThree = false; UpgradePigToLevelThree(); }
		if(canUpgradeLevelOneToLevelFour) { canUpgradeLevelOneToLevelFour = false; UpgradePigToLevelFour(); }
		if(canUpgradeLevelOneToLevelFive) { canUpgradeLevelOneToLevelFive = false; UpgradePigToLevelFive(); }
		// These reads need Status and RessourceIncoming on this same object, and they are fetched
		// again every frame.
		healthStatus = GetComponent<Status>().health;
		goldIncStatus = GetComponent<RessourceIncoming>().gold;
		moneyIncStatus = GetComponent<RessourceIncoming>().money;
		waveIncStatus = GetComponent<RessourceIncoming>().waveAfterPlayerRecieveRessources;
	}
	
	void OnGUI()
	{
	    // The layout is written in 1920x1080 coordinates and scaled to the real screen. At
	    // 1280x720, resW = resH ≈ 0.667, so the panel's x of 1579 lands near pixel 1053.
	    float targetWidth = 1920f;
	    float targetHeight = 1080f;
	    float resW = Screen.width / targetWidth;
	    float resH = Screen.height / targetHeight;
	    GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity,
	    new Vector3 (resW, resH, 1));
		
		
		if(canUpgradePig)
		{
			// PigAnimal2 to PigAnimal4 also contain "PigAnimal", so the base pig is matched by
			// excluding them. A name such as "PigAnimal(Clone)" lands here. This panel lists the
			// live status fields and offers no upgrade.
			if(name.Contains("PigAnimal") && !name.Contains("PigAnimal2") && !name.Contains("PigAnimal3") && !name.Contains("PigAnimal4"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				// Close hides the panel and clears the player's building selection.
				if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle))
				{
				canUpgradePig = false;
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Pig", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634, 290, 50, 50), "AW: " + waveIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
				// The base pig's button only closes the panel, like the close button, and raises
				// no upgrade flag.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
				{
					canUpgradePig = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
			// Same layout as the base pig, but with fixed descriptive text instead of live status
			// values.
			if(name.Contains("PigAnimal2"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle))
				{
				canUpgradePig = false;
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "+Health; + Size", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
				// Clicking raises canUpgradeLevelOneToLevelThree. Update performs the purchase on
				// its next run and spawns projectilePigLevelThree for 10 gold.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			if(name.Contains("PigAnimal3"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle))
				{
				canUpgradePig = false;
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "+Health", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
				// Raises the level-four request, which costs 10 gold when Update runs it.
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			// The last variant shows a "Can't Up" button that closes the panel the same way the
			// base pig's button does.
			if(name.Contains("PigAnimal4"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"",closeStyle))
				{
				canUpgradePig = false;
				player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m-5m.", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "--------", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
				if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
				{
					canUpgradePig = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Costs 5 gold, checked with &gt;=, so a player holding exactly 5 can buy and ends at 0. On
	/// success it clears the selection, spawns three effect instances 4 units up, and places the
	/// level-two prefab at this object's exact position and rotation before destroying this object.
	/// Otherwise it only plays the warning clip.
	/// </summary>
	public void UpgradePigToLevelTwo()
	{
		if(player.GetComponent<Status>().gold >= 5)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			// The effects sit at the centre and at offsets of +3 and -3 on x and z. For a building
			// at (10, 0, 20) they appear at (10,4,20), (13,4,23) and (7,4,17).
			Vector3 spawnBuildingLocation = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 spawnBuildingLocationEffectOne = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 spawnBuildingLocationEffectTwo = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocation, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectOne, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectTwo, transform.rotation);
			Instantiate(projectilePigLevelTwo, transform.position, transform.rotation);
			// The new prefab is a separate object, so any panel state or request flags on this
			// component are not carried over to it.
			Destroy(gameObject);
		}
		else NotEnoughMoney();
	}
	
	/// <summary>
	/// Same sequence as level two at a cost of 10 gold, spawning projectilePigLevelThree.
	/// </summary>
	public void UpgradePigToLevelThree()
	{
		if(player.GetComponent<Status>().gold >= 10)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			Vector3 spawnBuildingLocation = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 spawnBuildingLocationEffectOne = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 spawnBuildingLocationEffectTwo = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocation, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectOne, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectTwo, transform.rotation);
			Instantiate(projectilePigLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else NotEnoughMoney();
	}
	
	/// <summary>
	/// Same sequence at 10 gold, spawning projectilePigLevelFour.
	/// </summary>
	public void UpgradePigToLevelFour()
	{
		if(player.GetComponent<Status>().gold >= 10)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			Vector3 spawnBuildingLocation = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 spawnBuildingLocationEffectOne = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 spawnBuildingLocationEffectTwo = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocation, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectOne, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectTwo, transform.rotation);
			Instantiate(projectilePigLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else NotEnoughMoney();
	}
	
	/// <summary>
	/// Same sequence at 12 gold, spawning projectilePigLevelFive. For example, 15 gold leaves 3,
	/// while 11 gold goes to NotEnoughMoney and nothing is spent.
	/// </summary>
	public void UpgradePigToLevelFive()
	{
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			Vector3 spawnBuildingLocation = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 spawnBuildingLocationEffectOne = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 spawnBuildingLocationEffectTwo = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocation, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectOne, transform.rotation);
			Instantiate(projectileUpgradeEffect, spawnBuildingLocationEffectTwo, transform.rotation);
			Instantiate(projectilePigLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else NotEnoughMoney();
	}

	public void NotEnoughMoney()
	{
		// Needs an AudioSource on this object. PlayOneShot plays at 0.6 volume scale and does not
		// interrupt other clips playing on the same source.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
	}
	
	/// <summary>
	/// Strips the seven-character "(Clone)" suffix that Unity appends to instantiated objects, so
	/// "PigAnimal2(Clone)" becomes "PigAnimal2". Other names are returned unchanged.
	/// </summary>
	public string GetName()
	{
		if(!name.EndsWith("(Clone)"))
		{
			return name;
		}
		else
		{
			return name.Substring(0, name.Length - 7);
		}
	}
	
	/// <summary>
	/// The checks run in order and the first match wins. Every name containing "Pig" gets
	/// upgradeToLevel2Style, so the DoubleTowerLevel branches apply only to names without "Pig".
	/// Names that match nothing also fall back to upgradeToLevel2Style.
	/// </summary>
	public GUIStyle GetIconBuilding()
	{
		if(name.Contains("Pig"))
		{
			return upgradeToLevel2Style;
		}
		if(name.Contains("DoubleTowerLevel2"))
		{
			return upgradeToLevel3Style;
		}
		if(name.Contains("DoubleTowerLevel3"))
		{
			return upgradeToLevel4Style;
		}
		if(name.Contains("DoubleTowerLevel4"))
		{
			return upgradeToLevel5Style;
		}
		else return upgradeToLevel2Style;
	}
}
