/*
 * Public serializable enum of three levels valued 0 to 2, Low through High.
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
public enum SunShaftsResolution
{
    Low,
    Normal,
    High
}
