/*
 * Shows an upgrade panel for a forester house building and, when the player pays gold, replaces
 * the building with the prefab for its next level. OnGUI picks the panel from a level marker in
 * the object's name, and its Upgrade button only sets a public request flag. On the next frame
 * Update clears that flag and calls the matching upgrade method. Each upgrade method checks and
 * deducts gold on the player's Status component, clears the player's building selection, spawns
 * effects and the next-level prefab at this house, and destroys this house. Update also copies
 * health and income values from this object's own components into fields that the panel displays,
 * and Start must find the player object before any of this can work.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Besides this script, the house object needs a Status and a RessourceIncoming component, which
/// Update reads every frame, and an AudioSource, which NotEnoughMoney plays through.
/// </summary>
[Serializable]
public class UpgradeForesterHouse : MonoBehaviour
{
	/// <summary>
	/// Master switch for the panel: OnGUI draws nothing while it is false, and each close button
	/// sets it back to false. Nothing in this class sets it to true.
	/// </summary>
	public bool canUpgradeForesterHouse = false;

	/// <summary>
	/// Background of the panel. It is drawn at x 1579 with width 341, so it ends exactly at the
	/// 1920 reference width and sits flush against the right edge of the screen.
	/// </summary>
	public Texture2D bookTexture;

	/// <summary>
	/// Style for the small 21 by 21 close button in the panel's top-right corner. The button is
	/// drawn with empty text, so this style alone decides how it looks.
	/// </summary>
	public GUIStyle closeStyle;

	/// <summary>
	/// GetIconBuilding returns this style, and OnGUI uses it to draw the building icon inside the
	/// iconWindow frame.
	/// </summary>
	public GUIStyle foresterHouseStyle;

	public GUIStyle foresterHouseStyle2;

	public GUIStyle foresterHouseStyle3;

	public GUIStyle foresterHouseStyle4;

	public GUIStyle foresterHouseStyle5;

	public GUIStyle foresterHouseStyle6;

	public GUIStyle foresterHouseStyle7;

	public GUIStyle foresterHouseStyle8;

	public GUIStyle foresterHouseStyle9;

	public GUIStyle foresterHouseStyle10;

	public GUIStyle foresterHouseStyle11;

	/// <summary>
	/// Used for the level heading and the "Upgrade:" caption. In the level-nine panel the heading
	/// is GetName's result instead of fixed text.
	/// </summary>
	public GUIStyle nameStyle;

	public GUIStyle upgradeStyle;

	public GUIStyle upgradeDarkStyle;

	public GUIStyle upgradeForestStyle;

	public GUIStyle informationStyle;

	/// <summary>
	/// Frame drawn at 74 by 74 pixels behind the 64 by 64 icon label, which gives a 5 pixel border
	/// on each side.
	/// </summary>
	public Texture2D iconWindow;

	public GUIStyle warningStyle;

	public GUIStyle textStyle;

	/// <summary>
	/// Assigned in Start by looking up an object by name. Every gold check, level check and
	/// selection reset goes through this object's components.
	/// </summary>
	public GameObject player;

	/// <summary>
	/// Prefabs for levels two to ten. Each upgrade method instantiates exactly one of them at this
	/// house's position and rotation, then destroys this house.
	/// </summary>
	public GameObject projectileForesterHouseLevelTwo;

	public GameObject projectileForesterHouseLevelThree;

	public GameObject projectileForesterHouseLevelFour;

	public GameObject projectileForesterHouseLevelFive;

	public GameObject projectileForesterHouseLevelSix;

	public GameObject projectileForesterHouseLevelSeven;

	public GameObject projectileForesterHouseLevelEight;

	public GameObject projectileForesterHouseLevelNine;

	public GameObject projectileForesterHouseLevelTen;

	/// <summary>
	/// The four level-11 variants. Each has its own prefab, its own request flag and its own
	/// upgrade method.
	/// </summary>
	public GameObject projectileForesterHouseLevel11Eco;

	public GameObject projectileForesterHouseLevel11Forest;

	public GameObject projectileForesterHouseLevel11Dark;

	public GameObject projectileForesterHouseLevel11Defence;

	/// <summary>
	/// Instantiated three times per successful upgrade, at three points 4 units above the house.
	/// </summary>
	public GameObject projectileUpgradeEffect;

	/// <summary>
	/// Upgrade request flags. OnGUI sets them when a button is clicked, and Update clears each one
	/// and then runs its upgrade. Because they are public, other components can also write to them.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo = false;

	public bool canUpgradeLevelOneToLevelThree = false;

	public bool canUpgradeLevelOneToLevelFour = false;

	public bool canUpgradeLevelOneToLevelFive = false;

	public bool canUpgradeLevelOneToLevelSix = false;

	public bool canUpgradeLevelOneToLevelSeven = false;

	public bool canUpgradeLevelOneToLevelEight = false;

	public bool canUpgradeLevelOneToLevelNine = false;

	public bool canUpgradeLevelOneToLevelTen = false;

	/// <summary>
	/// No button in OnGUI sets any of the level-11 flags, so these upgrades start only when
	/// something writes true to these fields.
	/// </summary>
	public bool canUpgradeLevelOneToLevel11Eco = false;

	public bool canUpgradeLevelOneToLevel11Dark = false;

	public bool canUpgradeLevelOneToLevel11Forest = false;

	public bool canUpgradeLevelOneToLevel11Defence = false;

	public bool chooseDark = false;

	public bool chooseForest = false;

	public bool chooseDefence = false;

	/// <summary>
	/// Played by NotEnoughMoney whenever an upgrade is requested but the player's gold is below its
	/// cost.
	/// </summary>
	public AudioClip youHaveNotEnoughGold;

	/// <summary>
	/// Name that Start passes to GameObject.Find. It must match an active object in the scene, or
	/// player stays null.
	/// </summary>
	public string alliancePlayerName = "Player";

	/// <summary>
	/// Cached copies of this house's health and its gold and money income, refreshed at the end of
	/// every Update. OnGUI shows these cached values rather than reading the components itself.
	/// </summary>
	public int healthStatus;

	public int moneyIncStatus;

	public int goldIncStatus;

	public virtual void Start()
	{
		// GameObject.Find returns null if no active object has this name. Every later access to
		// player assumes this lookup succeeded.
		player = GameObject.Find(alliancePlayerName);
	}

	/// <summary>
	/// Runs the pending upgrade requests in a fixed order, then refreshes the display fields. A
	/// request that succeeds destroys this object only after the frame ends, so the reads below
	/// still run for the current frame.
	/// </summary>
	public virtual void Update()
	{
		// Each flag is cleared before its upgrade method runs, so one click makes one attempt.
		// While gold stays short, NotEnoughMoney runs once per click and nothing is bought later.
		if (canUpgradeLevelOneToLevelTwo)
		{
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeHouseToLevelTwo();
		}
		if (canUpgradeLevelOneToLevelThree)
		{
			canUpgradeLevelOneToLevelThree = false;
			UpgradeHouseToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour)
		{
			canUpgradeLevelOneToLevelFour = false;
			UpgradeHouseToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive)
		{
			canUpgradeLevelOneToLevelFive = false;
			UpgradeHouseToLevelFive();
		}
		if (canUpgradeLevelOneToLevelSix)
		{
			canUpgradeLevelOneToLevelSix = false;
			UpgradeHouseToLevelSix();
		}
		if (canUpgradeLevelOneToLevelSeven)
		{
			canUpgradeLevelOneToLevelSeven = false;
			UpgradeHouseToLevelSeven();
		}
		if (canUpgradeLevelOneToLevelEight)
		{
			canUpgradeLevelOneToLevelEight = false;
			UpgradeHouseToLevelEight();
		}
		if (canUpgradeLevelOneToLevelNine)
		{
			canUpgradeLevelOneToLevelNine = false;
			UpgradeHouseToLevelNine();
		}
		if (canUpgradeLevelOneToLevelTen)
		{
			canUpgradeLevelOneToLevelTen = false;
			UpgradeHouseToLevelTen();
		}
		if (canUpgradeLevelOneToLevel11Eco)
		{
			canUpgradeLevelOneToLevel11Eco = false;
			UpgradeHouseToLevel11Eco();
		}
		if (canUpgradeLevelOneToLevel11Dark)
		{
			canUpgradeLevelOneToLevel11Dark = false;
			UpgradeHouseToLevel11Dark();
		}
		if (canUpgradeLevelOneToLevel11Forest)
		{
			canUpgradeLevelOneToLevel11Forest = false;
			UpgradeHouseToLevel11Forest();
		}
		if (canUpgradeLevelOneToLevel11Defence)
		{
			canUpgradeLevelOneToLevel11Defence = false;
			UpgradeHouseToLevel11Defence();
		}
		// Health comes from the Status component on this house, whereas gold and level are read
		// from the Status on the player object. It is the same component type, on two different
		// objects.
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
		// The component is looked up twice, once for gold and once for money. Both values are
		// copied as they stand, with no conversion.
		goldIncStatus = ((RessourceIncoming)GetComponent(typeof(RessourceIncoming))).gold;
		moneyIncStatus = ((RessourceIncoming)GetComponent(typeof(RessourceIncoming))).money;
	}

	/// <summary>
	/// Draws the panel for this house's current level, chosen by substring tests on the object's
	/// name. Every block lays itself out in a fixed 1920 by 1080 coordinate space.
	/// </summary>
	public virtual void OnGUI()
	{
		// Reference resolution. All the Rect coordinates below are written for this size.
		var nativeWidth = 1920f;
		var nativeHeight = 1080f;
		// Separate scale factors for width and height, so the panel stretches when the screen's
		// aspect ratio differs from 16:9. For example, 1280 by 720 gives rx = ry = 0.6667, which
		// puts the panel's left edge at about 1052.7 pixels.
		var rx = (float)Screen.width / nativeWidth;
		var ry = (float)Screen.height / nativeHeight;
		// Applies the scale to every GUI call that follows in this OnGUI. The translation is zero
		// and the rotation is identity, so only the scale has any effect.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1f));
		// The blocks below are separate ifs, not an else-if chain, so every block whose marker the
		// name contains gets drawn in the same pass.
		if (canUpgradeForesterHouse)
		{
			// The test is a substring match, so a Unity clone name such as
			// "ForesterHouseLevel1(Clone)" still counts.
			if (name.Contains("ForesterHouseLevel1"))
			{
				// Each level block draws its widgets in the same order and at the same
				// coordinates. Only the heading, the cost label, the level gate and the flag it
				// sets differ.
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				// The close button hides this panel and also clears selectedBuildings on the
				// player's SelectBuilding component, so the selection ends along with the panel.
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				// An empty-text label drawn with the icon style. The style's background image is
				// the icon.
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 1", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				// Shows the cached values that Update filled in, so the figures can lag one frame
				// behind the components.
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				// This cost text matches the amount that UpgradeHouseToLevelTwo checks and
				// deducts. If you change one, change the other too.
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 1 Gold", textStyle);
				// The Upgrade button exists only once the player's level is at least 4. Below
				// that, the panel shows the cost but offers no way to buy.
				if (((Status)player.GetComponent(typeof(Status))).level >= 4f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						// Only records the request. The gold check and the replacement happen in
						// Update on a later frame.
						canUpgradeLevelOneToLevelTwo = true;
					}
				}
			}
			// Level two: the label says 3 gold, the button needs player level 6, and it requests
			// the step to level three.
			if (name.Contains("ForesterHouseLevel2"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 2", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 3 Gold", textStyle);
				// Level gate for the level-two panel. A player at level 5 sees no button, and one
				// at level 6 does.
				if (((Status)player.GetComponent(typeof(Status))).level >= 6f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelThree = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel3"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 3", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 5 Gold", textStyle);
				// Level three: the cost is 5 gold and the button needs player level 8.
				if (((Status)player.GetComponent(typeof(Status))).level >= 8f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelFour = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel4"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 4", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 7 Gold", textStyle);
				// Level four: the cost is 7 gold and the button needs player level 12.
				if (((Status)player.GetComponent(typeof(Status))).level >= 12f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelFive = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel5"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 5", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 9 Gold", textStyle);
				// Level five: the cost is 9 gold and the button needs player level 17.
				if (((Status)player.GetComponent(typeof(Status))).level >= 17f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelSix = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel6"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 6", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 11 Gold", textStyle);
				// Level six: the cost is 11 gold and the button needs player level 18.
				if (((Status)player.GetComponent(typeof(Status))).level >= 18f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelSeven = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel7"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 7", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 13 Gold", textStyle);
				// Level seven: the cost is 13 gold and the button needs player level 21.
				if (((Status)player.GetComponent(typeof(Status))).level >= 21f)
				{
					if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
					{
						canUpgradeLevelOneToLevelEight = true;
					}
				}
			}
			if (name.Contains("ForesterHouseLevel8"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), "Level 8", nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 15 Gold", textStyle);
				// Unlike the blocks above, the level-eight panel draws its Upgrade button with no
				// player-level condition, so gold is the only thing that limits the step to level
				// nine.
				if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelNine = true;
				}
			}
			if (name.Contains("ForesterHouseLevel9"))
			{
				GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
				if (GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
				{
					canUpgradeForesterHouse = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect(1634f, 135f, 74f, 74f), iconWindow);
				GUI.Label(new Rect(1639f, 140f, 64f, 64f), string.Empty, GetIconBuilding());
				// The heading here comes from GetName, so it shows the object's name without
				// "(Clone)" instead of a fixed "Level 9" string.
				GUI.Label(new Rect(1720f, 150f, 50f, 50f), GetName(), nameStyle);
				GUI.Label(new Rect(1720f, 180f, 50f, 50f), "Information:", warningStyle);
				GUI.Label(new Rect(1634f, 210f, 50f, 50f), "Forester House", informationStyle);
				GUI.Label(new Rect(1634f, 230f, 50f, 50f), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 250f, 50f, 50f), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 270f, 50f, 50f), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
				GUI.Label(new Rect(1634f, 290f, 50f, 50f), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634f, 310f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 330f, 50f, 50f), "--------", informationStyle);
				GUI.Label(new Rect(1634f, 370f, 50f, 50f), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634f, 390f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 410f, 50f, 50f), string.Empty, textStyle);
				GUI.Label(new Rect(1634f, 430f, 50f, 50f), "Upgrade costs: 17 Gold", textStyle);
				// This button also has no level condition. It requests the 17 gold step to level
				// ten.
				if (GUI.Button(new Rect(1620f, 460f, 257f, 51f), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelTen = true;
				}
			}
			// The level-ten marker is the word "Ten", not a digit. Since this is the last block,
			// returning here only ends this pass of OnGUI early.
			if (!name.Contains("ForesterHouseLevelTen"))
			{
				return;
			}
			// The level-ten panel shows only the background and the close button. It has no stats,
			// no cost and no Upgrade button.
			GUI.DrawTexture(new Rect(1579f, 80f, 341f, 465f), bookTexture);
			// Returns unless the close button was clicked during this GUI event.
			if (!GUI.Button(new Rect(1880f, 100f, 21f, 21f), string.Empty, closeStyle))
			{
				return;
			}
			// Same closing behaviour as the other panels: the panel is hidden and the player's
			// building selection is cleared.
			canUpgradeForesterHouse = false;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
		}
	}

	/// <summary>
	/// Step to level two, with a cost of 1 gold. If the player has 4 gold, the check passes, gold
	/// drops to 3, and the house is replaced. If the player has 0 gold, only the warning sound
	/// plays and the house stays as it is.
	/// </summary>
	public virtual void UpgradeHouseToLevelTwo()
	{
		// The test is >=, so an exact balance is enough: 1 gold passes and leaves 0.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 1)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 1;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			// The three effect points all sit 4 units above the house. The first is straight above
			// it, and the other two are offset diagonally by 3 units in opposite directions on x
			// and z.
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			// For a house at (10, 0, 20), this point is (10, 4, 20).
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			// For the same house, this point is (13, 4, 23).
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			// For the same house, this point is (7, 4, 17).
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			// All three effects copy the house's rotation. Nothing here parents them to the house
			// or destroys them later.
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			// The new building takes this house's exact position and rotation. If the prefab's
			// name contains the next level marker, the clone's own script shows that level's
			// panel.
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelTwo, transform.position, transform.rotation);
			// Unity destroys the object at the end of the frame, so the rest of this Update,
			// including the status reads, still runs on this instance.
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// Failure changes nothing in the game state: no gold is taken, the house stays, and
			// the request flag has already been cleared by Update.
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence as UpgradeHouseToLevelTwo, with a cost of 3 gold. The level-two panel offers
	/// it from player level 6.
	/// </summary>
	public virtual void UpgradeHouseToLevelThree()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 3)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 3;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelThree, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, with a cost of 5 gold. The level-three panel offers it from player level 8.
	/// </summary>
	public virtual void UpgradeHouseToLevelFour()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 5)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 5;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelFour, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, with a cost of 7 gold. The level-four panel offers it from player level 12.
	/// </summary>
	public virtual void UpgradeHouseToLevelFive()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 7)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 7;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelFive, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, with a cost of 9 gold. The level-five panel offers it from player level 17.
	/// </summary>
	public virtual void UpgradeHouseToLevelSix()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 9)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 9;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelSix, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence, with a cost of 11 gold. The level-six panel offers it from player level 18.
	/// </summary>
	public virtual void UpgradeHouseToLevelSeven()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 11)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 11;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelSeven, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Requested from the level-seven panel, which needs player level 21. Spawns
	/// projectileForesterHouseLevelEight.
	/// </summary>
	public virtual void UpgradeHouseToLevelEight()
	{
		// The step to level eight requires and charges 13 gold.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 13)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 13;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelEight, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Requested from the level-eight panel, which has no level condition. Spawns
	/// projectileForesterHouseLevelNine.
	/// </summary>
	public virtual void UpgradeHouseToLevelNine()
	{
		// The step to level nine requires and charges 15 gold.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 15)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 15;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelNine, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Requested from the level-nine panel, which has no level condition. Spawns
	/// projectileForesterHouseLevelTen.
	/// </summary>
	public virtual void UpgradeHouseToLevelTen()
	{
		// The step to level ten requires and charges 17 gold.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 17)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 17;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevelTen, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Only Update calls this, after something sets the public canUpgradeLevelOneToLevel11Eco flag.
	/// It spawns the Eco prefab at this house.
	/// </summary>
	public virtual void UpgradeHouseToLevel11Eco()
	{
		// Costs 12 gold, both to check and to charge. The same amount applies to the Forest, Dark
		// and Defence variants.
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevel11Eco, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence as the Eco variant, but it spawns projectileForesterHouseLevel11Forest.
	/// </summary>
	public virtual void UpgradeHouseToLevel11Forest()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevel11Forest, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence as the Eco variant, but it spawns projectileForesterHouseLevel11Dark.
	/// </summary>
	public virtual void UpgradeHouseToLevel11Dark()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevel11Dark, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Same sequence as the Eco variant, but it spawns projectileForesterHouseLevel11Defence.
	/// Update handles this flag last, after the other three level-11 flags.
	/// </summary>
	public virtual void UpgradeHouseToLevel11Defence()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold -= 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			float x = transform.position.x;
			float y = transform.position.y + 4f;
			var position = transform.position;
			var vector = new Vector3(x, y, position.z);
			float x2 = transform.position.x + 3f;
			float y2 = transform.position.y + 4f;
			var position2 = transform.position;
			var vector2 = new Vector3(x2, y2, position2.z + 3f);
			float x3 = transform.position.x - 3f;
			float y3 = transform.position.y + 4f;
			var position3 = transform.position;
			var vector3 = new Vector3(x3, y3, position3.z - 3f);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
			UnityEngine.Object.Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
			UnityEngine.Object.Instantiate(projectileForesterHouseLevel11Defence, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// The single failure path shared by every upgrade method. It plays a sound and changes no
	/// state.
	/// </summary>
	public virtual void NotEnoughMoney()
	{
		// PlayOneShot lets several sounds overlap on one AudioSource, so each failed click is
		// heard at 0.6 volume, even in quick succession.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	/// <summary>
	/// Returns the object's name without the "(Clone)" suffix that Unity adds to instantiated
	/// objects. Names without that suffix are returned unchanged.
	/// </summary>
	public virtual string GetName()
	{
		// The match is case-sensitive and must sit at the very end of the name.
		if (name.EndsWith("(Clone)"))
		{
			// Seven characters are removed, which is the length of "(Clone)". For example,
			// "ForesterHouseLevel9(Clone)" has 26 characters and becomes "ForesterHouseLevel9",
			// which has 19.
			return name.Substring(0, name.Length - 7);
		}
		return name;
	}

	/// <summary>
	/// Returns the style that OnGUI uses to draw the building icon.
	/// </summary>
	public virtual GUIStyle GetIconBuilding()
	{
		// Both branches return foresterHouseStyle, so every name gets the same icon.
		if (name.Contains("ForesterHouseLevel"))
		{
			return foresterHouseStyle;
		}
		return foresterHouseStyle;
	}

	/// <summary>
	/// Empty body, and nothing in this class calls it.
	/// </summary>
	public virtual void Main()
	{
	}
}
