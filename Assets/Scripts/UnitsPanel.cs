/*
 * Runs a unit-and-trap purchase panel. OnGUI draws a left menu of icon buttons scaled from a
 * 1920x1080 layout, and clicking an icon opens a shared detail popup whose buy button arms a
 * placement flag. Update then waits for a left click while a flag is armed and raycasts from the
 * main camera through the mouse. If the hit lies at height zero and gold suffices, it spawns the
 * matching prefab plus an optional summon effect and subtracts the cost. Each item uses a pair of
 * flags, one for its open popup and one for its armed placement, and the panel reads and writes
 * Status and HealthBar components on this GameObject.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class UnitsPanel : MonoBehaviour
{
    /// <summary>
    /// Icon textures for the left menu buttons and popup parts, set in the Inspector. b_menu_buy is
    /// the popup background, and b_buy and b_cancel are its two small buttons.
    /// </summary>
    public Texture2D b_ArcherOrc;

    public Texture2D b_WarlordOrc;

    public Texture2D b_WarriorOrc;

    public Texture2D b_ForestKeeper;

    public Texture2D b_FireTrap;

    public Texture2D b_ColdTrap;

    public Texture2D b_LightningTrap;

    public Texture2D b_buy;

    public Texture2D b_cancel;

    public Texture2D b_menu_buy;

    public Texture2D b_ogr;

    public Texture2D b_crossmark;

    public Texture2D b_fence;

    public Texture2D scroll;

    /// <summary>
    /// Text shown in the popup label. Each open popup writes its own text here before drawing,
    /// except the archer popup. That one writes only when level is at least 1 and an object named
    /// B_MainHome exists, and otherwise keeps whatever text an earlier popup left in the field.
    /// </summary>
    public string textCow;

    public GUIStyle buildStyle;

    /// <summary>
    /// These timers are zeroed when a popup opens in OnGUI, but Update in this class advances none
    /// of them.
    /// </summary>
    public float buyCancelTimeCow;

    public float buyCancelTimeChicken;

    public float buyCancelTimePig;

    public float buyCancelTimeGoat;

    public float buyCancelTimeSheep;

    public float buyCancelTimeFence;

    public float buyCancelTimeOgr;

    public float upgradeCancelTimeHome;

    public GUIStyle settingsStyle;

    public GUIStyle ressourceStyle;

    public Texture2D unitsIcon;

    public Texture2D buildingsIcon;

    public bool textBoolean;

    /// <summary>
    /// Flags come in pairs. The ...Boolean member marks that item's popup as open in OnGUI, and the
    /// ...Buy member (buyArcher for the archer) arms placement, which Update consumes on a later
    /// valid left click.
    /// </summary>
    public bool orcWarriorBoolean;

    public bool orcWarriorBuy;

    public bool orcWarlordBoolean;

    public bool orcWarlordBuy;

    public bool orcArcherBoolean;

    public bool buyArcher;

    public bool forestKeeperBoolean;

    public bool forestKeeperBuy;

    public bool fireTrapBoolean;

    public bool fireTrapBuy;

    public bool coldTrapBoolean;

    public bool coldTrapBuy;

    public bool lightningBuy;

    public bool lightningBoolean;

    public bool pigBuy;

    public bool sheepBuy;

    public bool goatBuy;

    public bool fenceBoolean;

    public bool fenceBuy;

    public bool ogrBoolean;

    public bool ogrBuy;

    public Transform projectileTroll;

    public bool orcBoolean;

    public bool orcBuy;

    public Transform projectileOrc;

    public float buyCancelTimeTroll;

    public float buyCancelTimeOrc;

    /// <summary>
    /// Gates all drawing in OnGUI. The units icon button clears it and sets
    /// HealthBar.canSeeNormalLeftPanel, so these two flags together decide which left panel shows.
    /// </summary>
    public bool canSeeUnitsLeftPanel;

    public Texture2D leftMenu;
    /// <summary>
    /// Prefabs that Update spawns at the ray hit point, one per placeable item, with identity
    /// rotation.
    /// </summary>
    public Transform projectileArcher;
    public Transform projectileForestKeeper;
    public Transform projectileOrcWarlord;
    public Transform projectileOrcWarrior;
    public Transform projectileFireTrap;
    public Transform projectileColdTrap;
    public Transform projectileLightningTrap;

    /// <summary>
    /// Popup lifetimes in seconds, advanced by Update only while the matching popup flag is true.
    /// Once one passes 10, the popup closes and the timer returns to 0. Closing a popup any other
    /// way leaves its timer where it was, so a popup cancelled at 7 s and reopened closes after
    /// about 3 s more.
    /// </summary>
    public float buyCancelTimeArcherOrc;

    public float buyCancelTimeForestKeeper;

    public float buyCancelTimeOrcWarrior;

    public float buyCancelTimeOrcWarlord;

    public float buyCancelTimeFireTrap;

    public float buyCancelTimeColdTrap;

    public float buyCancelTimeLightningTrap;
    /// <summary>
    /// Optional effect spawned at the placement point before the unit. Update checks
    /// summonCharEffect first, so leaving it empty only skips the effect. Traps also spawn
    /// summonCharEffect, and Update never instantiates summonTrapCharEffect.
    /// </summary>
    public GameObject summonTrapCharEffect;
    public GameObject summonCharEffect;
    public virtual void Start()
    {
    }

    /// <summary>
    /// Unity runs Update before OnGUI in a frame, so a flag armed by a popup's buy button is first
    /// acted on in a later frame, on a fresh left press.
    /// </summary>
    public virtual void Update()
    {
        // While any of the seven placements is armed, spell casting on this GameObject's HealthBar
        // is switched off. This class only clears canCastSpell and never sets it back to true. The
        // cast assumes a HealthBar component is present.
        if (buyArcher || orcWarriorBuy || orcWarlordBuy || forestKeeperBuy || fireTrapBuy || coldTrapBuy || lightningBuy)
        {
            ((HealthBar)gameObject.GetComponent(typeof(HealthBar))).canCastSpell = false;
        }
        // One ray from the main camera through the cursor serves every placement check below, and
        // each successful Physics.Raycast overwrites hit. The checks are independent, so if
        // several flags are armed at once, a single click runs each one whose conditions hold, all
        // at the same point.
        RaycastHit hit =default(RaycastHit);
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Archer placement needs the armed flag, a left press this frame, at least 100 gold on the
        // object named Player, and a ray hit, tested in that order so the raycast is skipped when
        // gold is short. Gold is read from Player's Status but subtracted from this GameObject's
        // Status; these are the same component only when this script sits on Player. With too
        // little gold the flag stays armed and the next click tries again.
        if (buyArcher && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 100 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            // Only a hit at exactly height zero counts as ground. Any other hit disarms the flag
            // and closes the popup without charging, so the player must reopen it from the menu.
            if (hit.point.y == 0)
            {
                // Relies on Unity's implicit bool conversion, which is false for an unassigned or
                // destroyed object.
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                // The unit spawns first, then both flags clear and 100 gold is taken, so 250 gold
                // leaves 150.
                Instantiate(projectileArcher, hit.point, Quaternion.identity);
                buyArcher = false;
                orcArcherBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 100;
            }
            else
            {
                buyArcher = false;
                orcArcherBoolean = false;
            }
        }
        // Archer popup timer. At 60 frames per second the sum first exceeds 10 after roughly 600
        // frames, which closes the popup.
        if (orcArcherBoolean)
        {
            buyCancelTimeArcherOrc += Time.deltaTime;
            if (!(buyCancelTimeArcherOrc <= 10))
            {
                orcArcherBoolean = false;
                buyCancelTimeArcherOrc = 0;
            }
        }
        // Warrior placement follows the same sequence as the archer, with 100 gold checked and 100
        // subtracted.
        if (orcWarriorBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 100 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileOrcWarrior, hit.point, Quaternion.identity);
                orcWarriorBuy = false;
                orcWarriorBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 100;
            }
            else
            {
                orcWarriorBuy = false;
                orcWarriorBoolean = false;
            }
        }
        if (orcWarriorBoolean)
        {
            buyCancelTimeOrcWarrior += Time.deltaTime;
            if (!(buyCancelTimeOrcWarrior <= 10))
            {
                orcWarriorBoolean = false;
                buyCancelTimeOrcWarrior = 0;
            }
        }
        // Warlord placement checks and subtracts 30 gold, so 45 gold leaves 15.
        if (orcWarlordBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 30 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileOrcWarlord, hit.point, Quaternion.identity);
                orcWarlordBuy = false;
                orcWarlordBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 30;
            }
            else
            {
                orcWarlordBuy = false;
                orcWarlordBoolean = false;
            }
        }
        if (orcWarlordBoolean)
        {
            buyCancelTimeOrcWarlord += Time.deltaTime;
            if (!(buyCancelTimeOrcWarlord <= 10))
            {
                orcWarlordBoolean = false;
                buyCancelTimeOrcWarlord = 0;
            }
        }
        // Forest keeper placement also needs level 1 or higher on this GameObject's Status. It
        // checks for 60 gold but subtracts 40, so 60 gold leaves 20, while 59 gold leaves the flag
        // armed and spawns nothing.
        if (forestKeeperBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 60 && ((Status)GetComponent(typeof(Status))).level >= 1 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileForestKeeper, hit.point, Quaternion.identity);
                forestKeeperBuy = false;
                forestKeeperBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 40;
            }
            else
            {
                forestKeeperBuy = false;
                forestKeeperBoolean = false;
            }
        }
        if (forestKeeperBoolean)
        {
            buyCancelTimeForestKeeper += Time.deltaTime;
            if (!(buyCancelTimeForestKeeper <= 10))
            {
                forestKeeperBoolean = false;
                buyCancelTimeForestKeeper = 0;
            }
        }
        // Fire trap uses the forest keeper's rules: level 1 and 60 gold to place, 40 gold taken.
        if (fireTrapBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 60 && ((Status)GetComponent(typeof(Status))).level >= 1 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileFireTrap, hit.point, Quaternion.identity);
                fireTrapBuy = false;
                fireTrapBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 40;
            }
            else
            {
                fireTrapBuy = false;
                fireTrapBoolean = false;
            }
        }
        if (fireTrapBoolean)
        {
            buyCancelTimeFireTrap += Time.deltaTime;
            if (!(buyCancelTimeFireTrap <= 10))
            {
                fireTrapBoolean = false;
                buyCancelTimeFireTrap = 0;
            }
        }
        // Cold trap uses the same level 1, 60 gold check, 40 gold charge rule.
        if (coldTrapBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 60 && ((Status)GetComponent(typeof(Status))).level >= 1 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileColdTrap, hit.point, Quaternion.identity);
                coldTrapBuy = false;
                coldTrapBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 40;
            }
            else
            {
                coldTrapBuy = false;
                coldTrapBoolean = false;
            }
        }
        if (coldTrapBoolean)
        {
            buyCancelTimeColdTrap += Time.deltaTime;
            if (!(buyCancelTimeColdTrap <= 10))
            {
                coldTrapBoolean = false;
                buyCancelTimeColdTrap = 0;
            }
        }
        // Lightning trap uses the same level 1, 60 gold check, 40 gold charge rule.
        if (lightningBuy && Input.GetMouseButtonDown(0) && ((Status)GameObject.Find("Player").GetComponent(typeof(Status))).gold >= 60 && ((Status)GetComponent(typeof(Status))).level >= 1 && Physics.Raycast(ray, out hit, float.PositiveInfinity))
        {
            if (hit.point.y == 0)
            {
                if (summonCharEffect)
                {
                    Instantiate(summonCharEffect, hit.point, Quaternion.identity);
                }
                Instantiate(projectileLightningTrap, hit.point, Quaternion.identity);
                lightningBuy = false;
                lightningBoolean = false;
                ((Status)GetComponent(typeof(Status))).gold = ((Status)GetComponent(typeof(Status))).gold - 40;
            }
            else
            {
                lightningBuy = false;
                lightningBoolean = false;
            }
        }
        // This is the last timer. The fence, ogr and crossmark popups get no timer here, so they
        // stay open until cancelled or replaced by another popup.
        if (lightningBoolean)
        {
            buyCancelTimeLightningTrap += Time.deltaTime;
            if (!(buyCancelTimeLightningTrap <= 10))
            {
                lightningBoolean = false;
                buyCancelTimeLightningTrap = 0;
            }
        }
    }

    /// <summary>
    /// Unity may call this several times per frame, once per GUI event. GUI.Button returns true
    /// only during the event that completes a click, so each flag change below happens once per
    /// click, but the open-popup blocks run on every event.
    /// </summary>
    public virtual void OnGUI()
    {
        // The layout uses a fixed 1920x1080 reference and scales each axis separately. At 1280x720
        // both scales are 0.6667, so the menu rect (10,140,200,740) lands at about
        // (6.7,93.3,133.3,493.3), and a 4:3 screen stretches it unevenly. Screen.width is divided
        // by a float, so the result is not truncated.
        float width = 1920;
        float height = 1080;
        float hScale = Screen.width / width;
        float vScale = Screen.height / height;
        // The matrix applies to every GUI call after it in this pass, so all rects below are given
        // in reference pixels.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(hScale, vScale, 1));
        // When this is false nothing is drawn or clickable, including the button that hands
        // control back to the normal panel.
        if (canSeeUnitsLeftPanel)
        {
            GUI.DrawTexture(new Rect(10, 140, 200, 740), leftMenu);
            // Each icon button only opens its popup, and the matching block right after it closes
            // the others. The blocks run in order, so clicking a later icon closes an earlier
            // popup in the same pass after that popup has already been drawn once.
            if (GUI.Button(new Rect(40, 224, 54, 54), b_ArcherOrc, settingsStyle))
            {
                orcArcherBoolean = true;
            }
            // While open, this block runs on every GUI event. It clears the other popup flags,
            // zeroes the listed timers, and draws the shared popup at (220,210).
            if (orcArcherBoolean)
            {
                orcWarlordBoolean = false;
                coldTrapBoolean = false;
                fireTrapBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                orcBoolean = false;
                ogrBoolean = false;
                orcWarriorBoolean = false;
                forestKeeperBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeCow = 0;
                // The level check and the lookup of B_MainHome by name repeat on every event. When
                // either fails, the label shows the previous text.
                if (((Status)GetComponent(typeof(Status))).level >= 1 && GameObject.Find("B_MainHome"))
                {
                    textCow = "Upgrade Level 6! \n Cost: 100gold \n \n +20 HP";
                }
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                // GUI.Button is evaluated before !buyArcher, so the button is drawn even when
                // placement is already armed. A click then just leaves the flag set.
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !buyArcher)
                {
                    buyArcher = true;
                }
                // Cancel closes the popup only. buyArcher stays armed if it was set, so a later
                // ground click can still place the archer and charge for it.
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    orcArcherBoolean = false;
                }
            }
            // The warrior popup works like the archer's, but always writes its fixed label text.
            // Update charges 100 gold for this one.
            if (GUI.Button(new Rect(120, 224, 54, 54), b_WarriorOrc, settingsStyle))
            {
                orcWarriorBoolean = true;
            }
            if (orcWarriorBoolean)
            {
                orcWarlordBoolean = false;
                coldTrapBoolean = false;
                fireTrapBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                orcBoolean = false;
                ogrBoolean = false;
                forestKeeperBoolean = false;
                orcArcherBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeOrc = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Cow! \n Cost: 100gold \n \n +1 Gold (2 Min)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !orcWarriorBuy)
                {
                    orcWarriorBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    orcWarriorBoolean = false;
                }
            }
            // Warlord popup. Update charges 30 gold when it is placed.
            if (GUI.Button(new Rect(40, 298, 54, 54), b_WarlordOrc, settingsStyle))
            {
                orcWarlordBoolean = true;
            }
            if (orcWarlordBoolean)
            {
                orcWarriorBoolean = false;
                coldTrapBoolean = false;
                fireTrapBoolean = false;
                lightningBoolean = false;
                orcBoolean = false;
                fenceBoolean = false;
                ogrBoolean = false;
                orcArcherBoolean = false;
                forestKeeperBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeOrc = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Chicken! \n Cost: 30gold \n \n +1 Gold (25 Sek)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !orcWarlordBuy)
                {
                    orcWarlordBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    orcWarlordBoolean = false;
                }
            }
            // Forest keeper popup. Placement in Update also requires level 1.
            if (GUI.Button(new Rect(120, 298, 54, 54), b_ForestKeeper, settingsStyle))
            {
                forestKeeperBoolean = true;
            }
            if (forestKeeperBoolean)
            {
                orcWarriorBoolean = false;
                coldTrapBoolean = false;
                fireTrapBoolean = false;
                lightningBoolean = false;
                orcWarlordBoolean = false;
                fenceBoolean = false;
                orcBoolean = false;
                ogrBoolean = false;
                orcArcherBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOrc = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeChicken = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Troll! \n Cost: 30gold \n \n +1 Gold (25 Sek)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !forestKeeperBuy)
                {
                    forestKeeperBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    forestKeeperBoolean = false;
                }
            }
            // Fire trap popup. Placement in Update requires level 1.
            if (GUI.Button(new Rect(120, 372, 54, 54), b_FireTrap, settingsStyle))
            {
                fireTrapBoolean = true;
            }
            if (fireTrapBoolean)
            {
                orcWarriorBoolean = false;
                coldTrapBoolean = false;
                orcWarlordBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                ogrBoolean = false;
                orcBoolean = false;
                forestKeeperBoolean = false;
                orcArcherBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeOrc = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Goat! \n Cost: 40gold \n \n +1 Gold (25 Sek)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !fireTrapBuy)
                {
                    fireTrapBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    fireTrapBoolean = false;
                }
            }
            // Cold trap popup. Placement in Update requires level 1.
            if (GUI.Button(new Rect(120, 446, 54, 54), b_ColdTrap, settingsStyle))
            {
                coldTrapBoolean = true;
            }
            if (coldTrapBoolean)
            {
                orcWarriorBoolean = false;
                orcWarlordBoolean = false;
                fireTrapBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                ogrBoolean = false;
                orcArcherBoolean = false;
                orcBoolean = false;
                forestKeeperBoolean = false;
                buyCancelTimeSheep = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOrc = 0;
                buyCancelTimeOgr = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Pig! \n Cost: 50gold \n \n +1 Gold (25 Sek)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                // Unlike the other popups, buy and cancel sit in an if/else, and both use
                // settingsStyle. During the event where buy fires, the cancel button is not drawn.
                // In every other event buy returns false, so cancel is drawn normally.
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy, settingsStyle))
                {
                    if (!coldTrapBuy)
                    {
                        coldTrapBuy = true;
                    }
                }
                else
                {
                    if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel, settingsStyle))
                    {
                        coldTrapBoolean = false;
                    }
                }
            }
            // Lightning trap popup. Its placement flag is lightningBuy.
            if (GUI.Button(new Rect(120, 520, 54, 54), b_LightningTrap, settingsStyle))
            {
                lightningBoolean = true;
            }
            if (lightningBoolean)
            {
                orcWarriorBoolean = false;
                orcWarlordBoolean = false;
                fireTrapBoolean = false;
                coldTrapBoolean = false;
                fenceBoolean = false;
                ogrBoolean = false;
                orcArcherBoolean = false;
                forestKeeperBoolean = false;
                orcBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                buyCancelTimeOrc = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Sheep! \n Cost: 100gold \n \n +2 Gold (25 Sek)";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !lightningBuy)
                {
                    lightningBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    lightningBoolean = false;
                }
            }
            // Fence popup. Update in this class reads none of fenceBuy, ogrBuy or orcBuy and runs
            // no timer for these three popups.
            if (GUI.Button(new Rect(40, 446, 54, 54), b_fence, settingsStyle))
            {
                fenceBoolean = true;
            }
            if (fenceBoolean)
            {
                orcWarriorBoolean = false;
                orcWarlordBoolean = false;
                fireTrapBoolean = false;
                coldTrapBoolean = false;
                lightningBoolean = false;
                ogrBoolean = false;
                orcArcherBoolean = false;
                forestKeeperBoolean = false;
                orcBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeOrc = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeOgr = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Fence! \n Cost: 60gold \n  \n Horizontal  ";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy) && !fenceBuy)
                {
                    fenceBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel))
                {
                    fenceBoolean = false;
                }
            }
            // Ogr popup. Its buy and cancel buttons use settingsStyle, unlike most other popups.
            if (GUI.Button(new Rect(40, 372, 54, 54), b_ogr, settingsStyle))
            {
                ogrBoolean = true;
            }
            if (ogrBoolean)
            {
                orcWarriorBoolean = false;
                orcWarlordBoolean = false;
                fireTrapBoolean = false;
                coldTrapBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                orcArcherBoolean = false;
                forestKeeperBoolean = false;
                orcBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeOrc = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Ogr! \n Cost: 60gold \n Detect Range 5 \n Attack 30";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy, settingsStyle) && !ogrBuy)
                {
                    ogrBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel, settingsStyle))
                {
                    ogrBoolean = false;
                }
            }
            // The crossmark icon opens the orcBoolean popup, which shows the same label text as
            // the ogr popup and arms orcBuy.
            if (GUI.Button(new Rect(40, 520, 54, 54), b_crossmark, settingsStyle))
            {
                orcBoolean = true;
            }
            if (orcBoolean)
            {
                orcWarriorBoolean = false;
                orcWarlordBoolean = false;
                fireTrapBoolean = false;
                coldTrapBoolean = false;
                lightningBoolean = false;
                fenceBoolean = false;
                orcArcherBoolean = false;
                ogrBoolean = false;
                forestKeeperBoolean = false;
                buyCancelTimePig = 0;
                buyCancelTimeGoat = 0;
                buyCancelTimeChicken = 0;
                buyCancelTimeCow = 0;
                buyCancelTimeSheep = 0;
                buyCancelTimeTroll = 0;
                buyCancelTimeFence = 0;
                buyCancelTimeOgr = 0;
                upgradeCancelTimeHome = 0;
                textCow = "Buy Ogr! \n Cost: 60gold \n Detect Range 5 \n Attack 30";
                GUI.DrawTexture(new Rect(220, 210, 220, 280), b_menu_buy);
                GUI.Label(new Rect(240, 250, 180, 180), textCow, buildStyle);
                if (GUI.Button(new Rect(240, 430, 32, 32), b_buy, settingsStyle) && !orcBuy)
                {
                    orcBuy = true;
                }
                if (GUI.Button(new Rect(400, 430, 32, 32), b_cancel, settingsStyle))
                {
                    orcBoolean = false;
                }
            }
            // The buildings icon is drawn, but its click result is discarded, so pressing it
            // changes nothing here.
            GUI.Button(new Rect(40, 594, 54, 54), buildingsIcon, settingsStyle);
            // The units icon hides this panel and sets canSeeNormalLeftPanel on this GameObject's
            // HealthBar so the normal left panel takes over. The outer block stops running from
            // the next GUI event.
            if (GUI.Button(new Rect(120, 594, 54, 54), unitsIcon, settingsStyle))
            {
                canSeeUnitsLeftPanel = false;
                ((HealthBar)gameObject.GetComponent(typeof(HealthBar))).canSeeNormalLeftPanel = true;
            }
        }
    }

    public virtual void Main()
    {
    }

    public UnitsPanel() { }
}
