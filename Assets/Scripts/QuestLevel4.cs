/*
 * Shows a level-4 quest panel about summoning a shaman and grants its reward automatically, with
 * no Done button. Update watches the MissionAdmin shamanCounter. When the counter equals 1, Update
 * adds 4 gold, 45 exp and one maxTrees, plays the reward clip and destroys the object. The object
 * is also removed once the player's Status level reaches 5. OnGUI draws the panel in the 1920x1080
 * virtual space for players at level 4 or above, choosing text and style by shamanBoolean.
 */
using UnityEngine;

[System.Serializable]

public class QuestLevel4 : MonoBehaviour {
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
    /// Only read here, by OnGUI, to pick between the two text variants.
    /// </summary>
    public bool shamanBoolean = false;
    public AudioClip	rewardSound;

	public virtual void  Start (){
		// Falls back to a scene lookup by name when no player is assigned; the later GetComponent
		// calls depend on it.
		if(!player) { player = GameObject.Find("Player"); } // get player
        if (player.GetComponent<Status>().level >= 5) {
            // Disabling first keeps Update and OnGUI from running before the deferred Destroy
            // takes effect, so a high-level player can't also trigger the payout.
            enabled = false;
            Destroy(gameObject);
        }

		}
	
public virtual void  Update (){
	
        // The check is equality, not >=, so the payout happens only on a frame when the counter
        // reads exactly 1; the Destroy below stops later frames from paying again.
        if (player.GetComponent<MissionAdmin>().shamanCounter == 1)
        {
            player.GetComponent<Status>().gold += 4;
            player.GetComponent<Status>().exp += 45;
            // Raises the tree cap by one, which is the "+1 Tree" part of the reward text below.
            player.GetComponent<MissionAdmin>().maxTrees=player.GetComponent<MissionAdmin>().maxTrees + 1;
            AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5F);
            Destroy(gameObject);
        }
        if (player.GetComponent<Status>().level >= 5)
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
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));

        // Shown from level 4 until the level-5 destroy, so normally only at level 4.
        if (questTutorialMessage && player.GetComponent<Status>().level >= 4)  {

            GUI.DrawTexture(new Rect(1519, 600, 320, 200), bubble1);
            // stars 
            GUI.DrawTexture(new Rect(1515, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1515, 770, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 770, 32, 32), star);

            if (!shamanBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Summon Shaman (Autocomplete)", bubble1Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "shamans collect/destroy trees.", bubble1Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "Use them if you want to destroy", bubble1Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "your or enemy forest", bubble1Style);

            }
             // Exclusive with the block above; once shamanBoolean is set, the panel shows warnings
             // instead of instructions.
             if (shamanBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Summon 1 Shaman Done", bubble2Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);
                 GUI.Label(new Rect(1539, 670, 50, 50), "be carefull with enemy ", bubble2Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "shamans, they can leave", bubble2Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "mass damage on your forest", bubble2Style);


            }
            GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
            GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
            // Display text only; the amounts actually paid are the ones in Update.
            GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +4 Gold; +45 exp; +1 Tree ", bubble3Style);
            
            

        }
}
	




public virtual void  Main (){}
}
