/*
 * Holds the current weapon number, swaps this object's mesh to match it every frame, and draws a
 * weapon book from which the number is picked. The book is drawn while the player's MissionAdmin
 * weaponBookIsShown is set, and while it is open it switches off other info panels on the player.
 * With weapon 1 in scene MWFT2Enemy, pressing Q once spawns projectileOgrKing beside the player.
 */
using UnityEngine;

[System.Serializable]
public class WeaponBook : MonoBehaviour {
			
	/// <summary>
	/// Picks the mesh in Update: 0 to 7 map to mesh through mesh7, and any other value falls back
	/// to mesh. The book buttons set it, and FindWeapon also writes it.
	/// </summary>
	public int weaponNumber;
	
	public Mesh mesh;
	public Mesh mesh1;
	public Mesh mesh2;
	public Mesh mesh3;
	public Mesh mesh4;
	public Mesh mesh5;
	public Mesh mesh6;
	public Mesh mesh7;
	public Mesh mesh8;	
    
    public GameObject player;
	public string alliancePlayerName = "Player";
	
	public GameObject projectileOgrKing;
	
	public Texture2D dec;
	
    public GUIStyle weapon1Style;
    public GUIStyle weapon2Style;
    public GUIStyle weapon3Style;
    public GUIStyle weapon4Style;
    public GUIStyle weapon5Style;
    public GUIStyle weapon6Style;
    public GUIStyle weapon7Style;
    public GUIStyle weapon8Style;
    
	public Texture2D questBookTexture;
	public GUIStyle closeStyle;
	
	public string weaponDescription;
	
	public GUIStyle textStyle;	
	public GUIStyle nameStyle;
			
    /// <summary>
    /// Decide which description OnGUI prints. Only buttons 1 to 5 change them, so after picking 6
    /// or 7 the earlier description remains.
    /// </summary>
    public bool isWeapon1;
    public bool isWeapon2;
    
    /// <summary>
    /// One-use flag that is true only when Start runs in scene MWFT2Enemy. The first summon clears
    /// it, so the king can be summoned once per instance.
    /// </summary>
    public bool canSummonOgrKing;
    
	// Use this for initialization
    public void Start () {
        if (Application.loadedLevelName.Equals("MWFT2Enemy")) canSummonOgrKing = true;
	    // Looked up by name, so alliancePlayerName must match the player object. Both the summon
	    // and OnGUI depend on this reference.
	    player = GameObject.Find(alliancePlayerName);
	}
	
	// Update is called once per frame
    public void Update () {
        	    
	// This switch runs every frame, so a weapon picked in the book appears on the next Update.
	switch (weaponNumber) {
		case 0:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh;
		break;
		case 1:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh1;
		break;
		case 2: 
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh2;
		break;
		case 3:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh3;
		break;
		case 4:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh4;
		break;
		case 5:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh5;
		break;
		case 6:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh6;
		break;
		case 7:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh7;
		break;
		default:
		((MeshFilter)gameObject.GetComponent(typeof(MeshFilter))).mesh = mesh;
		break;
		}
	
	   // for weapons:
       
       if (Input.GetKeyDown("q") && weaponNumber == 1 && Application.loadedLevelName.Equals("MWFT2Enemy") && canSummonOgrKing)
        {

       	  // The spawn point is 5 units along world x from the player and takes the player's
       	  // rotation. For example, a player at (10,0,3) gives (15,0,3).
       	  Vector3 pos = new Vector3(player.transform.position.x + 5, player.transform.position.y, player.transform.position.z);
          Instantiate(projectileOgrKing, pos, player.transform.rotation);
          canSummonOgrKing = false;

        }

	   }
	   
	   public void OnGUI () {
	        
	       float rx = Screen.width / 1920.0f;
           float ry = Screen.height / 1080.0f;
           GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));   
           	   
	   
	    // While the book is open, these flags are cleared every GUI pass to hide the other panels.
	    // This code never sets them back to true.
	    if (player.GetComponent<MissionAdmin>().weaponBookIsShown) {
	        player.GetComponent<HealthBar>().canShowAdminDescription = false;
            player.GetComponent<MissionTimer>().canShowMissionInfo = false;
            player.GetComponent<MissionAdmin>().canShowMissionInfo = false;
            
			GUI.DrawTexture(new Rect(1579,80, 341, 465), questBookTexture);
			GUI.DrawTexture(new Rect(1616,86, 74, 74), dec);
			GUI.DrawTexture(new Rect(1616,176, 74, 74), dec);
			GUI.DrawTexture(new Rect(1616,266, 74, 74), dec);
			GUI.DrawTexture(new Rect(1616,356, 74, 74), dec);
			GUI.DrawTexture(new Rect(1616,446, 74, 74), dec);
			GUI.DrawTexture(new Rect(1716,86, 74, 74), dec);
			GUI.DrawTexture(new Rect(1716,176, 74, 74), dec);			

			// Closing clears both weaponBookIsShown and canShowWeaponBook on MissionAdmin.
			if (GUI.Button (new Rect(1880,100, 21, 21), "", closeStyle)) {
                player.GetComponent<MissionAdmin>().weaponBookIsShown = false;
                player.GetComponent<MissionAdmin>().canShowWeaponBook = false;
			} 
			
			// Buttons 1 to 5 also set the description flags so at most one description is shown.
			// Buttons 6 and 7 change only the number.
			if (GUI.Button (new Rect(1620,90, 64, 64), "", weapon1Style)) {
                weaponNumber = 1;
                isWeapon1 = true;  
                isWeapon2 = false;
			} 

			if (GUI.Button (new Rect(1620,180, 64, 64), "", weapon2Style)) {
                weaponNumber = 2;
                isWeapon2 = true;
                isWeapon1 = false;       
			} 

		    if (GUI.Button (new Rect(1620,270, 64, 64), "", weapon3Style)) {
                weaponNumber = 3;
                isWeapon1 = false;
                isWeapon2 = false;       
			} 

			if (GUI.Button (new Rect(1620,360, 64, 64), "", weapon4Style)) {
                weaponNumber = 4;
                isWeapon1 = false;
                isWeapon2 = false;       
			} 

			if (GUI.Button (new Rect(1620,450, 64, 64), "", weapon5Style)) {
                weaponNumber = 5;
                isWeapon1 = false;
                isWeapon2 = false;       
			} 

			if (GUI.Button (new Rect(1720,90, 64, 64), "", weapon6Style)) {
                weaponNumber = 6;       
			} 

			if (GUI.Button (new Rect(1720,180, 64, 64), "", weapon7Style)) {
                weaponNumber = 7;      
			} 
			
			// weaponDescription is reused as a scratch string for each label, so after drawing it
			// holds the last line shown.
			if (isWeapon1) {
           	 
			    weaponDescription = "Hammer of Ogr King"; 
			    GUI.Label(new Rect(1720, 260, 100, 40), weaponDescription, nameStyle );	
				
                weaponDescription = "Summon Ogre King if you";	
			    GUI.Label(new Rect(1720, 300, 100, 40), weaponDescription, textStyle );	

                weaponDescription = "attack an enemy village.";
			    GUI.Label(new Rect(1720, 320, 100, 40), weaponDescription, textStyle );	

                weaponDescription = "Click 'Q' to summon the King.";
			    GUI.Label(new Rect(1720, 340, 100, 40), weaponDescription, textStyle );	

                weaponDescription = "Once King is dead, you can.";
			    GUI.Label(new Rect(1720, 360, 100, 40), weaponDescription, textStyle );	

                weaponDescription = "summon him only in next game.";
			    GUI.Label(new Rect(1720, 380, 100, 40), weaponDescription, textStyle );	
			}			
			
			// Both flags can never be true together, because every button that sets one clears the
			// other.
			if (isWeapon2) {
                weaponDescription = "Axe of Ogr Veteran";	
			    GUI.Label(new Rect(1720, 260, 100, 40), weaponDescription, nameStyle );	

                weaponDescription = "Summoned Ogres have +100HP.";	
			    GUI.Label(new Rect(1720, 300, 100, 40), weaponDescription, textStyle );	
			}			

	    }
       				
	   }
}
