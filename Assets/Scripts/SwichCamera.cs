/*
 * Switches between two cameras by key. Start makes camera1 the active one, K activates camera2 and
 * deactivates camera1, and L does the reverse.
 */
using UnityEngine;

[System.Serializable()]
public class SwichCamera : MonoBehaviour
{
	public Camera camera1;
	public Camera camera2;
	//====================================================
	// START
	//====================================================
	void Start ()
	{
		camera1.camera.active = true;
		camera2.camera.active = false;
	}
	//====================================================
	// UPDATE
	//====================================================
	void Update ()
	{
		// If both keys go down in one frame, the L check runs last, so camera1 ends up active.
		if(Input.GetKeyDown("k"))
		{
			camera1.camera.active = false;
			camera2.camera.active = true;
		}
		if(Input.GetKeyDown("l"))
		{
			camera2.camera.active = false;
			camera1.camera.active = true;
		}
	}
	//====================================================
	// MAIN
	//====================================================
	public void Main ()
	{
	}
}
