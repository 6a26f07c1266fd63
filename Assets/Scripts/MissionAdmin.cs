/*
 * Tracks how many of each unit, building and item type may exist on the current map, and draws a
 * mission panel that compares those limits with current counts. Start seeds the limits from the
 * loaded scene name, and on the MWFT2 scene it also copies the current counts from a CToJS
 * component on the same GameObject. Every Update runs the level methods, which apply a whole table
 * of limits plus the Status experience cap once per level. Update then scans tagged scene objects,
 * so each new well, fountain or house raises one limit by one and is marked as counted. OnGUI
 * reads these shared fields to draw the panel from a 1920x1080 layout, and its close button also
 * clears display flags on the MissionTimer and HealthBar components.
 */
using System; using Boo.Lang.Runtime; using UnityEngine; using UnityScript.Lang;

[Serializable]
public class @MissionAdmin : MonoBehaviour
{
    /// <summary>
    /// Background of the mission panel, drawn at the right edge of the 1920x1080 layout.
    /// </summary>
    public Texture2D @scrollTexture;
    public float @missionEndCountdown;
    public GUIStyle @textStyle;
    public GUIStyle @descriptionStyle;
    public GUIStyle @missionTaskDescription;
    public Texture2D @missionImportantTexture;
    public GUIStyle @closeStyle;
    public Texture2D @closeTexture;
    /// <summary>
    /// Captions of the two buttons that open the quest book and the weapon book.
    /// </summary>
    public string @questString;
    public string @weaponString;
    public GUIStyle @questStyle;
    public GUIStyle @weaponStyle;
    public Texture2D @questBookTexture;
    /// <summary>
    /// Raised by the quest button and cleared by the quest book's own close button. The book is
    /// drawn only on the DarkForesterMap scene.
    /// </summary>
    public bool @canShowQuestBook;
    public bool @canShowWeaponBook;
    /// <summary>
    /// Set in OnGUI whenever canShowWeaponBook is true while the panel is visible. This class never
    /// clears it or canShowWeaponBook.
    /// </summary>
    public bool @weaponBookIsShown;
    /// <summary>
    /// Master switch for the whole panel. The close buttons clear it, and nothing in this class
    /// sets it back to true.
    /// </summary>
    public bool @canShowMissionInfo;
    public Texture2D @beutyDecorationIcon;
    public Texture2D @missionInformationDecorationIcon;
    /// <summary>
    /// Quest book icons. The bonus pair is drawn under "Rewards:" and the erfolg pair under
    /// "Success:", each inside a beutyDecorationIcon frame.
    /// </summary>
    public Texture2D @erfolgForestKeeper;
    public Texture2D @erfolgForestKeeper2;
    public Texture2D @bonusForestKeeper;
    public Texture2D @bonusForestKeeper2;
    public GUIStyle @succesStyle;
    /// <summary>
    /// Each counter pairs with a max field. OnGUI draws the pair as "Name max(limit):" followed by
    /// the counter. The limits are assigned by Start and the level methods and raised by the scene
    /// scans. This class sets the counters only in Start, and only on MWFT2.
    /// </summary>
    public int @keeperCounter = 0;
    public int @maxKeepers;
    public int @deadShamanCounter = 0;
    public int @maxDeadShaman;
    public int @trapCounter = 0;
    public int @maxTrapCounter;
    public int @shamanCounter = 0;
    public int @maxShamanCounter;
    public int @farmAnimalsCounter = 0;
    public int @maxFarmAnimalsCounter;
    public int @maxTrees;
    public int @treeCounter = 0;
    public int @buildingsCounter;
    public int @maxBuildings;
    public int @specialsCounter;
    public int @maxSpecials;
    public int @maxFences;
    public int @fencesCounter;
    /// <summary>
    /// Every level method sets this to 1, but OnGUI does not display it.
    /// </summary>
    public int @maxFireballs;
    public int @fireballCounter;
    public int @wellCounter;
    /// <summary>
    /// One-shot guards, one per level method. Each starts true and is cleared once its table is
    /// applied, so a level's limits are written at most once for the life of this component, even
    /// though Update checks every frame. Nothing here resets them, so returning to a level does not
    /// reapply its table.
    /// </summary>
    public bool @isPlayerLevel1 = true;
    public bool @isPlayerLevel2 = true;
    public bool @isPlayerLevel3 = true;
    public bool @isPlayerLevel4 = true;
    public bool @isPlayerLevel5 = true;
    public bool @isPlayerLevel6 = true;
    public bool @isPlayerLevel7 = true;
    public bool @isPlayerLevel8 = true;
    public bool @isPlayerLevel9 = true;
    public bool @isPlayerLevel10 = true;
    public bool @isPlayerLevel11 = true;
    public bool @isPlayerLevel12 = true;
    public bool @isPlayerLevel13 = true;
    public bool @isPlayerLevel14 = true;
    public bool @isPlayerLevel15 = true;
    public bool @isPlayerLevel16 = true;
    public bool @isPlayerLevel17 = true;
    public bool @isPlayerLevel18 = true;
    public bool @isPlayerLevel19 = true;
    public bool @isPlayerLevel20 = true;
    public bool @isPlayerLevel66 = true;
    /// <summary>
    /// Seeds limits by scene name. A scene that matches none of the three names keeps the field
    /// values. Update runs the level methods after Start, so the first frame at a matching level
    /// replaces these limits with that level's table unless its flag is already cleared. For
    /// example, at level 1 ForestKeeper's maxKeepers of 10 becomes 2.
    /// </summary>
    public virtual void Start()
    {
        if (Application.loadedLevelName.Equals("ForestKeeper"))
        {
            maxKeepers = 10;
            maxDeadShaman = 2;
            maxFarmAnimalsCounter = 10;
            maxShamanCounter = 5;
            maxTrapCounter = 5;
            maxTrees = 100;
            maxBuildings = 3;
            maxSpecials = 1;
            maxFences = 20;
        }

        // All eight counts come from the single CToJS component on this GameObject, fetched again
        // for each field. The trap counter is not copied and keeps its current value.
        if (Application.loadedLevelName.Equals("MWFT2"))
        {
            keeperCounter = ((CToJS)GetComponent(typeof(CToJS))).keeperCounterC;
            shamanCounter = ((CToJS)GetComponent(typeof(CToJS))).schamanCounterC;
            deadShamanCounter = ((CToJS)GetComponent(typeof(CToJS))).deadShamanCounterC;
            farmAnimalsCounter = ((CToJS)GetComponent(typeof(CToJS))).farmAnimalCounterC;
            buildingsCounter = ((CToJS)GetComponent(typeof(CToJS))).buildingsCounterC;
            specialsCounter = ((CToJS)GetComponent(typeof(CToJS))).specialsCounterC;
            treeCounter = ((CToJS)GetComponent(typeof(CToJS))).treesCounterC;
            fencesCounter = ((CToJS)GetComponent(typeof(CToJS))).fencesCounterC;
            // Starting limits for this scene are small, for example one keeper, one building and
            // ten trees.
            maxKeepers = 1;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 1;
            maxShamanCounter = 0;
            maxTrapCounter = 0;
            maxTrees = 10;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 0;
        }

        // DarkForesterMap sets its own limits here, for example 25 trees and 15 fences, and copies
        // no counts.
        if (Application.loadedLevelName.Equals("DarkForesterMap"))
        {
            maxKeepers = 1;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 1;
            maxTrapCounter = 1;
            maxTrees = 25;
            maxBuildings = 3;
            maxSpecials = 0;
            maxFences = 15;
        }
    }

    /// <summary>
    /// Order matters here. The level methods run first and assign absolute limits, then the three
    /// scans add one per newly found structure, so within a frame a level-up lands before any
    /// bonus. PlayerLevel1 to PlayerLevel20 each test for equality with a different level, and
    /// PlayerLevel66 tests for 66 or more, so at most one level method fires per frame. Levels 21
    /// through 65 match none of them.
    /// </summary>
    public virtual void Update()
    {
        PlayerLevel1();
        PlayerLevel2();
        PlayerLevel3();
        PlayerLevel4();
        PlayerLevel5();
        PlayerLevel6();
        PlayerLevel7();
        PlayerLevel8();
        PlayerLevel9();
        PlayerLevel10();
        PlayerLevel11();
        PlayerLevel12();
        PlayerLevel13();
        PlayerLevel14();
        PlayerLevel15();
        PlayerLevel16();
        PlayerLevel17();
        PlayerLevel18();
        PlayerLevel19();
        PlayerLevel20();
        PlayerLevel66();
        WellCounter();
        FountainCounter();
        WhichHouseCounter();
    }

    /// <summary>
    /// Immediate-mode drawing. Unity can call this several times per frame, but GUI.Button returns
    /// true only for the event that completes a click, so each state change inside a button branch
    /// happens once per click.
    /// </summary>
    public virtual void OnGUI()
    {
        float nativeWidth = 1920;
        float nativeHeight = 1080;
        // Each scale factor maps the 1920x1080 design onto the real screen. At 1280x720, rx = ry =
        // 1280/1920 = 0.6667, so the panel drawn at x 1579 lands near x 1053. On a screen that is
        // not 16:9 the two factors differ and the layout stretches.
        float rx = ((float)UnityEngine.Screen.width) / nativeWidth;
        float ry = ((float)UnityEngine.Screen.height) / nativeHeight;
        // The matrix applies to every later GUI call in this OnGUI pass, so every Rect below is
        // given in 1920x1080 units.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        // Nothing is drawn unless this flag is true. On a scene other than the three named ones,
        // only the scroll background appears.
        if (canShowMissionInfo)
        {
            GUI.DrawTexture(new Rect(1579, 80, 341, 465), scrollTexture);
            // The three scene blocks draw the same nine rows of limit and count at the same
            // positions. They differ in the extras: the task list here, the weapon button, and the
            // quest book.
            if (Application.loadedLevelName.Equals("ForestKeeper"))
            {
                GUI.Label(new Rect(1620, 130, 50, 50), "Timer:", descriptionStyle);
                // op_Addition joins the text and the int: a maxShamanCounter of 5 gives
                // "WoodShaman max(5):". The live count is drawn 220 units to the right, at x 1840.
                GUI.Label(new Rect(1620, 150, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("WoodShaman max(", maxShamanCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 150, 50, 50), shamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 170, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Keepers max(", maxKeepers), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 170, 50, 50), keeperCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 190, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("DeadShaman max(", maxDeadShaman), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 190, 50, 50), deadShamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 210, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Farm Animals max(", maxFarmAnimalsCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 210, 50, 50), farmAnimalsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 230, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Traps max(", maxTrapCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 230, 50, 50), trapCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 250, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Trees max(", maxTrees), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 250, 50, 50), treeCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 270, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Buildings max(", maxBuildings), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 270, 50, 50), buildingsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 290, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Special max(", maxSpecials), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 290, 50, 50), specialsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 310, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fences max(", maxFences), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 310, 50, 50), fencesCounter.ToString(), textStyle);
                // This task list appears only for ForestKeeper. The other scenes show no task
                // text.
                GUI.Label(new Rect(1620, 300, 50, 50), "Mission Task:", missionTaskDescription);
                GUI.Label(new Rect(1620, 325, 50, 50), "- Level difficulty:", descriptionStyle);
                GUI.Label(new Rect(1780, 325, 50, 50), "Nightmare", textStyle);
                GUI.Label(new Rect(1620, 345, 50, 50), "- 10 minutes deadline", descriptionStyle);
                GUI.Label(new Rect(1620, 365, 50, 50), "- Kill all enemies", descriptionStyle);
                // Closing clears the flag here and the matching flags on the MissionTimer and
                // HealthBar components of this GameObject, so all three stop showing their parts
                // of the panel on the same click.
                if (GUI.Button(new Rect(1880, 100, 21, 21), closeTexture, closeStyle))
                {
                    ((MissionTimer)GetComponent(typeof(MissionTimer))).canShowMissionInfo = false;
                    ((HealthBar)GetComponent(typeof(HealthBar))).canShowAdminDescription = false;
                    canShowMissionInfo = false;
                }
            }

            // MWFT2 adds a weapon book button but has no quest book.
            if (Application.loadedLevelName.Equals("MWFT2"))
            {
                GUI.Label(new Rect(1620, 130, 50, 50), "Timer:", descriptionStyle);
                GUI.Label(new Rect(1620, 150, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("WoodShaman max(", maxShamanCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 150, 50, 50), shamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 170, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Keepers max(", maxKeepers), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 170, 50, 50), keeperCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 190, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("DeadShaman max(", maxDeadShaman), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 190, 50, 50), deadShamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 210, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Farm Animals max(", maxFarmAnimalsCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 210, 50, 50), farmAnimalsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 230, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Traps max(", maxTrapCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 230, 50, 50), trapCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 250, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Trees max(", maxTrees), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 250, 50, 50), treeCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 270, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Buildings max(", maxBuildings), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 270, 50, 50), buildingsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 290, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Special max(", maxSpecials), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 290, 50, 50), specialsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 310, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fences max(", maxFences), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 310, 50, 50), fencesCounter.ToString(), textStyle);
                if (GUI.Button(new Rect(1880, 100, 21, 21), closeTexture, closeStyle))
                {
                    ((MissionTimer)GetComponent(typeof(MissionTimer))).canShowMissionInfo = false;
                    ((HealthBar)GetComponent(typeof(HealthBar))).canShowAdminDescription = false;
                    canShowMissionInfo = false;
                }

                // Only raises canShowWeaponBook. The flag takes effect at the end of OnGUI, where
                // weaponBookIsShown is set.
                if (GUI.Button(new Rect(1620, 400, 257, 51), weaponString, weaponStyle)) canShowWeaponBook = true;
            }

            // This is the only scene with both the weapon button and the quest book button.
            if (Application.loadedLevelName.Equals("DarkForesterMap"))
            {
                GUI.Label(new Rect(1620, 130, 50, 50), "Timer:", descriptionStyle);
                GUI.Label(new Rect(1620, 150, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("WoodShaman max(", maxShamanCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 150, 50, 50), shamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 170, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Keepers max(", maxKeepers), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 170, 50, 50), keeperCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 190, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("DeadShaman max(", maxDeadShaman), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 190, 50, 50), deadShamanCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 210, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Farm Animals max(", maxFarmAnimalsCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 210, 50, 50), farmAnimalsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 230, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Traps max(", maxTrapCounter), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 230, 50, 50), trapCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 250, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Trees max(", maxTrees), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 250, 50, 50), treeCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 270, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Buildings max(", maxBuildings), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 270, 50, 50), buildingsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 290, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Special max(", maxSpecials), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 290, 50, 50), specialsCounter.ToString(), textStyle);
                GUI.Label(new Rect(1620, 310, 50, 50), RuntimeServices.op_Addition(RuntimeServices.op_Addition("Fences max(", maxFences), "):"), descriptionStyle);
                GUI.Label(new Rect(1840, 310, 50, 50), fencesCounter.ToString(), textStyle);
                if (GUI.Button(new Rect(1880, 100, 21, 21), closeTexture, closeStyle))
                {
                    ((MissionTimer)GetComponent(typeof(MissionTimer))).canShowMissionInfo = false;
                    ((HealthBar)GetComponent(typeof(HealthBar))).canShowAdminDescription = false;
                    canShowMissionInfo = false;
                }

                if (GUI.Button(new Rect(1620, 400, 257, 51), weaponString, weaponStyle)) canShowWeaponBook = true;
                // The quest button sits 60 units below the weapon button, at the same size of
                // 257x51.
                if (GUI.Button(new Rect(1620, 460, 257, 51), questString, questStyle)) canShowQuestBook = true;
                // The book is drawn inside the canShowMissionInfo branch, so closing the panel
                // hides it too. canShowQuestBook stays true, though, so the book comes back when
                // the panel reopens.
                if (canShowQuestBook)
                {
                    GUI.DrawTexture(new Rect(920, 80, 569, 543), questBookTexture);
                    // The book's own close button clears only the book flag and leaves the panel
                    // open.
                    if (GUI.Button(new Rect(1430, 100, 21, 21), closeTexture, closeStyle)) canShowQuestBook = false;
                    GUI.Label(new Rect(1000, 105, 50, 50), "Rewards:", succesStyle);
                    // Each 74x74 frame is drawn first, then a 64x64 icon offset by 5 units on each
                    // axis, which centres the icon because (74 - 64) / 2 = 5.
                    GUI.DrawTexture(new Rect(1000, 140, 74, 74), beutyDecorationIcon);
                    GUI.DrawTexture(new Rect(1000, 240, 74, 74), beutyDecorationIcon);
                    GUI.DrawTexture(new Rect(1005, 145, 64, 64), bonusForestKeeper);
                    GUI.DrawTexture(new Rect(1005, 245, 64, 64), bonusForestKeeper2);
                    GUI.Label(new Rect(1000, 340, 50, 50), "Success:", succesStyle);
                    GUI.DrawTexture(new Rect(1000, 380, 74, 74), beutyDecorationIcon);
                    GUI.DrawTexture(new Rect(1000, 480, 74, 74), beutyDecorationIcon);
                    GUI.DrawTexture(new Rect(1005, 385, 64, 64), erfolgForestKeeper);
                    GUI.DrawTexture(new Rect(1005, 485, 64, 64), erfolgForestKeeper2);
                }
            }

            // Runs for any scene while the panel is visible. It only carries the flag forward and
            // never clears weaponBookIsShown.
            if (canShowWeaponBook) weaponBookIsShown = true;
        }
    }

    /// <summary>
    /// Scans every object tagged Alliance on each frame. A well flagged isNewWell whose name
    /// contains "1" or "2" raises maxKeepers by one and has its flag cleared, so it counts once.
    /// For example, two such wells found in one frame raise maxKeepers from 3 to 5. The bonus lasts
    /// only until the next level method assigns maxKeepers outright.
    /// </summary>
    public virtual void WellCounter()
    {
        GameObject[] @interactables = null;
        @interactables = GameObject.FindGameObjectsWithTag("Alliance");
        int index = 0;
        GameObject[] objects = @interactables;
        // Contains is an ordinal, case-sensitive substring test. The "1" check runs first, so a
        // name holding both digits still adds only one. A new well whose name holds neither digit
        // keeps its flag and adds nothing, and it is rechecked every frame.
        for (int count = objects.Length; index < count; ++index) if (objects[index].name.Contains("Well") && ((Well)objects[index].GetComponent(typeof(Well))).isNewWell) if (objects[index].name.Contains("1"))
                {
                    maxKeepers++;
                    ((Well)objects[index].GetComponent(typeof(Well))).isNewWell = false;
                }
                else if (objects[index].name.Contains("2"))
                {
                    maxKeepers++;
                    ((Well)objects[index].GetComponent(typeof(Well))).isNewWell = false;
                }
    }

    /// <summary>
    /// Uses the same pattern as WellCounter on the Alliance tag. Only names containing
    /// "FountainLevel1" count, so a fountain with another name never changes maxKeepers.
    /// </summary>
    public virtual void FountainCounter()
    {
        GameObject[] @fountains = null;
        @fountains = GameObject.FindGameObjectsWithTag("Alliance");
        int index = 0;
        GameObject[] objects = @fountains;
        // The isNewFountain flag is the only record of whether a fountain has been counted.
        // Clearing it right after the increment is what stops the same fountain adding one on
        // every frame.
        for (int count = objects.Length; index < count; ++index) if (objects[index].name.Contains("FountainLevel1") && ((Fountain)objects[index].GetComponent(typeof(Fountain))).isNewFountain)
            {
                maxKeepers++;
                ((Fountain)objects[index].GetComponent(typeof(Fountain))).isNewFountain = false;
            }
    }

    /// <summary>
    /// Scans objects tagged Interactable rather than Alliance. Each new object whose name contains
    /// "WhichHouseLevel2" raises maxDeadShaman by one.
    /// </summary>
    public virtual void WhichHouseCounter()
    {
        GameObject[] @whichHouses = null;
        @whichHouses = GameObject.FindGameObjectsWithTag("Interactable");
        int index = 0;
        GameObject[] objects = @whichHouses;
        for (int count = objects.Length; index < count; ++index) if (objects[index].name.Contains("WhichHouseLevel2") && ((WhichHouse)objects[index].GetComponent(typeof(WhichHouse))).isNewWhichHouse)
            {
                // Under a level table that sets maxDeadShaman to 0, one such house makes it 1
                // until the next level-up assigns it again.
                maxDeadShaman++;
                ((WhichHouse)objects[index].GetComponent(typeof(WhichHouse))).isNewWhichHouse = false;
            }
    }

    /// <summary>
    /// Each PlayerLevelN reads Status.level on this GameObject. On the first frame it equals N, the
    /// method sets Status.maxExp to that level's cap, assigns the full limit table and clears its
    /// flag. All values are absolute, not increments, so they replace both the scene defaults and
    /// any bonuses added by the scans. Level 1 sets the cap to 75.
    /// </summary>
    public virtual void PlayerLevel1()
    {
        if (((Status)GetComponent(typeof(Status))).level == 1 && isPlayerLevel1)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 75;
            maxKeepers = 2;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 1;
            maxShamanCounter = 0;
            maxTrapCounter = 0;
            maxTrees = 10;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 0;
            maxFireballs = 1;
            isPlayerLevel1 = false;
        }
    }

    /// <summary>
    /// Matches level 1 except for a cap of 125, 11 trees and a first allowance of 5 fences.
    /// </summary>
    public virtual void PlayerLevel2()
    {
        if (((Status)GetComponent(typeof(Status))).level == 2 && isPlayerLevel2)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 125;
            maxKeepers = 2;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 1;
            maxShamanCounter = 0;
            maxTrapCounter = 0;
            maxTrees = 11;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel2 = false;
        }
    }

    public virtual void PlayerLevel3()
    {
        // Level 3 raises the farm animal limit to 2 and trees to 12, and sets the cap to 155.
        if (((Status)GetComponent(typeof(Status))).level == 3 && isPlayerLevel3)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 155;
            maxKeepers = 2;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 0;
            maxTrapCounter = 0;
            maxTrees = 12;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel3 = false;
        }
    }

    public virtual void PlayerLevel4()
    {
        if (((Status)GetComponent(typeof(Status))).level == 4 && isPlayerLevel4)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 200;
            maxKeepers = 2;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            // Level 4 is the first table to allow a shaman, and it allows 2 traps.
            maxShamanCounter = 1;
            maxTrapCounter = 2;
            maxTrees = 13;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel4 = false;
        }
    }

    public virtual void PlayerLevel5()
    {
        if (((Status)GetComponent(typeof(Status))).level == 5 && isPlayerLevel5)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 270;
            // Level 5 raises the keeper limit to 3 and traps to 4, with a cap of 270.
            maxKeepers = 3;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 1;
            maxTrapCounter = 4;
            maxTrees = 14;
            maxBuildings = 1;
            maxSpecials = 0;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel5 = false;
        }
    }

    public virtual void PlayerLevel6()
    {
        if (((Status)GetComponent(typeof(Status))).level == 6 && isPlayerLevel6)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 390;
            maxKeepers = 3;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 1;
            maxTrapCounter = 6;
            maxTrees = 15;
            maxBuildings = 1;
            // Level 6 is the first table to allow a special.
            maxSpecials = 1;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel6 = false;
        }
    }

    public virtual void PlayerLevel7()
    {
        if (((Status)GetComponent(typeof(Status))).level == 7 && isPlayerLevel7)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 500;
            maxKeepers = 4;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 1;
            maxTrapCounter = 6;
            maxTrees = 16;
            // Level 7 raises buildings to 2 and keepers to 4, with a cap of 500.
            maxBuildings = 2;
            maxSpecials = 1;
            maxFences = 5;
            maxFireballs = 1;
            isPlayerLevel7 = false;
        }
    }

    public virtual void PlayerLevel8()
    {
        if (((Status)GetComponent(typeof(Status))).level == 8 && isPlayerLevel8)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 700;
            maxKeepers = 4;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 2;
            maxShamanCounter = 1;
            // Level 8 raises traps to 8, buildings to 3 and fences to 8.
            maxTrapCounter = 8;
            maxTrees = 17;
            maxBuildings = 3;
            maxSpecials = 1;
            maxFences = 8;
            maxFireballs = 1;
            isPlayerLevel8 = false;
        }
    }

    public virtual void PlayerLevel9()
    {
        if (((Status)GetComponent(typeof(Status))).level == 9 && isPlayerLevel9)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 1000;
            maxKeepers = 5;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 3;
            maxShamanCounter = 1;
            maxTrapCounter = 8;
            maxTrees = 18;
            maxBuildings = 3;
            maxSpecials = 1;
            // maxFireballs is assigned before maxFences here. The order has no effect, because
            // these are plain independent assignments.
            maxFireballs = 1;
            maxFences = 8;
            isPlayerLevel9 = false;
        }
    }

    public virtual void PlayerLevel10()
    {
        // From level 9 to level 10 the cap doubles, from 1000 to 2000, and trees jump from 18 to
        // 22.
        if (((Status)GetComponent(typeof(Status))).level == 10 && isPlayerLevel10)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 2000;
            maxKeepers = 5;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 3;
            maxShamanCounter = 2;
            maxTrapCounter = 10;
            maxTrees = 22;
            maxBuildings = 4;
            maxSpecials = 1;
            maxFences = 8;
            maxFireballs = 1;
            isPlayerLevel10 = false;
        }
    }

    public virtual void PlayerLevel11()
    {
        if (((Status)GetComponent(typeof(Status))).level == 11 && isPlayerLevel11)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 3200;
            maxKeepers = 5;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 2;
            maxTrapCounter = 10;
            maxTrees = 23;
            maxBuildings = 4;
            // Level 11 is the first table to allow 2 specials, and it raises farm animals to 4.
            maxSpecials = 2;
            maxFences = 8;
            maxFireballs = 1;
            isPlayerLevel11 = false;
        }
    }

    public virtual void PlayerLevel12()
    {
        if (((Status)GetComponent(typeof(Status))).level == 12 && isPlayerLevel12)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 4608;
            maxKeepers = 5;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 2;
            maxTrapCounter = 10;
            maxTrees = 24;
            maxBuildings = 4;
            maxSpecials = 2;
            maxFences = 8;
            maxFireballs = 1;
            isPlayerLevel12 = false;
        }
    }

    public virtual void PlayerLevel13()
    {
        if (((Status)GetComponent(typeof(Status))).level == 13 && isPlayerLevel13)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 6220;
            // Level 13 raises the keeper limit to 6, with a cap of 6220.
            maxKeepers = 6;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 2;
            maxTrapCounter = 10;
            maxTrees = 25;
            maxBuildings = 4;
            maxSpecials = 2;
            maxFireballs = 1;
            maxFences = 8;
            isPlayerLevel13 = false;
        }
    }

    public virtual void PlayerLevel14()
    {
        if (((Status)GetComponent(typeof(Status))).level == 14 && isPlayerLevel14)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 8290;
            maxKeepers = 6;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 2;
            // Level 14 raises traps to 12, buildings to 5 and fences to 11.
            maxTrapCounter = 12;
            maxTrees = 26;
            maxBuildings = 5;
            maxSpecials = 2;
            maxFences = 11;
            maxFireballs = 1;
            isPlayerLevel14 = false;
        }
    }

    public virtual void PlayerLevel15()
    {
        if (((Status)GetComponent(typeof(Status))).level == 15 && isPlayerLevel15)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 10780;
            maxKeepers = 6;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 3;
            maxTrapCounter = 12;
            // Level 15 keeps trees at 26, the same as level 14, and raises only the shaman limit
            // to 3 and the cap.
            maxTrees = 26;
            maxFireballs = 1;
            maxBuildings = 5;
            maxSpecials = 2;
            maxFences = 11;
            isPlayerLevel15 = false;
        }
    }

    public virtual void PlayerLevel16()
    {
        if (((Status)GetComponent(typeof(Status))).level == 16 && isPlayerLevel16)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 14000;
            maxKeepers = 6;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 4;
            maxShamanCounter = 3;
            maxTrapCounter = 12;
            maxTrees = 27;
            maxBuildings = 5;
            maxSpecials = 2;
            maxFences = 11;
            maxFireballs = 1;
            isPlayerLevel16 = false;
        }
    }

    public virtual void PlayerLevel17()
    {
        if (((Status)GetComponent(typeof(Status))).level == 17 && isPlayerLevel17)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 18220;
            // Level 17 raises keepers to 7 and farm animals to 5.
            maxKeepers = 7;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 5;
            maxShamanCounter = 3;
            maxTrapCounter = 12;
            maxTrees = 28;
            maxBuildings = 5;
            maxSpecials = 2;
            maxFences = 11;
            maxFireballs = 1;
            isPlayerLevel17 = false;
        }
    }

    public virtual void PlayerLevel18()
    {
        if (((Status)GetComponent(typeof(Status))).level == 18 && isPlayerLevel18)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 22770;
            maxKeepers = 7;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 5;
            maxShamanCounter = 3;
            maxTrapCounter = 12;
            maxTrees = 29;
            maxBuildings = 5;
            maxSpecials = 2;
            maxFences = 11;
            maxFireballs = 1;
            isPlayerLevel18 = false;
        }
    }

    public virtual void PlayerLevel19()
    {
        if (((Status)GetComponent(typeof(Status))).level == 19 && isPlayerLevel19)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 28440;
            maxKeepers = 8;
            maxDeadShaman = 0;
            maxFarmAnimalsCounter = 5;
            maxShamanCounter = 3;
            // Level 19 raises keepers to 8, traps to 14 and buildings to 6.
            maxTrapCounter = 14;
            maxTrees = 30;
            maxBuildings = 6;
            maxSpecials = 2;
            maxFences = 11;
            maxFireballs = 1;
            isPlayerLevel19 = false;
        }
    }

    public virtual void PlayerLevel20()
    {
        if (((Status)GetComponent(typeof(Status))).level == 20 && isPlayerLevel20)
        {
            ((Status)GetComponent(typeof(Status))).maxExp = 38850;
            maxKeepers = 8;
            // Level 20 is the first level table with a nonzero maxDeadShaman. It also allows 3
            // specials and 14 fences.
            maxDeadShaman = 1;
            maxFarmAnimalsCounter = 5;
            maxShamanCounter = 3;
            maxTrapCounter = 15;
            maxTrees = 34;
            maxBuildings = 6;
            maxSpecials = 3;
            maxFences = 14;
            maxFireballs = 1;
            isPlayerLevel20 = false;
        }
    }

    public virtual void PlayerLevel66()
    {
        // Uses >= rather than ==, so it fires once at any level of 66 or above. It leaves
        // Status.maxExp unchanged, so the cap from the last applied level stays in force. Its
        // limits match or exceed every other table here, for example 111 trees against
        // ForestKeeper's 100.
        if (((Status)GetComponent(typeof(Status))).level >= 66 && isPlayerLevel66)
        {
            maxKeepers = 13;
            maxDeadShaman = 2;
            maxFarmAnimalsCounter = 10;
            maxShamanCounter = 5;
            maxTrapCounter = 35;
            maxTrees = 111;
            maxBuildings = 12;
            maxSpecials = 12;
            maxFences = 34;
            maxFireballs = 1;
            isPlayerLevel66 = false;
        }
    }
}
