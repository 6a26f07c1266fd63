/*
 * Raises the player's mission caps once, when the component starts, by adding each configured
 * amount to the matching max field of the MissionAdmin on the player object. Each instance that
 * starts adds its amounts, so two placed copies add them twice.
 */
using UnityEngine;
[System.Serializable]
public class ForesterHouseBuff : MonoBehaviour
{
	public GameObject player;
	/// <summary>
	/// Amounts added to the matching MissionAdmin caps: zero leaves a cap unchanged, and a negative
	/// value lowers it.
	/// </summary>
	public int maxKeepersNumber;
	public int maxDeadShamanNumber;
	/// <summary>
	/// Added to maxFarmAnimalsCounter on MissionAdmin.
	/// </summary>
	public int maxFarmAnimalsNubmer;
	public int maxShamanNumber;
	public int maxTrapNumber;
	public int maxTreesNumber;
	public int maxBuildingsNumber;
	public int maxSpecialsNumber;
	public int maxFencesNumber;
	public void Start()
	{
		// Looks up the object named Player only when no reference was set in the Inspector. If
		// none is found, or it has no MissionAdmin, the field accesses below throw a
		// NullReferenceException.
		if (!player)
			player = GameObject.Find("Player");
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxKeepers = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxKeepers + maxKeepersNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxDeadShaman = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxDeadShaman + maxDeadShamanNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxFarmAnimalsCounter = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxFarmAnimalsCounter + maxFarmAnimalsNubmer;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxShamanCounter = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxShamanCounter + maxShamanNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxTrapCounter = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxTrapCounter + maxTrapNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxTrees = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxTrees + maxTreesNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxBuildings = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxBuildings + maxBuildingsNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxSpecials = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxSpecials + maxSpecialsNumber;
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxFences = ((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).maxFences + maxFencesNumber;
	}
	public void Main ()
	{
		
	}
}
