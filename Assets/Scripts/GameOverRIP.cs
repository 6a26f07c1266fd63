/*
 * Freezes game time, then waits a real-time delay before unlocking the cursor and spawning four
 * projectileRIP copies around this object. Meanwhile OnGUI draws a fixed message scaled from a
 * 1920x1080 layout to the actual screen.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameOverRIP : MonoBehaviour {

	public GameObject projectileRIP ;
	/// <summary>
	/// Seconds of real time that Start waits before spawning. The constructor presets it to 3, and
	/// a value serialized in the Inspector replaces that.
	/// </summary>
	public float delay ;
	
	public GUIStyle bubbleAfterDeadStyle ;
	
	bool menu  ;
	
	public Texture2D quitIcon ;
	public Texture2D mainMapIcon ;
	public Texture2D restartIcon ;
	public Texture2D optionsIcon ;
	public Texture2D graphicIcon ;
	public Texture2D playIcon ;
	
	public GUIStyle quitStyle ;
	public GUIStyle mainMapStyle ;
	public GUIStyle playStyle ;
	public GUIStyle optionsStyle ;
	public GUIStyle graphicStyle ;
	public GUIStyle restartStyle ;
	
	// Options icons
	public Texture2D fastIcon ;
	public Texture2D fastestIcon ;
	public Texture2D normalIcon ;
	public Texture2D goodIcon ;
	public Texture2D beautifulIcon ;
	public Texture2D fantasticIcon ;
	public Texture2D backIcon ;
	
	public GUIStyle iconsStyle ;
	
	public bool canSeeGraphic ;
	public bool canSeeOptions ;
	
	 public GameOverRIP ()
	{
		delay = 3 ;
	}
	
	public IEnumerator Start ()
	{
		// Pausing at zero time scale does not stall this wait, which uses unscaled real time,
		// so the markers spawn after the delay while time stays frozen.
		Time.timeScale = 0 ;
		yield return(new WaitForSecondsRealtime(delay))   ;
		Screen.lockCursor = false ;
	    var distance = 3 ;
        // The markers sit 3 units away along +x, -x, +z and -z, all at this object's height and
        // rotation, with one vector reused through Set. For example, from (10,0,5) they land at
        // (13,0,5), (7,0,5), (10,0,8) and (10,0,2).
        var objectVector = new Vector3(transform.position.x + distance, transform.position.y, transform.position.z) ;
		Instantiate(projectileRIP, objectVector, transform.rotation) ;
		objectVector.Set(transform.position.x - distance, transform.position.y, transform.position.z) ;
		Instantiate(projectileRIP, objectVector, transform.rotation) ;
		objectVector.Set(transform.position.x, transform.position.y, transform.position.z + distance) ;
		Instantiate(projectileRIP, objectVector, transform.rotation) ;
		objectVector.Set(transform.position.x, transform.position.y, transform.position.z - distance) ;
		Instantiate(projectileRIP, objectVector, transform.rotation) ;
		
		
	}
	
	
	public void Update ()
	{
	}
	
	
	public void OnGUI ()
	{
		var aspectX = 1920f ;
		var aspectY = 1080f ;
		// A 1280x720 screen gives 0.667 on both axes, so the label rect at (500,325) is drawn at
		// about (333,217).
		var xRatio = Screen.width / aspectX ;
		var yRatio = Screen.height / aspectY ;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(xRatio, yRatio,1));
		GUI.Label(new Rect(500, 325, 400, 125), "No Brain, No Gain!", bubbleAfterDeadStyle) ; 
	}
	}
