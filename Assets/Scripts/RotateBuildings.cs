using System;

/// <summary>
/// Rotates and moves own buildings and units while canRotate is on; Start does nothing.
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
    public float lastClickTime;

    public void Start ()
    {
    }

    /// <summary>
    /// A second click within 0.3 s on the same own (allianceTag) object starts canMove: dragging
    /// the mouse then moves the object under it, releasing without a drag turns it by 90 degrees.
    /// </summary>
    public void Update ()
    {
        if (!canRotate) return;
        UnityEngine.RaycastHit hit;
        if (!UnityEngine.Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition), out hit, float.PositiveInfinity)) return;
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            thisGameObject = hit.transform.gameObject;
            parentGameObject = thisGameObject.transform.root.gameObject;
            canMove = parentGameObject == lastUsedParentGameObject && parentGameObject.tag == allianceTag && UnityEngine.Time.time - lastClickTime < 0.3f;
            checkPositionBoolean = false;
            // After a double click the next click starts a new pair.
            lastUsedParentGameObject = canMove ? null : parentGameObject;
            lastClickTime = UnityEngine.Time.time;
        }
        if (!canMove) return;
        // checkPositionBoolean: the mouse moved while held, so this is a move, not a turn.
        if (UnityEngine.Input.GetAxis("Mouse X") != 0 || UnityEngine.Input.GetAxis("Mouse Y") != 0) checkPositionBoolean = true;
        UnityEngine.Transform building = parentGameObject.transform;
        if (checkPositionBoolean) building.position = new UnityEngine.Vector3(hit.point.x, building.position.y, hit.point.z);
        if (UnityEngine.Input.GetMouseButtonUp(0)) {
            if (!checkPositionBoolean) building.Rotate(0, 90, 0);
            canMove = false;
        }
    }

    /// <summary>
    /// The rotate icon turns rotating and moving on and off.
    /// </summary>
    public void OnGUI ()
    {
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity, new UnityEngine.Vector3(UnityEngine.Screen.width / 1920f, UnityEngine.Screen.height / 1080f, 1));
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(300, 1020, 48, 48), hm)) canRotate = !canRotate;
    }
    
    public void Main ()
    {
    }
}
