/*
 * While a collider tagged "Enemy" stays inside this trigger, sets canActivateTrap on the parent's
 * TrapCataActivation, so the parent must carry one.
 */
using System;
using UnityEngine;

[Serializable]
public class TrapCataIncomming : MonoBehaviour
{
    public virtual void Main()
    {
    }


    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Enemy")
            transform.parent.GetComponent<TrapCataActivation>().canActivateTrap = true;
    }
}
