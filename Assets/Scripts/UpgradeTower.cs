/*
 * Shows an upgrade panel for a forest tower and replaces the tower with a higher-level prefab when
 * the player pays gold. OnGUI picks which panel to draw from the object's name (levels 7 to 10).
 * Its Upgrade button sets one of three flags, and Update then calls the matching upgrade method
 * every frame while that flag stays true. An upgrade either takes the gold, spawns effects and the
 * next tower, and destroys this object, or it clears the flag and plays a warning sound. Gold
 * lives in the player's Status component, and selection state lives in its SelectBuilding
 * component.
 */
using System;
using UnityEngine;

[Serializable]
public class UpgradeTower : MonoBehaviour
{
	/// <summary>
	/// Filled in Start by a scene lookup by name. The close buttons and the upgrade methods read
	/// Status and SelectBuilding from it, so these fail if no object with that name exists.
	/// </summary>
	public GameObject player;

	/// <summary>
	/// Gates the whole panel. While it is false, OnGUI sets the scaling matrix and then draws
	/// nothing.
	/// </summary>
	public bool canUpgradeForestTower;

	public Texture2D bookTexture;

	public GameObject projectileTowerLevelEight;

	public GameObject projectileTowerLevelNine;

	public GameObject projectileTowerLevelTen;

	public GameObject projectileUpgradeEffect;

	/// <summary>
	/// Each flag is set by the Upgrade button of one panel and polled in Update. A success destroys
	/// this object along with its flags, and a failure clears the flag, so each press leads to a
	/// single attempt.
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

	public string alliancePlayerName;

	public UpgradeTower()
	{
		// A value set in the Inspector replaces this default, because Unity applies serialized
		// fields after the constructor runs.
		alliancePlayerName = "Player";
	}

	public virtual void Start()
	{
		// This runs once, so a player object created after Start is not picked up.
		player = GameObject.Find(alliancePlayerName);
	}

	public virtual void Update()
	{
		// These checks are independent. After a successful upgrade, Destroy takes effect at the
		// end of the frame, so any later flag that is also true would still be checked in the same
		// call.
		if (canUpgradeLevelOneToLevelEight) UpgradeTowerToLevelEight();
		if (canUpgradeLevelOneToLevelNine) UpgradeTowerToLevelNine();
		if (canUpgradeLevelOneToLevelTen) UpgradeTowerToLevelTen();
	}

	public virtual void OnGUI()
	{
		float nativeWidth = 1920f;
		float nativeHeight = 1080f;
		// The layout is authored for 1920×1080 and stretched to the real screen. For example, at
		// 1280×720, rx = ry = 0.667, so the panel's x of 1579 lands near 1053. A different aspect
		// ratio stretches the two axes unevenly.
		float rx = (float)Screen.width / nativeWidth;
		float ry = (float)Screen.height / nativeHeight;
		// The matrix is set before the early return below, so it applies on every OnGUI pass.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));
		if (!canUpgradeForestTower) return;
		// The name matches by substring, so "(Clone)" suffixes on instantiated towers still match.
		if (name.Contains("TowerForestLevel7"))
		{
			GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
			// Closing hides the panel and also clears the player's building selection.
			if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
			{
				canUpgradeForestTower = false;
				((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
			GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
			GUI.Label(new Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
			GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
			GUI.Label(new Rect(1634f, 210f, 50f, 50f), "18 Wood Stock", informationStyle);
			GUI.Label(new Rect(1634f, 230f, 50f, 50f), "High Archer Area", informationStyle);
			GUI.Label(new Rect(1634f, 280f, 50f, 50f), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634f, 310f, 50f, 50f), "+1 Archer", informationStyle);
			GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634f, 390f, 50f, 50f), "Upgrade to Tower to ", textStyle);
			GUI.Label(new Rect(1634f, 410f, 50f, 50f), "level 10, to recieve ", textStyle);
			GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Forest Abilities", textStyle);
			// Only the flag is set here. The gold check and the swap happen in the next Update.
			if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle)) canUpgradeLevelOneToLevelEight = true;
		}
		if (name.Contains("TowerForestLevel8"))
		{
			GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
			if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
			{
				canUpgradeForestTower = false;
				((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
			GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
			GUI.Label(new Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
			GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
			GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Recycling Wood Stock", informationStyle);
			GUI.Label(new Rect(1634f, 230f, 50f, 50f), "1 Big Tree", informationStyle);
			GUI.Label(new Rect(1634f, 280f, 50f, 50f), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634f, 310f, 50f, 50f), "+1 Archer", informationStyle);
			GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634f, 390f, 50f, 50f), "Upgrade to Tower to ", textStyle);
			GUI.Label(new Rect(1634f, 410f, 50f, 50f), "level 10, to recieve ", textStyle);
			GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Forest Abilities", textStyle);
			// Level 8 upgrades to level 9 at a cost of 25 gold.
			if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle)) canUpgradeLevelOneToLevelNine = true;
		}
		if (name.Contains("TowerForestLevel9"))
		{
			GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
			if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
			{
				canUpgradeForestTower = false;
				((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
			GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
			GUI.Label(new Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
			GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
			GUI.Label(new Rect(1634f, 210f, 50f, 50f), "3 Archers Health: 100", informationStyle);
			GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Recycling Wood Stock", informationStyle);
			GUI.Label(new Rect(1634f, 250f, 50f, 50f), "1 Big Tree", informationStyle);
			GUI.Label(new Rect(1634f, 280f, 50f, 50f), "Upgrade:", nameStyle);
			GUI.Label(new Rect(1634f, 310f, 50f, 50f), "+Forest Magic", informationStyle);
			GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
			GUI.Label(new Rect(1634f, 390f, 50f, 50f), "Information", textStyle);
			GUI.Label(new Rect(1634f, 410f, 50f, 50f), "Information", textStyle);
			GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Information", textStyle);
			// Level 9 upgrades to level 10 at a cost of 25 gold.
			if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle)) canUpgradeLevelOneToLevelTen = true;
		}
		// The last level has no upgrade. Its button acts like the close button.
		if (name.Contains("TowerForestLevel10"))
		{
			GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
			if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
			{
				canUpgradeForestTower = false;
				((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			}
			GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
			GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
			GUI.Label(new Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
			GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
			GUI.Label(new Rect(1634f, 210f, 50f, 50f), "3 Archers Health: 100", informationStyle);
			GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Recycling Wood Stock", informationStyle);
			GUI.Label(new Rect(1634f, 250f, 50f, 50f), "1 Big Tree", informationStyle);
			GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Forest Magic", informationStyle);
			// This button does the same as the close button: it hides the panel and clears the
			// selection.
			if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Can't Up", upgradeStyle))
			{
				canUpgradeForestTower = false;
				((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			}
		}
	}

	public virtual void UpgradeTowerToLevelEight()
	{
		// Upgrading to level 8 costs 20 gold. With exactly 20 gold the check passes and the
		// balance becomes 0.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 20)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 20;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			// The three effect spawns sit 4 units above the tower: one at its centre and two
			// offset diagonally by (+3, +3) and (−3, −3) on x and z.
			var position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			var position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			// The new tower takes this tower's position and rotation. Its name will carry the
			// "(Clone)" suffix, which GetName strips.
			Instantiate(projectileTowerLevelEight, transform.position, transform.rotation);
			// This removes the old tower together with this component and its flags, which ends
			// the polling from Update.
			Destroy(gameObject);
		}
		else
		{
			// No gold is taken and no object changes. The flag is cleared, so the upgrade runs
			// again only when the player presses Upgrade again.
			canUpgradeLevelOneToLevelEight = false;
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelNine()
	{
		// The level-9 upgrade follows the same steps as the level-8 one, with a price of 25.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 25)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 25;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			var position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			var position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			Instantiate(projectileTowerLevelNine, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			canUpgradeLevelOneToLevelNine = false;
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelTen()
	{
		// The level-10 upgrade also costs 25 and spawns projectileTowerLevelTen.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 25)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 25;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			var position = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			var position2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			var position3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, position, transform.rotation);
			Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			Instantiate(projectileTowerLevelTen, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			canUpgradeLevelOneToLevelTen = false;
			NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney()
	{
		// The clip plays at 60% volume through the AudioSource on this object, without
		// interrupting other sounds on it.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	public virtual string GetName()
	{
		// This strips Unity's "(Clone)" suffix for display. For example,
		// "TowerForestLevel8(Clone)" has 24 characters, and removing 7 leaves "TowerForestLevel8".
		return name.EndsWith("(Clone)") ? name.Substring(0, name.Length - "(Clone)".Length) : name;
	}

	public virtual GUIStyle GetIconBuilding()
	{
		// The name "TowerDark", matched exactly, or any name containing "TowerLevel2" gets
		// upgradeToLevel2Style. Every other name, including the forest tower names, gets
		// upgradeToLevel3Style.
		return name.Equals("TowerDark") || name.Contains("TowerLevel2") ? upgradeToLevel2Style : name.Contains("TowerLevel3") || name.Contains("TowerLevel4") ? upgradeToLevel3Style : upgradeToLevel3Style;
	}
}
