/*
 * Breaks up a structure once most of its direct children are gone. At numberOfChilrenToDie
 * (default 2) or fewer children, Update pushes the body forward, hands it to physics without
 * gravity and starts DestroyObj once. That coroutine waits timeBeforeDie seconds, lowers the
 * player's MissionAdmin.buildingsCounter unless the name contains LOD0, then destroys the object.
 */
using System;
using System.Collections;

[Serializable]
public class PhysicEngineOver : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject player;
    public int numberOfChildren;
    public int numberOfExistedChildren;
    public int numberOfChilrenToDie = 2;
    public bool canUseGravity = true;
    public int timeBeforeDie = 5;
    private bool destroyStarted;

    public void Start ()
    {
        // Falls back to the object named Player when none is assigned in the inspector.
        if (this.player == null) {
            this.player = UnityEngine.GameObject.Find ("Player");
        }
        this.numberOfChildren = this.transform.childCount;
    }
    
    public void Update ()
    {
        this.numberOfExistedChildren = this.transform.childCount;
        if (this.numberOfExistedChildren <= this.numberOfChilrenToDie) {
            if (this.canUseGravity && this.rigidbody != null) {
                // This block is outside the one-time guard, so the forward force of 500 is added
                // again every frame while the count stays low.
                this.gameObject.rigidbody.AddForce (this.transform.forward * 500);
                this.gameObject.rigidbody.isKinematic = false;
                this.gameObject.rigidbody.useGravity = false;
            }
            // Started once while the condition holds, so only one coroutine waits at a time.
            if (!this.destroyStarted) {
                this.destroyStarted = true;
                this.StartCoroutine (this.DestroyObj ());
            }
        }
    }
    
    public System.Collections.IEnumerator  DestroyObj ()
    {
        yield return new UnityEngine.WaitForSeconds (this.timeBeforeDie);
        if (!this.gameObject.name.Contains ("LOD0")) {
            ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter = ((MissionAdmin)this.player.GetComponent (typeof(MissionAdmin))).buildingsCounter - 1;
        }
        UnityEngine.Object.Destroy (this.gameObject);
    }
    
    public void Main ()
    {
        
    }
    
    public PhysicEngineOver ()
    {
        this.numberOfChilrenToDie = 2;
        this.canUseGravity = true;
        this.timeBeforeDie = 5;
    }
}
