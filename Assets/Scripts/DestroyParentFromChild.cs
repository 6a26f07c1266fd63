/*
 * Once its child count drops to numberOfChilrenToDie or fewer, turns every child whose name lacks
 * SelectionProject non-kinematic so physics moves it, then destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyParentFromChild
    : MonoBehaviour
{
    public int numberOfChildren;
    public int numberOfExistedChildren;
    public int numberOfChilrenToDie;
    public bool canUseGravity;

    public DestroyParentFromChild()
    {
        numberOfChilrenToDie = 2;
        canUseGravity = true;
    }

    public virtual void Start()
    {
        numberOfChildren = transform.childCount;
    }

    public virtual void Update()
    {
        numberOfExistedChildren = transform.childCount;

        // No flag guards this check, but the Destroy call removes the object at the end of the
        // frame, so the check fires only once.
        if (numberOfExistedChildren <= numberOfChilrenToDie) {
            RigidBodyDeactivate();
        }
    }

    public virtual void RigidBodyDeactivate()
    {
        for (var i = 0; i < transform.childCount; i++) {
            // Every other child must carry a Rigidbody, because its rigidbody is used without a
            // null check.
            if (!transform.GetChild(i).gameObject.name.Contains("SelectionProject")) {
                transform.GetChild(i).gameObject.rigidbody.isKinematic = false;
            }
        }

        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
