/*
 * Empty Unity component: Start, Update and Main contain no code.
 */
using UnityEngine;
[System.Serializable]
public class HeartOfTheGame : MonoBehaviour
{
	public void Start()
	{
	}
	public void Update()
	{
	}
	public void Main ()
	{
		
	}
}
