/*
 * Holds no state; its only method, Main, has an empty body.
 */
using UnityEngine;

[System.Serializable()]
public class StartPosition : MonoBehaviour 
{
	public void Main ()
	{
	}
}
