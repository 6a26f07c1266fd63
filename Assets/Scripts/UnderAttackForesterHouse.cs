/*
 * Plays a warning clip the first time Status health falls below the value read in Start, if the
 * player's SkillsTree allows voice at that moment. playItOnce then stays false, so the clip plays
 * at most once.
 */
using UnityEngine;
[System.Serializable]
public class UnderAttackForesterHouse : MonoBehaviour
{
	public AudioClip youMainHouseIsUnderAttackAudio;
	public int healthPoints;
	public bool playItOnce = true;
	public GameObject player;
	public string alliancePlayerName = "Player";
	public void Awake()
	{
	}
	public void Start()
	{
		player = GameObject.Find(alliancePlayerName);
		healthPoints = ((Status)GetComponent(typeof(Status))).health;
	}
	public void Update()
	{
		// healthPoints is never refreshed, so while health stays lower, the clip plays once voice
		// becomes allowed.
		if (healthPoints > ((Status)GetComponent(typeof(Status))).health && playItOnce == true && ((SkillsTree)player.GetComponent(typeof(SkillsTree))).canVoiceRightTime == true)
		{
			playItOnce = false;
			YouMainHouseIsUnderAttack();
		}
	}
	public void YouMainHouseIsUnderAttack ()
	{
		audio.PlayOneShot(youMainHouseIsUnderAttackAudio, 0.900000f);
	}
	public void Main ()
	{
		
	}
}
