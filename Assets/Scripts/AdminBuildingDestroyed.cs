/*
 * Each frame while this object's Status health is below 1, lowers buildingsCounter on the Player
 * object's MissionAdmin by one.
 */
using System;
using UnityEngine;


[System.Serializable]




	public class AdminBuildingDestroyed 
	: MonoBehaviour
	{
		private GameObject player;
		
		public virtual void Start (){
	if(!player)
		player = GameObject.Find("Player");
	}
		
		public virtual void Update (){
		if(GetComponent<Status>().health < 1)
		{
		player.GetComponent<MissionAdmin>().buildingsCounter = player.GetComponent<MissionAdmin>().buildingsCounter-1;
		}
		}
	}
