/*
 * Places and drags a copy of ObjectToPlace with the Fire1 button. A press spawns the copy where
 * the mouse ray hits, holding the button moves it to each new hit point, and releasing it lets the
 * copy go. The clone field carries the copy between these steps across frames.
 */
using System;
using UnityEngine;

[Serializable]
public class DAndD
    : MonoBehaviour
{
    public Transform ObjectToPlace;

    private Transform clone;

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1")) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = new RaycastHit();
            // 1 << 8 is 256, and inverting it lets the ray hit every layer except layer 8.
            var layerMask = 1 << 8;

            layerMask = ~layerMask;

            if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerMask)) {
                clone = (Transform)Instantiate(ObjectToPlace, hit.point, Quaternion.identity);
            }
        }

        // Clearing clone on release stops the hold branch below from moving that copy again.
        if (Input.GetButtonUp("Fire1")) {
            clone = null;
        }

        if (Input.GetButton("Fire1") && (clone != null)) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = new RaycastHit();
            var layerMask = 1 << 8;

            layerMask = ~layerMask;

            if (Physics.Raycast(ray, out hit, Mathf.Infinity, layerMask)) {
                clone.position = hit.point;
            }
        }
    }

    public virtual void Main()
    {
    }

}
