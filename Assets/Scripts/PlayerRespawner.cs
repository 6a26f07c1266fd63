/*
 * Spawns the suns prefab and the player prefab at fixed positions on the first frame the loaded
 * level is MWFT2, then clears canLoadPlayer so later frames do nothing.
 */
using UnityEngine;

public class PlayerRespawner : MonoBehaviour {

	public GameObject player;
	public GameObject suns;

	public Vector3 playerPosition = new Vector3(149,1,133);
	public Vector3 sunPosition = new Vector3(147,10,141);

	public bool canLoadPlayer = true;

	public void Start () {

	}
	
	public void Update () {
		if(Application.loadedLevelName.Equals("MWFT2")){
			if(canLoadPlayer){
				GameObject sun = (GameObject) Instantiate(suns, sunPosition, player.transform.rotation);
				GameObject newPlayer = (GameObject) Instantiate(player, playerPosition, player.transform.rotation);
				canLoadPlayer = false;
				// Renaming removes Unity's "(Clone)" suffix so lookups for the exact name "Player"
				// find this copy.
				newPlayer.name = "Player";
				sun.name = "Suns";
			}
		}
	}
}
