/*
 * Deals 3 damage and spawns a damage popup when a collider enters this trigger, at most once per
 * rearm.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Blizzard : MonoBehaviour
{
	public float timeToDmg;
	public Transform Popup;

	public bool onBlizzard;

	public Blizzard()
	{
		onBlizzard = true;
	}

	public virtual void Update ()
	{
		timeToDmg = timeToDmg + Time.deltaTime;
		// The timer keeps running through hits, so a hit at 0.9 s can be followed by one at 1.0 s.
		if(timeToDmg > 1f)
		{
			onBlizzard = true;
			timeToDmg = 0f;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(onBlizzard)
		{
			Transform clone;
			clone = (Transform) Instantiate(Popup, other.transform.position, transform.rotation);
			other.GetComponent<Status>().OnDamage(3);
			clone.GetComponent<DamagePopup>().damage = 3; 
			onBlizzard = false;
		}
	}
}
