/*
 * Draws an upgrade panel for a gallow building and, once the player pays gold, replaces the
 * building with the next-level prefab. OnGUI picks a panel by which "GallowLevelN" text the
 * object's name contains. An Upgrade click only raises a request flag. Update consumes that flag
 * in a later frame and calls the matching upgrade method. That method checks and deducts gold on
 * the player's Status, clears the player's SelectBuilding selection, spawns three effect instances
 * and the next prefab, then destroys this object; with too little gold it only plays a warning
 * clip.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class UpgradeGallow : MonoBehaviour {
    /// <summary>
    /// The whole panel in OnGUI is drawn only while this is true; the close button and the level 4
    /// "Can't Up" button set it back to false.
    /// </summary>
    public bool canUpgradeGallow = false;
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
    public GameObject projectileGallowLevelTwo;
    public GameObject projectileGallowLevelThree;
    public GameObject projectileGallowLevelFour;
    public GameObject projectileGallowLevelFive;
    public GameObject projectileUpgradeEffect;
    /// <summary>
    /// One-shot request flags written by the OnGUI buttons and read by Update. Despite the names,
    /// each one means "go to the next level from the current one": the level 2 panel sets the
    /// LevelThree flag, the level 3 panel sets the LevelFour flag.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo = false;
    public bool canUpgradeLevelOneToLevelThree = false;
    public bool canUpgradeLevelOneToLevelFour = false;
    public bool canUpgradeLevelOneToLevelFive = false;
    public AudioClip youHaveNotEnoughGold;
    /// <summary>
    /// Start looks up the player object by this exact name. Every panel button and every upgrade
    /// reads components from that object, so an object with this name must exist when Start runs.
    /// </summary>
    public String alliancePlayerName = "Player";
    /// <summary>
    /// Copied from this building's own Status every Update, so the panel's "Health:" line is at
    /// most one frame old.
    /// </summary>
    public int healthStatus;
    public virtual void Start() {
        player = GameObject.Find(alliancePlayerName);
    }
    /// <summary>
    /// Each flag is cleared before its upgrade method runs, so a request fires exactly once. If the
    /// player lacks gold, they must click again. After a successful upgrade, the Destroy call takes
    /// effect at the end of the frame, so the remaining lines of this Update still run.
    /// </summary>
    public virtual void Update() {
        if (canUpgradeLevelOneToLevelTwo) {
            canUpgradeLevelOneToLevelTwo = false;
            UpgradeGallowToLevelTwo();
        }
        if (canUpgradeLevelOneToLevelThree) {
            canUpgradeLevelOneToLevelThree = false;
            UpgradeGallowToLevelThree();
        }
        if (canUpgradeLevelOneToLevelFour) {
            canUpgradeLevelOneToLevelFour = false;
            UpgradeGallowToLevelFour();
        }
        if (canUpgradeLevelOneToLevelFive) {
            canUpgradeLevelOneToLevelFive = false;
            UpgradeGallowToLevelFive();
        }
        // GetComponent here is called on the gallow itself, not on the player, so the building
        // needs its own Status component.
        healthStatus = ((Status)GetComponent(typeof(Status))).health;
    }
    /// <summary>
    /// Layout is written for a 1920x1080 reference screen and scaled by the GUI matrix. Only one
    /// panel is expected, because a name normally contains just one of the "GallowLevelN" texts.
    /// </summary>
    public virtual void OnGUI() {
        float widthRatio = 1920;
        float heightRatio = 1080;
        // The int screen size divided by a float gives a fractional scale. For example, on a
        // 1280x720 screen rx = ry ≈ 0.667, so the book at x=1579 is drawn at about x=1053.
        float rx = Screen.width / widthRatio;
        float ry = Screen.height / heightRatio;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
        if (canUpgradeGallow) {
            // Contains rather than equality means a "(Clone)" suffix on instantiated buildings
            // still matches.
            if (name.Contains("GallowLevel1")) {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                // Closing also clears selectedBuildings on the player's SelectBuilding component,
                // so the building is deselected as well as the panel hidden.
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle)) {
                    canUpgradeGallow = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                // GetIconBuilding returns the style of the level this building would upgrade to,
                // so the icon previews the next level.
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Radius: 5m", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
                // Only the level 1 panel checks the player's level: the Upgrade button is hidden
                // until the level is at least 21. The other panels show it without that check.
                if (((Status)player.GetComponent(typeof(Status))).level >= 21) {
                    if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                        // Only a request is recorded here. The gold check, the cost and the
                        // replacement all happen in UpgradeGallowToLevelTwo during the next
                        // Update.
                        canUpgradeLevelOneToLevelTwo = true;
                    }
                }
            }
            if (name.Contains("GallowLevel2")) {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle)) {
                    canUpgradeGallow = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Radius: 5m", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    // From level 2 the request is for level three, handled by
                    // UpgradeGallowToLevelThree at a cost of 10 gold.
                    canUpgradeLevelOneToLevelThree = true;
                }
            }
            if (name.Contains("GallowLevel3")) {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle)) {
                    canUpgradeGallow = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Radius: 5m", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle)) {
                    // From level 3 the request is for level four, also costing 10 gold.
                    canUpgradeLevelOneToLevelFour = true;
                }
            }
            if (name.Contains("GallowLevel4")) {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);
                if (GUI.Button(new Rect(1880, 100, 21, 21), "", closeStyle)) {
                    canUpgradeGallow = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), "", GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Radius: 5m-5m.", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), "", textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), "", textStyle);
                // The level 4 panel offers no upgrade; this button does the same as the close
                // button.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle)) {
                    canUpgradeGallow = false;
                    ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
            }
        }
    }
    /// <summary>
    /// Costs 5 gold. Example: with 7 gold the player is left with 2 and the building is replaced;
    /// with 4 gold nothing changes except the warning clip.
    /// </summary>
    public virtual void UpgradeGallowToLevelTwo() {
        if (((Status)player.GetComponent(typeof(Status))).gold >= 5) {
            ((Status)player.GetComponent(typeof(Status))).gold -= 5;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            // The effect spots sit 4 units above the building and on a diagonal through it. For a
            // building at (10,0,10) they are (10,4,10), (13,4,13) and (7,4,7).
            Vector3 spawnPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 spawnPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 spawnPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, spawnPosition, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition2, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition3, transform.rotation);
            // The next-level prefab takes over this building's exact position and rotation. It
            // starts with whatever Status its prefab has, not this building's current health.
            Instantiate(projectileGallowLevelTwo, transform.position, transform.rotation);
            // Unity removes the object at the end of the current frame, after the replacement has
            // already been spawned.
            GameObject.Destroy(gameObject);
        } else {
            NotEnoughMoney();
        }
    }
    /// <summary>
    /// Same sequence as the level two upgrade, but it costs 10 gold and spawns the level three
    /// prefab.
    /// </summary>
    public virtual void UpgradeGallowToLevelThree() {
        if (((Status)player.GetComponent(typeof(Status))).gold >= 10) {
            ((Status)player.GetComponent(typeof(Status))).gold -= 10;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            Vector3 spawnPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 spawnPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 spawnPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, spawnPosition, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition2, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition3, transform.rotation);
            Instantiate(projectileGallowLevelThree, transform.position, transform.rotation);
            GameObject.Destroy(gameObject);
        } else {
            NotEnoughMoney();
        }
    }
    /// <summary>
    /// Costs the same 10 gold as the level three upgrade and spawns the level four prefab.
    /// </summary>
    public virtual void UpgradeGallowToLevelFour() {
        if (((Status)player.GetComponent(typeof(Status))).gold >= 10) {
            ((Status)player.GetComponent(typeof(Status))).gold -= 10;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            Vector3 spawnPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 spawnPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 spawnPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, spawnPosition, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition2, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition3, transform.rotation);
            Instantiate(projectileGallowLevelFour, transform.position, transform.rotation);
            GameObject.Destroy(gameObject);
        } else {
            NotEnoughMoney();
        }
    }
    /// <summary>
    /// The most expensive step, at 12 gold; it spawns the level five prefab.
    /// </summary>
    public virtual void UpgradeGallowToLevelFive() {
        if (((Status)player.GetComponent(typeof(Status))).gold >= 12) {
            ((Status)player.GetComponent(typeof(Status))).gold -= 12;
            ((SelectBuilding)player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            Vector3 spawnPosition = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 spawnPosition2 = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 spawnPosition3 = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, spawnPosition, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition2, transform.rotation);
            Instantiate(projectileUpgradeEffect, spawnPosition3, transform.rotation);
            Instantiate(projectileGallowLevelFive, transform.position, transform.rotation);
            GameObject.Destroy(gameObject);
        } else {
            NotEnoughMoney();
        }
    }
    public virtual void NotEnoughMoney() {
        // Uses the AudioSource on this object through the audio shortcut, at volume 0.6, so the
        // gallow needs an AudioSource component.
        audio.PlayOneShot(youHaveNotEnoughGold, System.Convert.ToSingle(0.6));
    }
    public virtual String GetName() {
        // Unity appends "(Clone)", which is 7 characters, to instantiated objects. For example,
        // "GallowLevel2(Clone)" becomes "GallowLevel2"; other names are returned unchanged.
        return name.EndsWith("(Clone)") ? name.Substring(0, name.Length - 7) : name;
    }
    /// <summary>
    /// Checked in the same order as the OnGUI panels. A name matching none of them falls back to
    /// the level 2 style.
    /// </summary>
    public virtual GUIStyle GetIconBuilding() {
        if (name.Contains("GallowLevel1")) {
            return upgradeToLevel2Style;
        } else if (name.Contains("GallowLevel2")) {
            return upgradeToLevel3Style;
        } else if (name.Contains("GallowLevel3")) {
            return upgradeToLevel4Style;
        } else if (name.Contains("GallowLevel4")) {
            return upgradeToLevel5Style;
        } else {
            return upgradeToLevel2Style;
        }
    }
    public virtual void Main() {
    }
}
