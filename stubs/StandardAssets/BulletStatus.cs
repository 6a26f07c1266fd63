// Stand-in for the outside BulletStatus script: the spawned hit that hurts the first object of the target tag it touches and makes it flinch away, then is gone.
using System;
using UnityEngine;

[Serializable]
public class BulletStatus : MonoBehaviour
{
	public int atk;
	public int matk;
	public string targetTag;
	public float life = 2f;
	private bool hit;

	public virtual void Setting(int atk, int matk, string tag)
	{
		this.atk = atk;
		this.matk = matk;
		targetTag = tag;
	}

	public virtual void Update()
	{
		life -= Time.deltaTime;
		if (life <= 0f)
		{
			Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (hit || other.tag != targetTag)
		{
			return;
		}
		Status status = other.GetComponent<Status>();
		if (!status)
		{
			return;
		}
		hit = true;
		if (atk > 0)
		{
			status.OnDamage(atk);
		}
		if (matk > 0)
		{
			status.OnMagicDamage(matk);
		}
		other.SendMessage("Flinch", (other.transform.position - transform.position).normalized, SendMessageOptions.DontRequireReceiver);
		Destroy(gameObject);
	}
}
