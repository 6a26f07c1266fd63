/*
 * A MonoBehaviour whose Start, Update and Main methods are empty, so it adds no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class AIWarlord : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
