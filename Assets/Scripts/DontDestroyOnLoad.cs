/*
 * Keeps its GameObject alive across scene loads by marking it in Awake, as soon as the object is
 * created.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestroyOnLoad
    : MonoBehaviour
{
    public virtual void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
