/*
 * Draws hover tooltips for a skills tree panel in Unity's immediate-mode GUI, with Start and
 * Update left empty. Each OnGUI pass scales a 1920x1080 layout to the real screen. Only while the
 * SkillsTree component on the same GameObject reports showSkillsTree does it draw a top bar and
 * test the mouse against fixed 74-unit squares. A hit writes a name and description into the
 * public fields and draws them as two labels near the top centre.
 */
using UnityEngine;

[System.Serializable]
public class OnHoverSkillsTree : MonoBehaviour {
	
	public string text;
	public string textName;
	public GUIStyle textStyle;
	public GUIStyle nameStyle;
	
	public virtual void Start () {
		
	}

	
	public virtual void Update () {
		
	}
	
	public virtual void OnGUI () {
		float targetWidth = 1920;
		float targetHeight = 1080;
		// Screen.width is an int but targetWidth is a float, so this is float division: at 1280
		// wide the ratio is 0.667, so x 525 lands at 350.
		float ResRatioX = (Screen.width / targetWidth);
		float ResRatioY = (Screen.height / targetHeight);
		// The mouse position read below is in these scaled GUI coordinates, so the hit rects use
		// 1920x1080 layout units.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ResRatioX, ResRatioY, 1));
		
		if (((SkillsTree)GetComponent(typeof(SkillsTree))).showSkillsTree)
		{
			GUI.Box(new Rect(0, 0, targetWidth, 40), string.Empty);
			
			// None of the squares overlap, so at most one tooltip draws per pass, and the fields
			// keep the last hovered text after the mouse leaves.
			if (new Rect(525, 145, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Ogr Champion";
				text = "+20/40/60/80/100 Health";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(525, 245, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Ogr Warlord";
				text = "+1/+2/+3 Defence";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(625, 245, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Ogr Berserk";
				text = "+1/+2/+3 Attack";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(525, 345, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Ogr Veteran";
				text = "+1 Attack Distace";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(525, 445, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Ogr King";
				text = "Every third strike *3 Damage";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(1795, 45, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Right Time";
				text = "Voice Warning if Forester House is under attack";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			
			if (new Rect(1795, 245, 74, 74).Contains(Event.current.mousePosition)) {
				textName = "Perfect Time";
				text = "Voice Warning if Village is under attack";
				GUI.Label (new Rect(900, 15, 180, 180), textName, nameStyle);
				GUI.Label (new Rect(900, 35, 180, 180), text, textStyle);
			}
			

		}
		
	}
	
}
