/*
 * Replaces dead bodies tagged with prisonersPlayerName by per-type prefabs, and every ten seconds
 * may convert living tagged prisoners into per-type betrayer prefabs. Update refreshes
 * prisonPosition from the first child. While prisonersCounterEngaged is above zero, Update then
 * calls FindPrisoner and Betrayer in that order each frame. FindPrisoner picks a spawn offset from
 * the digit in this object's name and from prisonersCounterEngaged. Betrayer uses convertingTimer
 * and a random roll from Converting, and lowers prisonersCounterEngaged once per conversion. Both
 * methods search the whole scene by tag and tell unit types apart by substrings of object names,
 * so the first matching substring decides the prefab.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

using Boo.Lang;

[Serializable]
public class Prison : MonoBehaviour
{
    /// <summary>
    /// Set to 1 by the constructor; it is serialized, so a value stored in the scene or prefab
    /// replaces that default.
    /// </summary>
    public int prisonersCounter;
    /// <summary>
    /// World position of the first child transform, refreshed in Start and again every Update; the
    /// scans below do not use it to limit which bodies they process.
    /// </summary>
    public Vector3 prisonPosition;
    /// <summary>
    /// Picks the spawn slot in FindPrisoner (1, 2 or 3) and gates all per-frame work, since Update
    /// calls FindPrisoner and Betrayer only while it is above zero. Betrayer subtracts one per
    /// conversion, and nothing in this class raises it.
    /// </summary>
    public int prisonersCounterEngaged;
    /// <summary>
    /// Prefab spawned in place of a dead Ogr body; each of the following non-Betrayer fields plays
    /// the same role for its own unit type.
    /// </summary>
    public GameObject ogrProjectile;
    public GameObject archerProjectile;
    public GameObject trollProjectile;
    public GameObject invisiblusProjectile;
    public GameObject orcProjectile;
    public GameObject warlordProjectile;
    public GameObject darkTorturerProjectile;
    /// <summary>
    /// Betrayer prefabs: Betrayer spawns one of these in place of a living prisoner whose name
    /// holds the matching type word, then appends "Betrayer" to the clone's name.
    /// </summary>
    public GameObject ogrBetrayerProjectile;
    public GameObject trollBetrayerProjectile;
    public GameObject orcBetrayerProjectile;
    public GameObject archerBetrayerProjectile;
    public GameObject warlordBetrayerProjectile;
    public GameObject invisiblusBetrayerProjectile;
    public GameObject darkTorturerBetrayerProjectile;
    /// <summary>
    /// Seconds accumulated by Betrayer since its last scan. It advances only on frames where
    /// Betrayer runs, so it pauses while prisonersCounterEngaged is zero or less. It is reset to 0
    /// when a scan fires.
    /// </summary>
    public float convertingTimer;
    /// <summary>
    /// Tag passed to GameObject.FindGameObjectsWithTag by both scans, so it must name a tag defined
    /// in the project, or Unity throws; every object carrying it is treated as a prisoner or a
    /// body.
    /// </summary>
    public string prisonersPlayerName;
    /// <summary>
    /// Unity applies serialized values after the constructor runs, so these two assignments are
    /// only defaults for fields that the scene or prefab does not override.
    /// </summary>
    public Prison()
    {
        this.prisonersCounter = 1;
        this.prisonersPlayerName = "Prisoner";
    }

    public virtual void Start()
    {
        // GetChild(0) needs at least one child transform; without one Unity throws here, and again
        // on every Update.
        this.prisonPosition = this.transform.GetChild(0).transform.position;
    }

    public virtual void Update()
    {
        // Refreshed every frame so the value follows the child if it moves, even while no
        // prisoners are engaged.
        this.prisonPosition = this.transform.GetChild(0).transform.position;
        // At zero or below, both scans stop and convertingTimer stops advancing until something
        // outside this class raises the counter again.
        if (this.prisonersCounterEngaged > 0)
        {
            // FindPrisoner runs before Betrayer in the same frame. Object.Destroy takes effect
            // only at the end of the frame, so bodies replaced by FindPrisoner still exist when
            // Betrayer searches. Their names still contain "Dead", though, so Betrayer skips them.
            FindPrisoner();
            Betrayer();
        }
    }

    /// <summary>
    /// Replaces each dead body with its type's prefab and then destroys the body. A dead body here
    /// is a tagged object whose name contains "Dead" and a unit type word but not "Alliance". The
    /// spawn offset depends on which digit this object's name holds and, for "2" and "3", on
    /// prisonersCounterEngaged. A body whose case has no matching branch stays in place and is
    /// checked again next frame.
    /// </summary>
    public virtual void FindPrisoner()
    {
        GameObject[] prisoners = null;
        // Searches the whole scene, not just the area around this prison, so every Prison with
        // prisonersCounterEngaged above zero processes every tagged body. With no tagged objects
        // the array is empty and the loop does nothing.
        prisoners = GameObject.FindGameObjectsWithTag(prisonersPlayerName);
        if (prisoners == null)
            return;
        {
            // The array is a snapshot taken by the search, so destroying bodies inside the loop
            // does not change its length or skip entries.
            GameObject[] prisonersArray = prisoners;
            int prisonerIndex = 0;
            int prisonerCount = prisonersArray.Length;
            for (; prisonerIndex < prisonerCount; prisonerIndex++)
            {
                GameObject prisonersLooping = prisonersArray[prisonerIndex];
                // Digits are tested in the order "1", "2", "3", so a name holding several digits,
                // such as "Prison12", takes the "1" branch. A name holding none of them makes this
                // method do nothing for any body.
                if (this.name.Contains("1"))
                {
                    // Type words are tested in the order Ogr, Troll, Orc, Archer, Invisiblus,
                    // Warlord, DarkTorturer, and testing stops at the first match, so a name
                    // holding two type words uses the earlier one. "Alliance" anywhere in the name
                    // excludes the body from every branch.
                    if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Ogr") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        // Case "1" has a single slot for any prisonersCounterEngaged value: the
                        // prefab appears one unit above the body with the body's rotation.
                        // Example: a body at (4, 0, 2) spawns at (4, 1, 2).
                        Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, prisonersLooping.transform.rotation);
                        // The body is destroyed after the spawn, so it is not matched again on
                        // later frames.
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Troll") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(trollProjectile, trollFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Orc") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        // Orc is reached only when the name holds neither Ogr nor Troll; this and
                        // the remaining cases repeat the one-unit-up rule with their own prefab.
                        Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(orcProjectile, orcFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Archer") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(archerProjectile, archerFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Invisiblus") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Warlord") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("DarkTorturer") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        // Last type tested; a dead body matching none of the seven type words is
                        // left untouched by every branch.
                        Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                        UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, prisonersLooping.transform.rotation);
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }
                }
                else
                    if (this.name.Contains("2"))
                {
                    // Case "2" offers two slots beside the body, and prisonersCounterEngaged
                    // chooses between them.
                    if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Ogr") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        // Counter values other than 1 or 2 spawn nothing and keep the body, so it
                        // is tested again every frame until the counter becomes 1 or 2 or drops to
                        // zero.
                        if (this.prisonersCounterEngaged == 1)
                        {
                            // Slot 1 is half a unit left of the body and one unit up. Example: a
                            // body at (4, 0, 2) spawns at (3.5, 1, 2).
                            Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            // Slot 2 mirrors slot 1 to the right. Example: a body at (4, 0, 2)
                            // spawns at (4.5, 1, 2).
                            Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Troll") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        // Same two-slot rule as the Ogr case, applied to trolls; each remaining
                        // type in this branch repeats it with its own prefab.
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(trollProjectile, trollFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(trollProjectile, trollFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Orc") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(orcProjectile, orcFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(orcProjectile, orcFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Archer") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(archerProjectile, archerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(archerProjectile, archerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Invisiblus") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Warlord") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("DarkTorturer") && !prisonersLooping.name.Contains("Alliance"))
                        {
                            // prisonersCounterEngaged does not change inside FindPrisoner, so
                            // every body handled in one frame gets the same slot offset, each
                            // measured from its own position.
                            if (this.prisonersCounterEngaged == 1)
                            {
                                Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                                UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, prisonersLooping.transform.rotation);
                                UnityEngine.Object.Destroy(prisonersLooping);
                            }
                            else
                                if (this.prisonersCounterEngaged == 2)
                            {
                                Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                                UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, prisonersLooping.transform.rotation);
                                UnityEngine.Object.Destroy(prisonersLooping);
                            }
                        }
                }
                else
                    if (this.name.Contains("3"))
                {
                    // Case "3" adds a third slot to the two used by case "2"; counter values
                    // outside 1 to 3 leave the body in place.
                    if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Ogr") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            // Slot 3 is offset much further than the others. Example: a body at
                            // (4, 0, 2) spawns at (5.5, 5, -2).
                            Vector3 ogrFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            // A fixed rotation of 90 degrees around the Y axis replaces the body's
                            // own rotation, for this slot only.
                            UnityEngine.Object.Instantiate(ogrProjectile, ogrFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Troll") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(trollProjectile, trollFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(trollProjectile, trollFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            // Third-slot rule repeated for trolls, with the same fixed offset and
                            // rotation.
                            Vector3 trollFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            UnityEngine.Object.Instantiate(trollProjectile, trollFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Orc") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(orcProjectile, orcFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(orcProjectile, orcFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            Vector3 orcFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            UnityEngine.Object.Instantiate(orcProjectile, orcFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Archer") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(archerProjectile, archerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(archerProjectile, archerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            Vector3 archerFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            UnityEngine.Object.Instantiate(archerProjectile, archerFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Invisiblus") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            Vector3 invisiblusFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            UnityEngine.Object.Instantiate(invisiblusProjectile, invisiblusFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("Warlord") && !prisonersLooping.name.Contains("Alliance"))
                    {
                        if (this.prisonersCounterEngaged == 1)
                        {
                            Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                        {
                            Vector3 warlordFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                            UnityEngine.Object.Instantiate(warlordProjectile, warlordFalling, Quaternion.Euler(0, 90, 0));
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                    }

                    else
                        if (prisonersLooping.name.Contains("Dead") && prisonersLooping.name.Contains("DarkTorturer") && !prisonersLooping.name.Contains("Alliance"))
                            if (this.prisonersCounterEngaged == 1)
                        {
                            // This slot chain sits directly under the DarkTorturer type test
                            // without braces, so it still runs only for dead DarkTorturer bodies
                            // that are not Alliance.
                            Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 2)
                        {
                            Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x + 0.5f, prisonersLooping.transform.position.y + 1, prisonersLooping.transform.position.z);
                            UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, prisonersLooping.transform.rotation);
                            UnityEngine.Object.Destroy(prisonersLooping);
                        }
                        else
                            if (this.prisonersCounterEngaged == 3)
                    {
                        // Slot 3 for DarkTorturer, with the same offset (+1.5, +5, -4) and fixed
                        // rotation as the other types.
                        Vector3 darkTorturerFalling = new Vector3(prisonersLooping.transform.position.x + 1.5f, prisonersLooping.transform.position.y + 5, prisonersLooping.transform.position.z - 4);
                        UnityEngine.Object.Instantiate(darkTorturerProjectile, darkTorturerFalling, Quaternion.Euler(0, 90, 0));
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }
                }
            }
        }
    }

    /// <summary>
    /// After each ten seconds of frames in which it runs, gives each living tagged prisoner a
    /// random chance to be replaced by its type's betrayer prefab. Each conversion lowers
    /// prisonersCounterEngaged by one. That changes the slot FindPrisoner uses next and can stop
    /// Update from calling either method.
    /// </summary>
    public virtual void Betrayer()
    {
        // Time.deltaTime is scaled time, so a Time.timeScale of 0 also freezes this timer.
        this.convertingTimer += Time.deltaTime;
        // Fires on the first frame where the total exceeds 10; a total of exactly 10 does not
        // fire. Example: at steady frames of about 0.0167 seconds, a scan runs roughly every 600
        // frames.
        if (!(this.convertingTimer <= 10))
        {
            // Reset to 0 rather than reduced by 10, so any time past 10 in the firing frame is
            // dropped.
            this.convertingTimer = 0;
            GameObject[] prisoners = null;
            // This is the same tag search as in FindPrisoner. Bodies whose names still say "Dead"
            // have not been captured and are skipped. Every other object carrying the tag is a
            // conversion candidate, and each one rolls independently.
            prisoners = GameObject.FindGameObjectsWithTag(prisonersPlayerName);
            if (prisoners == null)
                return;
            {
                GameObject[] prisonersArray = prisoners;
                int prisonerIndex = 0;
                int prisonerCount = prisonersArray.Length;
                for (; prisonerIndex < prisonerCount; prisonerIndex++)
                {
                    GameObject prisonersLooping = prisonersArray[prisonerIndex];
                    if (prisonersLooping.name.Contains("Dead"))
                        continue;
                    // Converting returns a whole number from 1 to 9, so !(Converting() > 1) holds
                    // only for 1, a 1-in-9 chance. The roll happens only after the name test
                    // passes, so a prisoner normally rolls once per scan. A name holding two type
                    // words gets a second roll at the later branch if the first roll fails.
                    if (prisonersLooping.name.Contains("Ogr") && !(Converting() > 1))
                    {
                        // The betrayer appears half a unit left of the prisoner and one unit below
                        // it, with the prisoner's rotation. Example: a prisoner at (4, 2, 2) gives
                        // (3.5, 1, 2).
                        Vector3 ogrBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        // This Instantiate overload returns UnityEngine.Object, so the cast
                        // recovers the GameObject clone in order to rename it.
                        GameObject ogrBetrayer = (GameObject)UnityEngine.Object.Instantiate(ogrBetrayerProjectile, ogrBetrayerPosition, prisonersLooping.transform.rotation);
                        // Unity names a clone after its prefab with "(Clone)" appended, so the
                        // final name ends in "(Clone)Betrayer".
                        ogrBetrayer.name = ogrBetrayer.name + "Betrayer";
                        // One decrement per conversion; several conversions in one scan each
                        // subtract, and no lower bound is applied here.
                        prisonersCounterEngaged -= 1;
                        // The loop works from the array already fetched, so each object is visited
                        // at most once in this scan, even though Destroy waits until the end of
                        // the frame.
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Troll") && !(Converting() > 1))
                    {
                        Vector3 trollBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject trollBetrayer = (GameObject)UnityEngine.Object.Instantiate(trollBetrayerProjectile, trollBetrayerPosition, prisonersLooping.transform.rotation);
                        trollBetrayer.name = trollBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Archer") && !(Converting() > 1))
                    {
                        // Betrayer tests Archer before Orc, the reverse of FindPrisoner's order;
                        // this matters only for names holding both words.
                        Vector3 archerBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject archerBetrayer = (GameObject)UnityEngine.Object.Instantiate(archerBetrayerProjectile, archerBetrayerPosition, prisonersLooping.transform.rotation);
                        archerBetrayer.name = archerBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Orc") && !(Converting() > 1))
                    {
                        // Orc conversion follows the same position, naming and counter rule as the
                        // Ogr case.
                        Vector3 orcBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject orcBetrayer = (GameObject)UnityEngine.Object.Instantiate(orcBetrayerProjectile, orcBetrayerPosition, prisonersLooping.transform.rotation);
                        orcBetrayer.name = orcBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Invisiblus") && !(Converting() > 1))
                    {
                        Vector3 invisiblusBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject invisiblusBetrayer = (GameObject)UnityEngine.Object.Instantiate(invisiblusBetrayerProjectile, invisiblusBetrayerPosition, prisonersLooping.transform.rotation);
                        invisiblusBetrayer.name = invisiblusBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("Warlord") && !(Converting() > 1))
                    {
                        Vector3 warlordBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject warlordBetrayer = (GameObject)UnityEngine.Object.Instantiate(warlordBetrayerProjectile, warlordBetrayerPosition, prisonersLooping.transform.rotation);
                        warlordBetrayer.name = warlordBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }

                    else
                        if (prisonersLooping.name.Contains("DarkTorturer") && !(Converting() > 1))
                    {
                        // Last type tested; a living prisoner whose name holds none of the seven
                        // type words is never converted and leaves prisonersCounterEngaged
                        // unchanged.
                        Vector3 darkTorturerBetrayerPosition = new Vector3(prisonersLooping.transform.position.x - 0.5f, prisonersLooping.transform.position.y - 1f, prisonersLooping.transform.position.z);
                        GameObject darkTorturerBetrayer = (GameObject)UnityEngine.Object.Instantiate(darkTorturerBetrayerProjectile, darkTorturerBetrayerPosition, prisonersLooping.transform.rotation);
                        darkTorturerBetrayer.name = darkTorturerBetrayer.name + "Betrayer";
                        prisonersCounterEngaged -= 1;
                        UnityEngine.Object.Destroy(prisonersLooping);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Supplies the roll that Betrayer compares against 1; it is virtual, so a subclass can
    /// override it to change the conversion odds.
    /// </summary>
    public virtual float Converting()
    {
        // The int overload of Random.Range excludes its upper bound, so this yields 1 to 9, never
        // 10, before the value widens to float.
        return UnityEngine.Random.Range(1, 10);
    }

    public virtual void Main()
    {
    }
}
