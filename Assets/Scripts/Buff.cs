/*
 * Pays the named player's Status a fixed gold and money bonus each time the accumulated time
 * passes buffTimeLimit.
 */
using System;
using UnityEngine;

[Serializable]
public class Buff : MonoBehaviour
{
	public virtual void Start()
	{
		// The player is looked up only here; if none is found at Start, no bonus is ever paid.
		player = GameObject.Find(alliancePlayerName);
	}
	
	public virtual void Update()
	{
		buffTime += Time.deltaTime;
		if (!(buffTime <= buffTimeLimit) && player != null)
		{
			((Status)player.GetComponent(typeof(Status))).gold = ((Status)player.GetComponent(typeof(Status))).gold + buff;
			((Status)player.GetComponent(typeof(Status))).money = ((Status)player.GetComponent(typeof(Status))).money + money;
			// The reset drops any overshoot, so with a limit of 5, time 5.03 pays and the next
			// payment needs another full 5 seconds.
			buffTime = 0f;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public Buff()
	{
		alliancePlayerName = "Player";
	}
	public float buffTime;
	
	public float buffTimeLimit;
	
	public int buff;
	
	public int money;
	
	public string alliancePlayerName;
	
	public GameObject player;
}
