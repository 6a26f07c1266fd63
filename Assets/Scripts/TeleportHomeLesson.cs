/*
 * Pressing B calls TeleportHome, which moves player to a fixed point only in the scene named MWFT2
 * and, in any scene, spawns homeportEffect if one is assigned.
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
public class TeleportHomeLesson : MonoBehaviour
{
    public GameObject homeportEffect;

    public GameObject player;

    public TeleportHomeLesson()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("b"))
        {
            TeleportHome();
        }
    }

    public virtual void TeleportHome()
    {
        if (Application.loadedLevelName.Equals("MWFT2"))
        {
            player.transform.position = new Vector3(130, 1, 140);
        }
        if (homeportEffect)
        {
            // The effect is placed at this component's own transform, not player's, and nothing
            // here destroys it.
            UnityEngine.Object.Instantiate(this.homeportEffect, this.transform.position, this.transform.rotation);
        }
    }

    public virtual void Main()
    {
    }
}
