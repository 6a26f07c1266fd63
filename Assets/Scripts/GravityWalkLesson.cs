/*
 * Moves the object every frame through its CharacterController along its local down axis at the
 * speed held in gravity; pressing J runs GravityWalk, which makes gravity negative for a while so
 * the object moves up. Both methods share only that field, which starts at 50.
 */
using System.Runtime;
using System.Collections;
using System.Collections.Generic;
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
public class GravityWalkLesson : MonoBehaviour
{
    public float gravity;

    public GravityWalkLesson()
    {
        gravity = 50f;
    }

    public virtual void Update()
    {
        CharacterController characterController = GetComponent<CharacterController>();
        Vector3 moveDirection = transform.TransformDirection(Vector3.up);
        if (Input.GetKeyDown("j"))
        {
            StartCoroutine("GravityWalk");
        }
        // At gravity 50 and a 0.02 s frame this moves 1 unit along local down; at -6 it moves 0.12
        // up.
        characterController.Move(moveDirection * -gravity * Time.deltaTime);
    }

    /// <summary>
    /// Seven 0.2 s waits give about 1.4 s of rising before gravity goes back to 50.
    /// </summary>
    public virtual IEnumerator GravityWalk()
    {
        gravity = -6f;
        yield return new WaitForSeconds(0.2f);
        gravity = -7f;
        yield return new WaitForSeconds(0.2f);
        gravity = -8f;
        yield return new WaitForSeconds(0.2f);
        gravity = -10f;
        yield return new WaitForSeconds(0.2f);
        gravity = -9f;
        yield return new WaitForSeconds(0.2f);
        gravity = -7f;
        yield return new WaitForSeconds(0.2f);
        gravity = -6f;
        yield return new WaitForSeconds(0.2f);
        gravity = 50f;
    }

    public virtual void Main()
    {
    }
}
