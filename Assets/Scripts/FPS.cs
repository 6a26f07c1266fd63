/*
 * Shows the average frames per second in this object's GUIText, refreshed every updateInterval
 * seconds. Update adds each frame's rate, scaled by timeScale, to accum and counts frames. When
 * the interval runs out, it shows the mean and resets both. Without a GUIText, Start disables the
 * script.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FPS
    : MonoBehaviour
{
    public float updateInterval;
    private float accum;
    private int frames;
    private float timeleft;

    public FPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!guiText) {
            print ("FramesPerSecond needs a GUIText component!");
            enabled = false;
            return;
        }

        timeleft = updateInterval;
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Summing per-frame rates gives a mean of rates rather than frames over elapsed time:
        // frames of 0.01 s and 0.03 s show 66.67, not 50.
        accum += (Time.timeScale/Time.deltaTime);
        ++frames;

        // Interval ended - update GUI text and start new interval
        if (timeleft <= 0.0f) {
            // display two fractional digits (f2 format)
            guiText.text = (accum/frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0.0f;
            frames = 0;
        }
    }

    public virtual void Main()
    {
   }
}
