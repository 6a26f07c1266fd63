// Stand-in for the outside BloomAndLensFlares image effect: the camera's bloom and lens flares; it only shows, so it holds nothing.
using System;
using UnityEngine;

[Serializable]
public class BloomAndLensFlares : MonoBehaviour
{
}
