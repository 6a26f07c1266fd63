/*
 * A trigger pad that moves the player to the station whose name contains "Teleportation2", found
 * once in Start among objects tagged tagname. It moves the player only when the entering collider
 * has that tag and gameObjectName in its name. After each trigger it refuses further use until
 * teleportationCountdownRestart seconds pass. Every 10 seconds it also spawns an effect 0.4 units
 * above itself. Teleport2 also writes this component's canTeleport and countdown, so both pads
 * share this cooldown.
 */
using UnityEngine;

[System.Serializable]
public class Teleport : MonoBehaviour {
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
		if (!canTeleport) {
			teleportationCountdown = teleportationCountdown + Time.deltaTime;
			teleportLight.color = Color.white;
			// The light is white while counting and turns red when ready again; with the default
			// 10, readiness returns on the first frame past 10 s.
			if ((teleportationCountdown > teleportationCountdownRestart)) {
			teleportLight.color = Color.red;
			canTeleport = true;
			teleportationCountdown = 0;
			}
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (canTeleport) {
			canTeleport = false;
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
			if (items.name.Contains("Teleportation2")) {
				return items;
			}
		}
		return null;
	}
	
	public virtual void Main () {
	}
}
