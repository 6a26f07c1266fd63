/*
 * Shows a level-2 quest panel asking the player to buy five fences, and pays its reward once the
 * player confirms. Start and Update destroy the object as soon as the player's Status level is 3
 * or more. Update also latches fencesBoolean when the MissionAdmin fencesCounter reaches 5. OnGUI
 * draws the panel in a 1920x1080 virtual space and switches its text and style once the flag is
 * set. Only then does it offer a Done button, which adds 4 gold and 45 exp and destroys the
 * object, so the reward is paid once.
 */
using UnityEngine;

[System.Serializable]

public class QuestLevel2 : MonoBehaviour {
	public GUIStyle bubble1Style;	
	public GUIStyle bubble2Style;	
	public GUIStyle bubble3Style;
    public GUIStyle doneStyle;
    public Texture2D bubble1;
    public Texture2D separator;
    public Texture2D star;

    public GameObject player;
    /// <summary>
    /// Gates the whole panel in OnGUI; nothing in this class clears it.
    /// </summary>
    public bool questTutorialMessage = true;

    /// <summary>
    /// Set only by Update and never reset, so the quest stays done even if the fence counter later
    /// drops.
    /// </summary>
    public bool fencesBoolean = false;
    public AudioClip	rewardSound;

	public virtual void  Start (){
		// Falls back to a scene lookup by name when no player is assigned in the Inspector; every
		// later GetComponent call dereferences this reference.
		if(!player) { player = GameObject.Find("Player"); } // get player
        // A player who loads at level 3 or higher skips this quest entirely and gets no reward.
        if (player.GetComponent<Status>().level >= 3) {
            Destroy(gameObject);
        }

		}
	
public virtual void  Update (){

        // Uses >= so that a count that jumps past 5, such as 6, still completes the quest.
        if (player.GetComponent<MissionAdmin>().fencesCounter >= 5)
        {
            fencesBoolean=true;
        }
        if (player.GetComponent<Status>().level >= 3)
        {
            Destroy(gameObject);
        }
}
	// TUTORIAL ---------
	public virtual void  OnGUI (){
		float wantedWidth = 1920f;
		float wantedHeight = 1080f;
		// Scale factors map the 1920x1080 layout onto the real screen; on 1280x720 both are about
		// 0.667, so the bubble at x 1519 lands near x 1013.
		float rx = Screen.width/wantedWidth;
		float ry = Screen.height/wantedHeight;
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

        // Together with the destroy at level 3, only a level-2 player sees this panel; lower
        // levels get nothing drawn.
        if (questTutorialMessage && player.GetComponent<Status>().level >= 2)  {

            GUI.DrawTexture(new Rect(1519, 600, 320, 200), bubble1);
            // stars 
            GUI.DrawTexture(new Rect(1515, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1515, 770, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 770, 32, 32), star);

            if (!fencesBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Buy 5 Fences", bubble1Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "Trees has better defence ", bubble1Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "function as fences", bubble1Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble1Style);

            }
             // Exclusive with the block above, so exactly one text variant is drawn each frame.
             if (fencesBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Buy 5 Fences Done", bubble2Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "Trees has better defence ", bubble2Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "function as fences", bubble2Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble2Style);
            }
            GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
            GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
            GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +4 Gold; +45 exp. ", bubble3Style);

            if (fencesBoolean)
            {
                // GUI.Button returns true only for the event in which the click happens, so this
                // block runs once before Destroy removes the object.
                if (GUI.Button(new Rect(1750, 600, 80, 80), "Done", doneStyle))
                {
                    player.GetComponent<Status>().gold += 4;
                    player.GetComponent<Status>().exp += 45;

                    // PlayClipAtPoint plays the sound on a temporary object, so it keeps playing
                    // after this object is destroyed.
                    AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5F);
                    Destroy(gameObject);
                }
            }


        }








                
	}


public virtual void  Main (){}
}
