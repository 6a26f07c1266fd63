// Stand-in for the outside CharacterMotor script: the component that the AIs require; nothing of it is called.
using System;
using UnityEngine;

[Serializable]
public class CharacterMotor : MonoBehaviour
{
}
