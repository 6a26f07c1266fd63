using UnityEngine;

[System.Serializable]
public class FindWeapon : MonoBehaviour {

	public GameObject weaponObj;
	public string weaponName;
	
	// Use this for initialization
    public void Start () {
	    
    }

	// Update is called once per frame
    public void Update () {
	    weaponObj = GameObject.Find ("PlayerWeaponBook");
	    weaponName = weaponObj.name;

		((WeaponBook)weaponObj.GetComponent(typeof(WeaponBook))).weaponNumber = 3;
	}

}
