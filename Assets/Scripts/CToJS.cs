using System;
using UnityEngine;

/// <summary>
/// The player's saved values as loaded from the local save; Status, MissionAdmin and
/// MissionManagement take them over at start.
/// </summary>
[Serializable]
public class CToJS : MonoBehaviour
{
	public int levelC;
	
	public int expC;
	
	public int healthC;
	
	public int manaC;
	
	public int goldC;
	
	public int woodC;
	
	public int moneyC;
	
	public int kristallC;
	
	public int schamanCounterC;
	
	public int deadShamanCounterC;
	
	public int keeperCounterC;
	
	public int farmAnimalCounterC;
	
	public int buildingsCounterC;
	
	public int specialsCounterC;
	
	public int treesCounterC;
	
	public int fencesCounterC;
	
	public int waveCounterC;
	
	public int killedMonstersC;
	
	public int diedForestersC;
	
	public int diedLivestocksC;
}
