// Stand-in for the outside AntialiasingAsPostEffect image effect: the camera's antialiasing; it only shows, so it holds nothing.
using System;
using UnityEngine;

[Serializable]
public class AntialiasingAsPostEffect : MonoBehaviour
{
}
