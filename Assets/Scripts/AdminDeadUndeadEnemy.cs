/*
 * Attachable component whose Start, Update and Main methods all have empty bodies, so it adds no
 * behaviour.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class AdminDeadUndeadEnemy : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
	
}
