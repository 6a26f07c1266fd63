/*
 * Keeps the weapons as child objects with one active at a time. Start finds the player by name and
 * activates child 0. SelectWeapon enables the matching child and disables the others recursively.
 * While Fire1 is held, Update broadcasts Fire every frame, so each weapon's own reload check
 * limits the shots.
 */
using System;

[Serializable]
public class PlayerWeapons : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip soundEnergy;
    public UnityEngine.AudioClip soundFire;
    public UnityEngine.AudioClip soundLightning;
    public UnityEngine.AudioClip soundEarth;
    public UnityEngine.AudioClip soundGhost;
    public UnityEngine.AudioClip soundTree;
    public UnityEngine.AudioClip soundVerwandeln;
    public UnityEngine.AudioClip soundWeather;
    public UnityEngine.GameObject player;
    public string alliancePlayerName = "Player";

    public void Start ()
    {
        this.player = UnityEngine.GameObject.Find (this.alliancePlayerName);
        this.SelectWeapon (0);
    }
    
    public void Update ()
    {
        if (UnityEngine.Input.GetButton ("Fire1")) {
            this.BroadcastMessage ("Fire");
        }
    }
    
    public void SelectWeapon (int index)
    {
        // An index outside 0 to childCount-1 deactivates every child.
        for (int i = 0; i < this.transform.childCount; i++) {
            if (i == index) {
                this.transform.GetChild (i).gameObject.SetActiveRecursively (true);
            } else {
                this.transform.GetChild (i).gameObject.SetActiveRecursively (false);
            }
        }
    }
    
    public void Main ()
    {
    }
    
    public PlayerWeapons ()
    {
        this.alliancePlayerName = "Player";
    }
}
