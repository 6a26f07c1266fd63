/*
 * Steers this object toward the nearest object tagged "Alliance". The target is picked in Start
 * or, while none is set, again in each Update. Each frame the CharacterController drives it
 * forward at speed, and then it turns to face the target.
 */
using System;
using UnityEngine;

[Serializable]
public class Azazel : MonoBehaviour
{
	public virtual void Start()
	{
		if (!followTarget && FindClosest())
		{
			followTarget = FindClosest().transform;
		}
	}
	
	public virtual void Update()
	{
		// Once a target is held it is kept, so the search runs again only after that target is
		// destroyed or cleared.
		if (!followTarget)
		{
			GameObject closest = FindClosest();
			if (!closest)
			{
				return;
			}
			followTarget = closest.transform;
		}
		// Moving before turning means each step follows last frame's facing; at speed 7 and 0.02 s
		// per frame it advances 0.14 units.
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 direction = transform.TransformDirection(Vector3.forward);
		controller.Move(direction * speed * Time.deltaTime);
		Vector3 position = followTarget.position;
		// Flattening the target's height keeps LookAt from tilting the object up or down.
		position.y = transform.position.y;
		transform.LookAt(position);
	}
	
	public virtual GameObject FindClosest()
	{
		GameObject[] allies = null;
		allies = GameObject.FindGameObjectsWithTag("Alliance");
		if (allies == null)
		{
			return null;
		}
		GameObject result = null;
		float closestSqrDistance = float.PositiveInfinity;
		Vector3 position = transform.position;
		int i = 0;
		int count = allies.Length;
		while (i < count)
		{
			Vector3 offset = allies[i].transform.position - position;
			float sqrMagnitude = offset.sqrMagnitude;
			// Squared lengths are compared to avoid square roots; on a tie the earlier object is
			// kept.
			if (!(sqrMagnitude >= closestSqrDistance))
			{
				result = allies[i];
				closestSqrDistance = sqrMagnitude;
			}
			i++;
		}
		return result;
	}
	
	public virtual void Main()
	{
	}
	
	public Azazel()
	{
		rotationSpeed = 10f;
		speed = 7f;
	}
	public float rotationSpeed;
	
	public float speed;
	
	public Transform followTarget;
}
