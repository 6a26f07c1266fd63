/*
 * Plays an "under attack" voice clip at most once, the first time this object's Status health
 * drops below the value read in Start, if the named player's SkillsTree allows voice lines.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UnderAttack : MonoBehaviour {
	public AudioClip youVillageIsUnderAttackAudio;
	public int healthPoints;
	public bool playItOnce = true;
	public GameObject player;
	public string alliancePlayerName = "Player";
	
	public virtual void  Awake (){
	}
    
	public virtual void  Start (){
		player = GameObject.Find(alliancePlayerName);
		// Read once and never refreshed, so any later drop below the starting health triggers the
		// check.
		healthPoints = GetComponent<Status>().health;
	}
	
	public virtual void  Update (){
		if (healthPoints > GetComponent<Status>().health && playItOnce == true && player.GetComponent<SkillsTree>().canVoicePerfectTime == true){
			// Cleared before playing, so the clip cannot repeat for this component's lifetime.
			playItOnce = false;
			YouVillageIsUnderAttack();
		}
	}
	
	public virtual void YouVillageIsUnderAttack (){
		audio.PlayOneShot(youVillageIsUnderAttackAudio, 0.9F);
	}
}
