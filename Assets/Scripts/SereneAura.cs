/*
 * Damages an Alliance object in its trigger by sereneAuraDamage once every trapEnvokeTime seconds,
 * spawning a damage popup at each hit. A visual effect is added only when more than 8 seconds have
 * passed since the last one. Update advances both timers and a hit resets them.
 */
#pragma warning disable 109

using System;
using UnityEngine;

[Serializable]
public class SereneAura : MonoBehaviour
{
	/// <summary>
	/// One timer is shared by every collider in the trigger, so the first Alliance object checked
	/// after it expires takes the hit and resets it for the rest.
	/// </summary>
	public float serenaAuraDamageTimer;

	public GameObject sereneAuraEffect;

	public int sereneAuraDamage;

	public float trapEnvokeTime;

	public Transform Popup;

	public string dmgRecieverSrting;

	public float effectTimer;

	public SereneAura()
	{
		// Starting at 3 lets the first hit land at once when trapEnvokeTime is 3 or less.
		serenaAuraDamageTimer = 3f;
		sereneAuraDamage = 1;
		dmgRecieverSrting = "Enemy";
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		serenaAuraDamageTimer += Time.deltaTime;
		effectTimer += Time.deltaTime;
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.tag == "Alliance" && !(serenaAuraDamageTimer < trapEnvokeTime))
		{
			serenaAuraDamageTimer = 0f;
			Transform transform = (Transform)UnityEngine.Object.Instantiate(Popup, other.transform.position, base.transform.rotation);
			if (!(effectTimer <= 8f))
			{
				effectTimer = 0f;
				if (sereneAuraEffect)
				{
					UnityEngine.Object.Instantiate(sereneAuraEffect, other.transform.position, other.transform.rotation);
				}
			}
			((Status)other.GetComponent(typeof(Status))).health -= sereneAuraDamage;
			((DamagePopup)transform.GetComponent(typeof(DamagePopup))).damage = sereneAuraDamage;
		}
	}

	public virtual void Main()
	{
	}
}
