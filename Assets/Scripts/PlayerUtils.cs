using UnityEngine;

/// <summary>
/// Gives the player object a fixed name at start.
/// </summary>
public class PlayerUtils : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Any name that contains "Player2" becomes exactly "Player2", and every other name becomes
		// "Player".
		if(name.Contains("Player2"))
			name = "Player2";
		else
			name = "Player";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
