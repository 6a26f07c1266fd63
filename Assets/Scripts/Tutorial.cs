/*
 * Shows the tutorial checklist bubble to level 3 players and tracks five goals: a building, at
 * least four trees and a farm animal (read from the player's MissionAdmin counters), plus pressing
 * T and Space. Update turns each met goal into a public flag every frame. OnGUI reads those flags
 * and draws each row in bubble1Style while the goal is open and in bubble2Style once it is met.
 * When all five flags are set, a Done button appears that pays the reward and destroys the object.
 * Reaching level 4 removes the object in Start or Update before the reward is claimed.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial : MonoBehaviour {
	
       public GUIStyle bubble1Style;
       public GUIStyle bubble2Style;
       public GUIStyle bubble3Style;
       public GUIStyle doneStyle;
       public Texture2D bubble1;
       public Texture2D separator;
       public Texture2D star;
       public GameObject player;
       public bool questTutorialMessage = true;
       public bool spaceBoolean;
       public bool tBoolean;
       public bool ogrHouseBoolean;
       public bool animalBoolean;
       public bool treesBoolean;
       
       public AudioClip rewardSound;   
       
       public void Start () {

             // Update and OnGUI read this object's Status and MissionAdmin every frame, so it must
             // be found here.
             if (!player) player = GameObject.Find("Player");
    
             // Checked once on load, so a saved player already past level 3 never sees the
             // tutorial.
             if (player.GetComponent<Status>().level >= 4)
             Destroy(this.gameObject);
      
       }
    
       public void Update () {
           
             // The key flags latch, so one press of T or Space counts for the rest of the session.
             if (Input.GetKeyDown ("t")) tBoolean = true;
             if (Input.GetKeyDown ("space")) spaceBoolean = true;
             
             // Each goal latches once met; selling trees or buildings later does not undo it.
             if (player.GetComponent<MissionAdmin>().treeCounter >= 4) treesBoolean = true;
             if (player.GetComponent<MissionAdmin>().buildingsCounter >= 1) ogrHouseBoolean = true;
             if (player.GetComponent<MissionAdmin>().farmAnimalsCounter >= 1) animalBoolean = true; 
             
             // From level 4 on the tutorial is dropped whether or not it was finished.
             if (player.GetComponent<Status>().level >= 4)
             Destroy(this.gameObject);   

       }
    
       public void OnGUI () {

             // Example: on a 2560x1440 screen both factors are 1.333, so the 1920x1080 coordinates
             // below stretch to fill it.
             float rx = Screen.width / 1920.0f;
             float ry = Screen.height / 1080.0f;
             
             GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));

             // Below level 3 nothing is drawn, but Update still records goals, so goals met
             // earlier already show as Done when the bubble appears.
             if (questTutorialMessage && player.GetComponent<Status>().level >= 3) {
   
			     GUI.DrawTexture(new Rect(1519,600, 320, 200),bubble1);

			     GUI.DrawTexture(new Rect(1515,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1515,770, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,770, 32, 32), star);
                 
			     // Each row tests a flag and its negation, so exactly one of the two labels is
			     // drawn; rows sit 30 units apart from 610 to 730.
			     if (!ogrHouseBoolean) GUI.Label(new Rect(1539, 610, 50, 50), "Buy Ogr House", bubble1Style);
			     if (ogrHouseBoolean) GUI.Label(new Rect(1539, 610, 50, 50), "Buy Ogr House Done", bubble2Style);
			     
			     if (!treesBoolean) GUI.Label(new Rect(1539, 640, 50, 50), "Buy min. 4 Trees ", bubble1Style);
			     if (treesBoolean) GUI.Label(new Rect(1539, 640, 50, 50), "Buy min. 4 Trees Done", bubble2Style);
                                  
			     if (!animalBoolean)	GUI.Label(new Rect(1539, 670, 50, 50), "Buy Cow and/or Chicken ", bubble1Style);
			     if ( animalBoolean)	GUI.Label(new Rect(1539, 670, 50, 50), "Buy Cow and/or Chicken Done", bubble2Style);
			     
			     if (!tBoolean) GUI.Label(new Rect(1539, 700, 50, 50), "Use teleportation - T", bubble1Style);
			     if (tBoolean) GUI.Label(new Rect(1539, 700, 50, 50), "Use teleportation - Done", bubble2Style);
			     
                 if (!spaceBoolean) GUI.Label(new Rect(1539, 730, 50, 50), "Use Gravitation - Space", bubble1Style);
			     if (spaceBoolean) GUI.Label(new Rect(1539, 730, 50, 50), "Use Gravitation - Done", bubble2Style);
                 
			     GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
                 GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
                 
			     // The text is fixed and is not tied to the amounts actually added below.
			     GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +2 Gold; +45 exp. ", bubble3Style);

                 // The button call comes last in the && chain, so it is only drawn once all five
                 // goals are set.
                 if (animalBoolean && ogrHouseBoolean && treesBoolean && spaceBoolean && tBoolean && GUI.Button (new Rect(1750,600, 80, 80), "Done", doneStyle)) {
                     
                     // Example: a player holding 10 gold and 100 exp ends with 12 gold and 145
                     // exp.
                     player.GetComponent<Status>().gold = player.GetComponent<Status>().gold + 2;
                     player.GetComponent<Status>().exp = player.GetComponent<Status>().exp + 45;
                     
					 // PlayClipAtPoint plays from its own temporary source, so the sound is not
					 // cut off by the Destroy that follows.
					 AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5f);
					 Destroy(this.gameObject);
                 }
				 
				 
             }
 
       }
}
