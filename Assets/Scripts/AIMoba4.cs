using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Waypoint patrol for the MobaAI units. Their AI starts Patrol when it loses its target; the walk
/// goes from the nearest AutoWayPoint along the connected ones and ends, leaving the AI to chase,
/// once an "Alliance" object is within detectRange or the unit has lost more than 5 health.
/// </summary>
[Serializable]
public class AIMoba4 : MonoBehaviour
{
	public float speed = 4;
	public float detectRange = 15;
	public float pickNextWaypointDistance = 2;
	public string allianceTag = "Alliance";

	public virtual IEnumerator Patrol()
	{
		AutoWayPoint curWayPoint = AutoWayPoint.FindClosest(transform.position);
		NavMeshAgent agent = GetComponent<NavMeshAgent>();
		CharacterController controller = GetComponent<CharacterController>();
		Status status = GetComponent<Status>();
		while (curWayPoint && !AllianceNear() && status.maxHealth - status.health <= 5) {
			Vector3 waypointPosition = curWayPoint.transform.position;
			waypointPosition.y = transform.position.y;
			if (Vector3.Distance(waypointPosition, transform.position) <= pickNextWaypointDistance) {
				curWayPoint = PickNextWaypoint(curWayPoint);
				waypointPosition = curWayPoint.transform.position;
				waypointPosition.y = transform.position.y;
			}
			transform.LookAt(waypointPosition);
			if (agent) {
				agent.speed = speed;
				agent.SetDestination(waypointPosition);
			}
			else if (controller)
				controller.SimpleMove(transform.forward * speed);
			yield return null;
		}
		if (agent)
			agent.SetDestination(transform.position);
	}

	/// <summary>
	/// The connected waypoint most straight ahead; back the way it came only at a dead end.
	/// </summary>
	public virtual AutoWayPoint PickNextWaypoint(AutoWayPoint currentWaypoint)
	{
		AutoWayPoint bestWp = currentWaypoint;
		float bestDot = -10;
		foreach (AutoWayPoint wp in currentWaypoint.connected) {
			float dot = Vector3.Dot((wp.transform.position - transform.position).normalized, transform.forward);
			if (wp != currentWaypoint && dot > bestDot) {
				bestDot = dot;
				bestWp = wp;
			}
		}
		return bestWp;
	}

	public virtual bool AllianceNear()
	{
		foreach (GameObject ally in GameObject.FindGameObjectsWithTag(allianceTag)) {
			if (Vector3.Distance(ally.transform.position, transform.position) <= detectRange)
				return true;
		}
		return false;
	}
}
