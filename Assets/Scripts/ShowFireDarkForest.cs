/*
 * In scene MWFT2, hides FireDark and FireForester at start and brings them back with the G and H
 * keys. In scene MPBG, hides the two village terrains and their connector and brings them back
 * with B, N and M. Each key only switches its object on; nothing here switches it off again.
 */
using UnityEngine;

[System.Serializable]
public class ShowFireDarkForest : MonoBehaviour
{
    /// <summary>
    /// These are cached in Start because GameObject.Find does not return inactive objects, so once
    /// hidden they could not be found again.
    /// </summary>
    private GameObject fireProjectileDark;
    private GameObject fireProjectileForest;
    private GameObject fireCata1; 
    private GameObject fireCata2;
    
    private GameObject terrainConnector;
    private GameObject terrainVillage1;
    private GameObject terrainVillage2;    
    
    // Use this for initialization
    public void Start() {
        
        // Update checks the same scene names before using these references, so each key only
        // touches objects assigned here.
        if (Application.loadedLevelName.Equals("MWFT2")) {
                                         
        fireProjectileDark = GameObject.Find("FireDark");
        fireProjectileDark.SetActive (false);
        fireProjectileForest = GameObject.Find("FireForester");
        fireProjectileForest.SetActive (false);
        
        }
        
        if (Application.loadedLevelName.Equals("MPBG")) {
        
        terrainVillage1 = GameObject.Find("Village1Terrain");
        terrainVillage1.SetActive (false);
        terrainVillage2 = GameObject.Find ("Village2Terrain");
        terrainVillage2.SetActive (false);
        terrainConnector = GameObject.Find ("VillageConnector");
        terrainConnector.SetActive (false);

        }      
    }

    // Update is called once per frame
    public void Update() {
        
        if (Input.GetKeyDown("g"))
        {
            if(Application.loadedLevelName.Equals("MWFT2")) {
            fireProjectileDark.SetActive (true);
            }
        }
        
        if (Input.GetKeyDown("h"))
        {
            if(Application.loadedLevelName.Equals("MWFT2")) {
            fireProjectileForest.SetActive (true);
            }
        }
        
        
        // terrain
        if (Input.GetKeyDown("b"))
        {
            if(Application.loadedLevelName.Equals("MPBG")) {
            terrainVillage1.SetActive (true);

            }
        }

        if (Input.GetKeyDown("n"))
        {
            if(Application.loadedLevelName.Equals("MPBG")) {
            terrainVillage2.SetActive (true);

            }
        }
        
         if (Input.GetKeyDown("m"))
        {
            if(Application.loadedLevelName.Equals("MPBG")) {
                terrainConnector.SetActive (true);

            }
        }
    }
}
