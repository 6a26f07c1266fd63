/*
 * Damages any collider tagged dmgRecieverSrting that stays inside this trigger, at most once per
 * trapEnvokeTime seconds of accumulated frame time. Each hit subtracts lightningTrapDamage from
 * the target's Status health and spawns a damage popup plus an optional effect.
 */
using System;

[Serializable]
public class LightningTrap : UnityEngine.MonoBehaviour
{
	public float lightningTrapTimer;

	public UnityEngine.GameObject lightningTrapEffect;

	public int lightningTrapDamage;

	public float trapEnvokeTime;

	public UnityEngine.Transform Popup;

	public string dmgRecieverSrting;

	public LightningTrap()
	{
		// Starting the timer equal to trapEnvokeTime (15) arms the trap at once, so the first
		// qualifying contact fires without waiting.
		this.lightningTrapTimer = 15;
		this.lightningTrapDamage = 50;
		this.trapEnvokeTime = 15;
		this.dmgRecieverSrting = "Enemy";
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.lightningTrapTimer += UnityEngine.Time.deltaTime;
	}

	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (other.tag == this.dmgRecieverSrting && !(this.lightningTrapTimer < this.trapEnvokeTime))
		{
			UnityEngine.Transform transform = UnityEngine.Object.Instantiate(this.Popup, other.transform.position, this.transform.rotation);
			if (this.lightningTrapEffect)
			{
				UnityEngine.Object.Instantiate(this.lightningTrapEffect, this.transform.position, this.transform.rotation);
			}
			((Status)other.GetComponent(typeof(Status))).health = ((Status)other.GetComponent(typeof(Status))).health - this.lightningTrapDamage;
			// Resetting to zero restarts the 15-second wait before the next hit.
			this.lightningTrapTimer = 0;
			((DamagePopup)transform.GetComponent(typeof(DamagePopup))).damage = this.lightningTrapDamage;
		}
	}

	public virtual void Main()
	{
	}
}
