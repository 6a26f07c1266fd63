/*
 * Shows a full-screen loading texture, in a 1024x768 layout scaled to the screen, while asking
 * Unity to load the MenuForGame scene on Start and again on every Update frame until the switch
 * happens.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MainMenuExecuting : MonoBehaviour
{
	public Texture2D loadingtexture;
	
	public Texture2D logoDF;
	
	public GameObject progressBar;
	
	public virtual void Start()
	{
		Application.LoadLevel("MenuForGame");
	}
	
	public virtual void Update()
	{
		Application.LoadLevel("MenuForGame");
	}
	
	public virtual void OnGUI()
	{
		float nativeWidth = 1024;
		float nativeHeight = 768;
		float rx = (float)((int)Screen.width / nativeWidth);
		float ry = (float)((int)Screen.height / nativeHeight);
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.DrawTexture(new Rect(0, 0, 1024, 768), loadingtexture);
		GUI.DrawTexture(new Rect(1350, 100, 420, 114), logoDF);
	}
	
	public virtual void Main()
	{
	}
	
}
