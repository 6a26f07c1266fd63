/*
 * Public serializable enum with two values: Physic is 0 and Magic is 1.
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
public enum AtkTypeOrc
{
    Physic,
    Magic
}
