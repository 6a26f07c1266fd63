using System;
using UnityEngine;

/// <summary>
/// Spawns an enemy ogre and its effect here every spawnTime seconds, up to spawnLimit ogres. The
/// ogre is the one for the player's level: level 1 takes the first, levels past the list the last.
/// </summary>
[Serializable]
public class SpawnEnemyLevelDependence : MonoBehaviour
{
	public Transform[] ogreByLevel;
	public Transform effectSpawner;
	public int spawnCounter;
	public int spawnLimit = 10;
	public float timeToRespawn;
	public float spawnTime = 10;
	public string alliancePlayerName = "Player";

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timeToRespawn += Time.deltaTime;
		if (timeToRespawn > spawnTime && spawnCounter < spawnLimit) {
			int level = GameObject.Find(alliancePlayerName).GetComponent<Status>().level;
			Instantiate(effectSpawner, transform.position, transform.rotation);
			Instantiate(ogreByLevel[Mathf.Clamp(level - 1, 0, ogreByLevel.Length - 1)], transform.position, transform.rotation);
			timeToRespawn = 0;
			spawnCounter += 1;
		}
	}
}
