using System;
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
		// The record starts as SaveDataInDatabase writes a world object: name, position, rotation.
		string record = player.GetComponent<SaveDataInDatabase>().ObjectRecord(player);
		record += "," + status.level + "," + status.exp + "," + status.health + "," + status.mana;
		record += "," + status.gold + "," + status.wood + "," + status.money + "," + status.kristall;
		record += "," + admin.keeperCounter + "," + admin.deadShamanCounter + "," + admin.shamanCounter + "," + admin.farmAnimalsCounter;
		record += "," + admin.treeCounter + "," + admin.buildingsCounter + "," + admin.specialsCounter + "," + admin.fencesCounter;
		record += "," + player.GetComponent<LetTheFightBegin>().waveCounter;
		record += "," + (management.killedMonstersOfAllTime + management.killedMonsters);
		record += "," + (management.diedForestersOfAllTime + management.diedForesters);
		record += "," + (management.diedLivestocksOfAllTime + management.diedLivestocks);
		FileOperations.WriteToFile("SavePlayer.txt", record);
	}
}
