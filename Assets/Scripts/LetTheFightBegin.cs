using System;
using UnityEngine;

/// <summary>
/// The invasion, on the Player in MWFT2. A click on the sandwatch starts a wave: one enemyTemplate
/// at each object tagged spawnPointTag. Once all of that wave are dead, the next click ends it and
/// counts waveCounter; a click while any lives does nothing. While the wave is on, the spell icon
/// shows; choosing it lets the player cast.
/// </summary>
[Serializable]
public class LetTheFightBegin : MonoBehaviour
{
	public bool monsterCanCome;
	public int waveCounter;
	public Transform enemyTemplate;
	public string spawnPointTag = "Respawn";
	public GameObject[] waveEnemies = new GameObject[0];

	public Texture2D sandwatchIcon;
	public GUIStyle sandwatchStyle;
	public Texture2D spellIcon;
	public GUIStyle spellStyle;

	public virtual void Start()
	{
		// the count of a loaded record, as Status takes its values
		if (GetComponent<CToJS>().healthC > 0)
			waveCounter = GetComponent<CToJS>().waveCounterC;
	}

	public virtual void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1));
		if (!Application.loadedLevelName.Equals("MWFT2"))
			return;

		if (GUI.Button(new Rect(36, 850, 64, 64), sandwatchIcon, sandwatchStyle)) {
			if (!monsterCanCome)
				StartWave();
			else if (EnemiesAlive() == 0) {
				monsterCanCome = false;
				waveCounter += 1;
			}
		}

		if (monsterCanCome && GUI.Button(new Rect(120, 850, 64, 64), spellIcon, spellStyle))
			GetComponent<HealthBar>().canCastSpell = true;
	}

	public virtual void StartWave()
	{
		monsterCanCome = true;
		GameObject[] spawnPoints = GameObject.FindGameObjectsWithTag(spawnPointTag);
		waveEnemies = new GameObject[spawnPoints.Length];
		for (int i = 0; i < spawnPoints.Length; i++) {
			Transform enemy = Instantiate(enemyTemplate, spawnPoints[i].transform.position, spawnPoints[i].transform.rotation) as Transform;
			waveEnemies[i] = enemy.gameObject;
		}
	}

	public virtual int EnemiesAlive()
	{
		int alive = 0;
		foreach (GameObject enemy in waveEnemies) {
			if (enemy)
				alive++;
		}
		return alive;
	}
}
