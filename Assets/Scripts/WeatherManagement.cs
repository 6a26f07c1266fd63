using System;
using UnityEngine;

/// <summary>
/// The world's weather: dry for dryTime seconds, then rain for rainTime seconds, over and over.
/// </summary>
[Serializable]
public class WeatherManagement : MonoBehaviour
{
	public bool itsRain;
	public float dryTime = 300;
	public float rainTime = 120;
	public float weatherTimer;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		weatherTimer += Time.deltaTime;
		if (!itsRain && weatherTimer >= dryTime) {
			itsRain = true;
			weatherTimer = 0;
		}
		else if (itsRain && weatherTimer >= rainTime) {
			itsRain = false;
			weatherTimer = 0;
		}
	}
}
