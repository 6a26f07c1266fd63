/*
 * Shows an upgrade panel for a selected training building and swaps the building for a
 * higher-level prefab when the player pays gold. OnGUI draws the panel while
 * canUpgradeWorkOutPlace is true and picks its text by the level number in this object's name. Its
 * Upgrade button only raises one canUpgradeLevelOneToLevelX flag. Update polls those flags every
 * frame and calls the matching UpgradeHouseToLevelX method. That method either charges the
 * player's Status gold, spawns effects and the next-level prefab and destroys this object, or
 * calls NotEnoughMoney to play a warning and clear every flag.
 */
using UnityEngine;

[System.Serializable]
public class UpgradeWorkOutPlace : MonoBehaviour 
{
	/// <summary>
	/// Shows the panel in OnGUI while true. This class only ever sets it to false, through the
	/// close button and the Can't Up buttons, so opening the panel happens outside this class.
	/// </summary>
	public bool canUpgradeWorkOutPlace = false;

	/// <summary>
	/// Panel background drawn at (1579, 80) with size 341×465 in the 1920×1080 layout, so its right
	/// edge lands exactly on x = 1920.
	/// </summary>
	public Texture2D bookTexture;

	/// <summary>
	/// Style of the 21×21 close button in the panel's top right corner, at x 1880 to 1901.
	/// </summary>
	public GUIStyle closeStyle;
	/// <summary>
	/// Returned by GetIconBuilding for names containing FenceLevel1 to FenceLevel4 and drawn as the
	/// 64×64 building icon.
	/// </summary>
	public GUIStyle upgradeToLevel2Style;
	/// <summary>
	/// Returned by GetIconBuilding for every name that does not contain FenceLevel1 to FenceLevel4,
	/// which includes the WorkOutPlaceLevelN names tested in OnGUI.
	/// </summary>
	public GUIStyle upgradeToLevel3Style;
	
	/// <summary>
	/// Used for the building name heading and for the "Upgrade:" heading in every panel.
	/// </summary>
	public GUIStyle nameStyle;
	
	/// <summary>
	/// Style of the wide bottom button for every level, whether it reads "Upgrade" or "Can't Up".
	/// </summary>
	public GUIStyle upgradeStyle;
	public GUIStyle upgradeDarkStyle;
	public GUIStyle upgradeForestStyle;
	/// <summary>
	/// Style of the short stat lines under the "Information:" and "Upgrade:" headings.
	/// </summary>
	public GUIStyle informationStyle;

	/// <summary>
	/// Frame drawn at 74×74 behind the 64×64 icon. The icon is inset by 5 on each side: 1634 + 5 =
	/// 1639 and 135 + 5 = 140.
	/// </summary>
	public Texture2D iconWindow;
	/// <summary>
	/// Style of the "Information:" and "Additional Informtion:" headings.
	/// </summary>
	public GUIStyle warningStyle;
	/// <summary>
	/// Style of the three remark lines above the bottom button.
	/// </summary>
	public GUIStyle textStyle;

	/// <summary>
	/// Set in Start by name lookup. Every upgrade reads and writes its Status gold, and closing the
	/// panel writes its SelectBuilding.selectedBuildings, so this object must carry both
	/// components.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Prefabs for target levels two to ten, each spawned at this object's position and rotation.
	/// OnGUI picks its text from the WorkOutPlaceLevelN part of an object's name, so a prefab that
	/// carries this component needs a name with its own level number.
	/// </summary>
	public GameObject projectileWorkOutPlaceLevelTwo;
	public GameObject projectileWorkOutPlaceLevelThree;
	public GameObject projectileWorkOutPlaceLevelFour;
	public GameObject projectileWorkOutPlaceLevelFive;
	public GameObject projectileWorkOutPlaceLevelSix;
	public GameObject projectileWorkOutPlaceLevelSeven;
	public GameObject projectileWorkOutPlaceLevelEight;
	public GameObject projectileWorkOutPlaceLevelNine;
	public GameObject projectileWorkOutPlaceLevelTen;
	/// <summary>
	/// Spawned three times per successful upgrade, at the offsets set in each UpgradeHouseToLevelX
	/// method.
	/// </summary>
	public GameObject projectileUpgradeEffect;
	/// <summary>
	/// These nine flags are requests, not permissions. An OnGUI button sets one, and Update calls
	/// the matching upgrade while it stays true. NotEnoughMoney clears all of them. After a success
	/// the flag is never cleared, because the object holding it is destroyed.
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
	
	public bool chooseDark = false;
	public bool chooseForest = false;
	public bool chooseDefence = false;
	
	/// <summary>
	/// Played at volume 0.6 through this object's AudioSource by NotEnoughMoney, so the object
	/// needs an AudioSource for the warning to sound.
	/// </summary>
	public AudioClip youHaveNotEnoughGold;
	/// <summary>
	/// Exact object name searched in Start. A name that matches nothing leaves player null.
	/// </summary>
	public string alliancePlayerName = "Player";
	
	//############################################################################

	public virtual void Start () 
	{
		// GameObject.Find returns an active object with exactly this name, or null if there is
		// none. With null, every later player.GetComponent call throws, both on upgrade and on
		// close.
		player = GameObject.Find(alliancePlayerName);
	}

	public virtual void Update () 
	{
		// The flags are checked in order from two to ten on every frame. A flag raised by a click
		// is handled on the next Update. Success destroys the object at the end of the frame, and
		// failure clears every flag. Either way the request runs once, instead of charging or
		// warning again each frame.
		if(canUpgradeLevelOneToLevelTwo == true)
		{
			UpgradeHouseToLevelTwo();
		}
		if(canUpgradeLevelOneToLevelThree == true)
		{
			UpgradeHouseToLevelThree();
		}
		if(canUpgradeLevelOneToLevelFour == true)
		{
			UpgradeHouseToLevelFour();
		}
		if(canUpgradeLevelOneToLevelFive == true)
		{
			UpgradeHouseToLevelFive();
		}
		if(canUpgradeLevelOneToLevelSix == true)
		{
			UpgradeHouseToLevelSix();
		}
		if(canUpgradeLevelOneToLevelSeven == true)
		{
			UpgradeHouseToLevelSeven();
		}
		if(canUpgradeLevelOneToLevelEight == true)
		{
			UpgradeHouseToLevelEight();
		}
		if(canUpgradeLevelOneToLevelNine == true)
		{
			UpgradeHouseToLevelNine();
		}
		if(canUpgradeLevelOneToLevelTen == true)
		{
			UpgradeHouseToLevelTen();
		}

	}                                                                                                                                                                                                                                                             
	
	//############################################################################

	public virtual void OnGUI () 
	{
		// All panel coordinates below are written for a fixed 1920×1080 layout and scaled to the
		// real screen.
		var nativeWidth = 1920.0f;
		var nativeHeight = 1080.0f;
		
		// Screen.width is an int divided by a float, so the ratio is fractional. For example, a
		// 1280×720 screen gives rx = ry ≈ 0.667, and the panel's x of 1579 lands near 1053. A
		// 2560×1080 screen gives rx ≈ 1.333 and ry = 1, which stretches the panel sideways.
		var rx = Screen.width / nativeWidth;
		var ry = Screen.height / nativeHeight;
		
		// Scales every GUI call after this point in OnGUI by (rx, ry), so the hard-coded
		// rectangles and their click areas both follow the screen size.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

		// Nothing is drawn unless the panel flag is set, even though the GUI matrix has already
		// been changed above.
		if(canUpgradeWorkOutPlace == true)
		{

			// "WorkOutPlaceLevel10" contains "WorkOutPlaceLevel1", so a level-ten object such as
			// "WorkOutPlaceLevel10(Clone)" would also match here without the second test. It is
			// excluded so that it draws only its own panel. The Level2 to Level9 tests below need
			// no exclusion, because no other level name contains their text.
			if(name.Contains("WorkOutPlaceLevel1") && !name.Contains("WorkOutPlaceLevel10"))
			{
				// Name tests use Contains, so a spawned copy whose name ends in "(Clone)" still
				// matches its level.
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				// GUI.Button returns true on the frame the click is released. Closing hides the
				// panel and clears the player's building selection, without charging gold.
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				// Frame first, then the icon on top, since IMGUI draws in call order.
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				// The icon is a label with empty text, so the picture comes from the background of
				// the style that GetIconBuilding returns.
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				// GetName drops a trailing "(Clone)", so a spawned "WorkOutPlaceLevel1(Clone)" is
				// shown as "WorkOutPlaceLevel1".
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				// These stat lines are fixed strings. They are not read from Status or any other
				// component, so changing real values does not change them.
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "+5% Exp", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "", informationStyle);

				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "10% Exp", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+1 training object", informationStyle);

				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Your creature become more", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "experience and more fun,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "fun gives your +1 Creature", textStyle);
				
				// The click only raises the level-two request. The gold check, charge and
				// replacement all happen in UpgradeHouseToLevelTwo on the next Update.
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelTwo, which needs at least 1 gold.
					canUpgradeLevelOneToLevelTwo = true;
				}
			}

			// Same layout as the level-one panel, with different stat lines and an extra "+1
			// Creature" upgrade line.
			if(name.Contains("WorkOutPlaceLevel2"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "+10% Exp", informationStyle);

				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "15% Exp", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+1 training object", informationStyle);
				GUI.Label(new Rect(1634, 350, 50, 50), "+1 Creature", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Your creature become more", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "experience and more fun,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "fun gives your +1 Creature", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelThree, which needs at least 3 gold.
					canUpgradeLevelOneToLevelThree = true;
				}
			}

			// The level-three panel lists "+1 Creature" both as a current stat and as an upgrade.
			if(name.Contains("WorkOutPlaceLevel3"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "+15% Exp", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "+1 Creature", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "+1 training object", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+1 Creature", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Your creature become more", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "experience and more fun,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "fun gives your +1 Creature", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelFour, which needs at least 7 gold.
					canUpgradeLevelOneToLevelFour = true;
				}
			}


			// The level-four panel ends the first chain: its upgrade lines show dashes and its
			// bottom button closes instead of upgrading.
			if(name.Contains("WorkOutPlaceLevel4"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "Health: 300", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "+15% Exp", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "+2 Creature", informationStyle);
				GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 310, 50, 50), "-------", informationStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "-------", informationStyle);
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Your creature become more", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "experience and more fun,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "fun gives your +1 Creature", textStyle);
				
				// "Can't Up" behaves like the close button: it hides the panel and clears the
				// selection, without touching gold or any upgrade flag.
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
			}

			// From level five on, the panel text switches to bracket, barricade, archer and trap
			// stats, and the remark lines include the cleaned name.
			if(name.Contains("WorkOutPlaceLevel5"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				// The name is inserted into the remark text, for example "Remark,
				// WorkOutPlaceLevel5 has".
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelSix, which needs at least 12 gold.
					canUpgradeLevelOneToLevelSix = true;
				}
			}
			
			// Same text as the level-five panel, but the bottom button closes instead of
			// upgrading.
			if(name.Contains("WorkOutPlaceLevel6"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				// Closes exactly like the level-four "Can't Up" button.
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
			}

			// Same text as levels five and six. The button here starts the level-eight request.
			if(name.Contains("WorkOutPlaceLevel7"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelEight, which needs at least 12 gold.
					canUpgradeLevelOneToLevelEight = true;
				}
			}

			if(name.Contains("WorkOutPlaceLevel8"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelNine, which needs at least 12 gold.
					canUpgradeLevelOneToLevelNine = true;
				}
			}

			if(name.Contains("WorkOutPlaceLevel9"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Upgrade", upgradeStyle)) 
				{
					// Leads to UpgradeHouseToLevelTen, which needs at least 12 gold, the last
					// upgrade reachable from this panel.
					canUpgradeLevelOneToLevelTen = true;
				}
			}

			// Matches only level-ten names, which the level-one test above excludes.
			if(name.Contains("WorkOutPlaceLevel10"))
			{
				GUI.DrawTexture (new Rect (1579, 80, 341, 465), bookTexture);
				if (GUI.Button (new Rect (1880, 100, 21, 21),"", closeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
				GUI.DrawTexture (new Rect (1634, 135, 74, 74), iconWindow);
				GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
				GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
				
				GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
				GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
				GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
				GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
				GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
				
				GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
				GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
				
				GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
				GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() +" has", textStyle);
				GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
				GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
				// No prefab exists past level ten, so this button only closes the panel and clears
				// the selection.
				if (GUI.Button (new Rect (1620, 460, 257, 51), "Can't Up", upgradeStyle)) 
				{
					canUpgradeWorkOutPlace = false;
					player.GetComponent<SelectBuilding>().selectedBuildings = false;
				}
				
			}

		}
	}
	
	//############################################################################

	public virtual void UpgradeHouseToLevelTwo()
	{
		// upgrade to level two
		if(player.GetComponent<Status>().gold >= 1 )
		{
		// The check and the charge use the same amount, so gold can reach 0 but not go below it.
		// For example, 1 gold passes and leaves 0, while 0 gold goes to NotEnoughMoney. Each
		// Status access is a separate GetComponent call on the player.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 1;

		// Clears the selection before this object is destroyed, so SelectBuilding does not keep a
		// selection flag for a building that is gone.
		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		// The three effects sit 4 units above the building: one at its centre and two at (+3, +3)
		// and (−3, −3) on x and z, forming a diagonal line through it.
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		// The effects use the building's rotation but world-space offsets, so the diagonal stays
		// the same however the building is turned.
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level two
		Instantiate (projectileWorkOutPlaceLevelTwo, transform.position, transform.rotation);
		// destroy old House of level one
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}
	
	//############################################################################
	
	public virtual void UpgradeHouseToLevelThree()
	{
		// upgrade to level three
		if(player.GetComponent<Status>().gold >= 3 )
		{
		// For example, 5 gold passes and leaves 2, while 2 gold plays the warning and clears every
		// flag.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 3;

		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		// Same three effect positions as every other upgrade. Changing them here changes only this
		// level's effect.
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level three
		Instantiate (projectileWorkOutPlaceLevelThree, transform.position, transform.rotation);
		// destroy old House of level two
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}

	//############################################################################
	
	public virtual void UpgradeHouseToLevelFour()
	{
		// upgrade to level four
		if(player.GetComponent<Status>().gold >= 7 )
		{
		// For example, 7 gold passes and leaves 0, while 6 gold fails.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;

		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level four
		Instantiate (projectileWorkOutPlaceLevelFour, transform.position, transform.rotation);
		// destroy old House of level three
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}
	
	//############################################################################
	
	public virtual void UpgradeHouseToLevelFive()
	{
		// upgrade to level five
		if(player.GetComponent<Status>().gold >= 10 )
		{
		// For this upgrade the threshold and the amount taken are both 10.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;

		// No OnGUI button in this class sets the level-five flag, so this method runs only if that
		// flag is set from elsewhere.
		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level five
		Instantiate (projectileWorkOutPlaceLevelFive, transform.position, transform.rotation);
		// destroy old House of level four
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}

	//############################################################################
	
	public virtual void UpgradeHouseToLevelSix()
	{
		// upgrade to level six
		if(player.GetComponent<Status>().gold >= 12 )
		{
		// Levels six to ten all cost 12. For example, 20 gold passes and leaves 8.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;

		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level six
		Instantiate (projectileWorkOutPlaceLevelSix, transform.position, transform.rotation);
		// destroy old House of level five
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}
	
	//############################################################################
	
	public virtual void UpgradeHouseToLevelSeven()
	{
		// upgrade to level seven
		if(player.GetComponent<Status>().gold >= 12 )
		{
		// For example, 12 gold passes and leaves 0, while 11 plays the warning and leaves the
		// panel open.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;

		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level seven
		Instantiate (projectileWorkOutPlaceLevelSeven, transform.position, transform.rotation);
		// destroy old House of level six
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}

	//############################################################################
	
	public virtual void UpgradeHouseToLevelEight()
	{
		// upgrade to level eight
		if(player.GetComponent<Status>().gold >= 12 )
		{
		// The threshold and the amount taken are 12, the same as the level-seven upgrade.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;

		// Clears the selection before the level-seven object is replaced by the level-eight
		// prefab.
		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level eight
		Instantiate (projectileWorkOutPlaceLevelEight, transform.position, transform.rotation);
		// destroy old House of level seven
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}

	//############################################################################
	
	public virtual void UpgradeHouseToLevelNine()
	{
		// upgrade to level nine
		if(player.GetComponent<Status>().gold >= 12 )
		{
		// The threshold and the amount taken are 12, the same as the upgrades just before it.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;

		// Clears the selection before the level-eight object is replaced by the level-nine prefab.
		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level nine
		Instantiate (projectileWorkOutPlaceLevelNine, transform.position, transform.rotation);
		// destroy old House of level eight
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}
	
	//############################################################################
	
	public virtual void UpgradeHouseToLevelTen()
	{
		// upgrade to level ten
		if(player.GetComponent<Status>().gold >= 12 )
		{
		// The threshold and the amount taken are both 12.
		player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;

		// Clears the selection before the level-nine object is replaced by the level-ten prefab.
		// That prefab is the final level, whose panel offers only "Can't Up".
		player.GetComponent<SelectBuilding>().selectedBuildings = false;
		// create upgrade effect
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3), transform.rotation);
		Instantiate (projectileUpgradeEffect, new Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z -3), transform.rotation);
		// create new House of level ten
		Instantiate (projectileWorkOutPlaceLevelTen, transform.position, transform.rotation);
		// destroy old House of level nine
		Destroy (this.gameObject);
		}else
		NotEnoughMoney();
	}

	//############################################################################
	
	public virtual void NotEnoughMoney()
	{
		// PlayOneShot does not cut off a clip that is already playing. This runs once per failed
		// click, because the flags below are cleared before the next Update.
		audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
		// All nine flags are cleared, not only the one that failed. Update stops calling upgrades,
		// while canUpgradeWorkOutPlace and the selection stay as they were, so the panel remains
		// open for another try.
		canUpgradeLevelOneToLevelTwo = false;
		canUpgradeLevelOneToLevelThree = false;
		canUpgradeLevelOneToLevelFour = false;
		canUpgradeLevelOneToLevelFive = false;
		canUpgradeLevelOneToLevelSix = false;
		canUpgradeLevelOneToLevelSeven = false;
		canUpgradeLevelOneToLevelEight = false;
		canUpgradeLevelOneToLevelNine = false;
		canUpgradeLevelOneToLevelTen = false;
	}
	
	//############################################################################
	
	public virtual string GetName()
	{
		// Unity appends "(Clone)" to the name of an instantiated object. That suffix is 7
		// characters, so "WorkOutPlaceLevel2(Clone)" (25 characters) becomes the first 18:
		// "WorkOutPlaceLevel2". A name without the suffix is returned unchanged.
		if(name.EndsWith("(Clone)")) 
		{ return name.Substring(0, name.Length-7); }
		else { return name; }
	}

	//############################################################################

	public virtual GUIStyle GetIconBuilding()
	{
		// Matches by substring, so names with a "(Clone)" suffix still match. A name such as
		// "WorkOutPlaceLevel3(Clone)" fails every test here and reaches the final branch.
		if(name.Contains("FenceLevel1") 
		|| name.Contains("FenceLevel2") 
		|| name.Contains("FenceLevel3") 
		|| name.Contains("FenceLevel4")) 
		{
			return upgradeToLevel2Style;
		}
		else if(name.Contains("OgrHouseLevel5") || name.Contains("FenceLevel6")) 
		{
			// Both this branch and the final one return upgradeToLevel3Style, so every name
			// outside FenceLevel1 to FenceLevel4 gets that style.
			return upgradeToLevel3Style;
		}
		else 
		{
			return upgradeToLevel3Style;
		}
	
		
	}

	//############################################################################
}
