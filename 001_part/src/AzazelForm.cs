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
		GameObject gameObject = GameObject.Find("Player");
		// While the player's switchAzazel flag is set, every child of this object is activated.
		if (gameObject && ((CharScript)gameObject.GetComponent(typeof(CharScript))).switchAzazel)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(transform);
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				Transform transform = (Transform)((!(current is Transform)) ? RuntimeServices.Coerce(current, typeof(Transform)) : current);
				transform.gameObject.SetActive(true);
				UnityRuntimeServices.Update(enumerator, transform);
				// The local gameObject is the found Player object, not the object this script is
				// on.
				Destroy(gameObject);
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
