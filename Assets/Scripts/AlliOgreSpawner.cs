using System;
using UnityEngine;

/// <summary>
/// The arena's ally ogres: a SpawnEnemy that spawns one every 10 seconds, ten in all (its limit
/// counts as SpawnEnemy's does, from 0 to spawnLimit).
/// </summary>
[Serializable]
public class AlliOgreSpawner : SpawnEnemy
{
	public AlliOgreSpawner()
	{
		simpleSpawner = true;
		spawnLimit = 9;
		spawnTime = 10;
	}
}
