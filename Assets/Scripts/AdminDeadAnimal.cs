/// <summary>
/// On start, finds the object named "Player" when none is held, then lowers farmAnimalsCounter on
/// its MissionAdmin by one and raises diedLivestocks on its MissionManagement by one; Update does
/// nothing.
/// </summary>
[System.Serializable]
public class AdminDeadAnimal : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject player;

	public virtual void Start()
	{
		if (!player)
		{
			player = (UnityEngine.GameObject)UnityEngine.GameObject.Find("Player");
		}
		((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).farmAnimalsCounter = (int)((MissionAdmin)player.GetComponent(typeof(MissionAdmin))).farmAnimalsCounter - 1;
		((MissionManagement)player.GetComponent(typeof(MissionManagement))).diedLivestocks = (int)((MissionManagement)player.GetComponent(typeof(MissionManagement))).diedLivestocks + 1;
	}

	public virtual void Update()
	{
	}
}
