/*
 * Draws static on-screen control hints as stacked GUILayout labels whenever Unity runs OnGUI.
 */
using UnityEngine;

public class AnimatorController_UI : MonoBehaviour {

	void OnGUI () {
		GUILayout.Label("ORC PACK Demo");
		GUILayout.Label("Use WASD to Run and Turn");
		GUILayout.Label("Press CTRL to Jump");
		GUILayout.Label("Press SPACE to Diven");
	}
}
