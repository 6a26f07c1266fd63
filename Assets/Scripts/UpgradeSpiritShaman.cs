/*
 * Shows an upgrade panel for a spirit-shaman unit and, when an upgrade is bought, replaces the
 * unit with its next-level prefab. OnGUI picks one of four panel layouts by this GameObject's
 * name, and an Upgrade click sets one of the canUpgradeLevelOneTo... flags. Update consumes each
 * flag on its next run and calls the matching upgrade method, which charges gold from the player's
 * Status, clears the player's building selection, spawns effects and the next prefab, then
 * destroys this object. Update also copies health, attack and AI values from this object's own
 * components into int fields that the base panel displays.
 */
using System;
using UnityScript;
using UnityScript.Lang;
using System.Linq;

[Serializable]
public class UpgradeSpiritShaman : global::UnityEngine.MonoBehaviour
{
    /// <summary>
    /// While true, OnGUI draws the panel that matches this object's name; the close button and both
    /// "Can't Up" buttons set it back to false.
    /// </summary>
    public bool canUpgradeShamanSpirit = false;
    public global::UnityEngine.Texture2D bookTexture;
    public global::UnityEngine.GUIStyle closeStyle;
    /// <summary>
    /// These four styles are only chosen by GetIconBuilding, and the chosen one becomes the icon
    /// drawn inside iconWindow.
    /// </summary>
    public global::UnityEngine.GUIStyle upgradeToLevel2Style;
    public global::UnityEngine.GUIStyle upgradeToLevel3Style;
    public global::UnityEngine.GUIStyle upgradeToLevel4Style;
    public global::UnityEngine.GUIStyle upgradeToLevel5Style;
    public global::UnityEngine.GUIStyle nameStyle;
    public global::UnityEngine.GUIStyle upgradeStyle;
    public global::UnityEngine.GUIStyle informationStyle;
    public global::UnityEngine.Texture2D iconWindow;
    public global::UnityEngine.GUIStyle warningStyle;
    public global::UnityEngine.GUIStyle textStyle;
    /// <summary>
    /// Resolved by name in Start; every close click, gold check, charge and deselect goes through
    /// this object's Status and SelectBuilding components.
    /// </summary>
    public global::UnityEngine.GameObject player;
    /// <summary>
    /// The four level prefabs are spawned at this object's exact position and rotation, taking the
    /// place of the object that is destroyed.
    /// </summary>
    public global::UnityEngine.GameObject projectileShamanSpiritLevelTwo;
    public global::UnityEngine.GameObject projectileShamanSpiritLevelThree;
    public global::UnityEngine.GameObject projectileShamanSpiritLevelFour;
    public global::UnityEngine.GameObject projectileShamanSpiritLevelFive;
    /// <summary>
    /// Instantiated three times per successful upgrade, at points 4 units above this object.
    /// </summary>
    public global::UnityEngine.GameObject projectileUpgradeEffect;
    /// <summary>
    /// These flags carry a click from OnGUI to Update, and Update clears each one before acting on
    /// it.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo = false;
    public bool canUpgradeLevelOneToLevelThree = false;
    public bool canUpgradeLevelOneToLevelFour = false;
    public bool canUpgradeLevelOneToLevelFive = false;
    public global::UnityEngine.AudioClip youHaveNotEnoughGold;
    /// <summary>
    /// Must match the player object's name exactly, because Start looks it up with GameObject.Find.
    /// </summary>
    public string alliancePlayerName = "Player";
    /// <summary>
    /// These six fields are refreshed every Update and only read by the base panel's labels, so
    /// they hold the values of the last frame.
    /// </summary>
    public int damageStatus;
    public int healthStatus;
    public int detectRangeStatus;
    public int lostSightStatus;
    public int approachDistanceStatus;
    public int speedStatus;

    /// <summary>
    /// Runs once before the first Update, so player is set before any panel or upgrade code can use
    /// it.
    /// </summary>
    public virtual void Start() 
    {
        // GameObject.Find returns null when no active object has this name, and later calls such
        // as player.GetComponent would then fail.
        player = global::UnityEngine.GameObject.Find(alliancePlayerName);
    }

    /// <summary>
    /// Unity calls Update before OnGUI in a frame, so a flag set by a button in OnGUI is handled at
    /// the start of the next frame.
    /// </summary>
    public virtual void Update() 
    {
        // Each flag is cleared before its upgrade method runs, so one click makes one attempt. If
        // the gold check fails, NotEnoughMoney plays the warning sound once and nothing is bought
        // later.
        if (canUpgradeLevelOneToLevelTwo)
            {
                canUpgradeLevelOneToLevelTwo = false;
                UpgradeShamanSpiritToLevelTwo();
            }
        if (canUpgradeLevelOneToLevelThree)
            {
                canUpgradeLevelOneToLevelThree = false;
                UpgradeShamanSpiritToLevelThree();
            }

        if (canUpgradeLevelOneToLevelFour)
            {
                canUpgradeLevelOneToLevelFour = false;
                UpgradeShamanSpiritToLevelFour();
            }

        if (canUpgradeLevelOneToLevelFive)
            {
                canUpgradeLevelOneToLevelFive = false;
                UpgradeShamanSpiritToLevelFive();
            }
        // Reads the Status on this same GameObject, not the player's, so the panel shows the
        // unit's own health and attack as they change.
        healthStatus = ((global::Status)(GetComponent(typeof(global::Status)))).health;
        damageStatus = ((global::Status)(GetComponent(typeof(global::Status)))).atk;
        // The casts to int drop any fractional part, so a detect range of 12.9 is shown as "12
        // m.".
        this.detectRangeStatus = (int)((global::AIOgrSettings)(GetComponent(typeof(global::AIOgrSettings)))).detectRange;
        this.lostSightStatus = (int)((global::AIOgrSettings)(GetComponent(typeof(global::AIOgrSettings)))).lostSight;
        this.approachDistanceStatus = (int)((global::AIOgrSettings)(GetComponent(typeof(global::AIOgrSettings)))).approachDistance;
        this.speedStatus = (int)((global::AIOgrSettings)(GetComponent(typeof(global::AIOgrSettings)))).speed;
    }

    /// <summary>
    /// Draws in a fixed 1920x1080 layout, scaled to the real screen, and may run several times per
    /// frame for layout and input events.
    /// </summary>
    public virtual void OnGUI() 
    {
        global::System.Single resWidth2 = 1920;
        global::System.Single resHeight2 = 1080;
        // Example: on a 1280x720 screen both ratios are 0.6667, so the panel drawn at x = 1579
        // appears at about x = 1053.
        global::System.Single resRatio2 = global::UnityEngine.Screen.width / resWidth2;
        global::System.Single resRatio3 = global::UnityEngine.Screen.height / resHeight2;
        // Zero translation, no rotation, and a scale by the two ratios, so every Rect below is in
        // 1920x1080 reference pixels.
        global::UnityEngine.GUI.matrix = global::UnityEngine.Matrix4x4.TRS(new global::UnityEngine.Vector3(0, 0, 0), global::UnityEngine.Quaternion.identity, new global::UnityEngine.Vector3(resRatio2, resRatio3, 1));
        if (canUpgradeShamanSpirit)
        {
            // Name matching is by substring, so "ShamanSpirit2", "ShamanSpirit3" and
            // "ShamanSpirit4" are excluded here; otherwise this panel would draw under theirs and
            // its button would take their clicks.
            if (name.Contains("ShamanSpirit") && !name.Contains("ShamanSpirit2") && !name.Contains("ShamanSpirit3") && !name.Contains("ShamanSpirit4"))
            {
                // The background covers x 1579 to 1920, so its right side lines up with the right
                // edge of the reference width.
                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                // Clicking it hides the panel and clears the player's selectedBuildings, which
                // ends the selection along with the panel.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }

                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                // The label has empty text, so only the style returned by GetIconBuilding shows,
                // drawn 5 pixels inside the 74x74 frame.
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                // GetName removes the "(Clone)" suffix that Instantiate adds, so an upgraded unit
                // shows a clean name.
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 210, 50, 50), "Spirit Shaman", informationStyle);
                // These values come from the fields that Update fills, so they lag the components
                // by up to one frame.
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 250, 50, 50), "Damage: " + damageStatus.ToString(), informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 270, 50, 50), "Detect Range: " + detectRangeStatus.ToString() + " m.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 290, 50, 50), "Lost Sight: " + lostSightStatus.ToString() + " m.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 310, 50, 50), "Approach Distance: " + approachDistanceStatus.ToString() + " m.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 330, 50, 50), "Speed: " + speedStatus.ToString(), informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 350, 50, 50), "Can remove bodys to prison", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 370, 50, 50), "Can collect trees", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 390, 50, 50), string.Empty, textStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // In this layout the wide button does not upgrade; it acts the same as the close
                // button.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }
            }

            // Layout for level-two objects; its Upgrade button leads to
            // UpgradeShamanSpiritToLevelThree and projectileShamanSpiritLevelThree.
            if (name.Contains("ShamanSpirit2"))
            {
                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }

                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 310, 50, 50), "+Health; + Size", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 330, 50, 50), "+Radius", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 390, 50, 50), string.Empty, textStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // GUI.Button returns true only for the event in which the click is released, so
                // each click sets the flag once.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelThree = true;
            }

            // Layout for level-three objects; its Upgrade button leads to the level-four prefab
            // through canUpgradeLevelOneToLevelFour.
            if (name.Contains("ShamanSpirit3"))
            {
                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }

                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 310, 50, 50), "+Health", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 330, 50, 50), "+Radius", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 390, 50, 50), string.Empty, textStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // Update clears the flag before calling the upgrade method, so a click made with
                // too little gold only plays the warning and does not try again.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelFour = true;
            }

            // Layout for level-four objects, which are offered no further upgrade.
            if (name.Contains("ShamanSpirit4"))
            {
                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1579, 80, 341, 465), bookTexture);
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }

                global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(1634, 135, 74, 74), iconWindow);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 150, 50, 50), GetName(), nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1720, 180, 50, 50), "Information:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m-5m.", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 310, 50, 50), "--------", informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 330, 50, 50), string.Empty, informationStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 390, 50, 50), string.Empty, textStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // As in the base layout, this button closes the panel and deselects rather than
                // upgrading.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                    {
                        canUpgradeShamanSpirit = false;
                        ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                    }
            }

        }
    }

    /// <summary>
    /// Costs 5 gold. Example: with 9 gold the player is left with 4 and the unit is replaced, while
    /// with 4 gold only NotEnoughMoney runs and nothing else changes.
    /// </summary>
    public virtual void UpgradeShamanSpiritToLevelTwo()
    {
        // The check uses >=, so gold equal to the cost is enough and leaves the player with 0.
        if (((global::Status)(player.GetComponent(typeof(global::Status)))).gold >= 5)
            {
                ((global::Status)(player.GetComponent(typeof(global::Status)))).gold = ((global::Status)(player.GetComponent(typeof(global::Status)))).gold - 5;
                ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                // The three effect points sit 4 units up. For an object at (10, 0, 20) they are
                // (10, 4, 20), (13, 4, 23) and (7, 4, 17), at the top and on two opposite
                // diagonals.
                global::System.Single pos0Up = transform.position.x;
                global::System.Single posYUp1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTop;
                posTop = new global::UnityEngine.Vector3(pos0Up, posYUp1, transform.position.z);
                global::System.Single pos1UpSide = transform.position.x + 3;
                global::System.Single posYUpSide1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide1;
                posTopSide1 = new global::UnityEngine.Vector3(pos1UpSide, posYUpSide1, transform.position.z + 3);
                global::System.Single pos1UpSide2 = transform.position.x - 3;
                global::System.Single posYUpSide2 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide2;
                posTopSide2 = new global::UnityEngine.Vector3(pos1UpSide2, posYUpSide2, transform.position.z - 3);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTop, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide1, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide2, transform.rotation);
                // The replacement is placed at this object's current pose, so the unit appears to
                // change in place.
                global::UnityEngine.Object.Instantiate(projectileShamanSpiritLevelTwo, transform.position, transform.rotation);
                // Unity delays the destroy until after the current frame's Update loop, so the
                // rest of this Update still runs and reads this object's components.
                global::UnityEngine.Object.Destroy(gameObject);
            }
        else
            {
                NotEnoughMoney();
            }
    }

    /// <summary>
    /// Same steps as the level-two upgrade but costs 10 gold and spawns
    /// projectileShamanSpiritLevelThree. For example, 12 gold leaves 2, while 9 gold only plays the
    /// warning.
    /// </summary>
    public virtual void UpgradeShamanSpiritToLevelThree()
    {
        // Gold is read and written on the player's Status, so every shaman draws from one shared
        // pool.
        if (((global::Status)(player.GetComponent(typeof(global::Status)))).gold >= 10)
            {
                ((global::Status)(player.GetComponent(typeof(global::Status)))).gold = ((global::Status)(player.GetComponent(typeof(global::Status)))).gold - 10;
                ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                global::System.Single pos0Up = transform.position.x;
                global::System.Single posYUp1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTop;
                posTop = new global::UnityEngine.Vector3(pos0Up, posYUp1, transform.position.z);
                global::System.Single pos1UpSide = transform.position.x + 3;
                global::System.Single posYUpSide1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide1;
                posTopSide1 = new global::UnityEngine.Vector3(pos1UpSide, posYUpSide1, transform.position.z + 3);
                global::System.Single pos1UpSide2 = transform.position.x - 3;
                global::System.Single posYUpSide2 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide2;
                posTopSide2 = new global::UnityEngine.Vector3(pos1UpSide2, posYUpSide2, transform.position.z - 3);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTop, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide1, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide2, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileShamanSpiritLevelThree, transform.position, transform.rotation);
                global::UnityEngine.Object.Destroy(gameObject);
            }
        else
            {
                NotEnoughMoney();
            }
    }

    /// <summary>
    /// Same steps and 10-gold cost as the level-three upgrade, but spawns
    /// projectileShamanSpiritLevelFour.
    /// </summary>
    public virtual void UpgradeShamanSpiritToLevelFour()
    {
        if (((global::Status)(player.GetComponent(typeof(global::Status)))).gold >= 10)
            {
                ((global::Status)(player.GetComponent(typeof(global::Status)))).gold = ((global::Status)(player.GetComponent(typeof(global::Status)))).gold - 10;
                ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                global::System.Single pos0Up = transform.position.x;
                global::System.Single posYUp1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTop;
                posTop = new global::UnityEngine.Vector3(pos0Up, posYUp1, transform.position.z);
                global::System.Single pos1UpSide = transform.position.x + 3;
                global::System.Single posYUpSide1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide1;
                posTopSide1 = new global::UnityEngine.Vector3(pos1UpSide, posYUpSide1, transform.position.z + 3);
                global::System.Single pos1UpSide2 = transform.position.x - 3;
                global::System.Single posYUpSide2 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide2;
                posTopSide2 = new global::UnityEngine.Vector3(pos1UpSide2, posYUpSide2, transform.position.z - 3);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTop, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide1, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide2, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileShamanSpiritLevelFour, transform.position, transform.rotation);
                global::UnityEngine.Object.Destroy(gameObject);
            }
        else
            {
                NotEnoughMoney();
            }
    }

    /// <summary>
    /// The most costly step at 12 gold, and it spawns projectileShamanSpiritLevelFive. With exactly
    /// 12 gold the check passes and leaves 0.
    /// </summary>
    public virtual void UpgradeShamanSpiritToLevelFive()
    {
        if (((global::Status)(player.GetComponent(typeof(global::Status)))).gold >= 12)
            {
                ((global::Status)(player.GetComponent(typeof(global::Status)))).gold = ((global::Status)(player.GetComponent(typeof(global::Status)))).gold - 12;
                ((global::SelectBuilding)(player.GetComponent(typeof(global::SelectBuilding)))).selectedBuildings = false;
                global::System.Single pos0Up = transform.position.x;
                global::System.Single posYUp1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTop;
                posTop = new global::UnityEngine.Vector3(pos0Up, posYUp1, transform.position.z);
                global::System.Single pos1UpSide = transform.position.x + 3;
                global::System.Single posYUpSide1 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide1;
                posTopSide1 = new global::UnityEngine.Vector3(pos1UpSide, posYUpSide1, transform.position.z + 3);
                global::System.Single pos1UpSide2 = transform.position.x - 3;
                global::System.Single posYUpSide2 = transform.position.y + 4;
                global::UnityEngine.Vector3 posTopSide2;
                posTopSide2 = new global::UnityEngine.Vector3(pos1UpSide2, posYUpSide2, transform.position.z - 3);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTop, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide1, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileUpgradeEffect, posTopSide2, transform.rotation);
                global::UnityEngine.Object.Instantiate(projectileShamanSpiritLevelFive, transform.position, transform.rotation);
                global::UnityEngine.Object.Destroy(gameObject);
            }
        else
            {
                NotEnoughMoney();
            }
    }

    /// <summary>
    /// Uses the Component.audio shortcut, so an AudioSource must be on this GameObject. PlayOneShot
    /// lets repeated warnings overlap at 0.6 volume.
    /// </summary>
    public virtual void NotEnoughMoney()
    {
        audio.PlayOneShot(youHaveNotEnoughGold, 0.6F);
    }

    /// <summary>
    /// "(Clone)" is 7 characters. Example: "ShamanSpirit2(Clone)" has length 20, so Substring(0,
    /// 13) returns "ShamanSpirit2".
    /// </summary>
    public virtual string GetName()
    {
        return name.EndsWith("(Clone)") ? name.Substring(0, (name.Length - 7)) : name;
    }

    /// <summary>
    /// Checks the name for DoubleTowerLevel1 to DoubleTowerLevel4 in order and returns the first
    /// match's style. Any other name, including every ShamanSpirit name, gets upgradeToLevel2Style.
    /// </summary>
    public virtual global::UnityEngine.GUIStyle GetIconBuilding()
    {
        return name.Contains("DoubleTowerLevel1") ? upgradeToLevel2Style : (name.Contains("DoubleTowerLevel2") ? upgradeToLevel3Style : (name.Contains("DoubleTowerLevel3") ? upgradeToLevel4Style : (name.Contains("DoubleTowerLevel4") ? upgradeToLevel5Style : upgradeToLevel2Style)));
    }

    /// <summary>
    /// Has an empty body, and nothing in this class calls it.
    /// </summary>
    public virtual void Main() 
    {
    }
}
