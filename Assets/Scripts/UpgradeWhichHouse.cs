/*
 * Shows an upgrade panel for a trap building and, when the player pays gold, replaces the building
 * with its next level. OnGUI draws one of ten fixed panels, picked by matching level text in the
 * object's name, and scales the layout from a 1920x1080 reference to the actual screen. Panel
 * buttons only raise flags. Update reads the flags on the following frame and calls the matching
 * upgrade method, which checks and lowers the player's gold, spawns three effects and the
 * next-level prefab on the same spot, and then destroys this object. The close buttons and the
 * upgrade methods share the player reference found in Start, so Start must have found it before
 * any button is pressed. This class only ever clears canUpgradeWhichHouse, so the panel stays
 * hidden until something outside the class sets it to true.
 */
using UnityEngine;

/// <summary>
/// Sits on every trap building level. The scene object's name decides which panel is drawn and
/// which upgrade is offered, so level prefabs must keep the "WhichHouseLevelN" naming.
/// </summary>
[System.Serializable]
public class UpgradeWhichHouse : MonoBehaviour
{
    /// <summary>
    /// Opens the panel in OnGUI. Closing the panel, or pressing "Can't Up", sets this back to false
    /// and also clears the player's building selection.
    /// </summary>
    public bool canUpgradeWhichHouse;
    /// <summary>
    /// Background of every panel, drawn at (1579, 80) with size 341x465 in reference units. It
    /// reaches the right edge of the 1920-wide reference screen, and the panel's bottom sits at y
    /// 545.
    /// </summary>
    public Texture2D bookTexture;
    /// <summary>
    /// Draws the 21x21 close button at (1880, 100). The button has no caption, so everything a
    /// player sees of it comes from this style.
    /// </summary>
    public GUIStyle closeStyle;
    /// <summary>
    /// GetIconBuilding hands out the three icon styles. Level-5 names get upgradeToLevel3Style,
    /// level-6 names get upgradeToLevel4Style, and every other name gets this one. The numbers in
    /// these field names do not match the building levels that use them.
    /// </summary>
    public GUIStyle upgradeToLevel2Style;
    public GUIStyle upgradeToLevel3Style;
    public GUIStyle upgradeToLevel4Style;
    /// <summary>
    /// Used for both the building title next to the icon and the "Upgrade:" heading, so changing it
    /// restyles both.
    /// </summary>
    public GUIStyle nameStyle;
    /// <summary>
    /// Style of the wide 257x51 button in the bottom slot at (1620, 460). It serves the "Upgrade"
    /// buttons, the "Can't Up" close buttons and the third branch button on the level-3 panel.
    /// </summary>
    public GUIStyle upgradeStyle;
    /// <summary>
    /// Only the level-3 panel uses this style and the next. This one is for the first branch button
    /// at y 260, which raises the level-four flag.
    /// </summary>
    public GUIStyle upgradeDarkStyle;
    /// <summary>
    /// Second branch button on the level-3 panel, at y 360, which raises the level-five flag.
    /// </summary>
    public GUIStyle upgradeForestStyle;
    /// <summary>
    /// informationStyle carries the stat lines. warningStyle carries the "Information:", "Path:"
    /// and "Additional Informtion:" headings. textStyle carries the closing remark lines at y 390
    /// to 430.
    /// </summary>
    public GUIStyle informationStyle;
    /// <summary>
    /// Frame behind the building icon. The frame is 74x74 at (1634, 135) and the icon label is
    /// 64x64 at (1639, 140), so the icon is inset by 5 on every side: 1634 + 5 = 1639, and 74 - 64
    /// = 10 is split over both sides.
    /// </summary>
    public Texture2D iconWindow;
    public GUIStyle warningStyle;
    public GUIStyle textStyle;
    /// <summary>
    /// Start overwrites this with the result of the name lookup. A value dragged in through the
    /// inspector therefore does not survive past Start, and a failed lookup leaves the field null.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Prefab spawned in place of this building by the matching UpgradeHouseToLevel method. Each
    /// level field pairs with one method.
    /// </summary>
    public GameObject projectileWhichHouseLevelTwo;
    public GameObject projectileWhichHouseLevelThree;
    public GameObject projectileWhichHouseLevelFour;
    public GameObject projectileWhichHouseLevelFive;
    public GameObject projectileWhichHouseLevelSix;
    public GameObject projectileWhichHouseLevelSeven;
    public GameObject projectileWhichHouseLevelEight;
    public GameObject projectileWhichHouseLevelNine;
    public GameObject projectileWhichHouseLevelTen;
    /// <summary>
    /// Effect prefab spawned three times around the building on every successful upgrade.
    /// </summary>
    public GameObject projectileUpgradeEffect;
    /// <summary>
    /// Set by the panel's upgrade buttons and read in Update, so the purchase runs in the next
    /// Update rather than inside OnGUI. Nothing in this class sets these flags back to false. Each
    /// successful upgrade ends with Destroy, which removes this component and its flags.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo;
    /// <summary>
    /// Raised by the level-2 panel's button. Update turns it into a call to
    /// UpgradeHouseToLevelThree.
    /// </summary>
    public bool canUpgradeLevelOneToLevelThree;
    /// <summary>
    /// Raised by the first of the three level-3 buttons. Update calls UpgradeHouseToLevelFour for
    /// it.
    /// </summary>
    public bool canUpgradeLevelOneToLevelFour;
    /// <summary>
    /// Raised by the level-3 panel's second button and handled in Update by
    /// UpgradeHouseToLevelFive.
    /// </summary>
    public bool canUpgradeLevelOneToLevelFive;
    /// <summary>
    /// Raised by the level-3 panel's "Which House" button and handled in Update by
    /// UpgradeHouseToLevelSix.
    /// </summary>
    public bool canUpgradeLevelOneToLevelSix;
    public bool canUpgradeLevelOneToLevelSeven;
    /// <summary>
    /// Raised by the Upgrade button on the level-7 panel.
    /// </summary>
    public bool canUpgradeLevelOneToLevelEight;
    /// <summary>
    /// Raised by the Upgrade button on the level-8 panel.
    /// </summary>
    public bool canUpgradeLevelOneToLevelNine;
    /// <summary>
    /// Raised by the Upgrade button on the level-9 panel.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTen;
    /// <summary>
    /// Played through the component's audio property, so the object needs an AudioSource.
    /// </summary>
    public AudioClip youHaveNotEnoughGold;
    /// <summary>
    /// The player object is looked up by this exact name in Start. The constructor value is only a
    /// default. Unity's serialization replaces it with whatever the inspector or prefab stores.
    /// </summary>
    public string alliancePlayerName;
    
    /// <summary>
    /// Only a field default is set here. Unity creates components itself, possibly more than once
    /// and outside play mode, and scene calls such as GameObject.Find are not allowed in a
    /// MonoBehaviour constructor, so the lookup waits for Start.
    /// </summary>
    public UpgradeWhichHouse()
    {
        alliancePlayerName = "Player";
    }
	
    /// <summary>
    /// Each level prefab spawned by an upgrade runs its own Start. The new building repeats this
    /// lookup rather than carrying over this object's player reference.
    /// </summary>
    public void Start()
    {
        // GameObject.Find returns null when no active object has this name. Every later
        // player.GetComponent call depends on this lookup succeeding.
        player = GameObject.Find(alliancePlayerName);
    }
	
    /// <summary>
    /// Within a frame, OnGUI runs after Update, so a flag raised by a click is picked up at the
    /// start of the next frame. Each upgrade call reads gold itself, so the price is checked
    /// against the player's gold at that moment, not when the button was drawn.
    /// </summary>
    public void Update()
    {
        // The checks are independent ifs, not else-ifs. Each flag is cleared before its upgrade
        // runs, so a click with too little gold plays the warning once and buys nothing later.
        if(canUpgradeLevelOneToLevelTwo == true)
        {
            canUpgradeLevelOneToLevelTwo = false;
            UpgradeHouseToLevelTwo();
        }
		
        // Raised from the level-2 panel.
        if(canUpgradeLevelOneToLevelThree == true)
        {
            canUpgradeLevelOneToLevelThree = false;
            UpgradeHouseToLevelThree();
        }
		
        // This flag and the next two come from the level-3 panel, one per branch button, and lead
        // to levels four, five and six in that order.
        if(canUpgradeLevelOneToLevelFour == true)
        {
            canUpgradeLevelOneToLevelFour = false;
            UpgradeHouseToLevelFour();
        }
		
        if(canUpgradeLevelOneToLevelFive == true)
        {
            canUpgradeLevelOneToLevelFive = false;
            UpgradeHouseToLevelFive();
        }
		
        if(canUpgradeLevelOneToLevelSix == true)
        {
            canUpgradeLevelOneToLevelSix = false;
            UpgradeHouseToLevelSix();
        }
    }
	
    /// <summary>
    /// Unity can call OnGUI several times per frame, once for layout and once per input or repaint
    /// event. The panel is therefore rebuilt on every call, and nothing drawn here persists to the
    /// next call. GUI.Button returns true on the call that handles the click.
    /// </summary>
    public void OnGUI()
    {
        // Every Rect in this method is written in this reference resolution. Changing these two
        // values rescales the whole panel without editing any Rect.
        float defaultWidth = 1920;
        float defaultHeight = 1080;
        // Layout is written for a 1920x1080 reference screen and scaled to the real one. For
        // example, at 1280x720 both ratios are 0.667, so the panel drawn at x 1579 lands near x
        // 1053. With a different aspect ratio the panel stretches, because width and height scale
        // separately.
        float widthRatio = Screen.width / defaultWidth;
        float heightRatio = Screen.height / defaultHeight;
        // This must be set before any GUI call below, because the matrix applies only to controls
        // drawn after it in this OnGUI pass.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(widthRatio, heightRatio, 1));
		
        // While this is false, nothing is drawn, not even the close button. While it is true, a
        // name that contains none of the level strings also draws nothing, and the flag stays set.
        if(canUpgradeWhichHouse == true)
        {
            // The panel is picked with Contains on the object name, so a "(Clone)" suffix from
            // Instantiate still matches. "WhichHouseLevel10" contains "WhichHouseLevel1" too, so
            // it is left out here.
            if(name.Contains("WhichHouseLevel1") == true && name.Contains("WhichHouseLevel10") == false)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                // The close button sits inside the top-right corner of the book texture (1579 +
                // 341 = 1920, the right edge of the reference screen).
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    // Every close path in this method clears both the panel flag and the player's
                    // selection together, the "Can't Up" buttons included.
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                // The label carries no text. The icon comes entirely from the style
                // GetIconBuilding returns, drawn inside the 64x64 rect.
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                // GetName drops a trailing "(Clone)", so an instantiated level shows the same
                // title as its prefab. It is called on every OnGUI pass, and each call on a clone
                // name builds a new string through Substring.
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                // The stat lines are fixed strings and none of their values are read from a
                // component, so editing the building's components does not change what this panel
                // shows.
                GUI.Label(new Rect(1634, 210, 50, 50), "Health: 900", informationStyle);
                // Rows are spaced by hand: y steps of 20 or 30 units, with every row starting at x
                // 1634, 55 units inside the book texture that begins at x 1579.
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "+4 traps", informationStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "Something changes", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Hm, i dont know what", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "is it exactly, upgrade,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "and be carefully!", textStyle);
				
                // This only raises the flag. Gold is checked and charged later, in Update, through
                // UpgradeHouseToLevelTwo.
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelTwo = true;
                }
            }
			
            // Level-2 panel with one upgrade, raising the flag that Update turns into
            // UpgradeHouseToLevelThree. This test needs no exclusion like the level-1 test,
            // because no other level string checked here begins with "WhichHouseLevel2".
            if(name.Contains("WhichHouseLevel2") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Health: 900", informationStyle);
                // Unlike the level-1 panel, the trap line here sits under the health line at y
                // 230, and the upgrade description is a single line.
                GUI.Label(new Rect(1634, 230, 50, 50), "+4 Traps", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "Patience Forester", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Hm, i dont know what", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "is it exactly, upgrade,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "and be carefully!", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelThree = true;
                }
            }
			
            // Level 3 is a branch point. Three buttons lead to level 4, level 5 or level 6, and
            // each button sets its own flag.
            if(name.Contains("WhichHouseLevel3") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                // This panel has no "Information:" or "Additional Informtion:" sections. Their
                // space goes to three upgrade choices under the "Path:" heading.
                GUI.Label(new Rect(1720, 180, 50, 50), "Path:", warningStyle);
                GUI.Label(new Rect(1634, 220, 50, 50), "Trap +8 massive damage", informationStyle);
                GUI.Label(new Rect(1634, 240, 50, 50), "+2 Hell Wanderer", informationStyle);
				
                if(GUI.Button(new Rect(1620, 260, 257, 51), "Upgarde", upgradeDarkStyle))
                {
                    canUpgradeLevelOneToLevelFour = true;
                }
				
                GUI.Label(new Rect(1634, 320, 50, 50), "+100 Health, 8 low trap", informationStyle);
                GUI.Label(new Rect(1634, 340, 50, 50), "+1 Hell Wanderer", informationStyle);
				
                if(GUI.Button(new Rect(1620, 360, 257, 51), "Upgrade", upgradeForestStyle))
                {
                    canUpgradeLevelOneToLevelFive = true;
                }
				
                GUI.Label(new Rect(1634, 420, 50, 50), "+1 Survival, +1 Invisiblus", informationStyle);
                GUI.Label(new Rect(1634, 440, 50, 50), "+8 mighty 1-time trap", informationStyle);
				
                // This button takes the bottom slot at y 460 with upgradeStyle, the same slot and
                // style as the single button on the other panels.
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Which House", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelSix = true;
                }
            }
			
            // Levels four, five and six raise no upgrade flag. Their panels show stats and end
            // with a "Can't Up" button that only closes the panel.
            if(name.Contains("WhichHouseLevel4") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Health: 900", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "+8 Traps", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "+2 Hell Wanderer", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "comming soon", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Hm, i dont know what", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "is it exactly, upgrade,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "and be carefully!", textStyle);
				
                // Levels with no further upgrade reuse the button slot to close the panel and
                // release the selection.
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
			
            if(name.Contains("WhichHouseLevel5") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Health: 1000", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "+8 Traps", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "+1 Hell Wanderer", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "comming soon", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Hm, i dont know what", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "is it exactly, upgrade,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "and be carefully!", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
			
            // The level-6 list has an extra "+1 magic defence" line at y 270 and no "Upgrade:"
            // heading above "comming soon".
            if(name.Contains("WhichHouseLevel6") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Health: 1000", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "+8 Traps", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "+1 Survival, +1 invisiblus", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "+1 magic defence", informationStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "comming soon", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Hm, i dont know what", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "is it exactly, upgrade,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "and be carefully!", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
			
            // Levels seven, eight and nine show the same text, and each raises the flag for the
            // next level: seven sets the level-eight flag, eight the level-nine flag and nine the
            // level-ten flag. The headings here sit 20 units lower than on the earlier panels,
            // with "Upgrade:" at y 300 instead of 280, to fit four stat lines.
            if(name.Contains("WhichHouseLevel7") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                // GetName strips the clone suffix, so the remark shows the prefab name rather than
                // the instance name.
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelEight = true;
                }
            }
			
            if(name.Contains("WhichHouseLevel8") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelNine = true;
                }
            }
			
            if(name.Contains("WhichHouseLevel9") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                {
                    canUpgradeLevelOneToLevelTen = true;
                }
            }
			
            // Last level: same text as levels seven to nine, but the bottom button closes the
            // panel instead of raising a flag. The level-1 test above excludes this name, and it
            // contains none of the other level strings, so this is the one block drawn for
            // "WhichHouseLevel10".
            if(name.Contains("WhichHouseLevel10") == true)
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
				
                if(GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
				
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
				
                if(GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeWhichHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
        }
    }
	
    /// <summary>
    /// The cost is 5 gold, and the check uses &gt;= so exactly 5 is enough. Gold is taken and the
    /// selection is cleared before the replacement spawns. Destroy is deferred by Unity to the end
    /// of the frame, so the rest of this method still runs on the old object.
    /// </summary>
    public void UpgradeHouseToLevelTwo()
    {
        // When gold is short nothing is charged, and only the warning sound plays.
        if(player.GetComponent<Status>().gold >= 5)
        {
            // The result is written back to the same Status component the check read, so gold
            // after a purchase is the old total minus 5: 8 gold becomes 3.
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            // The three effects appear 4 units above the building: one at its centre and two
            // offset by +3 and -3 on both x and z. For a building at (10, 0, 10), they land at
            // (10, 4, 10), (13, 4, 13) and (7, 4, 7).
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            // The offsets are added in world space, so the two outer effects stay on the world x-z
            // diagonal whichever way the building faces. transform.rotation only orients the
            // effect objects themselves.
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            // The next level spawns at the same position and rotation, so it takes the exact place
            // of this building.
            Instantiate(projectileWhichHouseLevelTwo, transform.position, transform.rotation);
            // Removing this object also removes this component and its flags, which ends the
            // upgrade.
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Costs 10 gold. Otherwise the steps match UpgradeHouseToLevelTwo.
    /// </summary>
    public void UpgradeHouseToLevelThree()
    {
        // With exactly 10 gold the check passes and the player is left with 0. With 9, nothing is
        // charged and only the warning clip plays.
        if(player.GetComponent<Status>().gold >= 10)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            // Same three effect positions as in UpgradeHouseToLevelTwo: 4 units up, plus 3 units
            // out each way along the diagonal.
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            // The new object's name decides which panel it shows, so for the new building to show
            // the level-3 panel, this prefab's name must contain "WhichHouseLevel3".
            Instantiate(projectileWhichHouseLevelThree, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Costs 10 gold. This is reached from the level-3 panel's first branch.
    /// </summary>
    public void UpgradeHouseToLevelFour()
    {
        if(player.GetComponent<Status>().gold >= 10)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelFour, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Costs 12 gold. This is reached from the level-3 panel's second branch.
    /// </summary>
    public void UpgradeHouseToLevelFive()
    {
        // The check and the charge both use 12 here, so 12 gold leaves 0 and 11 plays the warning.
        if(player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelFive, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Costs 12 gold. This is reached from the level-3 panel's "Which House" branch.
    /// </summary>
    public void UpgradeHouseToLevelSix()
    {
        // Same price as the level-five branch: a player with 20 gold who picks this branch keeps
        // 8.
        if(player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelSix, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Requires at least 12 gold in the check but subtracts 7. The same pairing is used through
    /// level ten.
    /// </summary>
    public void UpgradeHouseToLevelSeven()
    {
        if(player.GetComponent<Status>().gold >= 12)
        {
            // The charge is smaller than the threshold. 12 gold passes the check and leaves 5,
            // while 11 gold fails it even though it covers the 7 charged.
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelSeven, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Same steps, threshold and charge as UpgradeHouseToLevelSeven. Only the spawned prefab
    /// differs: projectileWhichHouseLevelEight.
    /// </summary>
    public void UpgradeHouseToLevelEight()
    {
        if(player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelEight, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Same as UpgradeHouseToLevelEight, with projectileWhichHouseLevelNine as the spawned prefab.
    /// </summary>
    public void UpgradeHouseToLevelNine()
    {
        if(player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelNine, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Same as the level-seven to level-nine methods, spawning projectileWhichHouseLevelTen in
    /// place of this building.
    /// </summary>
    public void UpgradeHouseToLevelTen()
    {
        if(player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 firstposition, secondposition, thirdposition;
            firstposition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            secondposition = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            thirdposition = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, firstposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, secondposition, transform.rotation);
            Instantiate(projectileUpgradeEffect, thirdposition, transform.rotation);
            Instantiate(projectileWhichHouseLevelTen, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
        {
            NotEnoughMoney();
        }
    }
	
    /// <summary>
    /// Uses PlayOneShot at volume 0.6 so the warning can overlap other clips on the same
    /// AudioSource.
    /// </summary>
    public void NotEnoughMoney()
    {
        // The second argument scales the clip against the AudioSource's own volume, so the warning
        // plays at 60 percent of whatever the source is set to.
        audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
    }
	
    /// <summary>
    /// "(Clone)" is 7 characters long, so "WhichHouseLevel2(Clone)" becomes "WhichHouseLevel2". A
    /// name without the suffix is returned unchanged.
    /// </summary>
    public string GetName()
    {
        // EndsWith is checked first, so Substring only runs on names long enough to hold the
        // 7-character suffix and never gets a negative length.
        return name.EndsWith("(Clone)") ? name.Substring(0, name.Length - 7) : name;
    }
	
    /// <summary>
    /// Chooses the icon style from the level in the name. Levels 5 and 6 have their own styles, and
    /// every other name, including an unmatched one, falls back to upgradeToLevel2Style.
    /// </summary>
    public GUIStyle GetIconBuilding()
    {
        // Tests run in order and the first match wins. "WhichHouseLevel10" matches the first test
        // because it contains "WhichHouseLevel1", which gives the same style the fallback would.
        // The level-5 and level-6 tests are reached only after the tests for levels one to four
        // fail, so a name holding several level strings takes the earliest match.
        return name.Contains("WhichHouseLevel1") == true ? upgradeToLevel2Style : name.Contains("WhichHouseLevel2") == true ? upgradeToLevel2Style : name.Contains("WhichHouseLevel3") == true ? upgradeToLevel2Style : name.Contains("WhichHouseLevel4") == true ? upgradeToLevel2Style : name.Contains("WhichHouseLevel5") == true ? upgradeToLevel3Style : name.Contains("WhichHouseLevel6") == true ? upgradeToLevel4Style : upgradeToLevel2Style;
    }
}
