/*
 * Stores a camera reference in body; Start and LateUpdate are empty.
 */
using System;

[Serializable]
public class PortretCamera : UnityEngine.MonoBehaviour
{
    public UnityEngine.Camera body;

    public void Start ()
    {
    }
    
    public void LateUpdate ()
    {
    }
    
    public void Main ()
    {
    }
}
