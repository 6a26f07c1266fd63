// Stand-in for the outside AutoWayPoint script: a patrol waypoint, its links, and the nearest one to a point.
using System;
using UnityEngine;

[Serializable]
public class AutoWayPoint : MonoBehaviour
{
	public AutoWayPoint[] connected = new AutoWayPoint[0];

	public static AutoWayPoint FindClosest(Vector3 pos)
	{
		AutoWayPoint closest = null;
		float closestDistance = Mathf.Infinity;
		foreach (AutoWayPoint wayPoint in UnityEngine.Object.FindObjectsOfType<AutoWayPoint>())
		{
			float distance = (wayPoint.transform.position - pos).sqrMagnitude;
			if (distance < closestDistance)
			{
				closestDistance = distance;
				closest = wayPoint;
			}
		}
		return closest;
	}
}
