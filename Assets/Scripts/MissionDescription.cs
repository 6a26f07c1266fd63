/*
 * Shows a one-time mission briefing panel for each scene and pauses the game while most of them
 * are open. Update checks the loaded scene name and raises that scene's open flag unless the
 * matching show flag says the panel was already closed. OnGUI draws every open panel on a
 * 1920x1080 canvas scaled to the screen. Its close button restores the time scale and sets the
 * show flag so Update does not reopen the panel. It also clears mapsDescription on the HealthBar
 * of the same GameObject.
 */
using UnityEngine;

public class MissionDescription : MonoBehaviour {

	/// <summary>
	/// Flags without the show prefix mean a panel is open; OnGUI draws the panel while its flag is
	/// true, and the close button sets it back to false.
	/// </summary>
	public bool missionDescriptionTutorial_2;
	public bool missionDescriptionTutorial_1;

	/// <summary>
	/// Flags with the show prefix mean a panel was closed; once true, they stop Update from opening
	/// it again in this instance. showMissionDescription plays this role for the Tutorial_2 panel.
	/// </summary>
	public bool showMissionDescription;
	public bool showMissionDescriptionTutorial_1;
	public bool showMissionDescriptionCastleHardcore_1;
	public bool showMissionDescriptionGoblinDreams_1;
	public bool showMissionDescriptionGoblinDreams_2;

	public bool missionDescriptionCastleHardcore;

	public bool missionDescriptionGoblinDreams_1;

	public bool missionDescriptionGoblinDreams_2;

	public bool missionDescriptionCastle;
	public bool showMissionDescriptionCastle;

	public bool missionDescriptionMoba1;
	public bool showMissionDescriptionMoba1;

	public bool missionDescriptionMoba2;
	public bool showMissionDescriptionMoba2;

	/// <summary>
	/// Update never sets this flag, so the Main panel opens only when it is set from the Inspector
	/// or by other code.
	/// </summary>
	public bool missionDescriptionMain;

	//Text to overlay
	public string textOverlay;
	/// <summary>
	/// Used for nearly every label; overStyle3 is applied only to the Moba2 title.
	/// </summary>
	public GUIStyle overStyle;

	public GUIStyle overStyle1;
	
	public GUIStyle overStyle2;

	public GUIStyle overStyle3;
	
	public GUIStyle overStyle4;

	public GUIStyle overStyle5;

	public Texture2D bookTexture;
	/// <summary>
	/// Drawn at the same rect as the empty-content close button on the 700-wide panels, so the icon
	/// marks where to click.
	/// </summary>
	public Texture2D b_cancel;
	/// <summary>
	/// Style of the 21x21 close button used on the smaller panels instead of b_cancel.
	/// </summary>
	public GUIStyle closeStyle;


	// Use this for initialization
	void Start () {

	// Time.timeScale is global and survives scene loads, so entering this scene restores normal
	// speed even if an earlier scene left it at 0.
	if(Application.loadedLevelName.Equals("BattleForGoblinsPort"))
			Time.timeScale=1;
	}

	// Update is called once per frame
	void Update () {

		// Each block here runs every frame. On the first frame in the matching scene it raises the
		// open flag, and after the panel is closed the show flag keeps it from rising again.
		// ArenaPort is paired with showMissionDescription, not with a flag carrying Tutorial_2 in
		// its name.
		if(Application.loadedLevelName.Equals("ArenaPort")){
			if(!missionDescriptionTutorial_2 && !showMissionDescription)
				missionDescriptionTutorial_2 = true;
		}	

			// BGCastle10 opens the Castle Hardcore panel, which is separate from the BGCastle
			// panel below.
			if(Application.loadedLevelName.Equals("BGCastle10")){
				if(!missionDescriptionCastleHardcore && !showMissionDescriptionCastleHardcore_1)
					missionDescriptionCastleHardcore = true;
			}

			if(Application.loadedLevelName.Equals("Tutorial_1")){
				if(!missionDescriptionTutorial_1 && !showMissionDescriptionTutorial_1)
					missionDescriptionTutorial_1 = true;
			}

			if(Application.loadedLevelName.Equals("BridgeArcade")){
				if(!missionDescriptionGoblinDreams_1 && !showMissionDescriptionGoblinDreams_1)
					missionDescriptionGoblinDreams_1 = true;
			}

			if(Application.loadedLevelName.Equals("BGCastle")){
				if(!missionDescriptionCastle && !showMissionDescriptionCastle)
					missionDescriptionCastle = true;
			}

			// The scene GoblinDreams2 maps to the missionDescriptionGoblinDreams_2 pair, while
			// BridgeArcade above maps to the _1 pair.
			if(Application.loadedLevelName.Equals("GoblinDreams2")){
				if(!missionDescriptionGoblinDreams_2 && !showMissionDescriptionGoblinDreams_2)
					missionDescriptionGoblinDreams_2 = true;
			}

		if(Application.loadedLevelName.Equals("Moba1")){
				if(!missionDescriptionMoba1 && !showMissionDescriptionMoba1)
					missionDescriptionMoba1 = true;
		}
		
		if(Application.loadedLevelName.Equals("Moba2")){
			if(!missionDescriptionMoba2 && !showMissionDescriptionMoba2)
				missionDescriptionMoba2 = true;
		}


	}

	/// <summary>
	/// Each panel has its own independent if, so if several open flags were true at once, they
	/// would all draw over each other in this order.
	/// </summary>
	void OnGUI(){


		float x = 1920;
		float y = 1080;
		float ow = (Screen.width / x);
		float oy = (Screen.height / y);
		// Scales the 1920x1080 layout to the real screen. At 1280x720 both factors are 0.667, so
		// the 700-wide book drawn at x 500 covers about pixels 333 to 800.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(ow, oy, 1));


		//Mission  Arena Description

		if(missionDescriptionTutorial_2){
			// Set on every GUI pass while the panel is open, so any other change to Time.timeScale
			// is overridden until the close button is pressed.
			Time.timeScale=0;

			GUI.DrawTexture(new Rect(500, 70, 700, 700), bookTexture);

			//Mission name
			textOverlay = "Tutorial_2";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "Be careful, orcs are here!";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);

			//Mission exp
			textOverlay = "Orcs are fast, almost so fast as hero!";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);

			//Mission unit
			textOverlay = "Orcs spawn at the enemy Farm every 10 sek";
			GUI.Label (new Rect (580, 265, 100, 40), textOverlay, overStyle);

			//Mission level
			textOverlay = "Use your brain or you will never win this mission!";
			GUI.Label (new Rect (580, 305, 100, 40), textOverlay, overStyle);

			GUI.DrawTexture(new Rect(1070, 125, 50, 50), b_cancel);
			// The button has an empty label and the same rect as the b_cancel texture, so clicking
			// the drawn icon closes the panel.
			if (GUI.Button (new Rect (1070, 125, 50, 50),
			                string.Empty)) {
				// Closing restores normal speed, marks the panel as shown so Update will not
				// reopen it, and closes it. It then clears mapsDescription on a HealthBar that
				// must sit on this same GameObject.
				Time.timeScale=1;
				showMissionDescription = true;
				missionDescriptionTutorial_2 = false;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}


		//Mission  Castle Hardcore Description
		
		if(missionDescriptionCastleHardcore){
			Time.timeScale=0;
			
			GUI.DrawTexture(new Rect(500, 70, 700, 700), bookTexture);
			
			//Mission name
			textOverlay = "BG Castle Hardcore";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "every units on this map is Rar!";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "User your brain or die!";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "Die or use your brain";
			GUI.Label (new Rect (580, 265, 100, 40), textOverlay, overStyle);
			
			//Mission level
			textOverlay = "Use your brain or you will never win this mission!";
			GUI.Label (new Rect (580, 305, 100, 40), textOverlay, overStyle);
			
			GUI.DrawTexture(new Rect(1070, 125, 50, 50), b_cancel);
			if (GUI.Button (new Rect (1070, 125, 50, 50),
			                string.Empty)) {
				Time.timeScale=1;
				showMissionDescriptionCastleHardcore_1 = true;
				missionDescriptionCastleHardcore = false;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}

		
		//Tutorial Start scene
		
		if(missionDescriptionTutorial_1){
			Time.timeScale=0;
			
			// Small panels use a 400-wide book and a 21x21 closeStyle button at 840,115 in place
			// of the b_cancel icon.
			GUI.DrawTexture(new Rect(500, 70, 400, 400), bookTexture);
			//Mission name
			textOverlay = "- Tutorial";
			GUI.Label (new Rect (540, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "- Kill 3 Ogres";
			GUI.Label (new Rect (540, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "- Important: Stay in movement";
			GUI.Label (new Rect (540, 225, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "- 1 Ogr = 1 exp";
			GUI.Label (new Rect (540, 265, 100, 40), textOverlay, overStyle);
			
			textOverlay = string.Empty;
			GUI.Label (new Rect (540, 305, 100, 40), textOverlay, overStyle);

			if (GUI.Button (new Rect (840, 115, 21, 21),
			                string.Empty, closeStyle)) {
				Time.timeScale=1;
				showMissionDescriptionTutorial_1 = true;
				missionDescriptionTutorial_1 = false;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}

		
		//Goblin Dreams_1
		
		if(missionDescriptionGoblinDreams_1){
			
			// This panel never sets Time.timeScale to 0, so the game keeps running behind it;
			// closing still sets the scale to 1.
			GUI.DrawTexture(new Rect(500, 70, 400, 300), bookTexture);
			
			//Mission name
			textOverlay = "Goblin Dreams 1";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "Level: Hardcore";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "Reward: 100 Trees";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "IQ 160+ need";
			
			// Closing records showMissionDescriptionGoblinDreams_1, the flag Update checks in the
			// BridgeArcade scene.
			if (GUI.Button (new Rect (840, 115, 21, 21),
			                string.Empty, closeStyle)) {
				Time.timeScale=1;
				showMissionDescriptionGoblinDreams_1 = true;
				missionDescriptionGoblinDreams_1 = false;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}


		//Castle
		
		if(missionDescriptionCastle){
			Time.timeScale=0;
			
			GUI.DrawTexture(new Rect(500, 70, 700, 700), bookTexture);
			
			//Mission name
			textOverlay = "Castle";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "Castle is like Tutorial map";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "This is Arcade Mission";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "Use Gravity ability to ";
			GUI.Label (new Rect (580, 265, 100, 40), textOverlay, overStyle);
			
			//Mission level
			textOverlay = "Use your brain or you will never win this mission!";
			GUI.Label (new Rect (580, 305, 100, 40), textOverlay, overStyle);
			
			GUI.DrawTexture(new Rect(1070, 125, 50, 50), b_cancel);
			if (GUI.Button (new Rect (1070, 125, 50, 50),
			                string.Empty)) {
				Time.timeScale=1;
				showMissionDescriptionCastle = true;
				missionDescriptionCastle = false;

				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}



		//Main
		
		if(missionDescriptionMain){
			// The Main panel pauses like the others, but its close button sets no show flag, so it
			// reopens whenever missionDescriptionMain is set true again.
			Time.timeScale=0;
			
			GUI.DrawTexture(new Rect(500, 70, 700, 700), bookTexture);
			
			//Mission name
			textOverlay = "This is your Kingod";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "Defence it from enemy attack!";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "You can build, buy units and creatures";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "And upgrade home";
			GUI.Label (new Rect (580, 265, 100, 40), textOverlay, overStyle);
			
			//Mission level
			textOverlay = string.Empty;
			GUI.Label (new Rect (580, 305, 100, 40), textOverlay, overStyle);
			
			GUI.DrawTexture(new Rect(1070, 125, 50, 50), b_cancel);
			if (GUI.Button (new Rect (1070, 125, 50, 50),
			                string.Empty)) {
				Time.timeScale=1;
				missionDescriptionMain = false;
				
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}

		//Goblin Dreams_2
		
		if(missionDescriptionGoblinDreams_2){
			Time.timeScale=0;

			// Goblin Dreams 2 uses the same 400x300 book as Goblin Dreams 1 but pauses the game
			// while open.
			GUI.DrawTexture(new Rect(500, 70, 400, 300), bookTexture);
			
			//Mission name
			textOverlay = "Goblin Dreams 2";
			GUI.Label (new Rect (580, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "Level: Nightmare";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "Reward: 100 Trees";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "IQ 160+ need";
			
			if (GUI.Button (new Rect (840, 115, 21, 21),
			                string.Empty, closeStyle)) {
				Time.timeScale=1;
				missionDescriptionGoblinDreams_2 = false;
				showMissionDescriptionGoblinDreams_2 = true;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}
	
	

		
		//Moba1
		
		if(missionDescriptionMoba1){
			Time.timeScale=0;
			
			GUI.DrawTexture(new Rect(500, 70, 400, 300), bookTexture);
			//Mission name
			textOverlay = "Arena Azazel";
			GUI.Label (new Rect (540, 145, 100, 40), textOverlay, overStyle);
			
			//Mission target
			textOverlay = "- Kill 10 Ogrs and Ogr Farmer";
			GUI.Label (new Rect (540, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "- Level: Easy";
			GUI.Label (new Rect (540, 225, 100, 40), textOverlay, overStyle);

			
			if (GUI.Button (new Rect (840, 115, 21, 21),
			                string.Empty, closeStyle)) {
				Time.timeScale=1;
				missionDescriptionMoba1 = false;
				showMissionDescriptionMoba1 = true;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}
		


		//Moba2
		
		if(missionDescriptionMoba2){
			Time.timeScale=0;
			
			// Moba2 uses the shortest book, 400x200, with its title drawn at x 690 in overStyle3.
			GUI.DrawTexture(new Rect(500, 70, 400, 200), bookTexture);
			//Mission name
			textOverlay = "Titan Arena";
			GUI.Label (new Rect (690, 145, 100, 40), textOverlay, overStyle3);
			
			//Mission target
			textOverlay = "Hero: 12 Mace Ogre";
			GUI.Label (new Rect (580, 185, 100, 40), textOverlay, overStyle);
			
			//Mission exp
			textOverlay = "Enemy: 12 Energy Trolls ";
			GUI.Label (new Rect (580, 225, 100, 40), textOverlay, overStyle);
			
			//Mission unit
			textOverlay = "Level: Hard";
			
			
			// Closing sets showMissionDescriptionMoba2, the flag Update checks before reopening
			// this panel in the Moba2 scene.
			if (GUI.Button (new Rect (840, 115, 21, 21),
			                string.Empty, closeStyle)) {
				Time.timeScale=1;
				missionDescriptionMoba2 = false;
				showMissionDescriptionMoba2 = true;
				GetComponent<HealthBar>().mapsDescription = false;
			}
			
		}

	}
}
