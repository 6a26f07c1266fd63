using System;
using UnityEngine;

/// <summary>
/// On the "ProgressBar" object: while Database keeps canLoadProgressBar set during the level
/// load, the bar fills and is drawn.
/// </summary>
[Serializable]
public class GUIProgressBar : MonoBehaviour
{
	public bool canLoadProgressBar;
	
	public float barDisplay;
	
	public float fillSpeed;
	
	public Texture2D emptyBar;
	
	public Texture2D fullBar;
	
	public GUIStyle textStyle;
	
	public GUIProgressBar()
	{
		fillSpeed = 0.5f;
	}
	
	public virtual void Update()
	{
		if (canLoadProgressBar)
		{
			barDisplay = Mathf.Min(barDisplay + Time.deltaTime * fillSpeed, 1);
		}
	}
	
	public virtual void OnGUI()
	{
		float nativeWidth = 1920;
		float nativeHeight = 1080;
		float rx = Screen.width / nativeWidth;
		float ry = Screen.height / nativeHeight;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if (canLoadProgressBar)
		{
			GUI.DrawTexture(new Rect(660, 900, 600, 40), emptyBar);
			GUI.DrawTexture(new Rect(660, 900, 600 * barDisplay, 40), fullBar);
			GUI.Label(new Rect(660, 950, 600, 40), "Loading...", textStyle);
		}
	}
}
