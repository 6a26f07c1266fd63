/*
 * Raises the player's troll buff totals in UnitsManagement, then adds the same bonuses to the
 * Status of each ally-tagged "Troll" present at Start, choosing bonuses by substrings of this
 * object's name.
 */
using UnityEngine;

[System.Serializable]
	public class WhichHouse : MonoBehaviour {

	public bool isNewWhichHouse = true;
	public bool isUpdatingOver;
	public GameObject player;
	public string alliancePlayerName = "Player";
	public string allianceTag = "Alliance";

	public virtual void  Start (){
	player = GameObject.Find(alliancePlayerName);
	// Matches are substrings, so "WhichHouseLevel5" also gets the +10 health, and
	// "WhichHouseLevel6" gets health plus mdef but no def.
	if(name.Contains("WhichHouseLevel")){
	(player.GetComponent(typeof(UnitsManagement)) as UnitsManagement).trollHealthBuff += 10;}
	if(name.Contains("WhichHouseLevel5")){
	(player.GetComponent(typeof(UnitsManagement)) as UnitsManagement).trollDefBuff += 1;}
	if(name.Contains("WhichHouseLevel6")){
	(player.GetComponent(typeof(UnitsManagement)) as UnitsManagement).trollMdefBuff += 1;}
	FindTrolls();
	}

	public virtual void  Update (){
	}

	public virtual void  FindTrolls (){
	GameObject[] allies = null;
	allies = GameObject.FindGameObjectsWithTag(allianceTag);
	// Set after the first pass, so later calls change no trolls.
	if(!isUpdatingOver){
	foreach (GameObject ua in allies){
	if(ua.name.Contains("Troll")){
	if(name.Contains("WhichHouseLevel")){
	(ua.GetComponent(typeof(Status)) as Status).maxHealth += 10;
	(ua.GetComponent(typeof(Status)) as Status).health += 10;
	}
	if(name.Contains("WhichHouseLevel5")){
	(ua.GetComponent(typeof(Status)) as Status).def += 1;
	}
	if(name.Contains("WhichHouseLevel6")){
	(ua.GetComponent(typeof(Status)) as Status).mdef += 1;
	}
	}
	}
	isUpdatingOver = true;
	}
	}

	public virtual void Main(){}
	}
