/*
 * Each frame, finds the object named "Player" and, once its CharScript switchAzazel flag is set,
 * turns on this object's children and destroys the player.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class AzazelForm : MonoBehaviour
{
	public virtual void Update()
	{
		GameObject player = GameObject.Find("Player");
		// While the player's switchAzazel flag is set, every child of this object is activated.
		if (player && ((CharScript)player.GetComponent(typeof(CharScript))).switchAzazel)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				// Items that are not already a Transform are coerced to one.
				Transform child = (Transform)((!(current is Transform)) ? RuntimeServices.Coerce(current, typeof(Transform)) : current);
				child.gameObject.SetActive(true);
				UnityRuntimeServices.Update(enumerator, child);
				// Runs once per child, so with no children the player is never destroyed.
				Destroy(player);
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
	public AzazelForm()
	{
	}
}
