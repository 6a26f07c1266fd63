// Stand-in for the outside Vignetting image effect: the camera's vignetting; it only shows, so it holds nothing.
using System;
using UnityEngine;

[Serializable]
public class Vignetting : MonoBehaviour
{
}
