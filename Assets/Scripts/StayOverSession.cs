/*
 * Keeps the attached object alive when another scene loads.
 */
using UnityEngine;

[System.Serializable]
public class StayOverSession : MonoBehaviour {

    public void Awake () {
	    DontDestroyOnLoad(this.gameObject);
	}

	public void Start () {
	    
	}
	
	public void Update () {
	
	}

}
