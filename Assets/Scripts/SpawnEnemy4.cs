/*
 * Spawns an effect prefab and a projectile prefab on a timer, at this object's position and
 * rotation. It spawns only while the Player object's Status level is 4 to 7 and the spawn count
 * allows it. Each spawn restarts the timer and counts one more.
 */
using UnityEngine;

[System.Serializable()]
public class SpawnEnemy4 : MonoBehaviour
{
	public float spawnTimeLevelDependencies;
	public int mobsCounter;
	public int mobsCounterLimit;
	
	
	public float timeToRespawnRar;
	// Respawn and Effekt Verbindung aufbau
	public Transform projectileSpawner;
	public Transform effectSpawner;
	
	//====================================================
	// START
	//====================================================
	public void Start ()
	{
	}
	//====================================================
	// UPDATE
	//====================================================
	public void Update ()
	{
		// Time keeps accumulating while the level is out of range, so reaching level 4 triggers an
		// immediate spawn.
		timeToRespawnRar += Time.deltaTime;
		
		// falls die Spawnzeit überschritten wird und der Spieler Level 4 bis 7 hat, wird gespawnt..
		if (timeToRespawnRar > spawnTimeLevelDependencies && GameObject.Find("Player").GetComponent<Status>().level >= 4 && GameObject.Find("Player").GetComponent<Status>().level < 8 && mobsCounter <= mobsCounterLimit)
		{
			Instantiate(effectSpawner, gameObject.transform.position, gameObject.transform.rotation);
			Instantiate(projectileSpawner, gameObject.transform.position, gameObject.transform.rotation);

			timeToRespawnRar = 0;
			// The check uses <=, so a limit of 3 allows four spawns, at counts 0 to 3.
			mobsCounter += 1;
		}
	}
	//====================================================
	// MAIN
	//====================================================
	public void Main ()
	{
	}
}
