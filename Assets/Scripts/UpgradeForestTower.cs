/*
 * Shows a tower's upgrade panel and turns a click on it into a gold-paid swap of this tower object
 * for a higher-tier prefab. OnGUI draws the panel while canUpgradeTower is true and picks its text
 * by whether the object's name contains TowerLevel1 through TowerLevel6. When the player's
 * Status.level meets that tier's minimum, an Upgrade click raises one canUpgradeLevelOneTo flag.
 * Update polls those flags and calls the matching Upgrade method, which checks and deducts gold
 * from the same Status, clears SelectBuilding.selectedBuildings, spawns three effects and the next
 * prefab, then destroys this object. Every path goes through player, which Start looks up by name.
 */
using System;

[Serializable]
public class UpgradeForestTower : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Shows or hides the whole panel in OnGUI. Within this class only the close button writes it,
	/// setting it false; a failed purchase leaves it true, so the panel stays open.
	/// </summary>
	public bool canUpgradeTower;

	public UnityEngine.Texture2D bookTexture;

	public UnityEngine.GUIStyle closeStyle;

	/// <summary>
	/// Returned by GetIconBuilding for a name equal to Tower or containing TowerLevel2;
	/// upgradeToLevel3Style covers every other name.
	/// </summary>
	public UnityEngine.GUIStyle upgradeToLevel2Style;

	public UnityEngine.GUIStyle upgradeToLevel3Style;

	public UnityEngine.GUIStyle nameStyle;

	public UnityEngine.GUIStyle upgradeStyle;

	public UnityEngine.GUIStyle upgradeDarkStyle;

	public UnityEngine.GUIStyle upgradeForestStyle;

	public UnityEngine.GUIStyle informationStyle;

	public UnityEngine.Texture2D iconWindow;

	public UnityEngine.GUIStyle warningStyle;

	public UnityEngine.GUIStyle textStyle;

	/// <summary>
	/// Holds the Status (level, gold) and SelectBuilding components that every panel check and
	/// purchase reads or writes. Start overwrites any inspector value with the object found by
	/// alliancePlayerName.
	/// </summary>
	public UnityEngine.GameObject player;

	/// <summary>
	/// Prefabs spawned in place of this tower: Two to Six by the numbered upgrade methods, and
	/// Dark, Forest and Defence by the three branch methods, each at this object's position and
	/// rotation.
	/// </summary>
	public UnityEngine.GameObject projectileTowerLevelTwo;

	public UnityEngine.GameObject projectileTowerLevelThree;

	public UnityEngine.GameObject projectileTowerLevelFour;

	public UnityEngine.GameObject projectileTowerLevelFive;

	public UnityEngine.GameObject projectileTowerLevelSix;

	public UnityEngine.GameObject projectileTowerLevelDark;

	public UnityEngine.GameObject projectileTowerLevelForest;

	public UnityEngine.GameObject projectileTowerLevelDefence;

	/// <summary>
	/// Effect prefab spawned three times per successful upgrade, at points 4 units above the tower
	/// base.
	/// </summary>
	public UnityEngine.GameObject projectileUpgradeEffect;

	/// <summary>
	/// Purchase requests. OnGUI sets the Two to Six flags from Upgrade clicks, and Update turns
	/// each set flag into a call to its Upgrade method.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;

	public bool canUpgradeLevelOneToLevelThree;

	public bool canUpgradeLevelOneToLevelFour;

	public bool canUpgradeLevelOneToLevelFive;

	public bool canUpgradeLevelOneToLevelSix;

	/// <summary>
	/// Together with one of the choose flags below, this gates all three branch upgrades in Update.
	/// NotEnoughMoney clears it as well.
	/// </summary>
	public bool canUpgradeLevelOneToLevelSeven;

	/// <summary>
	/// Each picks a branch prefab for the Seven step. Update tests each one separately against
	/// canUpgradeLevelOneToLevelSeven, in the order Dark, Forest, Defence.
	/// </summary>
	public bool chooseDark;

	public bool chooseForest;

	public bool chooseDefence;

	/// <summary>
	/// Played by NotEnoughMoney through this object's AudioSource.
	/// </summary>
	public UnityEngine.AudioClip youHaveNotEnoughGold;

	/// <summary>
	/// Exact name that Start passes to GameObject.Find to locate the player object.
	/// </summary>
	public string alliancePlayerName;

	/// <summary>
	/// Sets the default lookup name. Unity applies serialized inspector values after construction,
	/// so a value saved in the scene replaces Player.
	/// </summary>
	public UpgradeForestTower()
	{
		alliancePlayerName = "Player";
	}

	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has this name, and every later
		// GetComponent call on player would then throw.
		player = UnityEngine.GameObject.Find(alliancePlayerName);
	}

	/// <summary>
	/// OnGUI only raises these flags; the purchase happens here. A flag stays set until a purchase
	/// succeeds and this object is destroyed, or NotEnoughMoney clears every flag on failure.
	/// </summary>
	public virtual void Update()
	{
		// OnGUI runs after Update within a frame, so a click is acted on at the next Update.
		if (canUpgradeLevelOneToLevelTwo)
		{
			UpgradeTowerToLevelTwo();
		}
		if (canUpgradeLevelOneToLevelThree)
		{
			UpgradeTowerToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour)
		{
			UpgradeTowerToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive)
		{
			UpgradeTowerToLevelFive();
		}
		if (canUpgradeLevelOneToLevelSix)
		{
			UpgradeTowerToLevelSix();
		}
		// Destroy completes only at the end of the frame, so the checks after a successful
		// purchase still run in this same call.
		if (canUpgradeLevelOneToLevelSeven && chooseDark)
		{
			UpgradeTowerToDarkTower();
		}
		if (canUpgradeLevelOneToLevelSeven && chooseForest)
		{
			UpgradeTowerToForestTower();
		}
		if (canUpgradeLevelOneToLevelSeven && chooseDefence)
		{
			UpgradeTowerToDefenceTower();
		}
	}

	public virtual void OnGUI()
	{
		// Every Rect below is in this 1920x1080 reference space.
		float nativeWidth = 1920f;
		float nativeHeight = 1080f;
		// Scale factors map reference pixels to screen pixels. For example, at 1280x720 both rx and
		// ry are 0.667, so the panel at x=1579 lands near x=1053.
		float rx = (float)(UnityEngine.Screen.width) / nativeWidth;
		float ry = (float)(UnityEngine.Screen.height) / nativeHeight;
		// The scale is not uniform. At 2560x1080, rx is 1.333 and ry is 1, so the panel stretches
		// sideways instead of keeping its shape. With no translation, the origin stays at the
		// top-left.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rx, ry, 1f));
		if (canUpgradeTower)
		{
			// Names are matched with Contains, so a spawned copy named TowerLevel1(Clone) still
			// selects this branch. The branches are separate ifs, and each draws the same book
			// frame and close button.
			if (name.Contains("TowerLevel1"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				// A close click hides the panel only from the next OnGUI pass; the rest of this
				// branch still draws in the current pass.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), iconWindow);
				// The label has no text, so anything shown comes from the style that
				// GetIconBuilding returns.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), "", GetIconBuilding());
				// GetName strips a trailing (Clone), so the title matches the prefab name.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				// The stat lines are fixed strings; they are not read from the tower or from
				// Status.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Damage: 15-25", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 280f, 50f, 50f), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 310f, 50f, 50f), "+2 Barricades", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer and", textStyle);
				// The cost here is plain text. The amount actually charged is the constant in
				// UpgradeTowerToLevelTwo, which is also 1 gold.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 1 Gold", textStyle);
				// The && short-circuits: below level 7, GUI.Button is never called, so no Upgrade
				// button is drawn at all rather than a disabled one. GUI.Button returns true only
				// in the pass that handles the click, so the flag is set once per click.
				if (((Status)player.GetComponent(typeof(Status))).level >= 7 && UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					// This is only a request. Gold is checked in UpgradeTowerToLevelTwo when
					// Update next sees the flag.
					canUpgradeLevelOneToLevelTwo = true;
				}
			}
			if (name.Contains("TowerLevel2"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), "", GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 270f, 50f, 50f), "Archer Damage: 15-25", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 300f, 50f, 50f), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+2 Barricades", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 350f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer and", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 4 Gold", textStyle);
				// Same pattern one tier up: level 9 shows the button, and UpgradeTowerToLevelThree
				// charges 4 gold. With level 9 and 3 gold, the click sets the flag, the purchase
				// fails in Update, the clip plays and the panel stays open.
				if (((Status)player.GetComponent(typeof(Status))).level >= 9 && UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			if (name.Contains("TowerLevel3"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), "", GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 270f, 50f, 50f), "Archer Damage: 15-25", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 300f, 50f, 50f), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+20 Health to all part", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 350f, 50f, 50f), "+1 Attack Distance Archer", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer and", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 7 Gold", textStyle);
				// Level 11 shows the button, and UpgradeTowerToLevelFour charges 7 gold.
				if (((Status)player.GetComponent(typeof(Status))).level >= 11 && UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			if (name.Contains("TowerLevel4"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), "", GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 270f, 50f, 50f), "Archer Damage: 15-25", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 300f, 50f, 50f), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+2 Ground Trap", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer,", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 10 Gold", textStyle);
				// Level 14 shows the button, and the fifth tier costs 10 gold.
				if (((Status)player.GetComponent(typeof(Status))).level >= 14 && UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelFive = true;
				}
			}
			if (name.Contains("TowerLevel5"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), "", GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "1 Barricade Health: 250", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Health: 100", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 270f, 50f, 50f), "Archer Damage: 15-25", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 300f, 50f, 50f), "Upgrade:", nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+2 Ground Trap", informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + GetName() + " has", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer,", textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 13 Gold", textStyle);
				// Level 15 shows the button, and the sixth tier costs 13 gold.
				if (((Status)player.GetComponent(typeof(Status))).level >= 15 && UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelSix = true;
				}
			}
			// The sixth-tier panel is only the frame and the close button. It has no Upgrade
			// button, so no flag can be set from it.
			if (name.Contains("TowerLevel6"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), "", closeStyle))
				{
					canUpgradeTower = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
		}
	}

	public virtual void UpgradeTowerToLevelTwo()
	{
		// The check and the deduction use the same Status, so gold never drops below zero here: 1
		// gold becomes 0, and 0 gold fails.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 1)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 1;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			// There are three effect points 4 units up: the centre and two diagonal offsets of
			// plus or minus 3 on x and z. A tower at (10,0,5) gets effects at (10,4,5), (13,4,8)
			// and (7,4,2).
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			// This method keeps no reference to the spawned effects.
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			// The next tier reuses this exact position and rotation, so it replaces the old tower
			// in place.
			UnityEngine.Object.Instantiate(projectileTowerLevelTwo, transform.position, transform.rotation);
			// Destroying the object also removes this component and its flags, which is what ends
			// the request on success.
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// On failure nothing is charged or spawned, and canUpgradeTower stays true.
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelThree()
	{
		// Same sequence as UpgradeTowerToLevelTwo with a cost of 4 gold: 3 gold fails, and 4 gold
		// leaves 0.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 4)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 4;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelThree, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelFour()
	{
		// Costs 7 gold; otherwise identical to the other tier upgrades.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 7)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 7;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelFour, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelFive()
	{
		// Costs 10 gold.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelFive, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToLevelSix()
	{
		// Costs 13 gold, the last numbered tier.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 13)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 13;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelSix, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToDarkTower()
	{
		// Each of the three branch upgrades costs 15 gold, and they differ only in the prefab
		// spawned.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 15)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 15;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelDark, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToForestTower()
	{
		// Costs 15 gold and spawns projectileTowerLevelForest.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 15)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 15;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelForest, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void UpgradeTowerToDefenceTower()
	{
		// Costs 15 gold and spawns projectileTowerLevelDefence.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 15)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 15;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position;
			position = new UnityEngine.Vector3(transform.position.x, transform.position.y + 4f, transform.position.z);
			UnityEngine.Vector3 position2;
			position2 = new UnityEngine.Vector3(transform.position.x + 3f, transform.position.y + 4f, transform.position.z + 3f);
			UnityEngine.Vector3 position3;
			position3 = new UnityEngine.Vector3(transform.position.x - 3f, transform.position.y + 4f, transform.position.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, position3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileTowerLevelDefence, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Plays the warning clip at 0.6 volume. PlayOneShot lets repeated calls overlap rather than
	/// restart the clip. Every flag is cleared, so the warning plays once per click and nothing is
	/// bought later without a click.
	/// </summary>
	public virtual void NotEnoughMoney()
	{
		// audio is the legacy shorthand for this object's AudioSource component.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
		canUpgradeLevelOneToLevelTwo = false;
		canUpgradeLevelOneToLevelThree = false;
		canUpgradeLevelOneToLevelFour = false;
		canUpgradeLevelOneToLevelFive = false;
		canUpgradeLevelOneToLevelSix = false;
		// chooseDark, chooseForest and chooseDefence are not reset. Clearing the Seven flag is
		// what stops the branch checks in Update.
		canUpgradeLevelOneToLevelSeven = false;
	}

	public virtual string GetName()
	{
		// Strips one trailing (Clone). TowerLevel3(Clone) is 18 characters, and 18 minus 7 gives
		// TowerLevel3. A name with (Clone) twice loses only the last one, and any other name is
		// returned unchanged.
		return ((!name.EndsWith("(Clone)")) ? name : name.Substring(0, name.Length - "(Clone)".Length));
	}

	public virtual UnityEngine.GUIStyle GetIconBuilding()
	{
		// Equals needs the exact name Tower, so Tower(Clone) fails this test, while the
		// TowerLevel2 test uses Contains.
		if (name.Equals("Tower") || name.Contains("TowerLevel2"))
		{
			return upgradeToLevel2Style;
		}
		// Both remaining paths return upgradeToLevel3Style, so every name not matched above gets
		// it, TowerLevel1 and TowerLevel5 included.
		if (!(name.Contains("TowerLevel3") || name.Contains("TowerLevel4")))
		{
			return upgradeToLevel3Style;
		}
		return upgradeToLevel3Style;
	}

	/// <summary>
	/// The body is empty, so calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
