/*
 * Shows an upgrade panel for a prison building and, when the player pays enough gold, replaces the
 * building with the prefab for the next level. OnGUI draws one panel, chosen by which
 * "PrisonLevelN" text the object's name holds and laid out on a 1920x1080 grid that is scaled to
 * the real screen. Its Upgrade button only raises one of the canUpgradeLevelOneToLevelX flags. On
 * the next frame Update clears that flag and calls the matching UpgradeHouseToLevelX method, which
 * spends gold on the player's Status, clears the player's selection, spawns effects and the new
 * prefab, and destroys this object. Start must run first, because the panel buttons and the
 * purchases all reach the player object that Start looks up.
 */
using System;

/// <summary>
/// Marks the class serializable so Unity can save and show its public fields as one component in
/// the inspector.
/// </summary>
[Serializable]
public class UpgradePrison : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// While true, OnGUI draws the panel each GUI pass. The close button, and the "Can't Up"
    /// buttons on the panels that offer no next level, set it back to false.
    /// </summary>
    public bool canUpgradePrison;
    /// <summary>
    /// Background image of the panel, drawn 341x465 reference units at (1579, 80), before every
    /// other element of the panel.
    /// </summary>
    public UnityEngine.Texture2D bookTexture;
    /// <summary>
    /// Style of the 21x21 close button at the top right of the panel. The button has empty text, so
    /// this style alone gives it its look.
    /// </summary>
    public UnityEngine.GUIStyle closeStyle;
    /// <summary>
    /// Returned by GetIconBuilding only for names that contain one of the "FenceLevel1" to
    /// "FenceLevel4" texts.
    /// </summary>
    public UnityEngine.GUIStyle upgradeToLevel2Style;
    /// <summary>
    /// Returned by GetIconBuilding in every case the FenceLevel texts do not match, so prison
    /// objects get this icon style.
    /// </summary>
    public UnityEngine.GUIStyle upgradeToLevel3Style;
    /// <summary>
    /// Used both for the building name next to the icon and for each "Upgrade:" heading.
    /// </summary>
    public UnityEngine.GUIStyle nameStyle;
    /// <summary>
    /// Style of the large button at (1620, 460), used for both the "Upgrade" label and the "Can't
    /// Up" label.
    /// </summary>
    public UnityEngine.GUIStyle upgradeStyle;
    public UnityEngine.GUIStyle upgradeDarkStyle;
    public UnityEngine.GUIStyle upgradeForestStyle;
    /// <summary>
    /// Style of the short stat lines in the panel, such as health and the numbers under the
    /// "Upgrade:" heading.
    /// </summary>
    public UnityEngine.GUIStyle informationStyle;
    /// <summary>
    /// Frame texture drawn 74x74 behind the 64x64 icon label. The icon sits 5 units inside it on
    /// each side, so a border shows.
    /// </summary>
    public UnityEngine.Texture2D iconWindow;
    /// <summary>
    /// Used for the "Information:" and "Additional Informtion:" headings.
    /// </summary>
    public UnityEngine.GUIStyle warningStyle;
    /// <summary>
    /// Used for the three lines of longer text at the bottom of each panel.
    /// </summary>
    public UnityEngine.GUIStyle textStyle;
    /// <summary>
    /// Player object found by name in Start. Its Status supplies gold and level, and its
    /// SelectBuilding holds the selection flag this class clears.
    /// </summary>
    public UnityEngine.GameObject player;
    /// <summary>
    /// Prefab spawned at this building's position and rotation by UpgradeHouseToLevelTwo. Each of
    /// the other projectilePrisonLevel fields below is used the same way by the method with the
    /// matching level name.
    /// </summary>
    public UnityEngine.GameObject projectilePrisonLevelTwo;
    public UnityEngine.GameObject projectilePrisonLevelThree;
    public UnityEngine.GameObject projectilePrisonLevelFour;
    public UnityEngine.GameObject projectilePrisonLevelFive;
    public UnityEngine.GameObject projectilePrisonLevelSix;
    public UnityEngine.GameObject projectilePrisonLevelSeven;
    public UnityEngine.GameObject projectilePrisonLevelEight;
    public UnityEngine.GameObject projectilePrisonLevelNine;
    public UnityEngine.GameObject projectilePrisonLevelTen;
    /// <summary>
    /// Effect prefab spawned three times around the building by each successful upgrade, before the
    /// new building prefab is created.
    /// </summary>
    public UnityEngine.GameObject projectileUpgradeEffect;
    /// <summary>
    /// Set by a panel button in OnGUI and read and cleared in Update, which then calls
    /// UpgradeHouseToLevelTwo. The flags below pair with their upgrade methods the same way. The
    /// PrisonLevel1 panel sets this one, PrisonLevel2 sets Three, PrisonLevel4 sets Five,
    /// PrisonLevel5 sets Six, PrisonLevel7 sets Eight, PrisonLevel8 sets Nine and PrisonLevel9 sets
    /// Ten.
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
    /// <summary>
    /// Clip played by NotEnoughMoney at 0.6 volume when a purchase is refused.
    /// </summary>
    public UnityEngine.AudioClip youHaveNotEnoughGold;
    /// <summary>
    /// Name passed to GameObject.Find in Start. It has to match an active scene object exactly, or
    /// player stays null and later player lookups fail.
    /// </summary>
    public string alliancePlayerName;
    /// <summary>
    /// Copy of this building's own Status.health. Update refreshes it every frame, and the panels
    /// for PrisonLevel1 to PrisonLevel4 print it.
    /// </summary>
    public int healthStatus;


    /// <summary>
    /// Sets the default player name. A value saved for this field in the inspector replaces it when
    /// Unity loads the component.
    /// </summary>
    public UpgradePrison() {
        alliancePlayerName = "Player";
    }

    /// <summary>
    /// Runs once before this component's first Update, so player is set before any flag is handled
    /// or any panel button runs.
    /// </summary>
    public virtual void Start()
    {
        // GameObject.Find searches active objects only and returns the first match, so the player
        // object must be active and uniquely named when this runs.
        player = UnityEngine.GameObject.Find(alliancePlayerName);
    }

    /// <summary>
    /// Turns button flags set during the previous OnGUI passes into actual purchases. It then
    /// caches this building's health for display.
    /// </summary>
    public virtual void Update()
    {
        // Each flag is set to true by a panel button and cleared here before the attempt. The upgrade
        // method that runs either destroys this object or plays the shortage sound. While gold
        // stays short, the sound therefore plays once per button press.
        if (canUpgradeLevelOneToLevelTwo) {
            // Cleared before the call so the upgrade is tried exactly once per press, whether it
            // succeeds or plays the shortage sound.
            canUpgradeLevelOneToLevelTwo = false;
            UpgradeHouseToLevelTwo();
        }
        if (canUpgradeLevelOneToLevelThree) {
            canUpgradeLevelOneToLevelThree = false;
            UpgradeHouseToLevelThree();
        }
        if (canUpgradeLevelOneToLevelFour) {
            canUpgradeLevelOneToLevelFour = false;
            UpgradeHouseToLevelFour();
        }
        if (canUpgradeLevelOneToLevelFive) {
            canUpgradeLevelOneToLevelFive = false;
            UpgradeHouseToLevelFive();
        }
        if (canUpgradeLevelOneToLevelSix) {
            canUpgradeLevelOneToLevelSix = false;
            UpgradeHouseToLevelSix();
        }
        if (canUpgradeLevelOneToLevelSeven) {
            canUpgradeLevelOneToLevelSeven = false;
            UpgradeHouseToLevelSeven();
        }
        if (canUpgradeLevelOneToLevelEight) {
            canUpgradeLevelOneToLevelEight = false;
            UpgradeHouseToLevelEight();
        }
        if (canUpgradeLevelOneToLevelNine) {
            canUpgradeLevelOneToLevelNine = false;
            UpgradeHouseToLevelNine();
        }
        if (canUpgradeLevelOneToLevelTen) {
            canUpgradeLevelOneToLevelTen = false;
            UpgradeHouseToLevelTen();
        }
        // Runs even on the frame an upgrade destroys this object, because Unity delays Destroy
        // until the end of the frame and the component is still valid here. This building needs
        // its own Status component, separate from the player's.
        healthStatus = ((Status) gameObject.GetComponent(typeof(Status))).health;
    }

    /// <summary>
    /// Unity may call this several times per frame, once for layout and once for each input or
    /// repaint event. GUI.Button returns true only on the pass that handles the click, so each
    /// press raises a flag once. The panel shown depends only on the object's name, and each block
    /// is a separate if, so two blocks could draw together if the name held two of the tested
    /// texts.
    /// </summary>
    public virtual void OnGUI()
    {
        // Reference resolution that every Rect below is written in.
        float widthRatio = 1920;
        float heightRatio = 1080;
        // Screen.width is an int, but dividing by the float gives a fractional ratio. For example,
        // 1280/1920 ≈ 0.667, so the panel's x of 1579 lands near pixel 1053.
        float xRatio = UnityEngine.Screen.width / widthRatio;
        float yRatio = UnityEngine.Screen.height / heightRatio;
        // Applies the scale to every later GUI call in this pass, so the fixed coordinates stretch
        // to fit any resolution. Non-uniform ratios stretch the panel when the aspect ratio is not
        // 16:9.
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(xRatio, yRatio, 1));
        // Nothing is drawn, and no button can raise a flag, unless this building's panel is open.
        if (canUpgradePrison) {
            // "PrisonLevel1" is also a substring of "PrisonLevel10", so the second test keeps a
            // level 10 prison from drawing this panel as well as its own. Convert.ToBoolean on a
            // bool returns it unchanged.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel1")) && !name.Contains("PrisonLevel10")) {
                // The background is drawn first so the labels and buttons after it paint on top of
                // it.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                // Empty text; closeStyle supplies the button's whole look. The same close block is
                // repeated in every level panel.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    // Closing hides the panel and also clears the player's building selection, so
                    // both flags return to false together.
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                // Frame first, then the icon label, so the icon is drawn on top of the frame.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                // The icon comes from GetIconBuilding, which picks a style by name; for names
                // without the FenceLevel texts it returns upgradeToLevel3Style.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                // GetName strips the "(Clone)" suffix that Instantiate adds, so a building spawned
                // by an upgrade still shows its prefab name.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                // Shows the value Update cached this frame; OnGUI does not read Status itself.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), ("Health: " + healthStatus.ToString()), informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Prisoner", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "+25% Chance", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+1 Prisoner", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "50% Chance", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Dead Shaman can put enemy", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "to the Prison. You have a", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "chance that he join you.", textStyle);
                // Only on the level 1 panel does the button depend on the player's level. When
                // Status.level is below 21, the && stops GUI.Button from running, so no button is
                // drawn at all. The player's Status is read on every GUI pass.
                if (System.Convert.ToBoolean(((Status) player.GetComponent(typeof(Status))).level >= 21) && UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    // Only raises the flag; the gold check, charge and replacement happen in
                    // Update on the next frame.
                    canUpgradeLevelOneToLevelTwo = true;
                }
            }
            // Same layout as the level 1 panel, but the Upgrade button here has no player-level
            // condition.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel2"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), ("Health: " + healthStatus.ToString()), informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "2 Prisoner", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "+50% Chance", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+1 Prisoner", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "75% Chance", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Dead Shaman can put enemy", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "to the Prison. You have a", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "chance that he join you.", textStyle);
                // A press here leads to UpgradeHouseToLevelThree, which costs 3 gold.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    canUpgradeLevelOneToLevelThree = true;
                }
            }
            // This panel shows dashes under "Upgrade:" and has no "Information:" heading.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel3"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                // The health line still sits at y 210 even though the heading above it is not
                // drawn.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), ("Health: " + healthStatus.ToString()), informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "3 Prisoner", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "+75% Chance", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "-------", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "-------", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), "Dead Shaman can put enemy", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "to the Prison. You have a", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "chance that he join you.", textStyle);
                // "Can't Up" acts like the close button: it hides the panel and clears the
                // selection, and it raises no upgrade flag.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
            }
            // From here on the stat lines list barricade and archer values. The remark line builds
            // its text from GetName at run time.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel4"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), ("Health: " + healthStatus.ToString()), informationStyle);
                // This line takes the row at y 230, under the cached health value at y 210.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 2 Traps", textStyle);
                // Leads to UpgradeHouseToLevelFive, which costs 10 gold.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    canUpgradeLevelOneToLevelFive = true;
                }
            }
            // Level 5 to 10 panels show fixed bracket text at y 210 where the earlier panels show
            // the cached health.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel5"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                // A fixed string, not read from any Status component.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    // Leads to UpgradeHouseToLevelSix, which costs 12 gold.
                    canUpgradeLevelOneToLevelSix = true;
                }
            }
            // Same text as the level 5 panel, but its button is "Can't Up" instead of an upgrade.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel6"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Closes the panel and clears the selection, the same as the close button, and
                // sets no flag.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
            }
            // Same text as levels 5 and 6. Its button goes on to the level 8 upgrade.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel7"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Leads to UpgradeHouseToLevelEight, which costs 12 gold.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    canUpgradeLevelOneToLevelEight = true;
                }
            }
            // Same layout as level 7. Its button goes on to the level 9 upgrade.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel8"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Leads to UpgradeHouseToLevelNine, which costs 12 gold.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    canUpgradeLevelOneToLevelNine = true;
                }
            }
            // Same layout as levels 7 and 8. Its button goes on to level 10.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel9"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Leads to UpgradeHouseToLevelTen, which costs 12 gold. A level 10 name does not
                // also match the level 1 block, because of the exclusion test there.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    canUpgradeLevelOneToLevelTen = true;
                }
            }
            // Final panel in the chain; it shows the same text but only lets the panel be closed.
            if (System.Convert.ToBoolean(name.Contains("PrisonLevel10"))) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "1 Bracket Health: 200", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "1 Barricade Health: 250", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Archer Health: 100", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Archer Damage: 15-25", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 300, 50, 50), "Upgrade:", nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+2 Ground Trap", informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), ((("Remark, " + System.Convert.ToString(GetName())) + " has")), textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), "4 Bracket, 1 Old Archer,", textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 430, 50, 50), "4 Barricades and 4 Traps", textStyle);
                // Ends the chain: the button hides the panel and clears the selection, and no flag
                // is set.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
                    canUpgradePrison = false;
                    ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
            }
        }
    }

    /// <summary>
    /// Called only from Update, after its flag is cleared. On success it replaces this building in
    /// one frame: it charges gold, spawns effects and the new prefab, then destroys itself. On
    /// failure it only plays a sound. The other UpgradeHouseToLevel methods follow the same steps
    /// and differ only in cost and prefab.
    /// </summary>
    public virtual void UpgradeHouseToLevelTwo()
    {
        // Gold must be at least the cost, so an exact amount is enough. With 1 gold the player
        // drops to 0; with 0 gold NotEnoughMoney runs instead and nothing changes. The Status
        // component is fetched again for each read and write.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 1) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 1);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            // The first effect sits 4 units straight above the building's pivot.
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            // The second and third effects sit 3 units out on x and z in opposite directions, also
            // 4 units up. With the building at (10, 0, 10), the three effects appear at (10,4,10),
            // (13,4,13) and (7,4,7).
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            // Each effect takes the building's rotation; the three are created before the building
            // prefab.
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            // The new building takes the same position and rotation as this one. Its name ends in
            // "(Clone)", and GetName strips that suffix for display.
            UnityEngine.Object.Instantiate(projectilePrisonLevelTwo, transform.position, transform.rotation);
            // Removes the old building along with this component, so this instance never runs the
            // upgrade again. Unity completes the destruction at the end of the frame.
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            // Gold is left untouched and the panel stays open, so the button can be pressed again.
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps as the level two upgrade, with a cost of 3 gold and projectilePrisonLevelThree.
    /// </summary>
    public virtual void UpgradeHouseToLevelThree()
    {
        // For example, 5 gold leaves 2 after this upgrade, and 2 gold is refused.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 3) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 3);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelThree, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 7 gold and projectilePrisonLevelFour.
    /// </summary>
    public virtual void UpgradeHouseToLevelFour()
    {
        // Exactly 7 gold is enough and leaves the player with 0.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 7) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 7);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelFour, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 10 gold and projectilePrisonLevelFive. The PrisonLevel4 panel
    /// leads here.
    /// </summary>
    public virtual void UpgradeHouseToLevelFive()
    {
        // With 9 gold the upgrade is refused and the sound plays; with 10 it succeeds.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 10) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 10);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelFive, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 12 gold and projectilePrisonLevelSix.
    /// </summary>
    public virtual void UpgradeHouseToLevelSix()
    {
        // 12 gold is the cost for this and for each later upgrade in this class.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 12);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelSix, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 12 gold and projectilePrisonLevelSeven.
    /// </summary>
    public virtual void UpgradeHouseToLevelSeven()
    {
        // For example, 20 gold leaves 8 after this upgrade.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 12);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelSeven, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 12 gold and projectilePrisonLevelEight. The PrisonLevel7 panel
    /// leads here.
    /// </summary>
    public virtual void UpgradeHouseToLevelEight()
    {
        // A player with 11 gold is refused, and no gold is taken.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 12);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelEight, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 12 gold and projectilePrisonLevelNine. The PrisonLevel8 panel
    /// leads here.
    /// </summary>
    public virtual void UpgradeHouseToLevelNine()
    {
        // Only a gold count of 12 or more passes; anything less goes to NotEnoughMoney.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 12);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelNine, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Same steps, with a cost of 12 gold and projectilePrisonLevelTen, the last prefab in the
    /// chain. The PrisonLevel9 panel leads here.
    /// </summary>
    public virtual void UpgradeHouseToLevelTen()
    {
        // After this upgrade the new building's name holds "PrisonLevel10", so its panel shows
        // only the "Can't Up" button.
        if (((Status) player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status) player.GetComponent(typeof(Status))).gold = (((Status) player.GetComponent(typeof(Status))).gold - 12);
            ((SelectBuilding) player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 positionOfEffectOne = new UnityEngine.Vector3(transform.position.x, (transform.position.y + 4), transform.position.z);
            UnityEngine.Vector3 positionOfEffectTwo = new UnityEngine.Vector3((transform.position.x + 3), (transform.position.y + 4), (transform.position.z + 3));
            UnityEngine.Vector3 positionOfEffectThree = new UnityEngine.Vector3((transform.position.x - 3), (transform.position.y + 4), (transform.position.z - 3));
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectOne, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectTwo, transform.rotation);
            UnityEngine.Object.Instantiate(projectileUpgradeEffect, positionOfEffectThree, transform.rotation);
            UnityEngine.Object.Instantiate(projectilePrisonLevelTen, transform.position, transform.rotation);
            // Destroying this object also ends its OnGUI. From then on the new prefab draws its
            // own panel, if that panel is opened.
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            NotEnoughMoney();
        }
    }

    /// <summary>
    /// Called from each upgrade method when the gold check fails. It does not change any state.
    /// </summary>
    public virtual void NotEnoughMoney()
    {
        // Uses the AudioSource on this same object through the audio shortcut, so the building
        // needs one. PlayOneShot lets repeated presses overlap instead of cutting each other off.
        audio.PlayOneShot(youHaveNotEnoughGold, 0.6f);
    }

    /// <summary>
    /// Gives the name shown in the panel and in the remark line.
    /// </summary>
    public virtual string GetName()
    {
        // Strips one trailing "(Clone)" (7 characters). For example, "PrisonLevel2(Clone)" (19
        // characters) keeps its first 12, "PrisonLevel2". A name without the suffix is returned
        // unchanged, and a name cloned twice keeps one "(Clone)".
        return name.EndsWith("(Clone)") ? (name.Substring(0, (name.Length - 7))) : name;
    }

    /// <summary>
    /// Picks the icon style for the 64x64 label next to the name.
    /// </summary>
    public virtual UnityEngine.GUIStyle GetIconBuilding()
    {
        // Names containing "FenceLevel1" to "FenceLevel4" get upgradeToLevel2Style. Every other
        // name gets upgradeToLevel3Style, since both branches of the inner conditional return it.
        // A name such as "PrisonLevel3" matches none of the FenceLevel tests, so it gets the level
        // 3 style.
        return (System.Convert.ToBoolean(name.Contains("FenceLevel1")) || System.Convert.ToBoolean(name.Contains("FenceLevel2")) || System.Convert.ToBoolean(name.Contains("FenceLevel3")) || System.Convert.ToBoolean(name.Contains("FenceLevel4"))) ? upgradeToLevel2Style : (System.Convert.ToBoolean(name.Contains("OgrHouseLevel5")) || System.Convert.ToBoolean(name.Contains("FenceLevel6")) ? upgradeToLevel3Style : upgradeToLevel3Style);
    }

    public virtual void Main()
    {
    }
}
