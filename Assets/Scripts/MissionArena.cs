/*
 * Tracks whether spawn-based battle scenes are won or lost and shows the two side counts. Each
 * frame Update counts objects tagged enemyTag and allianceTag, and in Moba1, Arena and Moba2
 * compares those counts with a spawner's spawnCounter to set gamewon or gameover. Once set,
 * neither flag is cleared outside Start. OnGUI draws the counts from the last Update in the Moba
 * scenes.
 */
using UnityEngine;

public class MissionArena : MonoBehaviour {

	public Texture2D bookTexture;
	public Texture2D alliTexture;
	public Texture2D enemyTexture;
	public Texture2D iconTexture;

	public GUIStyle enemyStyle;
	public GUIStyle alliStyle;
	public string textOverlay;

	public string[] enemyName;
	public int enemyCount;
	public int alliCount;

	public bool gameover;
	public bool gamewon;
	public bool hasLoseMoney;
	public string allianceTag = "Alliance";
	public string enemyTag = "Enemy";

	// Use this for initialization
	void Start () {
		gameover=false;
		gamewon=false;
	}

	// Update is called once per frame
	void Update () {

		GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
		GameObject[] alliance = GameObject.FindGameObjectsWithTag(allianceTag);

		if(Application.loadedLevelName.Equals("Moba1")){
			enemyCount = enemies.Length;
			alliCount = alliance.Length;

			GameObject spawner_1 = GameObject.Find("EnemyOgrSpawner");
			// Victory needs the named spawner to have reached 10 spawns with no enemy left. The
			// scene must contain an object with this exact name that carries this component.
			if(spawner_1.GetComponent<SpawnEnemyLevelDependence>().spawnCounter>=10 && enemies.Length==0){
				gamewon=true;
			}

			GameObject spawnerAlli_1 = GameObject.Find("AlliOgreSpawner");
			// Defeat needs the ally spawner's counter at 10 or more, exactly one alliance-tagged
			// object left and at least one enemy; with counter 10, one ally and two enemies,
			// gameover becomes true.
			if(spawnerAlli_1.GetComponent<AlliOgreSpawner>().spawnCounter>=10 && alliance.Length==1 &&  enemies.Length>=1){
				gameover=true;
			}
		}

		if(Application.loadedLevelName.Equals("Arena")){
			enemyCount = enemies.Length;
			alliCount = alliance.Length;
			
			GameObject spawner = GameObject.Find("SpawnerPoint");
			if(spawner.GetComponent<SpawnEnemy>().spawnCounter>=12 && enemies.Length==0){
				gamewon=true;
			}
			
			GameObject spawnerAlli = GameObject.Find("AlliSpawner");
			if(spawnerAlli.GetComponent<SpawnEnemy>().spawnCounter>=12 && alliance.Length==1 && enemies.Length>=1){
				gameover=true;
			}
		}

		if(Application.loadedLevelName.Equals("Moba2")){
			enemyCount = enemies.Length;
			alliCount = alliance.Length;
			
			GameObject spawner = GameObject.Find("SpawnerPoint");
			if(spawner.GetComponent<SpawnEnemy>().spawnCounter>=12 && enemies.Length==0){
				gamewon=true;
			}
			
			GameObject spawnerAlli = GameObject.Find("AlliSpawner");
			if(spawnerAlli.GetComponent<SpawnEnemy>().spawnCounter>=12 && alliance.Length==1 &&  enemies.Length>=1){
				gameover=true;
			}
		}

		// Falling below y -20 loads MWFT2, and Time.timeScale is set back to 1 first because the
		// global time scale carries over into the loaded scene.
		if(transform.position.y < -20.0){
			Time.timeScale=1f;
			Application.LoadLevel("MWFT2");
		}

	}

	void OnGUI(){
		float x = 1920;
		float y = 1080;
		float ow = (Screen.width / x);
		float oy = (Screen.height / y);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ow, oy, 1));

		if(Application.loadedLevelName.Equals("Moba1") || Application.loadedLevelName.Equals("Moba2")){
				//alliance
			GUI.DrawTexture(new Rect(751, 5, 64, 64), alliTexture);
			//enemy
			GUI.DrawTexture(new Rect(920, 5, 64, 64), enemyTexture);

			//Icons
			GUI.DrawTexture(new Rect(746, 0, 74, 74), iconTexture);
			// Each 74x74 icon frame starts 5 units up and left of its 64x64 texture, so it extends
			// 5 units past the texture on every side.
			GUI.DrawTexture(new Rect(915, 0, 74, 74), iconTexture);

			//zahlen bsp 12/12
			textOverlay = enemyCount.ToString();
			GUI.Label(new Rect(946, 30, 100, 50), textOverlay, enemyStyle);

			textOverlay = alliCount.ToString();
			GUI.Label(new Rect(779, 30, 100, 50), textOverlay, alliStyle);
		}

	}
}
