/*
 * Destroys its GameObject once the seconds added up in timer exceed timeToDie, which is 40 by
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyObjTimer
    : MonoBehaviour
{
    public float timer;
    public int timeToDie;

    public DestroyObjTimer()
    {
        timeToDie = 40;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;

        // Because timer is public, a starting value set on the object shortens this wait.
        if (timer > timeToDie) {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }

}
