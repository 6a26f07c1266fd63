/*
 * Shows a level-6 quest panel telling the player to click the sandwatch icon. It completes the
 * quest once the LetTheFightBegin component on the player reports monsterCanCome. Update latches
 * endOfQuestBoolean from that flag and destroys the object at Status level 7. OnGUI draws the
 * panel in the 1920x1080 virtual space from level 6 and swaps its text once the flag is latched.
 * It then offers a Done button that adds 1 gold and 45 exp, plays the reward clip and destroys the
 * object.
 */
using UnityEngine;

[System.Serializable]

public class QuestLevel6 : MonoBehaviour {
	public GUIStyle bubble1Style;	
	public GUIStyle bubble2Style;	
	public GUIStyle bubble3Style;
    public GUIStyle doneStyle;
    public Texture2D bubble1;
    public Texture2D separator;
    public Texture2D star;

    public GameObject player;
    public bool questTutorialMessage = true;

    /// <summary>
    /// Set only by Update and never cleared, so the quest stays complete even after monsterCanCome
    /// turns false again.
    /// </summary>
    public bool endOfQuestBoolean = false;
    public AudioClip	rewardSound;
  
    private bool canLookingForAli = true;

	public virtual void  Start (){
		// Falls back to a scene lookup by name; Update and OnGUI both dereference this reference.
		if(!player) { player = GameObject.Find("Player"); } // get player
        if (player.GetComponent<Status>().level >= 7) {
            Destroy(gameObject);
        }

		}
	
public virtual void  Update (){

        // A single frame with monsterCanCome true is enough to complete the quest.
        if (player.GetComponent<LetTheFightBegin>().monsterCanCome)
        {
            endOfQuestBoolean = true;
        }

        // Reaching level 7 removes the panel whether or not the reward was collected.
        if (player.GetComponent<Status>().level >= 7)
        {
            Destroy(gameObject);
        }
}
	// TUTORIAL ---------
	public virtual void  OnGUI (){
		float wantedWidth = 1920f;
		float wantedHeight = 1080f;
		float rx = Screen.width/wantedWidth;
		float ry = Screen.height/wantedHeight;
		// The same 1920x1080 scaling as the other quest panels, so their layout coordinates line
		// up.
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

        // Visible only at level 6, given the destroy at level 7.
        if (questTutorialMessage && player.GetComponent<Status>().level >= 6)  {

            GUI.DrawTexture(new Rect(1519, 600, 320, 200), bubble1);
            // stars 
            GUI.DrawTexture(new Rect(1515, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1515, 770, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 770, 32, 32), star);

            if (!endOfQuestBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Click on Sandwatch Icon!", bubble1Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "If you click on this icon", bubble1Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "They will come.", bubble1Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble1Style);

            }
             if (endOfQuestBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Click on Sandwatch Done", bubble2Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "Be prepared; befor you click ", bubble2Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "Sandwatch Icon again.", bubble2Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble2Style);
            }
            GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
            GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
            GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +1 Gold; +45 exp. ", bubble3Style);
            if (endOfQuestBoolean)
            {
                // Clicking pays the reward once; Destroy removes the object before another GUI
                // event can trigger it again.
                if (GUI.Button(new Rect(1750, 600, 80, 80), "Done", doneStyle))
                {
                    player.GetComponent<Status>().gold += 1;
                    player.GetComponent<Status>().exp += 45;

                    AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5F);
                    Destroy(gameObject);
                }
            }


        }








                
	}


public virtual void  Main (){}
}
