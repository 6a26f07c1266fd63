/*
 * Escape toggles a pause. The first press sets Time.timeScale to 0, switches from camera1 to
 * camera2 and pauses the music object's audio. The next press sets timeScale back to 1, returns to
 * camera1 and plays the audio again. The paused field records which of the two states is current.
 */
using System;

[Serializable]
public class Pause : UnityEngine.MonoBehaviour
{
    public bool paused;
    public UnityEngine.GameObject cameraEffekt;
    public UnityEngine.GameObject music;
    public UnityEngine.Camera camera1;
    public UnityEngine.Camera camera2;

    public void Update ()
    {
        if (UnityEngine.Input.GetKeyDown (UnityEngine.KeyCode.Escape)) {
            if (paused == false) {
                UnityEngine.Time.timeScale = 0;
                paused = true;
                this.camera1.enabled = false;
                this.camera2.enabled = true;
                this.music.audio.Pause ();
            } else {
                UnityEngine.Time.timeScale = 1;
                paused = false;
                this.camera1.enabled = true;
                this.camera2.enabled = false;
                this.music.audio.Play ();
            }
        }
    }
    
    public void Main ()
    {
        
    }
    
}
