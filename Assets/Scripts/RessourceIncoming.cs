using System;
using UnityEngine;

/// <summary>
/// On farm animals and the forester house: pays the player gold and money each time
/// waveAfterPlayerRecieveRessources waves have ended (LetTheFightBegin.waveCounter on the player).
/// </summary>
[Serializable]
public class RessourceIncoming : MonoBehaviour
{
	public int gold;
	public int money;
	public int waveAfterPlayerRecieveRessources = 1;
	public GameObject player;
	public string alliancePlayerName = "Player";
	public int lastWave;
	public int wavesWaited;

	public virtual void Start()
	{
		player = GameObject.Find(alliancePlayerName);
		lastWave = ((LetTheFightBegin)player.GetComponent(typeof(LetTheFightBegin))).waveCounter;
	}

	public virtual void Update()
	{
		int wave = ((LetTheFightBegin)player.GetComponent(typeof(LetTheFightBegin))).waveCounter;
		// Only a counter one up is a wave's end; any other change (a loaded game) just resyncs.
		if (wave == lastWave + 1)
			wavesWaited++;
		lastWave = wave;
		if (wavesWaited < waveAfterPlayerRecieveRessources)
			return;
		wavesWaited = 0;
		((Status)player.GetComponent(typeof(Status))).gold += gold;
		((Status)player.GetComponent(typeof(Status))).money += money;
	}
}
