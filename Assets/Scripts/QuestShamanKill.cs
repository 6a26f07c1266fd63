/*
 * Runs a shaman-kill quest driven by the player's MissionAdmin shamanCounter. The bubble appears
 * while the counter is 1. Once the counter has been seen at 1 and later reads 0, the quest counts
 * as done. OnGUI then shows the finished text and a Done button that adds 4 gold and 55 exp, plays
 * a sound and destroys the object. Reaching level 5 also removes it, checked in Start and on every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class QuestShamanKill : MonoBehaviour {
	
       public GUIStyle bubble1Style;
       public GUIStyle bubble2Style;
       public GUIStyle bubble3Style;
       public GUIStyle doneStyle;
       public Texture2D bubble1;
       public Texture2D separator;
       public Texture2D star;
       public GameObject player;
       public bool questTutorialMessage = true;
       public bool shamanBoolean;
       /// <summary>
       /// Remembers that the counter was seen at 1, so a counter of 0 before the shaman appears is
       /// not mistaken for a kill.
       /// </summary>
       bool shamanStatusWasChanged;
       public AudioClip rewardSound;   
       
       public void Start () {

             if (!player) player = GameObject.Find("Player");
    
             if (player.GetComponent<Status>().level >= 5)
             Destroy(this.gameObject);
      
       }
    
       public void Update () {
           
             if (player.GetComponent<MissionAdmin>().shamanCounter == 1) shamanStatusWasChanged = true; 
             
             // Trace: a counter of 0 at start leaves shamanBoolean false. A later 1 sets the
             // latch, and the next 0 completes the quest. Nothing resets either flag afterwards.
             if (shamanStatusWasChanged && player.GetComponent<MissionAdmin>().shamanCounter == 0) shamanBoolean = true; 
             
             if (player.GetComponent<Status>().level >= 5)
             Destroy(this.gameObject);   

       }
    
       public void OnGUI () {

             float rx = Screen.width / 1920.0f;
             float ry = Screen.height / 1080.0f;
             
             GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));

             // Because && binds tighter than ||, the bubble shows either when questTutorialMessage
             // is on and the counter is 1, or whenever the quest is done, regardless of
             // questTutorialMessage.
             if (questTutorialMessage && player.GetComponent<MissionAdmin>().shamanCounter == 1 || shamanBoolean) {
   
			     GUI.DrawTexture(new Rect(1519,600, 320, 200),bubble1);

			     GUI.DrawTexture(new Rect(1515,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1515,770, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,770, 32, 32), star);
                 
                 if (!shamanBoolean) {
    			     GUI.Label(new Rect(1539, 610, 50, 50), "Kill him immediately!", bubble1Style);
    			     GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);	
    			     GUI.Label(new Rect(1539, 670, 50, 50), "shamans and dead shamans are", bubble1Style);
    			     GUI.Label(new Rect(1539, 700, 50, 50), "dangerous and powerful", bubble1Style);
                     GUI.Label(new Rect(1539, 730, 50, 50), "units.", bubble1Style);
                 }

                 if (shamanBoolean) {
    			     GUI.Label(new Rect(1539, 610, 50, 50), "Kill him - Done", bubble2Style);
    			     GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);	
    			     GUI.Label(new Rect(1539, 670, 50, 50), "Shaman can also clean bodys", bubble2Style);
    			     GUI.Label(new Rect(1539, 700, 50, 50), "from you forest.", bubble2Style);
                     GUI.Label(new Rect(1539, 730, 50, 50), " ", bubble2Style);
                 }                
                 
			     GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
                 GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
                 
			     GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +4 Gold; +55 exp; ", bubble3Style);

                 // The button exists only after completion. One click adds the reward and destroys
                 // this object in the same GUI pass.
                 if (shamanBoolean && GUI.Button (new Rect(1750,600, 80, 80), "Done", doneStyle)) {
                     
                     player.GetComponent<Status>().gold = player.GetComponent<Status>().gold + 4;
                     player.GetComponent<Status>().exp = player.GetComponent<Status>().exp + 55;
                     
					 AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5f);
					 Destroy(this.gameObject);
                 }
				 
				 
             }
 
       }
}
