/*
 * Shows a level-5 archer quest panel and marks it complete once an allied OrcArcher exists. Update
 * collects every object tagged Alliance each frame. Until a match is found, it scans their names,
 * and the first name containing OrcArcher latches orcBoolean and stops further scanning. OnGUI
 * draws the panel in the 1920x1080 virtual space from level 5 and swaps its text once the flag is
 * set. It then offers a Done button that adds 1 gold and 25 exp and destroys the object. Reaching
 * level 6 removes the object with no reward.
 */
using UnityEngine;

[System.Serializable]

public class QuestLevel5 : MonoBehaviour {
	public GUIStyle bubble1Style;	
	public GUIStyle bubble2Style;	
	public GUIStyle bubble3Style;
    public GUIStyle doneStyle;
    public Texture2D bubble1;
    public Texture2D separator;
    public Texture2D star;

    public GameObject player;
    public bool questTutorialMessage = true;

    public bool orcBoolean = false;
    public AudioClip	rewardSound;
    /// <summary>
    /// Overwritten on every Update, so any value set in the Inspector is replaced at runtime.
    /// </summary>
    public GameObject[] alliUnits;
    /// <summary>
    /// Once false, the name scan is skipped for the rest of this object's life.
    /// </summary>
    private bool canLookingForAli = true;

	public virtual void  Start (){
		if(!player) { player = GameObject.Find("Player"); } // get player
        if (player.GetComponent<Status>().level >= 6) {
            Destroy(gameObject);
        }

		}
	
public virtual void  Update (){

        // The tag search still runs every frame after the flag is latched; only the loop below is
        // guarded.
        alliUnits = GameObject.FindGameObjectsWithTag("Alliance");
        if (canLookingForAli == true)
        {
            foreach (GameObject unit in alliUnits)
            {
                // Contains rather than equality also matches instantiated names such as
                // "OrcArcher(Clone)".
                if (unit.name.Contains("OrcArcher"))
                {
                    // A single matching unit is enough; the number of archers is not counted.
                    orcBoolean = true;
                    canLookingForAli = false;
                }

            }
        }

        // Destroys the object without paying the reward if the player levels past the quest first.
        if (player.GetComponent<Status>().level >= 6)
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

        // Visible from level 5 until the level-6 destroy.
        if (questTutorialMessage && player.GetComponent<Status>().level >= 5)  {

            GUI.DrawTexture(new Rect(1519, 600, 320, 200), bubble1);
            // stars 
            GUI.DrawTexture(new Rect(1515, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1515, 770, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 590, 32, 32), star);
            GUI.DrawTexture(new Rect(1813, 770, 32, 32), star);

            if (!orcBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Buy 5 Old Archer", bubble1Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important! ", bubble1Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "Old Archers has 4 uniq", bubble1Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "abilities.", bubble1Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble1Style);

            }
             if (orcBoolean)
            {
                // header 
                GUI.Label(new Rect(1539, 610, 50, 50), "Buy 5 Old Archer Done", bubble2Style);
                GUI.Label(new Rect(1539, 640, 50, 50), "Important!", bubble2Style);
                GUI.Label(new Rect(1539, 670, 50, 50), "Old Archers has low damage", bubble2Style);
                GUI.Label(new Rect(1539, 700, 50, 50), "place them right on a field", bubble2Style);
                GUI.Label(new Rect(1539, 730, 50, 50), "", bubble2Style);
            }
            GUI.DrawTexture(new Rect(1550, 635, 260, 3), separator);
            GUI.DrawTexture(new Rect(1550, 755, 260, 3), separator);
            // Display text only; the amounts actually granted are in the button handler below.
            GUI.Label(new Rect(1539, 760, 50, 50), "Reward: +1 Gold; +25 exp. ", bubble3Style);
            if (orcBoolean)
            {
                // The Done button appears only after an archer was found, and a click pays once
                // before Destroy.
                if (GUI.Button(new Rect(1750, 600, 80, 80), "Done", doneStyle))
                {
                    player.GetComponent<Status>().gold += 1;
                    player.GetComponent<Status>().exp += 25;

                    AudioSource.PlayClipAtPoint(rewardSound, transform.position, 0.5F);
                    Destroy(gameObject);
                }
            }


        }








                
	}


public virtual void  Main (){}
}
