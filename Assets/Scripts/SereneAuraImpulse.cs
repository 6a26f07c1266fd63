/*
 * Works like SereneAura, damaging an Alliance object in its trigger once every trapEnvokeTime
 * seconds with a popup. It differs in spawning the visual effect on every hit rather than at most
 * once per 8 seconds.
 */
#pragma warning disable 109

using System;
using UnityEngine;

[Serializable]
public class SereneAuraImpulse : MonoBehaviour
{
	/// <summary>
	/// Shared by every collider in the trigger, so each interval damages only the first Alliance
	/// object checked after it expires.
	/// </summary>
	public float serenaAuraDamageTimer;

	public GameObject sereneAuraEffect;

	public int sereneAuraDamage;

	public float trapEnvokeTime;

	public Transform Popup;

	public string dmgRecieverSrting;

	public float effectTimer;

	public SereneAuraImpulse()
	{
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
			// Reset on every hit but never tested here, unlike the 8-second check in SereneAura.
			effectTimer = 0f;
			if (sereneAuraEffect)
			{
				UnityEngine.Object.Instantiate(sereneAuraEffect, other.transform.position, other.transform.rotation);
			}
			((Status)other.GetComponent(typeof(Status))).health -= sereneAuraDamage;
			((DamagePopup)transform.GetComponent(typeof(DamagePopup))).damage = sereneAuraDamage;
		}
	}

	public virtual void Main()
	{
	}
}
