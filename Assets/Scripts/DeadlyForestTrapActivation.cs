/*
 * Holds its first child as the trap, hides it at Start, and shows it every frame while
 * canActivateTrap is set.
 */
using System;
using UnityEngine;

[Serializable]
public class DeadlyForestTrapActivation : MonoBehaviour
{
	public virtual void Start()
	{
		trapObject = transform.GetChild(0);
		trapObject.active = false;
	}
	
	public virtual void Update()
	{
		// Hiding and clearing are left to DeadlyForestTrap.
		if (canActivateTrap)
		{
			trapObject.active = true;
		}
	}
	
	public virtual void Main()
	{
	}
	
	public DeadlyForestTrapActivation()
	{
	}
	public Transform trapObject;
	
	public bool canActivateTrap;
}
