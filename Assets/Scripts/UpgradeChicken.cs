/*
 * Runs the upgrade panel for a chicken building. When canUpgradeChicken is true, OnGUI draws a
 * book-style panel scaled from a 1920x1080 layout and picks its text by substrings of the
 * GameObject name. An Upgrade click only raises a flag. Update consumes that flag and calls an
 * upgrade method, which charges gold from the player's Status, spawns three effect objects and the
 * next-level prefab where this object stands, then destroys this object. Update also copies health
 * and resource figures from sibling components into fields that OnGUI prints, and Start must
 * resolve `player` before any button or upgrade runs.
 */
using System;
using UnityEngine;
using System.Linq;

[Serializable]
public class UpgradeChicken : MonoBehaviour
{
    /// <summary>
    /// Gates the whole panel in OnGUI. Nothing in this class sets it to true; the close and "Can't
    /// Up" buttons set it back to false.
    /// </summary>
    public bool canUpgradeChicken;

    public Texture2D bookTexture;

    public GUIStyle closeStyle;

    /// <summary>
    /// Panel icon styles. GetIconBuilding returns one of these four for the icon label.
    /// </summary>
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

    /// <summary>
    /// Replacement prefabs. Each is spawned by the upgrade method of the same level, and this
    /// object is destroyed once it has been spawned.
    /// </summary>
    public GameObject projectileChickenLevelTwo;

    public GameObject projectileChickenLevelThree;

    public GameObject projectileChickenLevelFour;

    public GameObject projectileChickenLevelFive;

    public GameObject projectileUpgradeEffect;

    /// <summary>
    /// Request flags read by Update. In this class, OnGUI sets only the level-three and level-four
    /// flags; being public, all four can also be set from the inspector.
    /// </summary>
    public bool canUpgradeLevelOneToLevelTwo;

    public bool canUpgradeLevelOneToLevelThree;

    public bool canUpgradeLevelOneToLevelFour;

    public bool canUpgradeLevelOneToLevelFive;

    public AudioClip youHaveNotEnoughGold;

    /// <summary>
    /// Lookup key for Start. GameObject.Find returns null when no active object has this name, and
    /// every later use of `player` would then throw.
    /// </summary>
    public string alliancePlayerName = "Player";

    /// <summary>
    /// Copies of sibling-component values, refreshed every Update so that OnGUI only reads plain
    /// ints while drawing.
    /// </summary>
    public int healthStatus;

    public int moneyIncStatus;

    public int goldIncStatus;

    public int waveIncStatus;

    public virtual void Start()
    {
        // Find searches only active objects. If the player object is inactive at Start, `player`
        // stays null for the life of this component.
        player = GameObject.Find(alliancePlayerName);
    }

    /// <summary>
    /// Each upgrade flag is set by the panel's Upgrade button and acted on here on the next frame.
    /// Each flag is cleared before it is acted on, so every click is handled exactly once. If gold
    /// is short, the warning sound plays once and nothing else changes.
    /// </summary>
    public virtual void Update()
    {
        if (canUpgradeLevelOneToLevelTwo)
        {
            canUpgradeLevelOneToLevelTwo = false;
            UpgradeChickenToLevelTwo();
        }
        if (canUpgradeLevelOneToLevelThree)
        {
            canUpgradeLevelOneToLevelThree = false;
            UpgradeChickenToLevelThree();
        }
        if (canUpgradeLevelOneToLevelFour)
        {
            canUpgradeLevelOneToLevelFour = false;
            UpgradeChickenToLevelFour();
        }
        if (canUpgradeLevelOneToLevelFive)
        {
            canUpgradeLevelOneToLevelFive = false;
            UpgradeChickenToLevelFive();
        }

        // Requires Status and RessourceIncoming on this same GameObject. GetComponent returns null
        // when a component is missing, so reading its field would throw here every frame.
        healthStatus = this.GetComponent<Status>().health;
        goldIncStatus = this.GetComponent<RessourceIncoming>().gold;
        moneyIncStatus = this.GetComponent<RessourceIncoming>().money;
        waveIncStatus = this.GetComponent<RessourceIncoming>().waveAfterPlayerRecieveRessources;
    }

    public virtual void OnGUI()
    {
        // Reference resolution that all Rect values below are written in. The divisions are float
        // because rx and ry are floats, so they avoid integer truncation. On a 1280x720 screen
        // both factors are about 0.667, so the book Rect(1579, 80, 341, 465) lands near (1053, 53)
        // with a size of about 227x310.
        float rx = 1920;
        float ry = 1080;
        float currentWidthScaleFactor = Screen.width / rx;
        float currentHeightScaleFactor = Screen.height / ry;
        // Sets GUI.matrix on each OnGUI call, so every GUI call after it in this method is drawn
        // with this scaling.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(currentWidthScaleFactor, currentHeightScaleFactor, 1));

        if (canUpgradeChicken == true)
        {
            // The exclusions are needed because Contains("ChickenAnimal") also matches the
            // numbered variants. For example, "ChickenAnimal3(Clone)" fails this test and matches
            // only the ChickenAnimal3 block below.
            if (name.Contains("ChickenAnimal") && !name.Contains("ChickenAnimal2") && !name.Contains("ChickenAnimal3") && !name.Contains("ChickenAnimal4"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

                // The close button clears this panel's flag and also the player's
                // SelectBuilding.selectedBuildings, so both sides agree nothing is selected.
                if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Chicken", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Health: " + healthStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 250, 50, 50), "Gold incoming: " + goldIncStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 270, 50, 50), "Money incoming: " + moneyIncStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 290, 50, 50), "AW: " + waveIncStatus.ToString(), informationStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), string.Empty, informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), string.Empty, textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // The base-tier panel offers no upgrade. Its main button behaves exactly like the
                // close button.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
            // "ChickenAnimal2" cannot also contain "ChickenAnimal3" or "ChickenAnimal4", so at
            // most one of the numbered blocks draws for a given name.
            if (name.Contains("ChickenAnimal2"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

                if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "+Health; + Size", informationStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), string.Empty, textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // GUI.Button returns true only while the click is being handled. The flag it sets
                // is acted on by the next Update, which is also where the gold check happens.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelThree = true;
            }
            if (name.Contains("ChickenAnimal3"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

                if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "+Health", informationStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), "+Radius", informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), string.Empty, textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // The third-tier panel requests level four. The cost check is left to
                // UpgradeChickenToLevelFour.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Upgrade", upgradeStyle))
                    canUpgradeLevelOneToLevelFour = true;
            }
            if (name.Contains("ChickenAnimal4"))
            {
                GUI.DrawTexture(new Rect(1579, 80, 341, 465), bookTexture);

                if (GUI.Button(new Rect(1880, 100, 21, 21), string.Empty, closeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
                GUI.DrawTexture(new Rect(1634, 135, 74, 74), iconWindow);
                GUI.Label(new Rect(1639, 140, 64, 64), string.Empty, GetIconBuilding());
                GUI.Label(new Rect(1720, 150, 50, 50), GetName(), nameStyle);
                GUI.Label(new Rect(1720, 180, 50, 50), "Information:", warningStyle);
                GUI.Label(new Rect(1634, 210, 50, 50), "Gallow", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Fear: 5 sec.", informationStyle);
                GUI.Label(new Rect(1634, 230, 50, 50), "Radius: 5m-5m.", informationStyle);
                GUI.Label(new Rect(1634, 280, 50, 50), "Upgrade:", nameStyle);
                GUI.Label(new Rect(1634, 310, 50, 50), "--------", informationStyle);
                GUI.Label(new Rect(1634, 330, 50, 50), string.Empty, informationStyle);
                GUI.Label(new Rect(1634, 370, 50, 50), "Additional Informtion:", warningStyle);
                GUI.Label(new Rect(1634, 390, 50, 50), string.Empty, textStyle);
                GUI.Label(new Rect(1634, 410, 50, 50), string.Empty, textStyle);
                // Top tier: the button only closes the panel, the same way the close button does.
                if (GUI.Button(new Rect(1620, 460, 257, 51), "Can't Up", upgradeStyle))
                {
                    canUpgradeChicken = false;
                    player.GetComponent<SelectBuilding>().selectedBuildings = false;
                }
            }
        }
    }

    /// <summary>
    /// Costs 5 gold. The comparison is &gt;=, so a player holding exactly 5 can upgrade and is left
    /// with 0. The three effect points sit 4 units above the building, at the centre and at +3/+3
    /// and -3/-3 on x/z. For a building at (10, 0, 20) they are (10, 4, 20), (13, 4, 23) and (7, 4,
    /// 17).
    /// </summary>
    public virtual void UpgradeChickenToLevelTwo()
    {
        if (player.GetComponent<Status>().gold >= 5)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 5;
            // Clears the player's selection before this object goes away.
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 top = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 rightBottom = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 leftBottom = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, top, transform.rotation);
            Instantiate(projectileUpgradeEffect, rightBottom, transform.rotation);
            Instantiate(projectileUpgradeEffect, leftBottom, transform.rotation);
            // The new level appears at exactly this position and rotation. It is a fresh instance,
            // so none of this component's field values carry over to it.
            Instantiate(projectileChickenLevelTwo, transform.position, transform.rotation);
            // Unity defers Destroy until the end of the current frame. The rest of the Update that
            // called this method therefore still runs on this object, including the status reads.
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 10 gold. It is reached from the ChickenAnimal2 panel and spawns
    /// projectileChickenLevelThree.
    /// </summary>
    public virtual void UpgradeChickenToLevelThree()
    {
        if (player.GetComponent<Status>().gold >= 10)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 top = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 rightBottom = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 leftBottom = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, top, transform.rotation);
            Instantiate(projectileUpgradeEffect, rightBottom, transform.rotation);
            Instantiate(projectileUpgradeEffect, leftBottom, transform.rotation);
            Instantiate(projectileChickenLevelThree, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Also costs 10 gold, the same as level three. It is reached from the ChickenAnimal3 panel.
    /// </summary>
    public virtual void UpgradeChickenToLevelFour()
    {
        if (player.GetComponent<Status>().gold >= 10)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 10;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 top = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 rightBottom = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 leftBottom = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, top, transform.rotation);
            Instantiate(projectileUpgradeEffect, rightBottom, transform.rotation);
            Instantiate(projectileUpgradeEffect, leftBottom, transform.rotation);
            Instantiate(projectileChickenLevelFour, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Costs 12 gold. With 11 gold the check fails and NotEnoughMoney plays the clip, while gold,
    /// selection and this object stay unchanged.
    /// </summary>
    public virtual void UpgradeChickenToLevelFive()
    {
        if (player.GetComponent<Status>().gold >= 12)
        {
            player.GetComponent<Status>().gold = player.GetComponent<Status>().gold - 12;
            player.GetComponent<SelectBuilding>().selectedBuildings = false;
            Vector3 top = new Vector3(transform.position.x, transform.position.y + 4, transform.position.z);
            Vector3 rightBottom = new Vector3(transform.position.x + 3, transform.position.y + 4, transform.position.z + 3);
            Vector3 leftBottom = new Vector3(transform.position.x - 3, transform.position.y + 4, transform.position.z - 3);
            Instantiate(projectileUpgradeEffect, top, transform.rotation);
            Instantiate(projectileUpgradeEffect, rightBottom, transform.rotation);
            Instantiate(projectileUpgradeEffect, leftBottom, transform.rotation);
            Instantiate(projectileChickenLevelFive, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        else
            NotEnoughMoney();
    }

    /// <summary>
    /// Needs an AudioSource on this GameObject and plays at 0.6 volume. PlayOneShot layers each
    /// call over any clip still playing.
    /// </summary>
    public virtual void NotEnoughMoney()
    {
        GetComponent<AudioSource>().PlayOneShot(youHaveNotEnoughGold, 0.6f);
    }

    /// <summary>
    /// Removes the "(Clone)" suffix that Unity adds to instantiated copies, so an upgraded building
    /// shows a clean name. For example, "ChickenAnimal3(Clone)" becomes "ChickenAnimal3" by cutting
    /// 7 characters. Names without the suffix are returned as they are.
    /// </summary>
    public virtual string GetName()
    {
        if (!name.EndsWith("(Clone)"))
            return name;
        else
            return name.Substring(0, name.Length - "(Clone)".Length);
    }

    /// <summary>
    /// The checks run in order and the first match wins. Any name containing "Chicken" returns
    /// upgradeToLevel2Style before the DoubleTower checks are reached, and the final fallback
    /// returns that same style.
    /// </summary>
    public virtual GUIStyle GetIconBuilding()
    {
        if (name.Contains("Chicken"))
            return upgradeToLevel2Style;
        else if (name.Contains("DoubleTowerLevel2"))
            return upgradeToLevel3Style;
        else if (name.Contains("DoubleTowerLevel3"))
            return upgradeToLevel4Style;
        else if (name.Contains("DoubleTowerLevel4"))
            return upgradeToLevel5Style;
        else
            return upgradeToLevel2Style;
    }

    public virtual void Main()
    {
    }
}
