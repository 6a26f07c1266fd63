/*
 * Lets a piece fall once its siblings are mostly gone. Each Update recounts the parent's children,
 * this object included. When the count reaches numberOfChildrenToCollapse or below, the rigidbody
 * stops being kinematic. For example, a parent with 5 children lets go after 3 are removed.
 */
using System;

[Serializable]
public class PhysicEngineBellow : UnityEngine.MonoBehaviour
{
    public int numberOfChildren;
    public int numberOfExistedChildren;
    public int numberOfChildrenToCollapse = 2;
    public bool canUseGravity = true;

    public void Start ()
    {
        this.numberOfChildren = this.transform.parent.childCount;
    }
    
    public void Update ()
    {
        this.numberOfExistedChildren = this.transform.parent.childCount;
        if (this.numberOfExistedChildren <= this.numberOfChildrenToCollapse) {
            this.gameObject.rigidbody.isKinematic = false;
        }
    }
    
    public void Main ()
    {
    }
    
    public PhysicEngineBellow ()
    {
        this.numberOfChildrenToCollapse = 2;
        this.canUseGravity = true;
    }
}
