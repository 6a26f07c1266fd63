/*
 * Spawns an effect prefab and a projectile prefab at this object's position and rotation on a
 * timer, up to a count limit.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnEnemy : MonoBehaviour {
    public Transform projectileSpawner;
    public Transform effectSpawner;
    public int spawnCounter;
    public int spawnLimit;
    public float timeToRespawn;
    public float spawnTime;
    public bool simpleSpawner;

    public virtual void Start() {
    }

    public virtual void Update() {
        timeToRespawn += Time.deltaTime;
        if (timeToRespawn > spawnTime) {
            // The timer resets only when a spawn happens. The counter runs from 0 through
            // spawnLimit inclusive, so a limit of 3 gives four spawns.
            if (simpleSpawner && spawnCounter <= spawnLimit) {
                Instantiate(effectSpawner, gameObject.transform.position, gameObject.transform.rotation);
                Instantiate(projectileSpawner, gameObject.transform.position, gameObject.transform.rotation);
                timeToRespawn = 0;
                spawnCounter += 1;
            }
        }
    }
}
