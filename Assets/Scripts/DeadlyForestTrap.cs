/*
 * Counts time and, after activationLimit seconds, resets the trap. The x rotation is overwritten,
 * the timer is cleared, and the parent's DeadlyForestTrapActivation flag and trap object are
 * switched off.
 */
using System;
using UnityEngine;

[Serializable]
public class DeadlyForestTrap : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		timeToActivate += Time.deltaTime;
		// Reaching the limit (20 seconds by default) is enough; after that the parent's flag must
		// be set again to re-arm the trap.
		if (!(timeToActivate < activationLimit))
		{
			// Only x is replaced; y, z and w are copied from the current rotation.
			gameObject.transform.rotation = new Quaternion(1.001789E-05f, gameObject.transform.rotation.y, gameObject.transform.rotation.z, gameObject.transform.rotation.w);
			timeToActivate = 0f;
			((DeadlyForestTrapActivation)transform.parent.GetComponent(typeof(DeadlyForestTrapActivation))).canActivateTrap = false;
			((DeadlyForestTrapActivation)transform.parent.GetComponent(typeof(DeadlyForestTrapActivation))).trapObject.active = false;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public DeadlyForestTrap()
	{
		activationLimit = 20f;
	}
	public float timeToActivate;
	
	public float activationLimit;
}
