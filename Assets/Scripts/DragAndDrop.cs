/*
 * Drags this object with the mouse and hides the cursor while the button is down. OnMouseDown
 * stores the object's screen point and the offset between the object and the mouse. OnMouseDrag
 * reuses both, so the object follows the mouse while keeping that grab offset.
 */
using System;
using UnityEngine;

[Serializable]
public class DragAndDrop
    : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	private Vector3 curPosition;

	public virtual void Start()
	{
	}

    public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Only the mouse x is used; screen y and depth are kept from the object's screen point, so
		// dragging moves the object along screen x only.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z));
		Screen.showCursor = false;
	}

	public virtual void OnMouseDrag()
	{
		var hit = new RaycastHit();
		var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		// The object moves only on frames when the mouse ray hits some collider, although the hit
		// itself is not used.
		if (Physics.Raycast(ray, out hit)) {
			curScreenPoint = new Vector3(Input.mousePosition.x, screenPoint.y, screenPoint.z);
			curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position = curPosition;
		}
	}
	
	public virtual void OnMouseUp()
	{
		Screen.showCursor = true;
	}

	public virtual void Main()
	{
	}
}
