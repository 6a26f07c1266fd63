// Stand-in for the outside ARPGcamera script: the camera keeps its height and stays over its target.
using System;
using UnityEngine;

[Serializable]
public class ARPGcamera : MonoBehaviour
{
	public Transform target;

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		transform.position = new Vector3(target.position.x, transform.position.y, target.position.z);
	}
}
