/*
 * When the 3 key is pressed, casts a ray from the main camera through the mouse and, on a hit,
 * spawns a copy of projectile at this object and pushes it toward the hit point.
 */
using System;
using UnityEngine;

[Serializable]
public class CodeLikeMirror
    : MonoBehaviour
{
    public Rigidbody projectile;

    public virtual void Update()
    {
        if (Input.GetKeyDown("3")) {
            var hit = new RaycastHit();
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
                var instantiatedProjectile = (Rigidbody)Instantiate(projectile, transform.position, Quaternion.identity);

                // The force grows with distance: a hit 4 units away gives a force of 20 along that
                // line.
                instantiatedProjectile.AddForce((hit.point - transform.position) * 5);
            }
        }
    }

    public virtual void Main()
    {
    }

}
