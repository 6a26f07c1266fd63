/*
 * Public serializable enum with two blend values: Screen is 0 and Add is 1.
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
public enum BloomScreenBlendMode
{
    Screen,
    Add
}
