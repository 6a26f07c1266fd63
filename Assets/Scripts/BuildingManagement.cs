/*
 * Keeps a two-slot registry of well ids and descriptions, and clears slots whose wells no longer
 * exist in the scene. WellIdsManagment stores an id once, in the first free slot. DestroyedWells
 * counts the recorded descriptions that contain "WellLevel" and compares that count with
 * wellsCounter. Only when the registry holds more than wellsCounter does FindDestroyedWells search
 * the objects tagged allianceTag for a Well with each recorded id. Start must run first, since it
 * allocates the arrays that the other methods index.
 */
using System;
using UnityEngine;

[Serializable]
public partial class BuildingManagement
    : MonoBehaviour
{
    public int wellsCounter;
    public int lastUpdateWellsCounter;
    public bool newWell;
    public int[] wellID;
    public string[] wellDescription;
    public int[] wellExistense;
    public int wellsIDsCounter;
    public string allianceTag;

    public BuildingManagement()
    {
        allianceTag = "Alliance";
    }

    public virtual void Start()
    {
        // Only two slots exist, and a zero id marks a slot as free. Passing id 0 to
        // WellIdsManagment therefore returns at once, because it matches an empty slot.
        wellID = new int[2];
        wellDescription = new string[2];
        wellExistense = new int[2];
    }

    public virtual void Update()
    {
    }

    public virtual void WellIdsManagment(int id, string description)
    {
        for (var i = 0; i < wellID.Length; i++) {
            if (wellID[i] == id) {
                return;
            }
        }

        // When both slots are taken, the new id and description are dropped without notice.
        for (var i = 0; i < wellID.Length; i++) {
            if (wellID[i] == 0) {
                wellID[i] = id;
                wellDescription[i] = description;
                break;
            }
        }
    }

    public virtual void DestroyedWells()
    {
        var count = 0;
        for (var i = 0; i < wellID.Length; i++) {
            if ((wellDescription[i] != null) && wellDescription[i].Contains("WellLevel")) {
                count++;
            }
        }
        wellsIDsCounter = count;

        // Having fewer recorded wells than wellsCounter does nothing; only a surplus triggers the
        // scene search.
        if (wellsIDsCounter == wellsCounter) {
            return;
        }

        if (wellsIDsCounter > wellsCounter) {
            FindDestroyedWells();
        }
    }

    /// <summary>
    /// Marks which recorded wells still stand and frees the slots of those gone.
    /// </summary>
    public virtual void FindDestroyedWells()
    {
        GameObject[] allies = GameObject.FindGameObjectsWithTag(allianceTag);
        for (var i = 0; i < wellID.Length; i++) {
            wellExistense[i] = 0;
            foreach (GameObject ally in allies) {
                Well well = ally.GetComponent<Well>();
                if (well && well.id == wellID[i]) {
                    wellExistense[i] = 1;
                }
            }
            // A slot with no matching Well gets its id zeroed and its description cleared, so
            // DestroyedWells no longer counts it.
            if (wellExistense[i] == 0) {
                wellID[i] = 0;
                wellDescription[i] = null;
            }
        }
    }


    public virtual void Main()
    {
    }

}
