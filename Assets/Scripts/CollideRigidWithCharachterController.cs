/*
 * Lets a CharacterController shove the non-kinematic rigidbodies it runs into by setting their
 * horizontal velocity.
 */
using System;
using UnityEngine;

[Serializable]
public class CollideRigidWithCharachterController
    : MonoBehaviour
{
    public float pushPower;

    public CollideRigidWithCharachterController()
    {
        pushPower = 2.0f;
    }

    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        var body = hit.collider.attachedRigidbody;

        if ((body == null) || body.isKinematic) {
            return;
        }


        // Hits whose move direction points down more steeply than -0.3 in y, such as standing on a
        // body, are ignored.
        if (!(hit.moveDirection.y >= -0.3f)) {
            return;
        }

        // The vertical part is dropped, so with pushPower 2 a move direction of (1,0,0) sets a
        // velocity of (2,0,0).
        var pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);

        body.velocity = pushDir * pushPower;
    }

	public virtual void Main()
    {
    }

}
