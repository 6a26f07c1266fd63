/*
 * Internal serializable enum of four states, valued 0 to 3 from Moving through Idle.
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
internal enum AIAncestorState
{
    Moving,
    Pausing,
    Escape,
    Idle
}
