/*
 * Ground trap with the same cooldown-and-damage flow as the lightning trap, but it deals ten times
 * its damage to tagged colliders whose name contains "Animal". Each hit subtracts from the
 * target's Status health, shows the amount on a spawned DamagePopup and resets the timer.
 */
using System;

[Serializable]
public class LowTrap : UnityEngine.MonoBehaviour
{
	public float lightningTrapTimer;

	public UnityEngine.GameObject lightningTrapEffect;

	public int lightningTrapDamage;

	public float trapEnvokeTime;

	public UnityEngine.Transform Popup;

	public string dmgRecieverSrting;

	public LowTrap()
	{
		// The timer keeps its default of 0, so unlike LightningTrap the first hit waits for
		// trapEnvokeTime (2 s) to accumulate.
		this.lightningTrapDamage = 2;
		this.trapEnvokeTime = 2;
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
		// The two branches differ only in the name test, so a target tagged dmgRecieverSrting
		// always lands in exactly one of them once the cooldown has elapsed.
		if (other.tag == this.dmgRecieverSrting && !(this.lightningTrapTimer < this.trapEnvokeTime) && !other.name.Contains("Animal"))
		{
			UnityEngine.Transform transform = UnityEngine.Object.Instantiate(this.Popup, other.transform.position, this.transform.rotation);
			if (this.lightningTrapEffect)
			{
				UnityEngine.Object.Instantiate(this.lightningTrapEffect, this.transform.position, this.transform.rotation);
			}
			((Status)other.GetComponent(typeof(Status))).health = ((Status)other.GetComponent(typeof(Status))).health - this.lightningTrapDamage;
			this.lightningTrapTimer = 0;
			((DamagePopup)transform.GetComponent(typeof(DamagePopup))).damage = this.lightningTrapDamage;
		}
		else if (other.tag == this.dmgRecieverSrting && !(this.lightningTrapTimer < this.trapEnvokeTime) && other.name.Contains("Animal"))
		{
			// Animal branch: with the default damage of 2, the target loses 2 * 10 = 20 health and
			// the popup shows 20, while other targets lose 2.
			UnityEngine.Transform transform2 = UnityEngine.Object.Instantiate(this.Popup, other.transform.position, this.transform.rotation);
			if (this.lightningTrapEffect)
			{
				UnityEngine.Object.Instantiate(this.lightningTrapEffect, this.transform.position, this.transform.rotation);
			}
			((Status)other.GetComponent(typeof(Status))).health = ((Status)other.GetComponent(typeof(Status))).health - this.lightningTrapDamage * 10;
			this.lightningTrapTimer = 0;
			((DamagePopup)transform2.GetComponent(typeof(DamagePopup))).damage = this.lightningTrapDamage * 10;
		}
	}

	public virtual void Main()
	{
	}
}
