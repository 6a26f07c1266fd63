/*
 * Spins the rigidbody by eulerAngleVelocity degrees per second; with the default (0, 0, 50) and
 * 0.02 s frames, each frame turns it 1 degree about z.
 */
using System;

[Serializable]
public class RotatedObject : UnityEngine.MonoBehaviour
{
    public UnityEngine.Vector3 eulerAngleVelocity;

    public void Start ()
    {
    }
    
    public void Update ()
    {
        UnityEngine.Quaternion deltaRotation = UnityEngine.Quaternion.Euler (this.eulerAngleVelocity * UnityEngine.Time.deltaTime);
        this.rigidbody.MoveRotation (this.rigidbody.rotation * deltaRotation);
    }
    
    public void Main ()
    {
        
    }
    
    public RotatedObject ()
    {
        this.eulerAngleVelocity = new UnityEngine.Vector3 (0, 0, 50);
    }
}
