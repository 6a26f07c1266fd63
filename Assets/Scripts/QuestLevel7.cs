/*
 * Shows a quest bubble from player level 7 and marks the quest done once the player's
 * LetTheFightBegin reports monsterCanCome. A Done button then grants the reward. Update sets the
 * completion flag and removes the object once the player reaches level 8. OnGUI only reads that
 * flag. Pressing Done also destroys the object, so the reward button goes away after it is
 * clicked.
 */
using UnityEngine;

[System.Serializable]
public class QuestLevel7 : MonoBehaviour {
	
       public GUIStyle bubble1Style;
       public GUIStyle bubble2Style;
       public GUIStyle bubble3Style;
       public GUIStyle doneStyle;
       public Texture2D bubble1;
       public Texture2D separator;
       public Texture2D star;
       public GameObject player;
       public bool questTutorialMessage = true;
       public bool endOfQuestBoolean;
       public AudioClip rewardSound;   
       bool canLookingForAli = true;
       
       public void Start () {

             // Falls back to the scene object named "Player" when none is assigned in the
             // inspector. Every later lookup depends on this reference.
             if (!player) player = GameObject.Find("Player");
    
             if (player.GetComponent<Status>().level >= 8)
             Destroy(this.gameObject);
      
       }
    
       public void Update () {
           
             // This line only ever sets the flag to true, so the quest stays completed even if
             // monsterCanCome turns false again.
             if (player.GetComponent<LetTheFightBegin>().monsterCanCome)endOfQuestBoolean = true;
             
             if (player.GetComponent<Status>().level >= 8)
             Destroy(this.gameObject);   

       }
    
       public void OnGUI () {

             // The layout is authored for 1920x1080, and scaling the GUI matrix by these ratios
             // fits it to the real screen. For example, at 1280x720 both ratios are about 0.667,
             // so x=1519 lands near 1013.
             float rx = Screen.width / 1920.0f;
             float ry = Screen.height / 1080.0f;
             
             GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));

             if (questTutorialMessage && player.GetComponent<Status>().level >= 7) {
   
			     GUI.DrawTexture(new Rect(1519,600, 320, 200),bubble1);

			     GUI.DrawTexture(new Rect(1515,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1515,770, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,590, 32, 32), star);
			     GUI.DrawTexture(new Rect(1813,770, 32, 32), star);
                 
                 if (!endOfQuestBoolean) {
    			     GUI.Label(new Rect(1539, 610, 50, 50), "Join Arena!", bubble1Style);
    			     GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);	
    			     GUI.Label(new Rect(1539, 670, 50, 50), "You can Join Arena", bubble1Style);
    			     GUI.Label(new Rect(1539, 700, 50, 50), "every time you wish.", bubble1Style);
                     GUI.Label(new Rect(1539, 730, 50, 50), "", bubble1Style);
                 }

                 if (endOfQuestBoolean) {
    			     GUI.Label(new Rect(1539, 610, 50, 50), "Join Arena Done", bubble2Style);
    			     GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);	
    			     GUI.Label(new Rect(1539, 670, 50, 50), "Enemys are level dependent ", bubble2Style);
    			     GUI.Label(new Rect(1539, 700, 50, 50), "", bubble2Style);
                     GUI.Label(new Rect(1539, 730, 50, 50), "", bubble2Style);
                 }                 
                 
			     GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
                 GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
                 
			     GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +5 Gold; +45 exp. ", bubble3Style);

                 // The && keeps the button hidden until the quest is done. GUI.Button returns true
                 // only for the click itself, which then pays out and destroys this object.
                 if (endOfQuestBoolean && GUI.Button (new Rect(1750,600, 80, 80), "Done", doneStyle)) {
                     
                     player.GetComponent<Status>().gold = player.GetComponent<Status>().gold + 5;
                     player.GetComponent<Status>().exp = player.GetComponent<Status>().exp + 45;
                     
					 AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5f);
					 Destroy(this.gameObject);
                 }
				 
				 
             }
 
       }
}
