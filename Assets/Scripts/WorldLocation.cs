using System;
using UnityEngine;

/// <summary>
/// Marks a player that has been on a map other than MWFT2; the world loaders in MWFT2 keep the
/// marked copy and clear the mark.
/// </summary>
[Serializable]
public class WorldLocation : MonoBehaviour
{
	public bool wasNotOnMWFT;
	
	public virtual void Update()
	{
		if (!Application.loadedLevelName.Equals("MWFT2"))
		{
			wasNotOnMWFT = true;
		}
	}
}
