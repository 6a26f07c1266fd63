/*
 * Deals damage to the Status health of each object this one starts colliding with; the other
 * methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class CollideCharacterContrWithRigid
    : MonoBehaviour
{
    public string name;
    public int dmg;

    public CollideCharacterContrWithRigid()
    {
        dmg = 100;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Unity calls this once when a contact begins, so staying in contact does not repeat the
    /// damage.
    /// </summary>
    public virtual void OnCollisionEnter(Collision collision)
    {
        // Subtracts dmg (100 by default) from the Status health of whatever this object collides
        // with.
        var myRigidbody = collision.collider.gameObject.GetComponent(typeof(Status));
        // Objects without a Status component are left untouched.
        if (myRigidbody != null)
        {
            ((Status)myRigidbody).health = ((Status)myRigidbody).health - dmg;
        }
    }
	
	public virtual void Main()
    {
    }
}
