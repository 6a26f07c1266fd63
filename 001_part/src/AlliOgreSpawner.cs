using System;
using UnityEngine;

/// <summary>
/// Spawns an ally ogre and its effect here every spawnTime seconds, up to spawnLimit ogres.
/// </summary>
[Serializable]
public class AlliOgreSpawner : MonoBehaviour
{
	public Transform projectileSpawner;
	public Transform effectSpawner;
	public int spawnCounter;
	public int spawnLimit = 10;
	public float timeToRespawn;
	public float spawnTime = 10;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		timeToRespawn += Time.deltaTime;
		if (timeToRespawn > spawnTime && spawnCounter < spawnLimit) {
			Instantiate(effectSpawner, transform.position, transform.rotation);
			Instantiate(projectileSpawner, transform.position, transform.rotation);
			timeToRespawn = 0;
			spawnCounter += 1;
		}
	}
}
