/*
 * Public serializable enum of three settings: Auto 0, On 1 and Off 2.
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
public enum HDRBloomMode
{
    Auto,
    On,
    Off
}
