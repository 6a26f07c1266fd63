/*
 * Drives a two-part trap made of child objects named "MainChain" and "BallFire". Start hides both
 * and records their positions. Setting canActivateTrap from outside shows them, and 17 seconds
 * later both are hidden and moved back to where they started.
 */
using System;
using UnityEngine;

[Serializable]
public class TrapCataActivation : MonoBehaviour
{
	public virtual void  Main()
	{
	}
	
	public Transform trapObject;
	public Transform trapObject2;
	public Vector3 trapObjectPosition;
	public Vector3 trapObject2Position;
	public bool canActivateTrap;
	public int childObjectNumberOfBall;
	public int childObjectNumberOfChain;
	public bool canStartTimerToReactivateCata;
	public float timeToReactivateCata;
	public Quaternion trapObjectRotation;


	public virtual void  Start()
	{
		DissapearCata();
	}
	
	public virtual void  Update()
	{
		if (canActivateTrap)
		{
			// The flag is cleared at once. A second trigger within the 17 seconds shows the parts
			// again but does not restart the count.
			canActivateTrap = false;
			canStartTimerToReactivateCata = true;
			ReactivateAll();
			
		}
		if (canStartTimerToReactivateCata)
			timeToReactivateCata += Time.deltaTime;
		// The timer adds deltaTime, so the reset runs on the first frame at or past 17 s, and the
		// count then returns to 0.
		if (timeToReactivateCata >= 17)
		{
			canStartTimerToReactivateCata = false;
			ResetChain();
			ResetBall();
			timeToReactivateCata = 0;
		}
	}

	
	public virtual void  ReactivateAll()
	{
		trapObject.active = true;
		trapObject2.active = true;
	}
	
	public virtual void  ResetChainPosition()
	{
		trapObject.transform.position = trapObjectPosition;
	}
	
	public virtual void  ResetChain()
	{
		trapObject.active = false;
		trapObject.transform.position = trapObjectPosition;
	}
	
	public virtual void  ResetBall()
	{
		trapObject2.active = false;
		trapObject2.transform.position = trapObject2Position;
	}
	
	public virtual void  DissapearCata()
	{
		Transform[] gameObjects = gameObject.GetComponentsInChildren<Transform>();
		for (int i = 0; i < gameObjects.Length; i++)
		{
			// Matching is by exact name; if several children share a name, the last one visited is
			// the one kept.
			if (gameObjects[i].gameObject.name.Equals("MainChain") || gameObjects[i].gameObject.name.Equals("BallFire"))
				gameObjects[i].active = false;
			if (gameObjects[i].gameObject.name.Equals("MainChain"))
			{
				trapObject = gameObjects[i];
				trapObjectPosition = gameObjects[i].transform.position;
				trapObjectRotation = gameObjects[i].transform.rotation;
			}
			
			if (gameObjects[i].gameObject.name.Equals("BallFire"))
			{
				trapObject2 = gameObjects[i];
				trapObject2Position = gameObjects[i].transform.position;
			}
			
		}
	}
}
