/*
 * Shows an upgrade panel for a dark tower at levels seven to ten and, once the player pays,
 * replaces the tower with the next level's prefab. OnGUI draws the panel only while
 * canUpgradeDarkTower is set, picks its text by substrings of the object's name, and turns an
 * Upgrade click into one of three request flags. On the next frame, Update consumes the flag and
 * calls the matching upgrade method. That method checks and deducts gold on the player's Status
 * component, clears SelectBuilding.selectedBuildings, spawns effects and the new tower, then
 * destroys this object. When gold is short, a warning clip plays instead.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeDarkTower : MonoBehaviour
{
	/// <summary>
	/// Resolved by name in Start. Every upgrade and close path reads this object's Status and
	/// SelectBuilding components, so it must be found before any button is used.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Gates the whole panel, and OnGUI draws nothing while it is false. The close button and the
	/// level ten button set it back to false.
	/// </summary>
	public bool canUpgradeDarkTower;
	public Texture2D bookTexture;
	/// <summary>
	/// Prefabs for the next tower: the level seven panel leads to the eight prefab, eight leads to
	/// nine, and nine leads to ten.
	/// </summary>
	public GameObject projectileTowerLevelEight;
	public GameObject projectileTowerLevelNine;
	public GameObject projectileTowerLevelTen;
	/// <summary>
	/// Spawned three times around the tower on every successful upgrade.
	/// </summary>
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// Set by an Upgrade click in OnGUI and cleared by Update just before the matching upgrade
	/// method runs.
	/// </summary>
	public bool canUpgradeLevelOneToLevelEight;
	public bool canUpgradeLevelOneToLevelNine;
	public bool canUpgradeLevelOneToLevelTen;
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle informationStyle;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;
	public GUIStyle closeStyle;
	public Texture2D iconWindow;
	public GUIStyle warningStyle;
	public GUIStyle textStyle;
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Must match the name of an active object when Start runs, since GameObject.Find returns null
	/// when no such object exists.
	/// </summary>
	public string alliancePlayerName = "Player";

	public virtual void Start()
	{
		player = GameObject.Find(alliancePlayerName);
	}

	/// <summary>
	/// Each flag is cleared when Update picks it up, so every press makes a single attempt.
	/// While gold is short, the attempt is not repeated until the button is pressed again.
	/// </summary>
	public virtual void Update()
	{
		// Only one panel is drawn per frame, so a click raises at most one of these flags and at
		// most one upgrade runs per frame.
		if (canUpgradeLevelOneToLevelEight)
		{
			canUpgradeLevelOneToLevelEight = false;
			UpgradeTowerToLevelEight();
		}
		if (canUpgradeLevelOneToLevelNine)
		{
			canUpgradeLevelOneToLevelNine = false;
			UpgradeTowerToLevelNine();
		}
		if (canUpgradeLevelOneToLevelTen)
		{
			canUpgradeLevelOneToLevelTen = false;
			UpgradeTowerToLevelTen();
		}
	}

	public virtual void OnGUI()
	{
		// The layout is written for a 1920 by 1080 canvas and scaled to the real screen. On 1280
		// by 720, rx and ry are both 2/3, so the panel set at x 1579 is drawn at about x 1053.
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		float rx = (float) Screen.width / nativeWidth;
		float ry = (float) Screen.height / nativeHeight;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if (canUpgradeDarkTower)
		{
			// Each level has its own block, keyed by a name substring. None of the four substrings
			// contains another, so at most one block draws per frame, and a name matching none
			// draws nothing.
			if (name.Contains("TowerDarkLevel7"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				// Closing hides the panel and also clears the player's building selection.
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeDarkTower = false;
					(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "5 Brackets Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Area for 2 Archer", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "+1 Archer", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Upgrade to Tower to ", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "level 9, to recieve Dark", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "Abilities", textStyle);
				// The button only raises a flag. The gold check and the replacement happen in
				// Update, outside the GUI pass.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelEight = true;
				}
			}
			if (name.Contains("TowerDarkLevel8"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeDarkTower = false;
					(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "5 Brackets Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "2 Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "Darkness", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Here comes Darkness", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "information", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "information", textStyle);
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelNine = true;
				}
			}
			if (name.Contains("TowerDarkLevel9"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeDarkTower = false;
					(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "5 Bracket Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "+2 Archers Attack Distance", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Darkness", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "Information", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "Information", textStyle);
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelTen = true;
				}
			}
			if (name.Contains("TowerDarkLevel10"))
			{
				GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
				{
					canUpgradeDarkTower = false;
					(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "5 Bracket Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Damage: 15-25", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage Distance: 15", informationStyle);
				GUI.Label(new Rect(1634, 290, 50, 50), "Dark Magic", informationStyle);
				// Level ten has no further upgrade, so this button closes the panel the same way
				// the close button does.
				if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
				{
					canUpgradeDarkTower = false;
					(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
				}
			}
		}
	}

	public virtual void UpgradeTowerToLevelEight()
	{
		// Costs 20 gold. With 20 or more, gold drops by 20 (for example, 35 becomes 15). With 19,
		// nothing changes except that the warning sound plays.
		if ((player.GetComponent(typeof(Status)) as Status).gold >= 20)
		{
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 20;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			// Effects sit 4 units above the tower: one centred, and two offset by +3 and -3 on
			// both x and z, forming a diagonal line.
			Vector3 position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			// The new tower takes this tower's exact position and rotation. This object is then
			// destroyed so only one tower stands there. Unity defers Destroy to the end of the
			// frame, so the rest of this call still completes.
			Instantiate(projectileTowerLevelEight, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelNine()
	{
		// Same steps as the level eight upgrade, but it costs 25 gold, so 30 gold leaves 5.
		if ((player.GetComponent(typeof(Status)) as Status).gold >= 25)
		{
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 25;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			Vector3 position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			Instantiate(projectileTowerLevelNine, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelTen()
	{
		// Level ten also costs 25 gold and follows the same spawn pattern with the level ten
		// prefab.
		if ((player.GetComponent(typeof(Status)) as Status).gold >= 25)
		{
			(player.GetComponent(typeof(Status)) as Status).gold = (player.GetComponent(typeof(Status)) as Status).gold - 25;
			(player.GetComponent(typeof(SelectBuilding)) as SelectBuilding).selectedBuildings = false;
			Vector3 position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			Instantiate(projectileTowerLevelTen, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney()
	{
		// Plays through this object's AudioSource at 60% volume. PlayOneShot lets the sounds from
		// repeated presses overlap instead of restarting.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	public virtual string GetName()
	{
		// Unity appends "(Clone)", 7 characters long, to instantiated objects. For example,
		// "TowerDarkLevel8(Clone)" is shown as "TowerDarkLevel8", and a name without the suffix is
		// returned unchanged.
		return !name.EndsWith("(Clone)") ? name : name.Substring(0, name.Length - 7);
	}

	public virtual GUIStyle GetIconBuilding()
	{
		// Returns upgradeToLevel2Style when the name is exactly "TowerDark" or contains
		// "TowerLevel2". Every other name, including the dark tower names for levels seven to ten,
		// gets upgradeToLevel3Style.
		return !(name.Equals("TowerDark") || name.Contains("TowerLevel2")) ? (!(name.Contains("TowerLevel3") || name.Contains("TowerLevel4")) ? upgradeToLevel3Style : upgradeToLevel3Style) : upgradeToLevel2Style;
	}
}
