/*
 * Cycles a fear window on a timer. Fear adds frame time each Update, and once fearTimer reaches
 * restartTimerAfterSec (60) it sets isFearable and runs Fearable every frame. After a further
 * restartFerableTimerAfterSec (10), both timers reset and the cycle repeats.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class GallowFear : MonoBehaviour {
	public float fearTimer;
	public bool isFearable;
	public float restartTimerAfterSec;
	public float fearableTime;
	public float restartFerableTimerAfterSec;
	public float onFearTimer;
	public float onFearDistance;
	
	public GallowFear () {
		restartTimerAfterSec = 60;
		restartFerableTimerAfterSec = 10;
		onFearTimer = 5;
		onFearDistance = 5;
	}
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		Fear ();
	}
	
	public virtual void Fear ()
	{
		fearTimer += Time.deltaTime;
	
		if(fearTimer >= restartTimerAfterSec) {
			isFearable = true;
			Fearable ();
		}	
	}
	
	public virtual void Fearable ()
	{
		fearableTime += Time.deltaTime;
		if(fearableTime >= restartFerableTimerAfterSec) {
		
			fearTimer = 0;
			fearableTime = 0;
			isFearable = false;
		}
	}

	public virtual void Main () {
		
	}
}
