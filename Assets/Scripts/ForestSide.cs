/*
 * After five seconds of accumulated time, or once canBackToOldArcher is set, spawns
 * projectileOldArcher here and deactivates this object.
 */
using System;using UnityEngine;
[Serializable]
public class ForestSide : MonoBehaviour
{
	public float backFromForestSide;
	public bool canBackToOldArcher;
	public GameObject projectileOldArcher;
	public ForestSide()
	{
	}
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		// Not reset on return, so reactivating returns again next frame.
		backFromForestSide = backFromForestSide + Time.deltaTime;
		if(backFromForestSide >= 5 || canBackToOldArcher)
		{
			ReturnFromForestSide();
		}
	}
	public virtual void ReturnFromForestSide()
	{
		Instantiate(projectileOldArcher, transform.position, transform.rotation);
		gameObject.SetActive(false);
	}
}
