/*
 * Shows an upgrade panel for a goat-style building and swaps the building for a higher-level
 * prefab when the player pays gold. OnGUI draws one of four panels, picked by substrings of the
 * object's name, while canUpgradeGoat is true. Its Upgrade buttons only raise request flags, and
 * Update turns each flag into a call to the matching UpgradeGoatToLevel method. That method takes
 * gold from the player object's Status, spawns effects and the next-level prefab, and destroys
 * this object, or plays a warning sound if gold is short. Update also copies health and income
 * values from components on this object so the level-one panel can show them.
 */
using System;

[Serializable]
public class UpgradeGoat : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// OnGUI draws nothing while this is false. The close and "Can't Up" buttons set it back to
    /// false and also clear the player's SelectBuilding.selectedBuildings.
    /// </summary>
    public bool canUpgradeGoat = false;

    /// <summary>
    /// Panel background, drawn at (1579, 80) with size 341x465 in the 1920x1080 layout that OnGUI
    /// scales to the real screen.
    /// </summary>
    public UnityEngine.Texture2D bookTexture;

    public UnityEngine.GUIStyle closeStyle;

    /// <summary>
    /// These four styles serve as the panel icon. GetIconBuilding picks one from the object's name.
    /// </summary>
    public UnityEngine.GUIStyle upgradeToLevel2Style;
    public UnityEngine.GUIStyle upgradeToLevel3Style;
    public UnityEngine.GUIStyle upgradeToLevel4Style;
    public UnityEngine.GUIStyle upgradeToLevel5Style;

    public UnityEngine.GUIStyle nameStyle;

    public UnityEngine.GUIStyle upgradeStyle;

    public UnityEngine.GUIStyle informationStyle;

    /// <summary>
    /// Frame drawn at 74x74 behind the 64x64 icon label. The icon sits 5 units inside it on every
    /// side: 1634+5 = 1639 and 135+5 = 140.
    /// </summary>
    public UnityEngine.Texture2D iconWindow;

    public UnityEngine.GUIStyle warningStyle;
    public UnityEngine.GUIStyle textStyle;


    /// <summary>
    /// Set in Start by looking up alliancePlayerName. The close buttons and every upgrade method
    /// read its Status and SelectBuilding components, so the lookup must succeed before any of them
    /// run.
    /// </summary>
    public UnityEngine.GameObject player;

    /// <summary>
    /// Prefabs spawned at this object's position and rotation in place of the destroyed object.
    /// Each UpgradeGoatToLevel method uses the prefab with the matching level.
    /// </summary>
    public UnityEngine.GameObject projectileGoatLevelTwo;
    public UnityEngine.GameObject projectileGoatLevelThree;
    public UnityEngine.GameObject projectileGoatLevelFour;
    public UnityEngine.GameObject projectileGoatLevelFive;

    /// <summary>
    /// Spawned three times per successful upgrade, at points 4 units above the building.
    /// </summary>
    public UnityEngine.GameObject projectileUpgradeEffect;

    /// <summary>
    /// These flags are set by the panel buttons and read every Update. Each request is tried once,
    /// in the next Update, and then cleared.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo = false;
    public bool canUpgradeLevelOneToLevelThree = false;
    public bool canUpgradeLevelOneToLevelFour = false;
    public bool canUpgradeLevelOneToLevelFive = false;

    /// <summary>
    /// Played at volume 0.6 by NotEnoughMoney when an upgrade request fails the gold check.
    /// </summary>
    public UnityEngine.AudioClip youHaveNotEnoughGold;

    public string alliancePlayerName;

    /// <summary>
    /// Refreshed from this object's own components on every Update. Only the level-one panel prints
    /// them.
    /// </summary>
    public int healthStatus = 0;
    public int moneyIncStatus = 0;
    public int goldIncStatus = 0;
    public int waveIncStatus = 0;


    /// <summary>
    /// Sets the default lookup name. A serialized value for the field can still replace it before
    /// Start runs.
    /// </summary>
    public UpgradeGoat()
    {
        this.alliancePlayerName = "Player";
    }

    public virtual void Start()
    {
        // The name must match a scene object exactly. Otherwise player stays null and the later
        // GetComponent calls on it fail.
        this.player = UnityEngine.GameObject.Find(this.alliancePlayerName);
    }

    public virtual void Update()
    {
        // Each flag is cleared before its method runs, so a failed gold check gives one warning
        // sound instead of one per frame. Flags are handled before the status copy below. A
        // successful upgrade calls Destroy, but the object stays alive until the end of the frame,
        // so the copy still runs.
        if (this.canUpgradeLevelOneToLevelTwo) {
            this.canUpgradeLevelOneToLevelTwo = false;
            this.UpgradeGoatToLevelTwo();
        }
        if (this.canUpgradeLevelOneToLevelThree) {
            this.canUpgradeLevelOneToLevelThree = false;
            this.UpgradeGoatToLevelThree();
        }
        if (this.canUpgradeLevelOneToLevelFour) {
            this.canUpgradeLevelOneToLevelFour = false;
            this.UpgradeGoatToLevelFour();
        }

        if (this.canUpgradeLevelOneToLevelFive) {
            this.canUpgradeLevelOneToLevelFive = false;
            this.UpgradeGoatToLevelFive();
        }

        // Status and RessourceIncoming are read from this object, not from the player. Both must
        // be attached here, or the member access fails every frame.
        this.healthStatus = ((Status)this.GetComponent(typeof(Status))).health;
        this.goldIncStatus = ((RessourceIncoming)this.GetComponent(typeof(RessourceIncoming))).gold;
        this.moneyIncStatus = ((RessourceIncoming)this.GetComponent(typeof(RessourceIncoming))).money;
        this.waveIncStatus = ((RessourceIncoming)this.GetComponent(typeof(RessourceIncoming))).waveAfterPlayerRecieveRessources;
    }

    public virtual void OnGUI()
    {
        // Builds the layout at a fixed 1920x1080 size and scales it to the screen. At 1280x720
        // both ratios are 0.667, so the panel's left edge at 1579 lands near x = 1053. Width and
        // height scale on their own, so other aspect ratios stretch the panel.
        var nativeWidth = 1920;
        var nativeHeight = 1080;
        var screenWidthRatio = (float)UnityEngine.Screen.width / nativeWidth;
        var screenHeightRatio = (float)UnityEngine.Screen.height / nativeHeight;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(screenWidthRatio, screenHeightRatio, 1.0f));
        if (this.canUpgradeGoat)
        {
            // Level-one panel. It matches names that contain "GoatAnimal" but none of the numbered
            // forms, for example "GoatAnimal(Clone)". It shows live stats, and its only action
            // button closes the panel.
            if (this.name.Contains("GoatAnimal") && !this.name.Contains("GoatAnimal2") && !this.name.Contains("GoatAnimal3") && !this.name.Contains("GoatAnimal4"))
            {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), this.bookTexture);

                // Close button. It hides the panel and clears the player's building selection, so
                // the panel will not be drawn again until canUpgradeGoat is raised once more.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, this.closeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }

                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), this.iconWindow);

                // The icon is drawn as an empty label whose style holds the image. The style comes
                // from GetIconBuilding.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, this.GetIconBuilding());

                // GetName removes any "(Clone)" suffix, so spawned copies show their base prefab
                // name.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), this.GetName(), this.nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Goat", this.informationStyle);
                // These values come from Update's last copy, so they lag the components by at most
                // one frame.
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Health: " + this.healthStatus.ToString(), this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 250, 50, 50), "Gold incoming: " + this.goldIncStatus.ToString(), this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 270, 50, 50), "Money incoming: " + this.moneyIncStatus.ToString(), this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 290, 50, 50), "AW: " + this.waveIncStatus.ToString(), this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "Upgrade:", this.nameStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), string.Empty, this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), string.Empty, this.textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, this.textStyle);

                // Same effect as the close button: hide the panel and clear the selection. No
                // purchase is made.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", this.upgradeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }

            }
            //Level2
            if (this.name.Contains("GoatAnimal2"))
            {
                // Level-two panel, chosen by "GoatAnimal2" in the name. Its Upgrade button leads
                // to UpgradeGoatToLevelThree.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), this.bookTexture);

                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, this.closeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }

                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), this.iconWindow);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, this.GetIconBuilding());

                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), this.GetName(), this.nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Gallow", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", this.nameStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+Health; + Size", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+Radius", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), string.Empty, this.textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, this.textStyle);


                // GUI.Button returns true only during the click event. The flag defers the
                // purchase to the next Update, so spending gold and spawning the prefab happen
                // outside GUI event handling. The panel stays open until that Update runs.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", this.upgradeStyle))
                {
                    this.canUpgradeLevelOneToLevelThree = true;
                }
            }
            //Level 3
            if (this.name.Contains("GoatAnimal3"))
            {
                // Level-three panel, chosen by "GoatAnimal3". Its Upgrade button leads to
                // UpgradeGoatToLevelFour.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), this.bookTexture);

                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, this.closeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }

                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), this.iconWindow);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, this.GetIconBuilding());

                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), this.GetName(), this.nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Gallow", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", this.nameStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "+Health", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), "+Radius", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), string.Empty, this.textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, this.textStyle);


                // Raises the level-four request. Update handles it on the next frame, at a cost of
                // 10 gold.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Upgrade", this.upgradeStyle))
                {
                    this.canUpgradeLevelOneToLevelFour = true;
                }

            }
            //Level 4
            if (this.name.Contains("GoatAnimal4"))
            {
                // Level-four panel, chosen by "GoatAnimal4". It offers no upgrade, and its "Can't
                // Up" button just closes the panel.
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1579, 80, 341, 465), this.bookTexture);

                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1880, 100, 21, 21), string.Empty, this.closeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }

                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(1634, 135, 74, 74), this.iconWindow);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1639, 140, 64, 64), string.Empty, this.GetIconBuilding());

                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 150, 50, 50), this.GetName(), this.nameStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1720, 180, 50, 50), "Information:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 210, 50, 50), "Gallow", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Fear: 5 sec.", this.informationStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 230, 50, 50), "Radius: 5m-5m.", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 280, 50, 50), "Upgrade:", this.nameStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 310, 50, 50), "--------", this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 330, 50, 50), string.Empty, this.informationStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 370, 50, 50), "Additional Informtion:", this.warningStyle);

                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 390, 50, 50), string.Empty, this.textStyle);
                UnityEngine.GUI.Label(new UnityEngine.Rect(1634, 410, 50, 50), string.Empty, this.textStyle);

                // Hides the panel and clears the player's selection, the same as the close button.
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(1620, 460, 257, 51), "Can't Up", this.upgradeStyle))
                {
                    this.canUpgradeGoat = false;
                    ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
                }
            }

        }
    }

    /// <summary>
    /// Costs 5 gold from the player's Status. Every upgrade method follows the same pattern: check
    /// gold, deduct it, clear the selection, spawn three effects and the replacement prefab, then
    /// destroy this object. Only the cost and the prefab differ between them.
    /// </summary>
    public virtual void UpgradeGoatToLevelTwo()
    {
        // With exactly 5 gold the check passes and leaves 0. With 4 gold it falls through to the
        // warning sound, and nothing is changed.
        if (((Status)this.player.GetComponent(typeof(Status))).gold >= 5)
        {
            ((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 5;
            ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            // Three effect points, all 4 units above the base: one straight above it, one offset
            // by (+3, +3) on x and z, and one offset by (-3, -3). The three points form a diagonal
            // line through the building.
            UnityEngine.Vector3 effectSpawnPoint1 = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z);
            UnityEngine.Vector3 effectSpawnPoint2 = new UnityEngine.Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3);
            UnityEngine.Vector3 effectSpawnPoint3 = new UnityEngine.Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z - 3);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint1, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint2, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint3, this.transform.rotation);
            // The new prefab takes this object's exact position and rotation, so the upgraded
            // building sits where the old one stood.
            UnityEngine.Object.Instantiate(this.projectileGoatLevelTwo, this.transform.position, this.transform.rotation);
            // Removing the current object finishes the swap. Any panel state and flags kept on
            // this component go away with it.
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
        else
        {
            // Gold is checked before anything is changed, so a failed request only plays the
            // sound.
            this.NotEnoughMoney();
        }
    }

    /// <summary>
    /// Costs 10 gold and spawns projectileGoatLevelThree. The level-two panel triggers it. For
    /// example, 12 gold leaves 2.
    /// </summary>
    public virtual void UpgradeGoatToLevelThree()
    {
        if (((Status)this.player.GetComponent(typeof(Status))).gold >= 10)
        {
            ((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 10;
            ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 effectSpawnPoint1 = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z);
            UnityEngine.Vector3 effectSpawnPoint2 = new UnityEngine.Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3);
            UnityEngine.Vector3 effectSpawnPoint3 = new UnityEngine.Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z - 3);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint1, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint2, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint3, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileGoatLevelThree, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
        else
        {
            this.NotEnoughMoney();
        }
    }

    /// <summary>
    /// Also costs 10 gold, and spawns projectileGoatLevelFour. The level-three panel triggers it.
    /// </summary>
    public virtual void UpgradeGoatToLevelFour()
    {
        if (((Status)this.player.GetComponent(typeof(Status))).gold >= 10)
        {
            ((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 10;
            ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 effectSpawnPoint1 = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z);
            UnityEngine.Vector3 effectSpawnPoint2 = new UnityEngine.Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3);
            UnityEngine.Vector3 effectSpawnPoint3 = new UnityEngine.Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z - 3);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint1, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint2, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint3, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileGoatLevelFour, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
        else
        {
            this.NotEnoughMoney();
        }
    }

    /// <summary>
    /// Costs 12 gold and spawns projectileGoatLevelFive. It runs only when
    /// canUpgradeLevelOneToLevelFive is raised from outside the panels in this class.
    /// </summary>
    public virtual void UpgradeGoatToLevelFive()
    {
        if (((Status)this.player.GetComponent(typeof(Status))).gold >= 12)
        {
            ((Status)this.player.GetComponent(typeof(Status))).gold = ((Status)this.player.GetComponent(typeof(Status))).gold - 12;
            ((SelectBuilding)this.player.GetComponent(typeof(SelectBuilding))).selectedBuildings = false;
            UnityEngine.Vector3 effectSpawnPoint1 = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + 4, this.transform.position.z);
            UnityEngine.Vector3 effectSpawnPoint2 = new UnityEngine.Vector3(this.transform.position.x + 3, this.transform.position.y + 4, this.transform.position.z + 3);
            UnityEngine.Vector3 effectSpawnPoint3 = new UnityEngine.Vector3(this.transform.position.x - 3, this.transform.position.y + 4, this.transform.position.z - 3);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint1, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint2, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileUpgradeEffect, effectSpawnPoint3, this.transform.rotation);
            UnityEngine.Object.Instantiate(this.projectileGoatLevelFive, this.transform.position, this.transform.rotation);
            UnityEngine.Object.Destroy(this.transform.gameObject);
        }
        else
        {
            this.NotEnoughMoney();
        }
    }

    public virtual void NotEnoughMoney()
    {
        // Uses the audio source on this object, so one must be attached here. PlayOneShot lets
        // repeated warnings overlap instead of restarting.
        this.audio.PlayOneShot(this.youHaveNotEnoughGold, 0.6f);
    }

    public virtual string GetName()
    {
        // Removes the 7-character "(Clone)" suffix that Unity adds to instantiated copies. For
        // example, "GoatAnimal2(Clone)" becomes "GoatAnimal2", and a name without the suffix comes
        // back unchanged.
        return this.name.EndsWith("(Clone)") ? this.name.Substring(0, this.name.Length - 7) : this.name;
    }

    public virtual UnityEngine.GUIStyle GetIconBuilding()
    {
        // The tests run in order: "Pig", then "DoubleTowerLevel2", "DoubleTowerLevel3" and
        // "DoubleTowerLevel4". The first match wins. A name that matches none of them, such as
        // "GoatAnimal3", gets upgradeToLevel2Style, the same as "Pig".
        return this.name.Contains("Pig") ? this.upgradeToLevel2Style : (this.name.Contains("DoubleTowerLevel2") ? this.upgradeToLevel3Style : (this.name.Contains("DoubleTowerLevel3") ? this.upgradeToLevel4Style : (this.name.Contains("DoubleTowerLevel4") ? this.upgradeToLevel5Style : this.upgradeToLevel2Style)));
    }
}
