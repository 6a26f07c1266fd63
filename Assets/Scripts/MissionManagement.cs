/*
 * Holds per-mission counts of killed monsters and dead foresters and livestock. On Start it copies
 * the all-time totals from a CToJS component on the same object. RandomMissionLow returns a forest
 * scene name.
 */
using UnityEngine;

[System.Serializable]
public class MissionManagement : MonoBehaviour {

	public int killedMonsters ;
	public int diedForesters ;
	public int diedLivestocks ;

	public int killedMonstersOfAllTime ;
	public int diedForestersOfAllTime ;
	public int diedLivestocksOfAllTime ;
	

	public void Start ()
	{
		killedMonstersOfAllTime = ((CToJS)GetComponent(typeof(CToJS))).killedMonstersC ;
		diedForestersOfAllTime = ((CToJS)GetComponent(typeof(CToJS))).diedForestersC ;
		diedLivestocksOfAllTime = ((CToJS)GetComponent(typeof(CToJS))).diedLivestocksC ;
		// Restores normal time in MWFT2 and in any scene whose name contains Random, undoing a
		// zero time scale such as the one GameOverRIP sets.
		if(Application.loadedLevelName.Equals("MWFT2") || 
			Application.loadedLevelName.Contains("Random"))
			Time.timeScale = 1 ;
	}
	
	
	public void Update ()
	{
	}

	public string RandomMissionLow ()
	{
		// The integer Range excludes its maximum, so the value is 0 to 3. Every branch returns
		// RandomForest1, so the null return is never reached.
		var RandomForestMapName = Random.Range(0, 4) ;
		if(RandomForestMapName <= 1)
		{
			return "RandomForest1" ;
		}
		else if(RandomForestMapName <= 2 && RandomForestMapName > 1)
		{
			return "RandomForest1" ;
		}
		else if(RandomForestMapName <= 3 && RandomForestMapName > 2)
		{
			return "RandomForest1" ;
		}
		else if(RandomForestMapName <= 4 && RandomForestMapName > 3)
		{
			return "RandomForest1" ;
		}
		
		return null ;
	}
}
