/*
 * The return pad moves the player to the station whose name contains "Teleportation1". It checks
 * and sets canTeleport on that station's Teleport component instead of a flag of its own, so both
 * directions share the cooldown that Teleport.Update counts down. Its own Update only spawns the
 * periodic effect.
 */
using UnityEngine;

[System.Serializable]
public class Teleport2 : MonoBehaviour {
	public string tagname="Alliance";
	public string gameObjectName="Player";
	public GameObject teleportationStation1;
	public GameObject teleportationStation2;
	public GameObject player;
	public bool canTeleport=true;
	public float teleportationCountdown;
	public float teleportationCountdownRestart=10;
	public Light teleportLight;
	public GameObject effectCloseToTheDoor;
	public float timeToEffect;
	
	public virtual void Start () {
		teleportationStation1 = gameObject;
		teleportationStation2 = FindTeleportation();
		player = GameObject.Find(gameObjectName);
	}
	
	public virtual void Update () {
		timeToEffect = timeToEffect + Time.deltaTime;
		if (timeToEffect > 10) {
			Instantiate(effectCloseToTheDoor, new Vector3(transform.position.x, transform.position.y + 0.4f, transform.position.z), transform.rotation);
			timeToEffect = 0;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		// teleportationStation2 must carry a Teleport component; otherwise GetComponent returns
		// null and the next read throws.
		Teleport teleport = (Teleport)teleportationStation2.GetComponent(typeof(Teleport));
		if (teleport.canTeleport) {
			teleport.canTeleport = false;
			// Zeroing the countdown makes the other pad's full cooldown start from this trigger.
			teleport.teleportationCountdown = 0;
			if ((other.tag == tagname) && (other.name.Contains(""+gameObjectName))) {
				//teleport
				player.transform.position = teleportationStation2.transform.position;
			}
		}
	}
	
	public virtual GameObject FindTeleportation () {
		GameObject[] listObjectWithTag = null;
		listObjectWithTag = GameObject.FindGameObjectsWithTag(tagname);
		foreach (GameObject items in listObjectWithTag) {
			if (items.name.Contains("Teleportation1")) {
				return items;
			}
		}
		return null;
	}
	
	public virtual void Main () {
	}
}
