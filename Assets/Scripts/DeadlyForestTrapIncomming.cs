/*
 * Arms the parent's trap whenever a collider tagged enemyTag stays inside this object's trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class DeadlyForestTrapIncomming : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerStay(Collider other)
	{
		// The flag is set on every stay call, so an enemy still inside after the trap resets arms
		// it again.
		if (other.tag == enemyTag)
		{
			((DeadlyForestTrapActivation)transform.parent.GetComponent(typeof(DeadlyForestTrapActivation))).canActivateTrap = true;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public DeadlyForestTrapIncomming()
	{
		enemyTag = "Enemy";
	}
	public string enemyTag;
}
