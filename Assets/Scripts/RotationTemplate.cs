/*
 * An empty behaviour: Start, Update and Main do nothing.
 */
using System;

[Serializable]
public class RotationTemplate : UnityEngine.MonoBehaviour
{
    public void Start ()
    {
    }
    
    public void Update ()
    {
    }
    
    public void Main ()
    {
        
    }
}
