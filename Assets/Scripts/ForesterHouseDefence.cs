/*
 * Grants defence bonuses chosen by whether the object's name contains ForesterHouseDefenceLevel11
 * (def) or ForesterHouseDefenceLevel12 (mdef). Start adds one to the matching buff counter on the
 * player's UnitsManagement. The first Update adds one to def or mdef on each Alliance-tagged
 * object that has a CharacterController, and isUpdatingOver then stops further passes.
 */
using UnityEngine;
[System.Serializable]
public class ForesterHouseDefence : MonoBehaviour
{
	public bool isUpdatingOver;
	public GameObject player;
	public string alliancePlayerName = "Player";
	public string allianceTag = "Alliance";

	public void Start()
	{
		player = GameObject.Find(alliancePlayerName);
		if (name.Contains("ForesterHouseDefenceLevel11"))
			((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).allDefBuff = ((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).allDefBuff + 1;
		if (name.Contains("ForesterHouseDefenceLevel12"))
			((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).allMdefBuff = ((UnitsManagement)player.GetComponent(typeof(UnitsManagement))).allMdefBuff + 1;
	}
	public void Update()
	{
		FindKeepers();
	}
	public void FindKeepers()
	{
		GameObject[] allianceArray;
		allianceArray = GameObject.FindGameObjectsWithTag(allianceTag);
		// Later frames still run the tag search but skip the loop, so units tagged after the first
		// pass get no bonus here.
		if (isUpdatingOver == false)
		{
			int i;
			for (i = 0; i < allianceArray.Length; i++)
			{
				if (allianceArray[i].GetComponent(typeof(CharacterController)))
				{
					// If a name contains both strings, units get only the def increase here, even
					// though Start raises both buff counters.
					if (name.Contains("ForesterHouseDefenceLevel11"))
						((Status)allianceArray[i].GetComponent(typeof(Status))).def = ((Status)allianceArray[i].GetComponent(typeof(Status))).def + 1;
					else
					{
						if (name.Contains("ForesterHouseDefenceLevel12"))
							((Status)allianceArray[i].GetComponent(typeof(Status))).mdef = ((Status)allianceArray[i].GetComponent(typeof(Status))).mdef + 1;
					}
				}
			}
			isUpdatingOver = true;
		}
	}
	public void Main ()
	{
		
	}
}
