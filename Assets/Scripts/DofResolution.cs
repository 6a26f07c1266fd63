/*
 * Public serializable enum with explicit values 2, 3 and 4, from High to Low.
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
public enum DofResolution
{
    High = 2,
    Medium = 3,
    Low = 4
}
