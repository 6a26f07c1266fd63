using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// On "WorldManagement", beside LoadDataFromDatabase, which saves the world to Save.txt: writes the
/// Player's record to SavePlayer.txt, the fields in the order LoadPlayer reads them into CToJS.
/// </summary>
[Serializable]
public class SaveJS : MonoBehaviour
{
	public string playerName = "Player";
	
	/// <summary>
	/// name, x|y|z|, qx|qy|qz|qw|, level, exp, health, mana, gold, wood, money, kristall, keeper, dead shaman,
	/// shaman, farm animals, trees, buildings, specials, fences, wave, killed monsters, died foresters, died
	/// livestocks. The last three are the totals of all time: what the start read plus what this game added.
	/// </summary>
	public virtual void SaveGame()
	{
		GameObject player = GameObject.Find(playerName);
		Status status = player.GetComponent<Status>();
		MissionAdmin admin = player.GetComponent<MissionAdmin>();
		MissionManagement management = player.GetComponent<MissionManagement>();
		Transform t = player.transform;
		string str = player.name + "," + t.position.x.ToString(CultureInfo.InvariantCulture) + "|" + t.position.y.ToString(CultureInfo.InvariantCulture) + "|" + t.position.z.ToString(CultureInfo.InvariantCulture) + "|";
		str += "," + t.rotation.x.ToString(CultureInfo.InvariantCulture) + "|" + t.rotation.y.ToString(CultureInfo.InvariantCulture) + "|" + t.rotation.z.ToString(CultureInfo.InvariantCulture) + "|" + t.rotation.w.ToString(CultureInfo.InvariantCulture) + "|";
		str += "," + status.level + "," + status.exp + "," + status.health + "," + status.mana;
		str += "," + status.gold + "," + status.wood + "," + status.money + "," + status.kristall;
		str += "," + admin.keeperCounter + "," + admin.deadShamanCounter + "," + admin.shamanCounter + "," + admin.farmAnimalsCounter;
		str += "," + admin.treeCounter + "," + admin.buildingsCounter + "," + admin.specialsCounter + "," + admin.fencesCounter;
		str += "," + player.GetComponent<LetTheFightBegin>().waveCounter;
		str += "," + (management.killedMonstersOfAllTime + management.killedMonsters);
		str += "," + (management.diedForestersOfAllTime + management.diedForesters);
		str += "," + (management.diedLivestocksOfAllTime + management.diedLivestocks);
		FileOperations.WriteToFile("SavePlayer.txt", str);
	}
}
