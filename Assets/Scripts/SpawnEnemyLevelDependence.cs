using System;
using UnityEngine;

/// <summary>
/// The arena's enemy ogres: a SpawnEnemy that spawns one every 10 seconds, ten in all, the one for
/// the player's level: level 1 takes the first, levels past the list the last.
/// </summary>
[Serializable]
public class SpawnEnemyLevelDependence : SpawnEnemy
{
	public Transform[] ogreByLevel;
	public string alliancePlayerName = "Player";

	public SpawnEnemyLevelDependence()
	{
		simpleSpawner = true;
		spawnLimit = 9;
		spawnTime = 10;
	}

	public override void Update()
	{
		int level = GameObject.Find(alliancePlayerName).GetComponent<Status>().level;
		projectileSpawner = ogreByLevel[Mathf.Clamp(level - 1, 0, ogreByLevel.Length - 1)];
		base.Update();
	}
}
