/*
 * On Start, finds the object named "Player" and adds one to its MissionManagement.killedMonsters.
 * On the first Update it may play one of two clips, and after that canSoundComment stays false for
 * good.
 */
using UnityEngine;
[System.Serializable]
public class AdminDeadBodyEnemy : MonoBehaviour
{
	public virtual void Start()
	{
		player = GameObject.Find("Player");
		((MissionManagement)player.GetComponent(typeof(MissionManagement))).killedMonsters = ((MissionManagement)player.GetComponent(typeof(MissionManagement))).killedMonsters + 1;
	}

	public virtual void Update()
	{
		randomNumber = ForesterComment();
		if (canSoundComment && !(randomNumber >= 1))
		{
			audio.PlayOneShot(foresterComment, 1);
			canSoundComment = false;
		}
		else
		{
			if (canSoundComment && !(randomNumber <= 1) && !(randomNumber > 2))
			{
				audio.PlayOneShot(foresterComment2, 1);
				canSoundComment = false;
			}
			else
			{
				canSoundComment = false;
			}
		}
	}

	public virtual float ForesterComment()
	{
		// Random.Range with int arguments excludes the maximum, so the result is 0, 1 or 2. In
		// Update, 0 plays foresterComment, 2 plays foresterComment2 and 1 plays nothing.
		return Random.Range(0, 3);
	}

	public AdminDeadBodyEnemy()
	{
		canSoundComment = true;
	}

	public virtual void Main()
	{
	}
	public AudioClip foresterComment;
	public AudioClip foresterComment2;
	public bool canSoundComment;
	public float randomNumber;
	public GameObject player;
}
