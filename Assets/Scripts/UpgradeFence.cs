/*
 * Shows an upgrade panel for a fence building and, when the player pays, swaps the fence for the
 * prefab of the next level. OnGUI picks one panel from the level number in the object's name,
 * draws it in a 1920x1080 virtual space, and turns a press of the Upgrade button into one request
 * flag. Update runs the matching upgrade method on its next call and then clears every flag, so a
 * request never outlives that call. Each upgrade method checks and spends gold on the Status
 * component of the player found in Start, spawns three effects and the new fence at this fence's
 * pose, and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeFence : MonoBehaviour
{
	/// <summary>
	/// While true, OnGUI draws this fence's panel; the close and "Can't Up" buttons set it back to
	/// false.
	/// </summary>
	public bool canUpgradeFence;
	public Texture2D bookTexture;
	public GUIStyle closeStyle;
	public GUIStyle upgradeToLevel2Style;
	public GUIStyle upgradeToLevel3Style;
	public GUIStyle nameStyle;
	public GUIStyle upgradeStyle;
	public GUIStyle upgradeDarkStyle;
	public GUIStyle upgradeForestStyle;
	public GUIStyle informationStyle;
	public Texture2D iconWindow;
	public GUIStyle warningStyle;
	public GUIStyle textStyle;
	/// <summary>
	/// Found by name in Start; it must carry both a Status component (level, gold) and a
	/// SelectBuilding component, because OnGUI and every upgrade method read or write them with no
	/// null check.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Replacement prefabs, one per target level; each is spawned at this fence's position and
	/// rotation just before this object is destroyed.
	/// </summary>
	public GameObject projectileFenceLevelTwo;
	public GameObject projectileFenceLevelThree;
	public GameObject projectileFenceLevelFour;
	public GameObject projectileFenceLevelFive;
	public GameObject projectileFenceLevelSix;
	public GameObject projectileFenceLevelSeven;
	public GameObject projectileFenceLevelEight;
	public GameObject projectileFenceLevelNine;
	public GameObject projectileFenceLevelTen;
	/// <summary>
	/// Spawned three times per successful upgrade, above and around the fence, before the new fence
	/// appears.
	/// </summary>
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// One-frame request flags: OnGUI sets at most one of them per button press, and Update
	/// consumes them in the same order and clears them all.
	/// </summary>
	public bool canUpgradeLevelOneToLevelTwo;
	public bool canUpgradeLevelOneToLevelThree;
	public bool canUpgradeLevelOneToLevelFour;
	public bool canUpgradeLevelOneToLevelFive;
	public bool canUpgradeLevelOneToLevelSix;
	public bool canUpgradeLevelOneToLevelSeven;
	public bool canUpgradeLevelOneToLevelEight;
	public bool canUpgradeLevelOneToLevelNine;
	public bool canUpgradeLevelOneToLevelTen;
	public bool chooseDark;
	public bool chooseForest;
	public bool chooseDefence;
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Looked up with GameObject.Find in Start, so the scene object must have exactly this name
	/// when the fence starts.
	/// </summary>
	public string alliancePlayerName = "Player";
	/// <summary>
	/// Copy of this fence's own Status.health, refreshed at the end of every Update so the panel
	/// shows current health.
	/// </summary>
	public int healthStatus;

    public virtual void Start()
	{
		// Done once; a player created or renamed after this fence starts is not picked up.
		player = GameObject.Find (alliancePlayerName);
	}
	
	public virtual void Update()
	{
		// Each flag is set by an Upgrade button in OnGUI and cleared here after one attempt, so
		// with too little gold the warning sound plays once and nothing is upgraded later.
		if (canUpgradeLevelOneToLevelTwo)
			UpgradeHouseToLevelTwo();
		// The checks are independent ifs, but a single frame normally holds at most one request,
		// since each panel sets only its own flag.
		if (canUpgradeLevelOneToLevelThree)
			UpgradeHouseToLevelThree();
		if (canUpgradeLevelOneToLevelFour)
			UpgradeHouseToLevelFour();
		if (canUpgradeLevelOneToLevelFive)
			UpgradeHouseToLevelFive();
		if (canUpgradeLevelOneToLevelSix)
			UpgradeHouseToLevelSix();
		if (canUpgradeLevelOneToLevelSeven)
			UpgradeHouseToLevelSeven();
		if (canUpgradeLevelOneToLevelEight)
			UpgradeHouseToLevelEight();
		if (canUpgradeLevelOneToLevelNine)
			UpgradeHouseToLevelNine();
		if (canUpgradeLevelOneToLevelTen)
			UpgradeHouseToLevelTen();
		// Cleared after the calls, not before, so a successful upgrade and a refused one both drop
		// the request.
		canUpgradeLevelOneToLevelTwo = canUpgradeLevelOneToLevelThree = canUpgradeLevelOneToLevelFour = canUpgradeLevelOneToLevelFive = canUpgradeLevelOneToLevelSix = canUpgradeLevelOneToLevelSeven = canUpgradeLevelOneToLevelEight = canUpgradeLevelOneToLevelNine = canUpgradeLevelOneToLevelTen = false;
		// This still runs after a successful upgrade, because Destroy on the game object takes
		// effect after the current Update, not at once.
		healthStatus = GetComponent<Status>().health;
    }
	
	public virtual void OnGUI()
	{
		// All rectangles below are written for this size and scaled to the real screen by the
		// matrix.
		float nativeWidth = 1920;
		float nativeHeight = 1080; 
		
		// Example: on a 1280x720 screen rx = ry = 0.667, so the panel drawn at x 1579 lands near x
		// 1053 and keeps its place at the right edge.
		var rx = Screen.width / nativeWidth;
		var ry = Screen.height / nativeHeight;
		
		// Scale only, no offset or rotation; the zero translation keeps the top-left corner fixed.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0 * rx, 0 * ry, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		if (canUpgradeFence)
		{
			// "FenceLevel10" also contains "FenceLevel1", so it is excluded here to keep the
			// level-1 panel from drawing over the level-10 panel.
			if (name.Contains("FenceLevel1") && !name.Contains("FenceLevel10"))
			{
                GUI .DrawTexture(new Rect(1579,80,341,465),bookTexture);
				// Closing hides the panel and also clears the player's building selection, so the
				// fence is no longer selected.
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
				    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                // The icon comes from GetIconBuilding, which picks the style from the name; the
                // label text is empty on purpose so only the style's background shows.
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                // Shows the value cached in Update, not a live read of Status.
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,280,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,310,50,50), "+50 Health", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                // The Upgrade button is not drawn at all below player level 8; this fence requires
                // 8, level 2 requires 10, 3 requires 13, 4 requires 15 and 5 requires 17.
                if(player.GetComponent<Status>().level >= 8)
                {
                    // Only records the request; gold is checked and spent later, in Update.
                    if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelTwo = true;
				}
			}
			// The later panels follow the same layout, with the Upgrade and Information lines
			// moved from 280/310 down to 300/330.
			if (name.Contains("FenceLevel2"))
			{
                GUI .DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
				    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+50 Health", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                if(player.GetComponent<Status>().level >= 10)
                {
                    // Pressing this sets the level-three request, which Update turns into
                    // UpgradeHouseToLevelThree at a cost of 3 gold.
                    if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelThree = true;
				}
			}
			if (name.Contains("FenceLevel3"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+50 Health", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                if(player.GetComponent<Status>().level >= 13)
                {
                    // Leads to UpgradeHouseToLevelFour, which needs 7 gold.
                    if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelFour = true;
				}
			}
			if (name.Contains("FenceLevel4"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+50", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                if(player.GetComponent<Status>().level >= 15)
                {
                    // Leads to UpgradeHouseToLevelFive, which needs 10 gold.
                    if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelFive = true;
				}
			}
			if (name.Contains("FenceLevel5"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+50 Health", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                if(player.GetComponent<Status>().level >= 17)
                {
                    // Leads to UpgradeHouseToLevelSix, which needs 12 gold.
                    if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelSix = true;
				}
			}
			// A level-6 fence shows no upgrade text and no Upgrade action.
			if (name.Contains("FenceLevel6"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
                if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
                {
                    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
                GUI.Label (new Rect (1634,330,50,50), "--------", informationStyle);
                GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
                GUI.Label (new Rect (1634,390,50,50), "Use fences to protect", textStyle);
                GUI.Label (new Rect (1634,410,50,50), "animals and buildings.", textStyle);
				
                // Looks like the Upgrade button but sets no request; it only closes the panel and
                // clears the selection, the same as the close button.
                if (GUI.Button(new Rect(1620,460,257,51),"Can't Up", upgradeStyle))
                {
                    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
			}
			// Levels 7 to 9 show their Upgrade button with no player-level check, so only gold
			// limits these upgrades.
			if (name.Contains("FenceLevel7"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
                GUI.Label (new Rect (1634,230,50,50), "Health: " + healthStatus, informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				// GetName strips "(Clone)", so a spawned fence shows its prefab name here.
				GUI.Label (new Rect (1634,390,50,50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect (1634,430,50,50), "4 Barricades and 4 Traps", textStyle);
                // The level-7 panel requests level eight.
                if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelEight = true;
			}
			if (name.Contains("FenceLevel8"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}	
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
				// Levels 8 to 10 show fixed stat lines in place of the cached healthStatus.
				GUI.Label (new Rect (1634,210,50,50), "1 Bracket Health: 200", informationStyle);
                GUI.Label (new Rect (1634,230,50,50), "1 Barricade Health: 250", informationStyle);
                GUI.Label (new Rect (1634,250,50,50), "Archer Health: 100", informationStyle);
                GUI.Label (new Rect (1634,270,50,50), "Archer Damage: 15-25", informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect (1634,430,50,50), "4 Barricades and 4 Traps", textStyle);
                // The level-8 panel requests level nine.
                if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelNine = true;
			}
			if (name.Contains("FenceLevel9"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
				if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
				{
					canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
				GUI.Label (new Rect (1634,210,50,50), "1 Bracket Health: 200", informationStyle);
                GUI.Label (new Rect (1634,230,50,50), "1 Barricade Health: 250", informationStyle);
                GUI.Label (new Rect (1634,250,50,50), "Archer Health: 100", informationStyle);
                GUI.Label (new Rect (1634,270,50,50), "Archer Damage: 15-25", informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect (1634,430,50,50), "4 Barricades and 4 Traps", textStyle);
                // The level-9 panel requests level ten.
                if (GUI.Button(new Rect(1620,460,257,51),"Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelTen = true;
			}
			// The top level: the same fixed stats, and a "Can't Up" button in place of Upgrade.
			if (name.Contains("FenceLevel10"))
			{
                GUI.DrawTexture(new Rect(1579,80,341,465),bookTexture);
                if(GUI.Button(new Rect(1880,100,21,21),"", closeStyle))
                {
                    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634,135,74,74),iconWindow);
                GUI.Label(new Rect (1639,140,64,64),"",GetIconBuilding());
                GUI.Label (new Rect (1720,150,50,50),GetName(), nameStyle);
                GUI.Label (new Rect (1720,180,50,50), "Information:", warningStyle);
				GUI.Label (new Rect (1634,210,50,50), "1 Bracket Health: 200", informationStyle);
                GUI.Label (new Rect (1634,230,50,50), "1 Barricade Health: 250", informationStyle);
                GUI.Label (new Rect (1634,250,50,50), "Archer Health: 100", informationStyle);
                GUI.Label (new Rect (1634,270,50,50), "Archer Damage: 15-25", informationStyle);
                GUI.Label (new Rect (1634,300,50,50), "Upgrade:", nameStyle);
				GUI.Label (new Rect (1634,330,50,50), "+2 Ground Trap", informationStyle);
				GUI.Label (new Rect (1634,370,50,50), "Additional Informtion:", warningStyle);
				GUI.Label (new Rect (1634,390,50,50), "Remark, " + GetName() + " has", textStyle);
				GUI.Label (new Rect (1634,410,50,50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label (new Rect (1634,430,50,50), "4 Barricades and 4 Traps", textStyle);
                // Like the level-6 panel, this only closes the panel and clears the selection.
                if (GUI.Button(new Rect(1620,460,257,51),"Can't Up", upgradeStyle))
                {
                    canUpgradeFence = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
			}
		}
	}
	
	/// <summary>
	/// Costs 1 gold. On success it spends the gold, clears the selection, spawns three effects and
	/// the level-two prefab at this pose, then destroys this fence; with less gold it only plays
	/// the warning sound.
	/// </summary>
	public virtual void UpgradeHouseToLevelTwo()
	{
		// The check and the subtraction use the same number, so gold never drops below zero here;
		// with exactly 1 gold the upgrade goes through and leaves 0.
		if(player.GetComponent<Status>().gold >= 1)
		{
			player.GetComponent<Status>().gold -= 1;
			// Cleared before this object is destroyed, so the player is not left with a selection
			// that points to the removed fence.
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			// Effect points: one 4 units straight above the fence and two at 4 up on the diagonal,
			// (+3,+3) and (-3,-3) in x and z. For a fence at (10,0,5) they are (10,4,5), (13,4,8)
			// and (7,4,2).
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			// The new fence takes this fence's exact position and rotation, so it replaces it in
			// place; its own scripts start fresh, with the panel closed.
			Instantiate (projectileFenceLevelTwo, transform.position, transform.rotation);
			// Removes this fence and this component with it, so nothing else on this object should
			// expect to run on later frames.
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 3 gold and the level-three prefab.
	/// </summary>
	public virtual void UpgradeHouseToLevelThree()
	{
		// Example: with 5 gold the check passes and 2 gold remain; with 2 gold it fails and
		// NotEnoughMoney runs.
		if(player.GetComponent<Status>().gold >= 3)
		{
			player.GetComponent<Status>().gold -= 3;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelThree, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 7 gold and the level-four prefab.
	/// </summary>
	public virtual void UpgradeHouseToLevelFour()
	{
		if(player.GetComponent<Status>().gold >= 7)
		{
			player.GetComponent<Status>().gold -= 7;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelFour, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for the level-five prefab.
	/// </summary>
	public virtual void UpgradeHouseToLevelFive()
	{
		// Level five costs 10 gold, both to check and to subtract.
		if(player.GetComponent<Status>().gold >= 10)
		{
			player.GetComponent<Status>().gold -= 10;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelFive, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 12 gold and the level-six prefab.
	/// </summary>
	public virtual void UpgradeHouseToLevelSix()
	{
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold -= 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelSix, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for the level-seven prefab.
	/// </summary>
	public virtual void UpgradeHouseToLevelSeven()
	{
		// Levels seven to ten cost 12 gold each, both to check and to subtract.
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold -= 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelSeven, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 12 gold and the level-eight prefab; a level-7 panel
	/// leads here.
	/// </summary>
	public virtual void UpgradeHouseToLevelEight()
	{
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold -= 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelEight, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 12 gold and the level-nine prefab; a level-8 panel
	/// leads here.
	/// </summary>
	public virtual void UpgradeHouseToLevelNine()
	{
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold -= 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelNine, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
	/// <summary>
	/// Same steps as the level-two upgrade, for 12 gold and the level-ten prefab; a level-9 panel
	/// leads here.
	/// </summary>
	public virtual void UpgradeHouseToLevelTen()
	{
		if(player.GetComponent<Status>().gold >= 12)
		{
			player.GetComponent<Status>().gold -= 12;
			player.GetComponent<SelectBuilding>().selectedBuildings = false;
			var upgradeEffectPosition1 = new Vector3(transform.position.x,transform.position.y + 4,transform.position.z);
			var upgradeEffectPosition2 = new Vector3(transform.position.x + 3,transform.position.y + 4,transform.position.z + 3);
			var upgradeEffectPosition3 = new Vector3(transform.position.x - 3,transform.position.y + 4,transform.position.z - 3);
			
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition1, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition2, transform.rotation);
			Instantiate (projectileUpgradeEffect,upgradeEffectPosition3, transform.rotation);
			Instantiate (projectileFenceLevelTen, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		else
			NotEnoughMoney();
	}
		
	/// <summary>
	/// Plays the warning clip at 0.6 volume through this object's audio source, so the fence needs
	/// an AudioSource component.
	/// </summary>
	public virtual void NotEnoughMoney()
	{
		audio.PlayOneShot (youHaveNotEnoughGold, 0.6F);
	}
	
	/// <summary>
	/// Gives the name shown in the panel.
	/// </summary>
	public virtual string GetName()
	{
		// Removing '(Clone)' from the name
		return name.EndsWith("(Clone)") ? name.Substring(0, name.Length - 7) : name;
	}
	
	/// <summary>
	/// Picks the icon style from the name: levels 1 to 4 get upgradeToLevel2Style, and any other
	/// name falls through to upgradeToLevel3Style.
	/// </summary>
	public virtual GUIStyle GetIconBuilding()
	{
		
		// A "FenceLevel10" name also contains "FenceLevel1", so a level-10 fence takes this first
		// branch.
		if(name.Contains("FenceLevel1") || name.Contains("FenceLevel2") || name.Contains("FenceLevel3") || name.Contains("FenceLevel4"))
			return upgradeToLevel2Style;
        else if (name.Contains("OgrHouseLevel5") || name.Contains("FenceLevel6"))
            return upgradeToLevel3Style;
        // Reached by the names not matched above, so levels 5, 7, 8 and 9 also get
        // upgradeToLevel3Style, the same style as the branch before.
        return upgradeToLevel3Style;
	}

    public virtual void Main()
	{
	}
}
