using UnityEngine;

public class AdminDeadShaman : MonoBehaviour
{
		private GameObject player;
	
		// Use this for initialization
		void Start ()
		{
				if (!player)
						player = GameObject.Find ("Player");
				(player.GetComponent (typeof(MissionAdmin)) as MissionAdmin).shamanCounter = (player.GetComponent (typeof(MissionAdmin)) as MissionAdmin).shamanCounter - 1;
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
}
