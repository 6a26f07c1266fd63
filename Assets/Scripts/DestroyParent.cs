/*
 * Watches its child count, and once that count falls to numberOfChilrenToDie or fewer, waits
 * timeBeforeDie seconds and destroys itself. It also lowers counters on the MissionAdmin of the
 * object named Player. The destroyStarted flag keeps Update from starting the coroutine a second
 * time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Boo.Lang.Runtime;

[Serializable]
public class DestroyParent
    : MonoBehaviour
{
    public int numberOfChildren;
    public int numberOfExistedChildren;
    public int numberOfChilrenToDie;
    public bool canUseGravity;
    public int timeBeforeDie;
    public GameObject player;
    public GameObject deadBody;
    private bool destroyStarted;

    public DestroyParent()
    {
        numberOfChilrenToDie = 2;
        canUseGravity = true;
        timeBeforeDie = 5;
    }

    public virtual void Start()
    {
        numberOfChildren = transform.childCount;
        // The lookup by name replaces any player set beforehand, and a Player object with a
        // MissionAdmin must exist, or the coroutine's calls fail.
        player = (player = GameObject.Find("Player"));
    }

    public virtual void Update()
    {
        numberOfExistedChildren = transform.childCount;

        if (!destroyStarted && numberOfExistedChildren <= numberOfChilrenToDie) {
            destroyStarted = true;
            StartCoroutine_Auto(DestroyObj());
        }
     }

    public virtual System.Collections.IEnumerator DestroyObj()
    {
        yield return new WaitForSeconds(timeBeforeDie);

        // Names that contain WhichHouseLevel but no digit 1 also lower maxDeadShaman by one.
        if (gameObject.name.Contains("WhichHouseLevel") && !gameObject.name.Contains("1")) {
            ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxDeadShaman = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxDeadShaman - 1;
            // Destroy takes effect only at the end of the frame, so the code below still runs and
            // buildingsCounter is lowered for every object.
            Destroy(gameObject);
        }
        ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).buildingsCounter = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).buildingsCounter - 1;

        // When deadBody is set and the name contains WhichHouseLevel, a copy of deadBody is
        // spawned at this object's position and rotation.
        if (deadBody && name.Contains("WhichHouseLevel")) {
            Destroy(gameObject);
            Instantiate(deadBody, transform.position, transform.rotation);
        }
        Destroy(gameObject);
    }
	
	public virtual void Main()
    {
    }
}
