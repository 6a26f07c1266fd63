/*
 * On spawn, pushes and damages each rigidbody whose collider lies within explosionRadius. It then
 * runs any particle emitter for half a second and destroys itself explosionTime seconds later.
 * Damage goes out as an ApplyDamage message up the hierarchy of each hit rigidbody, so any script
 * there with that method receives it, and objects without one are skipped silently.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class ExplosionSimple
    : MonoBehaviour
{
    public float explosionRadius;
    public float explosionPower;
    public float explosionDamage;
    public float explosionTime;
    public GameObject projectileFire;

    public ExplosionSimple()
    {
        explosionRadius = 5.0f;
        explosionPower = 10.0f;
        explosionDamage = 100.0f;
        explosionTime = 1.0f;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        var explosionPosition = transform.position;
        var colliders = Physics.OverlapSphere (explosionPosition, explosionRadius);

        var hitColliders = colliders;
        for (var index = 0; index < hitColliders.Length; ++index) {
            var hit = hitColliders[index];

            if (!hit) {
                continue;
            }

            if (hit.rigidbody) {
                // The upwards modifier of 3.0 makes the force act as if it came from below the
                // centre, which lifts the bodies it pushes.
                hit.rigidbody.AddExplosionForce (explosionPower, explosionPosition, explosionRadius, 3.0f);

                var closestPoint = hit.rigidbody.ClosestPointOnBounds(explosionPosition);
                var distance = Vector3.Distance(closestPoint, explosionPosition);

                // Damage falls off linearly from the nearest point on the body's bounds. At
                // distance 2 with radius 5 and damage 100, hitPoints is (1 - 0.4) * 100 = 60; at
                // or beyond the radius it is 0.
                var hitPoints = 1.0f - Mathf.Clamp01(distance / explosionRadius);
                hitPoints *= explosionDamage;

                hit.rigidbody.SendMessageUpwards("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
            }
        }

        if (particleEmitter) {
            particleEmitter.emit = true;
            // This yield delays the Destroy call, so with an emitter present the object lives
            // explosionTime plus 0.5 seconds.
            yield return new WaitForSeconds (0.5f);
            particleEmitter.emit = false;
        }

        Destroy(gameObject, explosionTime);
        yield break;
    }
	
	public virtual void Main()
    {
    }

}
