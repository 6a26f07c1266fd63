/*
 * Shows an in-game upgrade panel for a cow trap and, on purchase, replaces the trap with the next
 * level's prefab. OnGUI draws the panel only while canUpgradeCowTrap is true and picks its content
 * from the level text in the object's name. An Upgrade click only raises one of the
 * canUpgradeLevelOneTo… flags. Update consumes that flag on a later frame and calls the matching
 * UpgradeCowTrapTo… method, which charges the player's Status gold, clears the player's
 * SelectBuilding selection, spawns effects and the new prefab, then destroys this object.
 */
using System;

[Serializable]
public class UpgradeCowPukPukTrap : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Gates the whole panel in OnGUI; cleared by the close button and by the level-3 button.
	/// </summary>
	public bool canUpgradeCowTrap;

	public UnityEngine.Texture2D bookTexture;

	public UnityEngine.GUIStyle closeStyle;

	public UnityEngine.GUIStyle upgradeToLevel2Style;

	public UnityEngine.GUIStyle upgradeToLevel3Style;

	public UnityEngine.GUIStyle upgradeToLevel4Style;

	public UnityEngine.GUIStyle nameStyle;

	public UnityEngine.GUIStyle upgradeStyle;

	public UnityEngine.GUIStyle informationStyle;

	public UnityEngine.Texture2D iconWindow;

	public UnityEngine.GUIStyle warningStyle;

	public UnityEngine.GUIStyle textStyle;

	public UnityEngine.GameObject player;

	/// <summary>
	/// Prefabs for the next levels; each UpgradeCowTrapTo… method instantiates one of them in this
	/// trap's place.
	/// </summary>
	public UnityEngine.GameObject projectileCowTrapLevelTwo;

	public UnityEngine.GameObject projectileCowTrapLevelThree;

	public UnityEngine.GameObject projectileCowTrapLevelFour;

	public UnityEngine.GameObject projectileCowTrapLevelFive;

	/// <summary>
	/// Spawned three times per successful upgrade, above and around the trap.
	/// </summary>
	public UnityEngine.GameObject projectileUpgradeEffect;

	/// <summary>
	/// Upgrade requests written by OnGUI button clicks and read by Update. Each flag names the
	/// level to build: the level-2 panel, for instance, sets canUpgradeLevelOneToLevelThree.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;

	public bool canUpgradeLevelOneToLevelThree;

	public bool canUpgradeLevelOneToLevelFour;

	public bool canUpgradeLevelOneToLevelFive;

	/// <summary>
	/// Played by NotEnoughMoney when the player's gold is below an upgrade's price.
	/// </summary>
	public UnityEngine.AudioClip youHaveNotEnoughGold;

	/// <summary>
	/// Name of the scene object looked up in Start; that object pays for upgrades and owns the
	/// building selection.
	/// </summary>
	public string alliancePlayerName;

	public UpgradeCowPukPukTrap()
	{
		this.alliancePlayerName = "Player";
	}

	public virtual void Start()
	{
		// GameObject.Find searches by name, so the player object must carry alliancePlayerName
		// when Start runs. Every later gold and selection access goes through this reference.
		this.player = UnityEngine.GameObject.Find(this.alliancePlayerName);
	}

	/// <summary>
	/// Runs the upgrade requested by a click in an earlier OnGUI pass, so the purchase and the
	/// Destroy happen in Update rather than inside the GUI event.
	/// </summary>
	public virtual void Update()
	{
		if (this.canUpgradeLevelOneToLevelTwo)
		{
			// The flag is cleared before the call, so one click produces exactly one purchase
			// attempt, even when the gold check fails.
			this.canUpgradeLevelOneToLevelTwo = false;
			this.UpgradeCowTrapToLevelTwo();
		}
		if (this.canUpgradeLevelOneToLevelThree)
		{
			this.canUpgradeLevelOneToLevelThree = false;
			this.UpgradeCowTrapToLevelThree();
		}
		if (this.canUpgradeLevelOneToLevelFour)
		{
			this.canUpgradeLevelOneToLevelFour = false;
			this.UpgradeCowTrapToLevelFour();
		}
		if (this.canUpgradeLevelOneToLevelFive)
		{
			this.canUpgradeLevelOneToLevelFive = false;
			this.UpgradeCowTrapToLevelFive();
		}
	}

	/// <summary>
	/// Lays the panel out in a fixed 1920x1080 coordinate space and lets GUI.matrix scale it to the
	/// real screen.
	/// </summary>
	public virtual void OnGUI()
	{
		float nativeWidth = 1920f;
		float nativeHeight = 1080f;
		// Example: on a 1280x720 screen rx = ry = 1280/1920 = 0.667, so the panel background at x
		// = 1579 lands near x = 1053.
		float rx = (float)UnityEngine.Screen.width / nativeWidth;
		float ry = (float)UnityEngine.Screen.height / nativeHeight;
		// Only scale is set; the translation is zero, so the design-space origin stays at the
		// screen's top-left corner.
		UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(rx, ry, 1f));
		if (this.canUpgradeCowTrap)
		{
			// Panel content is chosen by substring match on the object name, so spawned copies
			// such as "CowPukPukTrapLevel1(Clone)" still match.
			if (this.name.Contains("CowPukPukTrapLevel1"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), this.bookTexture);
				// The close button hides the panel and clears the player's building selection
				// without buying anything.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), string.Empty, this.closeStyle))
				{
					this.canUpgradeCowTrap = false;
					((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), this.iconWindow);
				// The icon style comes from GetIconBuilding, not from a fixed field.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), string.Empty, this.GetIconBuilding());
				// GetName drops any "(Clone)" suffix, so the title shows the bare object name.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), this.GetName(), this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "Toxin Cow", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "Damage:10", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 280f, 50f, 50f), "Upgrade:", this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 310f, 50f, 50f), "+50 Damage", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), string.Empty, this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Radius back: 2m.", this.textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), string.Empty, this.textStyle);
				// A click only sets a flag; the purchase itself runs in the next Update.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", this.upgradeStyle))
				{
					this.canUpgradeLevelOneToLevelTwo = true;
				}
			}
			// The level-2 panel shows Damage:60, which is the level-1 value of 10 plus the
			// advertised +50, and its button requests the level-three prefab.
			if (this.name.Contains("CowPukPukTrapLevel2"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), this.bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), string.Empty, this.closeStyle))
				{
					this.canUpgradeCowTrap = false;
					((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), this.iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), string.Empty, this.GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), this.GetName(), this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "Toxin Cow", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "Damage:60", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 280f, 50f, 50f), "Upgrade:", this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 310f, 50f, 50f), "+50 Damage", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+2 Radius", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Radius back: 2m.", this.textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), string.Empty, this.textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Upgrade", this.upgradeStyle))
				{
					this.canUpgradeLevelOneToLevelThree = true;
				}
			}
			// The level-3 panel offers no upgrade: its "Can't Up" button closes the panel exactly
			// as the close button does.
			if (this.name.Contains("CowPukPukTrapLevel3"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), this.bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), string.Empty, this.closeStyle))
				{
					this.canUpgradeCowTrap = false;
					((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), this.iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), string.Empty, this.GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), this.GetName(), this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "Toxin Cow", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "Damage:110", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Radius back: 4m.", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 280f, 50f, 50f), "Upgrade:", this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 310f, 50f, 50f), "-------", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Radius back: 2m.", this.textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), string.Empty, this.textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Can't Up", this.upgradeStyle))
				{
					this.canUpgradeCowTrap = false;
					((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
			// The level-4 panel lists different stats, and its button sets the level-five request.
			// Clicking it therefore starts UpgradeCowTrapToLevelFive on the next Update.
			if (this.name.Contains("CowPukPukTrapLevel4"))
			{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579f, 80f, 341f, 465f), this.bookTexture);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880f, 100f, 21f, 21f), string.Empty, this.closeStyle))
				{
					this.canUpgradeCowTrap = false;
					((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634f, 135f, 74f, 74f), this.iconWindow);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1639f, 140f, 64f, 64f), string.Empty, this.GetIconBuilding());
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 150f, 50f, 50f), this.GetName(), this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1720f, 180f, 50f, 50f), "Information:", this.warningStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 210f, 50f, 50f), "1 Bracket Health: 200", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 230f, 50f, 50f), "1 Barricade Health: 250", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 250f, 50f, 50f), "Archer Health: 100", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 270f, 50f, 50f), "Archer Damage: 15-25", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 300f, 50f, 50f), "Upgrade:", this.nameStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 330f, 50f, 50f), "+2 Ground Trap", this.informationStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", this.warningStyle);
				// The remark line embeds the cleaned name returned by GetName.
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 390f, 50f, 50f), "Remark, " + this.GetName() + " has", this.textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 410f, 50f, 50f), "4 Bracket, 1 Old Archer,", this.textStyle);
				UnityEngine.GUI.Label(new UnityEngine.Rect(1634f, 430f, 50f, 50f), "4 Barricades and 2 Traps", this.textStyle);
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620f, 460f, 257f, 51f), "Can't Up", this.upgradeStyle))
				{
					this.canUpgradeLevelOneToLevelFive = true;
				}
			}
		}
	}

	/// <summary>
	/// Costs 5 gold. For example, with 8 gold the player is left with 3 and the level-two prefab
	/// replaces this trap; with 4 gold only the warning sound plays.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelTwo()
	{
		// The price check and the deduction use the same player Status, so this path cannot take
		// gold below zero if it started at zero or more.
		if (((Status)this.player.GetComponent(typeof(Status))).gold >= 5)
		{
			((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 5;
			((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			// The three effect positions sit 4 units above the trap: one directly over it and two
			// offset 3 units diagonally on x and z in opposite directions.
			UnityEngine.Vector3 position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4f, this.transform.position.z);
			UnityEngine.Vector3 position2 = new UnityEngine.Vector3(this.transform.position.x + 3f, this.transform.position.y + 4f, this.transform.position.z + 3f);
			UnityEngine.Vector3 position3 = new UnityEngine.Vector3(this.transform.position.x - 3f, this.transform.position.y + 4f, this.transform.position.z - 3f);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position2, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position3, this.transform.rotation);
			// The new level spawns at the same position and rotation, then this object is
			// destroyed, taking this panel script with it.
			UnityEngine.Object.Instantiate(this.projectileCowTrapLevelTwo, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			// Insufficient gold leaves the trap, the gold and the selection untouched, and the
			// panel stays open.
			this.NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence as level two, priced at 10 gold and spawning the level-three prefab.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelThree()
	{
		if (((Status)this.player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4f, this.transform.position.z);
			UnityEngine.Vector3 position2 = new UnityEngine.Vector3(this.transform.position.x + 3f, this.transform.position.y + 4f, this.transform.position.z + 3f);
			UnityEngine.Vector3 position3 = new UnityEngine.Vector3(this.transform.position.x - 3f, this.transform.position.y + 4f, this.transform.position.z - 3f);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position2, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position3, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileCowTrapLevelThree, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, priced at 10 gold, spawning the level-four prefab.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelFour()
	{
		if (((Status)this.player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4f, this.transform.position.z);
			UnityEngine.Vector3 position2 = new UnityEngine.Vector3(this.transform.position.x + 3f, this.transform.position.y + 4f, this.transform.position.z + 3f);
			UnityEngine.Vector3 position3 = new UnityEngine.Vector3(this.transform.position.x - 3f, this.transform.position.y + 4f, this.transform.position.z - 3f);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position2, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position3, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileCowTrapLevelFour, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, priced at 12 gold, spawning the level-five prefab; reached from the level-4
	/// panel's button.
	/// </summary>
	public virtual void UpgradeCowTrapToLevelFive()
	{
		if (((Status)this.player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 12;
			((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			UnityEngine.Vector3 position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4f, this.transform.position.z);
			UnityEngine.Vector3 position2 = new UnityEngine.Vector3(this.transform.position.x + 3f, this.transform.position.y + 4f, this.transform.position.z + 3f);
			UnityEngine.Vector3 position3 = new UnityEngine.Vector3(this.transform.position.x - 3f, this.transform.position.y + 4f, this.transform.position.z - 3f);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position2, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, position3, this.transform.rotation);
			UnityEngine.Object.Instantiate(this.projectileCowTrapLevelFive, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			this.NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney()
	{
		// Plays on the AudioSource of this GameObject at 60% volume as a one-shot, so it does not
		// stop other clips on that source.
		this.audio.PlayOneShot(this.youHaveNotEnoughGold, 0.6f);
	}

	/// <summary>
	/// Returns the object's name without the "(Clone)" suffix that Unity appends to instantiated
	/// copies.
	/// </summary>
	public virtual string GetName()
	{
		if (!this.name.EndsWith("(Clone)"))
		{
			return this.name;
		}
		// "(Clone)" is 7 characters, so "CowPukPukTrapLevel2(Clone)" (26 characters) becomes its
		// first 19, "CowPukPukTrapLevel2".
		return this.name.Substring(0, this.name.Length - 7);
	}

	/// <summary>
	/// Picks the icon style by name substrings, checked in order. A name matching none of them,
	/// such as any CowPukPukTrap level, falls through to upgradeToLevel2Style.
	/// </summary>
	public virtual UnityEngine.GUIStyle GetIconBuilding()
	{
		if (this.name.Contains("WellLevel1"))
		{
			return this.upgradeToLevel2Style;
		}
		if (this.name.Contains("WellLevel2"))
		{
			return this.upgradeToLevel3Style;
		}
		if (this.name.Contains("WhichHouseLevel6"))
		{
			return this.upgradeToLevel4Style;
		}
		return this.upgradeToLevel2Style;
	}

	public virtual void Main()
	{
	}
}
