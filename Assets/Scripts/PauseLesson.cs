/*
 * Toggles the game between paused and running on each P press by setting Time.timeScale to 0 or 1,
 * with isTimeStoped recording which state was set last.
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
public class PauseLesson : MonoBehaviour
{
    public bool isTimeStoped;

    public PauseLesson()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Update still runs at timeScale 0, which is what lets the second press unpause.
        if (Input.GetKeyDown("p") && !isTimeStoped)
        {
            Time.timeScale = 0f;
            isTimeStoped = true;
        }
        else if (Input.GetKeyDown("p") && isTimeStoped)
        {
            Time.timeScale = 1f;
            isTimeStoped = false;
        }
    }

    public virtual void Main()
    {
    }
}
