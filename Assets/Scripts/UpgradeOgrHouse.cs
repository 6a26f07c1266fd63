/*
 * Shows an upgrade panel for the ogre house this component sits on, and replaces the house with
 * the next-level prefab when the player pays for it. OnGUI picks the panel text by matching the
 * GameObject's name against level keys. Its Upgrade button only sets one of the
 * canUpgradeLevelOneToLevel flags. Update clears that flag and calls the matching
 * UpgradeHouseToLevel method, which checks and takes gold from the player's Status, clears the
 * player's SelectBuilding selection, spawns effects and the new house, then destroys this one. The
 * player object is looked up once in Start, and every later method relies on it.
 */
using System;
using System.Linq;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class UpgradeOgrHouse : MonoBehaviour
{
    /// <summary>
    /// While true, OnGUI draws this house's panel. The close button and the final-level "Can't Up"
    /// button set it back to false. Nothing in this class ever sets it to true.
    /// </summary>
    public bool canUpgradeOgrHouse;    
    public Texture2D bookTexture;
    public GUIStyle closeStyle;
    /// <summary>
    /// Icon style used only when the name contains "OgrHouseLevel1". GetIconBuilding returns
    /// upgradeToLevel3Style for every other level.
    /// </summary>
    public GUIStyle upgradeToLevel2Style;
    public GUIStyle upgradeToLevel3Style;
    public GUIStyle nameStyle;
    /// <summary>
    /// Style of the large bottom button on every panel. It serves as both the Upgrade button and
    /// the final-level "Can't Up" button.
    /// </summary>
    public GUIStyle upgradeStyle;
    public GUIStyle upgradeDarkStyle;
    public GUIStyle upgradeForestStyle;    
    public GUIStyle informationStyle;    
    public Texture2D iconWindow;
    /// <summary>
    /// Used for the "Information:" and "Additional Informtion:" headings. The stat lines use
    /// informationStyle, and the remark and cost lines use textStyle.
    /// </summary>
    public GUIStyle warningStyle;
    public GUIStyle textStyle;
    /// <summary>
    /// Filled in Start by a name lookup. It must carry Status and SelectBuilding components,
    /// because OnGUI and every upgrade method call GetComponent on it without a null check. If the
    /// lookup finds nothing, the first of those accesses throws.
    /// </summary>
    public GameObject player;
    //spawn new house after upgrade
    public GameObject projectileOgrHouseLevelTwo;
    public GameObject projectileOgrHouseLevelThree;
    public GameObject projectileOgrHouseLevelFour;
    public GameObject projectileOgrHouseLevelFive;
    public GameObject projectileOgrHouseLevelSix;
    public GameObject projectileOgrHouseLevelSeven;
    public GameObject projectileOgrHouseLevelEight;
    public GameObject projectileOgrHouseLevelNine;
    /// <summary>
    /// Last prefab in the chain. Its panel key is "OgrHouseLevelTen" rather than a digit, and that
    /// panel offers no further upgrade.
    /// </summary>
    public GameObject projectileOgrHouseLevelTen;
    /* Other */
    public GameObject projectileUpgradeEffect;
    /// <summary>
    /// One-shot requests: OnGUI sets one when an Upgrade button is clicked, and Update clears it
    /// and runs the matching method. Each flag asks for the step to the level in its name, whatever
    /// the current level. For example, canUpgradeLevelOneToLevelFive is set from the level 4 panel.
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
    //Forest
    public bool chooseForest;    
    //own defence
    public bool chooseDefence;
    /// <summary>
    /// Played by NotEnoughMoney at volume 0.6 whenever an upgrade's gold check fails.
    /// </summary>
    public AudioClip youHaveNotEnoughGold;
    /// <summary>
    /// Name passed to GameObject.Find in Start. It must match the player object's name in the scene
    /// exactly, or player stays null.
    /// </summary>
    public string alliancePlayerName = "Player";


    // Use this for initialization
    public virtual void Start()
    {
        // Find only sees objects that are active when this runs. A player object created or
        // enabled after this house's Start leaves player null for the life of this component,
        // since nothing looks it up again.
        player = GameObject.Find(alliancePlayerName);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Each flag is cleared before its method runs, so one click is handled once. A failed gold
        // check plays the warning sound a single time instead of on every frame. A successful
        // upgrade's Destroy takes effect only at the end of the frame, so the remaining checks
        // below still run this frame.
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
        // Set only from the level 9 panel. The house it produces shows the final panel, which sets
        // no flag.
        if (canUpgradeLevelOneToLevelTen)
        {
            canUpgradeLevelOneToLevelTen = false;
            UpgradeHouseToLevelTen();
        }
    }

    public virtual void OnGUI()
    {
        // The panel is laid out in a fixed 1920x1080 space and scaled to the real screen. On a
        // 1280x720 screen both ratios are 0.6667, so the panel at x 1579 starts near 1053 and
        // still ends at the right edge, because 1579 + 341 = 1920. Width and height are scaled
        // separately, so other aspect ratios stretch the panel.
        float screenWidth = 1920f;
        float screenHeight = 1080f;
        float resolutionWidthRatio = (float)Screen.width / screenWidth;
        float resolutionHeightRatio = (float)Screen.height / screenHeight;
        // Only scale is applied, with zero translation and no rotation. Every rectangle below is
        // therefore given in reference pixels and multiplied by the two ratios.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(resolutionWidthRatio, resolutionHeightRatio, 1f));

        // With the flag false nothing is drawn. OnGUI runs once for each GUI event (layout,
        // repaint, input), so while the panel is open all drawing and button checks below repeat
        // several times per frame.
        if (canUpgradeOgrHouse)
        {
            // Blocks are selected by substring, so the "(Clone)" suffix that Instantiate adds does
            // not prevent a match. The blocks are separate ifs rather than an else chain, so each
            // one whose key occurs in the name draws.
            if (this.name.Contains("OgrHouseLevel1"))
            {
                // Panel frame spans x 1579 to 1920 and y 80 to 545 in reference pixels. Every
                // level block reuses this frame and the same element positions.
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                // Close button: hides this panel and clears the player's building selection.
                // GUI.Button returns true only for the click event, so this runs once per click.
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                // The label has no text. The icon comes entirely from the background of the style
                // that GetIconBuilding returns, drawn inside the 74x74 frame above it.
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());                
                // GetName strips the "(Clone)" suffix, so a spawned house shows its prefab name
                // here and in the remark line.
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Ogres Health: 150", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "+2 Barricades", informationStyle);                
                GUI.Label(new Rect(1634, 330, 50, 50), "1 Barricade Health: 250", informationStyle);                
                GUI.Label(new Rect(1634, 350, 50, 50), "Ogres Health: + 50", informationStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer and", textStyle);
                // This cost is display text only. The amount actually taken is the literal in
                // UpgradeHouseToLevelTwo, so changing a price means editing both places.
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 1 Gold", textStyle);
                // The Upgrade button exists only once the player's Status.level reaches the
                // threshold; below it the panel has no button at all. The thresholds for panels
                // one to nine are 3, 5, 7, 10, 11, 14, 16, 18 and 20. Gold is not checked here but
                // later, in the upgrade method.
                if (player.GetComponent<Status>().level >= 3)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelTwo = true;
            }
            // Same layout as level 1, with different stat lines. Its button requests the step to
            // level three.
            if (this.name.Contains("OgrHouseLevel2"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Ogres Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Barricades", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Ogres Health: + 50", informationStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer and", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 2 Gold", textStyle);
                // A player at level 4 sees this panel without a button. At level 5 the button
                // appears, and clicking it costs 2 gold if affordable.
                if (player.GetComponent<Status>().level >= 5)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelThree = true;
            }
            // Level 3 panel. Its button requests level four and needs player level 7; the
            // displayed cost of 3 matches the amount UpgradeHouseToLevelFour takes.
            if (this.name.Contains("OgrHouseLevel3"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Ogres Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+20 Health to all part", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "+1 Attack Distance Archer", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer and", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 3 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 7)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelFour = true;
            }
            // Level 4 panel. The threshold jumps from 7 to 10 here, and the step costs 5 gold.
            if (this.name.Contains("OgrHouseLevel4"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Ogres Health: + 50", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 5 Gold", textStyle);
                // For example, a player at level 9 with 20 gold still sees no button here, because
                // the level gate is checked before gold is considered.
                if (player.GetComponent<Status>().level >= 10)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelFive = true;
            }
            // Level 5 panel. It needs player level 11 and requests level six for 7 gold.
            if (this.name.Contains("OgrHouseLevel5"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Ogres Health: 300", informationStyle);                
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Gold: +1 every 60sec", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 7 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 11)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelSix = true;
            }
            // Level 6 panel. It needs player level 14 and requests level seven for 10 gold,
            // matching UpgradeHouseToLevelSeven.
            if (this.name.Contains("OgrHouseLevel6"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Gold: +2 every 60sec", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Ogres Health: + 50", informationStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 10 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 14)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelSeven = true;
            }
            // Level 7 panel. From here on each step costs 12 gold; the level gate rises to 16, 18
            // and 20.
            if (this.name.Contains("OgrHouseLevel7"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Ogres Health: 350", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Gold: +3 every 60sec", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 12 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 16)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelEight = true;
            }
            // Level 8 panel. It needs player level 18; its button requests level nine.
            if (this.name.Contains("OgrHouseLevel8"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Gold: +4 every 60sec", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Ogres Health: + 50", informationStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 12 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 18)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelNine = true;
            }
            // Level 9 panel. This is the last one with a working Upgrade button; it needs player
            // level 20 and requests level ten.
            if (this.name.Contains("OgrHouseLevel9"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 350, 50, 50), "Gold: +5 every 60sec", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "Upgrade costs: 12 Gold", textStyle);
                if (player.GetComponent<Status>().level >= 20)
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                        canUpgradeLevelOneToLevelTen = true;
            }
            // Final-level panel, keyed by the word "Ten". It has no level or gold gate, and both
            // buttons only close the panel.
            if (this.name.Contains("OgrHouseLevelTen"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle))
                {
                    canUpgradeOgrHouse = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Ogres Health: 400", informationStyle);
                GUI.Label(new Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "Remark, " + GetName() + " has", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                GUI.Label(new Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Has the same effect as the close button above: it hides the panel and clears the
                // player's building selection. No flag is set.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                        {
                            canUpgradeOgrHouse = false;
                            player.GetComponent<SelectBuilding>().selectedBuildings = false;
                        }
            }            
        }
    }

    /// <summary>
    /// Costs 1 gold. Gold is checked before anything changes, so on failure only the warning sound
    /// plays. On success the steps run in order: take gold, clear the selection, spawn three
    /// effects, spawn the level two house with this house's position and rotation, then destroy
    /// this object. With 3 gold the player is left with 2; with 0 nothing changes.
    /// </summary>
    public virtual void UpgradeHouseToLevelTwo()
    {       
        if (player.GetComponent<Status>().gold >= 1)
        {            
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 1;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            // All three effect points sit 4 units above the house: one at its centre and two on
            // the diagonal, 3 units each way in x and z. For a house at (10, 0, 5) they are
            // (10,4,5), (13,4,8) and (7,4,2).
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            // The new house is a fresh copy of the prefab. It takes no field values from this
            // component, such as canUpgradeOgrHouse, only the prefab's own, so its panel state
            // comes from the prefab.
            Instantiate(projectileOgrHouseLevelTwo, transform.position, transform.rotation);
            // Destroy is deferred to the end of the frame, so any code after this call, and the
            // rest of Update, still runs against this object.
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Same steps as UpgradeHouseToLevelTwo, but costs 2 gold and spawns the level three prefab.
    /// With 1 gold it fails and plays the warning sound.
    /// </summary>
    public virtual void UpgradeHouseToLevelThree()
    {
        if (player.GetComponent<Status>().gold >= 2)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 2;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelThree, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 3 gold and spawns the level four prefab. The cost shown on the level 3 panel must be
    /// kept equal to this literal.
    /// </summary>
    public virtual void UpgradeHouseToLevelFour()
    {
        if (player.GetComponent<Status>().gold >= 3)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 3;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelFour, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 5 gold and spawns the level five prefab. With exactly 5 gold it succeeds, since the
    /// check is &gt;=, leaving 0.
    /// </summary>
    public virtual void UpgradeHouseToLevelFive()
    {
        if (player.GetComponent<Status>().gold >= 5)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelFive, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 7 gold and spawns the level six prefab. With 10 gold the player is left with 3.
    /// </summary>
    public virtual void UpgradeHouseToLevelSix()
    {
        if (player.GetComponent<Status>().gold >= 7)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 7;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelSix, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 10 gold and spawns the level seven prefab, matching the "10 Gold" text on the level 6
    /// panel.
    /// </summary>
    public virtual void UpgradeHouseToLevelSeven()
    {
        if (player.GetComponent<Status>().gold >= 10)
        {            
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelSeven, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 12 gold and spawns the level eight prefab. This step and the next two all use the same
    /// price.
    /// </summary>
    public virtual void UpgradeHouseToLevelEight()
    {
        if (player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelEight, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 12 gold and spawns the level nine prefab. With 11 gold it fails and plays the warning
    /// sound.
    /// </summary>
    public virtual void UpgradeHouseToLevelNine()
    {
        if (player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelNine, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 12 gold and spawns the level ten prefab, the final step. That house's panel has no
    /// Upgrade button, so the chain ends here.
    /// </summary>
    public virtual void UpgradeHouseToLevelTen()
    {
        if (player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 vector1 = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 vector2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 vector3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, vector1, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector2, transform.rotation);
            Instantiate(projectileUpgradeEffect, vector3, transform.rotation);
            Instantiate(projectileOgrHouseLevelTen, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Needs an AudioSource on this same GameObject; without one GetComponent returns null and this
    /// call throws. PlayOneShot lets the clip overlap any sound already playing on that source.
    /// </summary>
    public virtual void NotEnoughMoney()
    {
        GetComponent<AudioSource>().PlayOneShot(youHaveNotEnoughGold, 0.6f);
    }

    /// <summary>
    /// Returns the name with one trailing "(Clone)" removed, which is 7 characters. For example,
    /// "OgrHouseLevel2(Clone)" has 21 characters, so the first 14 give "OgrHouseLevel2". A name
    /// without the suffix is returned unchanged, and only one suffix is removed from a name that
    /// has two.
    /// </summary>
    public virtual string GetName()
    {
        if (!this.name.EndsWith("(Clone)"))
            return this.name;
        return this.name.Substring(0, this.name.Length - 7);
    }

    /// <summary>
    /// Returns upgradeToLevel2Style for a name containing "OgrHouseLevel1" and upgradeToLevel3Style
    /// for every other level, including the final one.
    /// </summary>
    public virtual GUIStyle GetIconBuilding()
    {
        if (this.name.Contains("OgrHouseLevel1"))
            return upgradeToLevel2Style;        
        return upgradeToLevel3Style;
    }

    public virtual void Main()
    {
    }
}
