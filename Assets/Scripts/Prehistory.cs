/*
 * Shows a one-time intro story over the game screen for a level 1 character. OnGUI reads level
 * from the Status component and the player name from SaveDataInDatabase on the same object. It
 * draws the story on a tree texture, in a 1920x1080 layout scaled to the screen, until the play
 * button clears showPrehistory.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Prehistory : MonoBehaviour
{
	public Texture2D mainTreeTexture;
	
	public GUIStyle mainText;
	
	public GUIStyle bigText;
	
	/// <summary>
	/// Starts true from the constructor; once the play button sets it false, the intro stays hidden
	/// for the life of this component.
	/// </summary>
	public bool showPrehistory;
	
	public GUIStyle playButton;
	
	public Prehistory()
	{
		showPrehistory = true;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		// Depth 2 places this GUI behind scripts that use a lower depth value.
		GUI.depth = 2;
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		float rx = (float)((int)Screen.width / nativeWidth);
		float ry = (float)((int)Screen.height / nativeHeight);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		// Shown only while Status.level is exactly 1, so the intro also disappears once the level
		// changes; Status and SaveDataInDatabase must both be on this object.
		if (((Status)GetComponent(typeof(Status))).level == 1 && showPrehistory)
		{
			// The width of 1920 - 100 = 1820 leaves the rightmost 100 layout units uncovered.
			GUI.DrawTexture(new Rect(0, 0, nativeWidth - 100, nativeHeight), mainTreeTexture);
			GUI.Label(new Rect(220, 150, 180, 180), " Welcome, " + ((SaveDataInDatabase)GetComponent(typeof(SaveDataInDatabase))).user.ToString(), bigText);
			GUI.Label(new Rect(240, 220, 180, 180), " A long time ago in a faraway kingdom.", mainText);
			GUI.Label(new Rect(240, 250, 180, 180), " One day the king had to...", mainText);
			GUI.Label(new Rect(240, 280, 180, 180), " Stop, stop, stop, who cares?", mainText);
			GUI.Label(new Rect(240, 310, 180, 180), " Well, the thing about that is, is that you got a piece of... land...", mainText);
			GUI.Label(new Rect(240, 340, 180, 180), " And, what you need know about Dark Forester is that you will die...", mainText);
			GUI.Label(new Rect(240, 370, 180, 180), " Someone said to me you're good...", mainText);
			GUI.Label(new Rect(240, 400, 180, 180), " Hm, look", mainText);
			GUI.Label(new Rect(240, 430, 180, 180), " The first rule of Dark Forester is:", mainText);
			GUI.Label(new Rect(240, 460, 180, 180), " If you die, you lose 2 level.", mainText);
			GUI.Label(new Rect(240, 490, 180, 180), " The second rule of Dark Forester is:", mainText);
			GUI.Label(new Rect(240, 520, 180, 180), " If forester house was destroyed, you lose 1 level.", mainText);
			GUI.Label(new Rect(240, 550, 180, 180), " Third rule of Dark Forester:", mainText);
			GUI.Label(new Rect(240, 580, 180, 180), " Has less then 10 trees, its over, finito, sayonara. Start again or better quit!", mainText);
			GUI.Label(new Rect(240, 610, 180, 180), " And final rule:", mainText);
			GUI.Label(new Rect(240, 640, 180, 180), " One fight at a time, goblin. Fight will go on as lons they have to and, yes, you have to fight!", mainText);
			if (GUI.Button(new Rect(1560, 950, 128, 64), " ", playButton))
			{
				showPrehistory = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
