/*
 * Runs a repeating 3600-second light cycle. Update adds frame time to cycleTime and sets the sun's
 * intensity, the skybox and the fog end distance by the time band cycleTime falls in.
 */
using UnityEngine;

[System.Serializable()]
public class SunsManagement : MonoBehaviour
{
	public Light sunDay;
	public float cycleTime;
	
	public Material nightMaterial;
	public Material dayMaterial;
	public Material dayMidMaterial;
	//====================================================
	// START
	//====================================================
	void Start ()
	{
		
	}
	//====================================================
	// UPDATE
	//====================================================
	void Update ()
	{
		
		cycleTime += Time.deltaTime;
		
		// Below 600 seconds no band matches, so the values from the last reset stay (intensity
		// 1.2, fog 300).
		if(cycleTime > 600 && cycleTime < 1200) 
		{
			sunDay.intensity = 1;
		}
		if(cycleTime >= 1200 && cycleTime < 1800) 
		{
			sunDay.intensity = 0.8f;
		}
		if(cycleTime >= 1800 && cycleTime < 2400) 
		{
			sunDay.intensity = 0.5f;
		}
		if(cycleTime >= 2400 && cycleTime < 2600) 
		{
			sunDay.intensity = 0.2f;
			
			RenderSettings.skybox = nightMaterial;
		}
		if(cycleTime >= 2600 && cycleTime < 3000) 
		{
			sunDay.intensity = 0.5f;
			RenderSettings.fogEndDistance = 25;
			RenderSettings.skybox = dayMaterial;
		}
		if(cycleTime >= 3000 && cycleTime < 3600) 
		{
			sunDay.intensity = 0.8f;
			RenderSettings.fogEndDistance = 50;
		}
		else if(cycleTime >= 3600)
		{
			sunDay.intensity = 1.2f;
			RenderSettings.fogEndDistance = 300;
			// The reset happens in the frame that passes 3600, so the next cycle starts from zero
			// and drops the overshoot.
			cycleTime = 0;
			RenderSettings.skybox = dayMidMaterial;
		}
	}
	//====================================================
	// MAIN
	//====================================================
	public void Main ()
	{
	}
}
