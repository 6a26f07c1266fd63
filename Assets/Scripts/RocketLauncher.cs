/*
 * Fire spawns the projectile here, launches it along local z at initialSpeed and makes it ignore
 * the root object's collider. A shot needs more than reloadTime seconds since the last one and at
 * least one round of ammo.
 */
using System;

[Serializable]
public class RocketLauncher : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rigidbody projectile;
    public float initialSpeed = 20.0f;
    public float reloadTime = 0.5f;
    public int ammoCount = 20;
    
    /// <summary>
    /// Starting at -10 lets the first shot fire right at game start.
    /// </summary>
    private float lastShot = -10.0f;

    public void Fire ()
    {
        // With reloadTime 0.5 and a shot at 3.0 s, the next shot fires only once Time.time exceeds
        // 3.5.
        if (UnityEngine.Time.time > this.reloadTime + this.lastShot) {
            if (this.ammoCount > 0) {
                UnityEngine.Rigidbody instantiatedProjectile;
                instantiatedProjectile = ((UnityEngine.Rigidbody)UnityEngine.Object.Instantiate (this.projectile, this.transform.position, this.transform.rotation));
                instantiatedProjectile.velocity = this.transform.TransformDirection (new UnityEngine.Vector3 (0, 0, this.initialSpeed));
                UnityEngine.Physics.IgnoreCollision (instantiatedProjectile.collider, this.transform.root.collider);
                this.lastShot = UnityEngine.Time.time;
                this.ammoCount--;
            }
        }
    }
    
    public void Main ()
    {
    }
    
    public RocketLauncher ()
    {
        this.initialSpeed = 20.0f;
        this.reloadTime = 0.5f;
        this.ammoCount = 20;
        this.lastShot = -10.0f;
    }
}
