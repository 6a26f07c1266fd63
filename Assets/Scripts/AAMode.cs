/*
 * Public serializable enum of seven modes, valued 0 to 6 in order from FXAA2 to DLAA.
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
public enum AAMode
{
    FXAA2,
    FXAA3Console,
    FXAA1PresetA,
    FXAA1PresetB,
    NFAA,
    SSAA,
    DLAA
}
