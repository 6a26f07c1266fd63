/*
 * Releasing a mouse press that began on this object's collider calls objectChanger.Change, but
 * only when isUpgrade is true.
 */
using UnityEngine;

[System.Serializable()]
public class ToChange : MonoBehaviour
{
	public ObjectChanger objectChanger;
	public bool isUpgrade = false;
	
	public void OnMouseUp()
	{
		if(isUpgrade)objectChanger.Change();
	}
	
	public void Main ()
	{
	}
}
