/*
 * Holds public buff values for ogr and troll health and defenses, plus army-wide defense.
 * FindWorkOutPlace gathers every active object tagged allianceTag and loops over them with an
 * empty body.
 */
using UnityEngine;

[System.Serializable]
public class UnitsManagement : MonoBehaviour {

	public int ogrHealthBuff ;
	public int trollHealthBuff ;
	public int trollDefBuff ;
	public int trollMdefBuff ;
	
	public int allDefBuff ;
	public int allMdefBuff ;
	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	
	}

	public string allianceTag = "Alliance" ;
	
	public void FindWorkOutPlace ()
	{
		GameObject[] alliances = null ;
		alliances = GameObject.FindGameObjectsWithTag(allianceTag)	 ;	
		foreach(GameObject ua in alliances)
		{
		}
	}
}
