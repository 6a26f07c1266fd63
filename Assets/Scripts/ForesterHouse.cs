/*
 * Empty Unity component whose only state is the isNewForesterHouse flag.
 */
using UnityEngine;
[System.Serializable]
public class ForesterHouse : MonoBehaviour
{
	public bool isNewForesterHouse = true;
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
