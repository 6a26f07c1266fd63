/*
 * Pressing V casts a ray from the main camera through the mouse cursor and moves player to the
 * first collider hit, playing a sound and spawning optional effects before and after the move.
 */
using System.Runtime;
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using UnityScript.TypeSystem;
using Boo;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Steps;


[Serializable]
public class TeleportLesson : MonoBehaviour
{
    public AudioClip teleportationSound;

    public GameObject beforTeleportation;

    public GameObject afterTeleportation;

    public GameObject player;

    public TeleportLesson()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("v"))
        {
            Teleportation();
        }
    }

    public virtual void Teleportation()
    {
        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Needs an AudioSource on this object; the sound and the first effect happen even when the
        // ray hits nothing.
        audio.PlayOneShot(teleportationSound);
        if (beforTeleportation)
        {
            UnityEngine.Object.Instantiate(this.beforTeleportation, this.transform.position, this.transform.rotation);
        }
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            player.transform.position = new Vector3(hit.point.x, hit.point.y, hit.point.z);
        }
        if (afterTeleportation)
        {
            // Placed at this object's transform, so it marks the new point only when this object
            // is player.
            UnityEngine.Object.Instantiate(this.afterTeleportation, this.transform.position, this.transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
