using System;

/// <summary>
/// Holds settings and state for rotating and moving buildings; Start does nothing.
/// </summary>
[Serializable]
public class RotateBuildings : UnityEngine.MonoBehaviour
{
    public bool canRotate;
    public object plane;
    public UnityEngine.GameObject thisGameObject;
    public UnityEngine.GameObject parentGameObject;
    public UnityEngine.GameObject lastUsedParentGameObject;
    public UnityEngine.Texture2D hm;
    public bool canMove;
    public string allianceTag = "Alliance";
    public UnityEngine.Vector3 savePosition;
    public bool checkPositionBoolean;
    public bool canSavePosition = true;

    public void Start ()
    {
    }
    
    public void Main ()
    {
    }
}
