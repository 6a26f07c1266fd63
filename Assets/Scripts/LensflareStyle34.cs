/*
 * Public serializable enum of three styles, valued 0 to 2 from Ghosting to Combined.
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
public enum LensflareStyle34
{
    Ghosting,
    Anamorphic,
    Combined
}
