/*
 * Draws an upgrade panel for this unit while canUpgradeWarlord is true, and turns button presses
 * into paid replacement by a higher-level prefab. OnGUI picks one of four layouts by substring
 * tests on the object's name. An Upgrade button only raises a request flag; the next Update clears
 * that flag and calls the matching UpgradeWarlordTo method. That method charges gold on the
 * player's Status, clears SelectBuilding.selectedBuildings, spawns three effects and the new
 * prefab, then destroys this object, or it plays a warning clip if gold is short. Update also
 * copies stats from this object's Status and AIOgrSettings into the int fields the panel prints.
 */
using UnityEngine;
[System.Serializable]
public class UpgradeWarlord : MonoBehaviour
{
	public virtual void Start()
	{
		// The name defaults to "Player" in the constructor. The close buttons and every purchase
		// read player, so it must be found here before any of them runs.
		player = GameObject.Find(alliancePlayerName);
	}

	public virtual void Update()
	{
		// Each flag is set by a panel button and cleared here before the purchase runs, which
		// destroys this object if gold suffices. If gold is short, the warning sound plays once
		// and nothing is bought later.
		if (canUpgradeLevelOneToLevelTwo)
		{
			canUpgradeLevelOneToLevelTwo = false;
			UpgradeWarlordToLevelTwo();
		}
		if (canUpgradeLevelOneToLevelThree)
		{
			canUpgradeLevelOneToLevelThree = false;
			UpgradeWarlordToLevelThree();
		}
		if (canUpgradeLevelOneToLevelFour)
		{
			canUpgradeLevelOneToLevelFour = false;
			UpgradeWarlordToLevelFour();
		}
		if (canUpgradeLevelOneToLevelFive)
		{
			canUpgradeLevelOneToLevelFive = false;
			UpgradeWarlordToLevelFive();
		}
		// Refreshed every frame so the panel shows current values. The AIOgrSettings values are
		// truncated by the int casts: a detectRange of 12.9 is shown as 12.
		healthStatus = ((Status)GetComponent(typeof(Status))).health;
		damageStatus = ((Status)GetComponent(typeof(Status))).atk;
		detectRangeStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).detectRange;
		lostSightStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).lostSight;
		approachDistanceStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).approachDistance;
		speedStatus = (int)((AIOgrSettings)GetComponent(typeof(AIOgrSettings))).speed;
	}

	public virtual void OnGUI()
	{
		// The layout is written in 1920x1080 reference coordinates and scaled by the GUI matrix.
		// On a 1280x720 screen rx and ry are both about 0.667, so the close button at x 1880 lands
		// near x 1253. Screen.width is an int divided by a float, so the division is not
		// truncated.
		float targetWidth = (float)1920;
		float targetHeight = (float)1080;
		float rx = Screen.width / targetWidth;
		float ry = Screen.height / targetHeight;
		GUI.matrix = Matrix4x4.TRS(new Vector3((float)0, (float)0, (float)0), Quaternion.identity, new Vector3(rx, ry, (float)1));
		// The panel is drawn only while this flag is true. Each close path sets it to false and
		// also clears the player's selectedBuildings.
		if (canUpgradeWarlord)
		{
			// Contains is a substring test, and names containing "Warlord2", "Warlord3" or
			// "Warlord4" contain "Warlord" too, so they are left out here.
			if (name.Contains("Warlord") && !name.Contains("Warlord2") && !name.Contains("Warlord3") && !name.Contains("Warlord4"))
			{
				// The base-level panel lists the live stats and skills and offers no purchase.
				GUI.DrawTexture(new Rect((float)1579, (float)80, (float)341, (float)465), bookTexture);
				if (GUI.Button(new Rect((float)1880, (float)100, (float)21, (float)21), string.Empty, closeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect((float)1635, (float)135, (float)74, (float)74), iconWindow);
				GUI.Label(new Rect((float)1640, (float)140, (float)64, (float)64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect((float)1720, (float)150, (float)50, (float)50), GetName(), nameStyle);
				GUI.Label(new Rect((float)1720, (float)180, (float)50, (float)50), "Information:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)210, (float)50, (float)50), "Warlord", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Health: " + healthStatus.ToString(), informationStyle);
				GUI.Label(new Rect((float)1634, (float)250, (float)50, (float)50), "Damage: " + damageStatus.ToString(), informationStyle);
				GUI.Label(new Rect((float)1634, (float)270, (float)50, (float)50), "Detect Range: " + detectRangeStatus.ToString() + " m.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)290, (float)50, (float)50), "Lost Sight: " + lostSightStatus.ToString() + " m.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)310, (float)50, (float)50), "Approach Distance: " + approachDistanceStatus.ToString() + " m.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)330, (float)50, (float)50), "Speed: " + speedStatus.ToString(), informationStyle);
				GUI.Label(new Rect((float)1634, (float)350, (float)50, (float)50), "Skills:", textStyle);
				GUI.Label(new Rect((float)1634, (float)370, (float)50, (float)50), "Block", informationStyle);
				GUI.Label(new Rect((float)1634, (float)390, (float)50, (float)50), "Magic Imune", informationStyle);


				// Despite its label, this button only closes the panel, in the same way as the
				// close button.
				if (GUI.Button(new Rect((float)1619, (float)460, (float)257, (float)51), "Can't Up", upgradeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
			// These name tests are separate ifs, not an else-if chain, so each one is checked
			// every GUI pass.
			if (name.Contains("Warlord2"))
			{
				GUI.DrawTexture(new Rect((float)1579, (float)80, (float)341, (float)465), bookTexture);
				if (GUI.Button(new Rect((float)1880, (float)100, (float)21, (float)21), string.Empty, closeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect((float)1634, (float)135, (float)74, (float)74), iconWindow);
				GUI.Label(new Rect((float)1639, (float)140, (float)64, (float)64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect((float)1720, (float)150, (float)50, (float)50), GetName(), nameStyle);
				GUI.Label(new Rect((float)1720, (float)180, (float)50, (float)50), "Information:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)210, (float)50, (float)50), "Gallow", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect((float)1634, (float)280, (float)50, (float)50), "Upgrade:", nameStyle);
				GUI.Label(new Rect((float)1634, (float)310, (float)50, (float)50), "+Health; + Size", informationStyle);
				GUI.Label(new Rect((float)1634, (float)330, (float)50, (float)50), "+Radius", informationStyle);
				GUI.Label(new Rect((float)1634, (float)370, (float)50, (float)50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)390, (float)50, (float)50), string.Empty, textStyle);
				GUI.Label(new Rect((float)1634, (float)410, (float)50, (float)50), string.Empty, textStyle);
				// Pressing Upgrade only sets the request flag; the purchase itself, with its gold
				// check and Destroy, runs in the next Update. From "Warlord2" this flag leads to
				// UpgradeWarlordToLevelThree, which costs 10 gold.
				if (GUI.Button(new Rect((float)1619, (float)460, (float)257, (float)51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelThree = true;
				}
			}
			// From a "Warlord3" name, Upgrade requests UpgradeWarlordToLevelFour, which also costs
			// 10 gold.
			if (name.Contains("Warlord3"))
			{
				GUI.DrawTexture(new Rect((float)1579, (float)80, (float)341, (float)465), bookTexture);
				if (GUI.Button(new Rect((float)1880, (float)100, (float)21, (float)21), string.Empty, closeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect((float)1634, (float)135, (float)74, (float)74), iconWindow);
				GUI.Label(new Rect((float)1639, (float)140, (float)64, (float)64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect((float)1720, (float)150, (float)50, (float)50), GetName(), nameStyle);
				GUI.Label(new Rect((float)1720, (float)180, (float)50, (float)50), "Information:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)210, (float)50, (float)50), "Gallow", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Radius: 5m", informationStyle);
				GUI.Label(new Rect((float)1634, (float)280, (float)50, (float)50), "Upgrade:", nameStyle);
				GUI.Label(new Rect((float)1634, (float)310, (float)50, (float)50), "+Health", informationStyle);
				GUI.Label(new Rect((float)1634, (float)330, (float)50, (float)50), "+Radius", informationStyle);
				GUI.Label(new Rect((float)1634, (float)370, (float)50, (float)50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)390, (float)50, (float)50), string.Empty, textStyle);
				GUI.Label(new Rect((float)1634, (float)410, (float)50, (float)50), string.Empty, textStyle);
				if (GUI.Button(new Rect((float)1619, (float)460, (float)257, (float)51), "Upgrade", upgradeStyle))
				{
					canUpgradeLevelOneToLevelFour = true;
				}
			}
			// "Warlord4" is the last layout. Its "Can't Up" button closes the panel like the close
			// button and raises no request flag.
			if (name.Contains("Warlord4"))
			{
				GUI.DrawTexture(new Rect((float)1579, (float)80, (float)341, (float)465), bookTexture);
				if (GUI.Button(new Rect((float)1880, (float)100, (float)21, (float)21), string.Empty, closeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
				GUI.DrawTexture(new Rect((float)1634, (float)135, (float)74, (float)74), iconWindow);
				GUI.Label(new Rect((float)1639, (float)140, (float)64, (float)64), string.Empty, GetIconBuilding());
				GUI.Label(new Rect((float)1720, (float)150, (float)50, (float)50), GetName(), nameStyle);
				GUI.Label(new Rect((float)1720, (float)180, (float)50, (float)50), "Information:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)210, (float)50, (float)50), "Gallow", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Fear: 5 sec.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)230, (float)50, (float)50), "Radius: 5m-5m.", informationStyle);
				GUI.Label(new Rect((float)1634, (float)280, (float)50, (float)50), "Upgrade:", nameStyle);
				GUI.Label(new Rect((float)1634, (float)310, (float)50, (float)50), "--------", informationStyle);
				GUI.Label(new Rect((float)1634, (float)330, (float)50, (float)50), string.Empty, informationStyle);
				GUI.Label(new Rect((float)1634, (float)370, (float)50, (float)50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect((float)1634, (float)390, (float)50, (float)50), string.Empty, textStyle);
				GUI.Label(new Rect((float)1634, (float)410, (float)50, (float)50), string.Empty, textStyle);
				if (GUI.Button(new Rect((float)1619, (float)460, (float)257, (float)51), "Can't Up", upgradeStyle))
				{
					canUpgradeWarlord = false;
					((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
				}
			}
		}
	}

	/// <summary>
	/// Costs 5 gold. The test is &gt;=, so exactly 5 gold passes and leaves 0. The Status component
	/// is fetched again for each read and write of gold.
	/// </summary>
	public virtual void UpgradeWarlordToLevelTwo()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 5)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 5;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			// Three effect positions sit 4 units above the unit, and two of them are also offset
			// diagonally in x and z. For a unit at (10,0,10) they are (10,4,10), (13,4,13) and
			// (7,4,7).
			Vector3 effectPosition1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 effectPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 effectPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, effectPosition1, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition2, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition3, transform.rotation);
			// The new unit takes this one's position and rotation. Unity delays the actual
			// destruction until the end of the frame, so the rest of this Update still runs on
			// this object.
			Instantiate(projectileWarlordLevelTwo, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Costs 10 gold and spawns projectileWarlordLevelThree. Otherwise it follows the same steps as
	/// the level-two purchase.
	/// </summary>
	public virtual void UpgradeWarlordToLevelThree()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			Vector3 effectPosition1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 effectPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 effectPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, effectPosition1, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition2, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition3, transform.rotation);
			Instantiate(projectileWarlordLevelThree, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Costs 10 gold, the same price as level three, and spawns projectileWarlordLevelFour.
	/// </summary>
	public virtual void UpgradeWarlordToLevelFour()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 10)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 10;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			Vector3 effectPosition1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 effectPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 effectPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, effectPosition1, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition2, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition3, transform.rotation);
			Instantiate(projectileWarlordLevelFour, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	/// <summary>
	/// Costs 12 gold and spawns projectileWarlordLevelFive, following the same steps as the other
	/// purchases.
	/// </summary>
	public virtual void UpgradeWarlordToLevelFive()
	{
		if (((Status)player.GetComponent(typeof(Status))).gold >= 12)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold - 12;
			((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
			Vector3 effectPosition1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
			Vector3 effectPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
			Vector3 effectPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
			Instantiate(projectileUpgradeEffect, effectPosition1, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition2, transform.rotation);
			Instantiate(projectileUpgradeEffect, effectPosition3, transform.rotation);
			Instantiate(projectileWarlordLevelFive, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		else
		{
			NotEnoughMoney();
		}
	}

	public virtual void NotEnoughMoney()
	{
		// Plays the warning at volume 0.6 and changes no gold. The request flag was already
		// cleared in Update, so the player must press Upgrade again to retry.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
	}

	public virtual string GetName()
	{
		// Instantiated objects get a "(Clone)" suffix, and this strips its 7 characters. For
		// example, "Warlord2(Clone)" is shown as "Warlord2", and any other name is returned
		// unchanged.
		if (name.EndsWith("(Clone)"))
		{
			return name.Substring(0, (name.Length - 7));
		}
		else
		{
			return name;
		}
	}

	public virtual GUIStyle GetIconBuilding()
	{
		// The tests run from level 1 to level 4, and the first substring match wins. Any name
		// without "DoubleTowerLevel", including every Warlord name, falls through to
		// upgradeToLevel2Style.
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

	public UpgradeWarlord()
	{
		// This sets the default used by Start's lookup. The field is public and serialized, so a
		// value set on the component can replace it.
		alliancePlayerName = "Player";
	}

	public virtual void Main()
	{
	}
	/// <summary>
	/// While true, OnGUI draws the panel. The close and "Can't Up" buttons set it back to false.
	/// </summary>
	public bool canUpgradeWarlord;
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
	public GameObject player;
	public GameObject projectileWarlordLevelTwo;
	public GameObject projectileWarlordLevelThree;
	public GameObject projectileWarlordLevelFour;
	public GameObject projectileWarlordLevelFive;
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// These are one-shot purchase requests. A panel button sets one, and Update clears it before
	/// running the purchase, so each press makes at most one attempt.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	public AudioClip youHaveNotEnoughGold;
	public string alliancePlayerName;
	/// <summary>
	/// These are display copies only, rewritten in every Update from Status and AIOgrSettings.
	/// Changing them does not change the unit's actual stats.
	/// </summary>
	public int damageStatus;
	public int healthStatus;
	public int detectRangeStatus;
	public int lostSightStatus;
	public int approachDistanceStatus;
	public int speedStatus;
}
