/*
 * Public serializable enum valued 1, 2 and 3, so no named member equals the default 0.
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
public enum BokehDestination
{
    Background = 1,
    Foreground,
    BackgroundAndForeground
}
