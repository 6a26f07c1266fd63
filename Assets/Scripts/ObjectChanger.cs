/*
 * Swaps this object for an optional replacement rigidbody that takes over its position, rotation
 * and velocities, and leaves any child particle emitter behind.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent( typeof( Rigidbody ) )]
public class ObjectChanger : MonoBehaviour {
    public Rigidbody objReplacement;
    public float     gravity = 50;

    public virtual void Change() {
        // Unity destroys the object at frame end, so transform and rigidbody are still readable
        // below.
        Destroy( transform.gameObject );
        Rigidbody replacement;
        if( objReplacement ) {
            replacement = (Rigidbody)Instantiate( objReplacement, transform.position, transform.rotation );
            replacement.rigidbody.velocity = rigidbody.velocity;
            replacement.angularVelocity = rigidbody.angularVelocity;
        }

        ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
        if( emitter ) {
            emitter.emit = false;
            // Unparenting keeps the emitter from being destroyed with this object.
            emitter.transform.parent = null;
        }
    }

    public virtual void Main() {
    }
}
