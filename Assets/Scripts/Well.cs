/*
 * At start, registers this object's name and instance ID with the BuildingManagement found on
 * alliancePlayerName's object, then increments its wellsCounter.
 */
using UnityEngine;

[System.Serializable]
public class Well : MonoBehaviour
{
	public bool isNewWell = true;
	public string nameWell;
	public int id;
	public GameObject player;
	/// <summary>
	/// Start finds the object by this name, so it must match an active scene object.
	/// </summary>
	public string alliancePlayerName = "Player";

	void Start ()
	{
	nameWell = name.ToString ();
	id = GetInstanceID ();	
	GameObject.Find (alliancePlayerName).GetComponent<BuildingManagement> ().WellIdsManagment (id, nameWell);
	GameObject.Find (alliancePlayerName).GetComponent<BuildingManagement> ().wellsCounter = GameObject.Find (alliancePlayerName).GetComponent<BuildingManagement> ().wellsCounter + 1;
	}

	void Update ()
	{
	}
}
