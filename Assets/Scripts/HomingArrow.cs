/*
 * Each frame, turns this object to face the nearest object tagged with enemytarget, but only when
 * that object is within 20 units.
 */
using UnityEngine;

[System.Serializable]
public class HomingArrow : MonoBehaviour {

	public string enemytarget = "Enemy";

    public void Start () {}

    public void Update () {
       if (FindClosest() != null && (FindClosest().transform.position - transform.position).magnitude < 20)
        transform.LookAt (FindClosest().transform.position);
    }
    
    public GameObject FindClosest (){
        GameObject[] gos;
        gos = GameObject.FindGameObjectsWithTag(enemytarget);
        if (gos == null) return null;
        GameObject closest = null;
        // Starting at infinity lets the first tagged object become the closest. Comparing squared
        // distances gives the same order as real distances without a square root.
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject go in gos) {
            Vector3 diff = go.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance) {
                closest = go;
                distance = curDistance;
            }
        }
        return closest;
    }
}
