/*
 * Cycles every frame: fearTimer climbs to restartTimerAfterSec, then isScareable stays true while
 * fearableTime climbs to restartFerableTimerAfterSec, then both timers reset; with the defaults
 * that is 60 s idle, then 10 s scareable.
 */
using UnityEngine;

[System.Serializable]
public class ScarecrowScare : MonoBehaviour {
	public float fearTimer;
	public bool isScareable;
	public float restartTimerAfterSec=60;
	public float fearableTime;
	public float restartFerableTimerAfterSec=10;
	public float onScareDistance=5;
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		Scare();
	}
	
	public virtual void Scare () {
		fearTimer = fearTimer + Time.deltaTime;
		if ((fearTimer >= restartTimerAfterSec)) {
		isScareable = true;
		Scareable();
		}
	}
	
	public virtual void Scareable () {
		fearableTime = fearableTime + Time.deltaTime;
		if ((fearableTime >= restartFerableTimerAfterSec)) {
		fearTimer = 0;
		fearableTime = 0;
		isScareable = false;
		}
	}
	
	public virtual void Main () {
	}
}
