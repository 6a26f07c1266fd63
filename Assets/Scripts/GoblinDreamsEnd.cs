/*
 * Raises one of two public flags when an object tagged Alliance enters this trigger: the first in
 * scene BridgeArcade, the second in GoblinDreams2.
 */
using UnityEngine;

[System.Serializable]
public class GoblinDreamsEnd : MonoBehaviour {

	
	 public bool goblinDreamEnd ;
	 public bool goblinDreamEnd2 ;
	
	
	public void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "Alliance" &&
			Application.loadedLevelName.Equals("BridgeArcade"))
				goblinDreamEnd = true ;
		if(other.gameObject.tag == "Alliance" &&
			Application.loadedLevelName.Equals("GoblinDreams2"))
				goblinDreamEnd2 = true ;
	}
}
