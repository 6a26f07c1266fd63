/*
 * On Start, an ogre house of one of the listed levels raises a shared ogre health buff on the
 * player's UnitsManagement and gives each ogre hammer unit currently tagged as an ally 20 more max
 * and current health. FindOgres applies that bonus once per component, guarded by isUpdatingOver.
 * FindOgrHouses scans the allies for an ogre house and reads its level from the name. Update is
 * empty, so every effect happens at Start.
 */
using UnityEngine;

[System.Serializable]
public class OgrHouse : MonoBehaviour
{
	public bool isOgrUpdated;
	/// <summary>
	/// Set once FindOgres has run its pass, so a later call adds no second 20 to the same units.
	/// </summary>
	public bool isUpdatingOver;
	/// <summary>
	/// Set by FindOgrHouses only after a full scan finds no ogre house; from then on it returns 0
	/// without scanning.
	/// </summary>
	public bool isThereOgreHouses;
	public GameObject player;
	public string alliancePlayerName;
	public string allianceTag;

	/// <summary>
	/// Unity overwrites these defaults with any serialized inspector values.
	/// </summary>
	public OgrHouse()
	{
		alliancePlayerName = "Player";
		allianceTag = "Alliance";
	}

	public virtual void Start()
	{
		// Requires a scene object with this exact name, since the buff below reads a component
		// from it.
		player = GameObject.Find(alliancePlayerName);
		// Levels 4, 6, 8 and 9 are not listed, so those houses add no buff; Contains also matches
		// longer names, e.g. "OgrHouseLevel10" matches "OgrHouseLevel1".
		if (base.name.Contains("OgrHouseLevel1") || base.name.Contains("OgrHouseLevel2") || base.name.Contains("OgrHouseLevel3") || base.name.Contains("OgrHouseLevel5") || base.name.Contains("OgrHouseLevel7") || base.name.Contains("OgrHouseLevelTen"))
		{
			((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).ogrHealthBuff = ((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).ogrHealthBuff + 20;
		}
		FindOgres();
	}

	public virtual void Update()
	{
	}

	public virtual void FindOgres()
	{
		GameObject[] allies = null;
		allies = GameObject.FindGameObjectsWithTag(allianceTag);
		if (!isUpdatingOver)
		{
			int i = 0;
			int count = allies.Length;
			while (i < count)
			{
				if (allies[i].name.Contains("OgrHammer"))
				{
					// Every level adds the same 20 to both fields, so a unit at 80/100 becomes
					// 100/120.
					if (base.name.Contains("OgrHouseLevel1"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
					else if (base.name.Contains("OgrHouseLevel2"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
					else if (base.name.Contains("OgrHouseLevel3"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
					else if (base.name.Contains("OgrHouseLevel5"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
					else if (base.name.Contains("OgrHouseLevel7"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
					else if (base.name.Contains("OgrHouseLevelTen"))
					{
						((Status)allies[i].GetComponent(typeof(Status))).maxHealth = ((Status)allies[i].GetComponent(typeof(Status))).maxHealth + 20;
						((Status)allies[i].GetComponent(typeof(Status))).health = ((Status)allies[i].GetComponent(typeof(Status))).health + 20;
					}
				}
				i++;
			}
			// Set even when no ogre was found, so ogres that appear later get no bonus from this
			// house.
			isUpdatingOver = true;
		}
	}

	/// <summary>
	/// Returns the level of the first house found, or 0. Alliance objects that are not ogre
	/// houses are passed over.
	/// </summary>
	public virtual int FindOgrHouses()
	{
		GameObject[] allies = null;
		allies = GameObject.FindGameObjectsWithTag(allianceTag);
		if (!isThereOgreHouses)
		{
			int i = 0;
			int count = allies.Length;
			while (i < count)
			{
				// Digits are tested upward from 1, so a name with several digits yields the
				// smallest, e.g. "OgrHouseLevel12" returns 1, and "Ten" is tested last.
				if (allies[i].name.Contains("OgrHouseLevel"))
				{
					if (allies[i].name.Contains("1"))
					{
						return 1;
					}
					if (allies[i].name.Contains("2"))
					{
						return 2;
					}
					if (allies[i].name.Contains("3"))
					{
						return 3;
					}
					if (allies[i].name.Contains("4"))
					{
						return 4;
					}
					if (allies[i].name.Contains("5"))
					{
						return 5;
					}
					if (allies[i].name.Contains("6"))
					{
						return 6;
					}
					if (allies[i].name.Contains("7"))
					{
						return 7;
					}
					if (allies[i].name.Contains("8"))
					{
						return 8;
					}
					if (allies[i].name.Contains("9"))
					{
						return 9;
					}
					if (allies[i].name.Contains("Ten"))
					{
						return 10;
					}
				}
				i++;
			}
			// Reached only when no ally name contains "OgrHouseLevel" together with a digit from 1
			// to 9 or "Ten".
			isThereOgreHouses = true;
		}
		return 0;
	}
}
