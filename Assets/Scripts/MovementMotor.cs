/*
 * Holds movement, target and facing vectors, hidden from the Inspector.
 */
using UnityEngine;

public class MovementMotor : MonoBehaviour {
	
	[HideInInspector]
	public Vector3 movementDirection;
	
	[HideInInspector]
	public Vector3 movementTarget;
	
	[HideInInspector]	
	public Vector3 facingDirection;
}
