/*
 * Detects when the current level has ended, shows a results panel and sends the player back to the
 * MWFT2 map. Each frame, Update checks the loaded level name together with a level-specific
 * condition: either no object is left with enemyTag, or a win, loss or end flag is set on
 * MissionArena or GoblinDreamsEnd. When a condition holds, Update raises one levelEnd flag. OnGUI
 * draws a panel for each raised flag and freezes time, and the panel's buttons set moveToMainMap
 * and load MWFT2, where the next Update resets everything. Status, MissionArena, HealthBar,
 * MissionManagement, LetTheFightBegin and SaveDataInDatabase are all read from this same
 * GameObject.
 */
using UnityEngine;

[System.Serializable]
public class MissionEndManagement : MonoBehaviour {

	/// <summary>
	/// One flag per ending level. Update only ever sets these to true, and only the MWFT2 reset
	/// clears them, so once a flag is set its panel stays open for the rest of that level. All
	/// panels share the same rectangle, so if two flags were true, the later block in OnGUI would
	/// draw on top.
	/// </summary>
	public bool levelEndRandom = false;
	public bool levelEndArena1 = false;
	public bool levelEndArena2 = false;
	public bool levelEndTutorial1 = false;
	public bool levelEndTutorial2 = false;
	public bool levelEndGoblinDreams1 = false;
	public bool levelEndGoblinDreams2 = false;
	public bool levelEndCastle = false;
	public bool levelEndEnemyForest = false;
	/// <summary>
	/// Set by every return button just before MWFT2 is loaded, and read by Update on that level to
	/// run the reset. The reset only fires if this component still holds true after the load.
	/// </summary>
	public bool moveToMainMap = false;
	public GUIStyle closeStyle;
	public Texture2D questBookTexture;
	public Texture2D separator;
	/// <summary>
	/// Overwritten in Start by a name lookup, so any Inspector value is replaced. The reset moves
	/// this object's transform.
	/// </summary>
	public GameObject player;
	public Texture2D goldStar;
	public GUIStyle textStyle;
	public GUIStyle textStyleWhite;
	public GUIStyle succesStyle;
	public GUIStyle goldStyle;
	public GUIStyle flagStyle;
	public GUIStyle compassStyle;

	/// <summary>
	/// Lookup keys: enemyTag is used by Update to detect remaining enemies, and alliancePlayerName
	/// is used by Start to find the player.
	/// </summary>
	public string enemyTag = "Enemy";
	public string alliancePlayerName = "Player";
	/// <summary>
	/// Refreshed at the start of every Update. Null means no active object carries enemyTag, which
	/// is the end condition for the RandomForest, MWFT2Enemy, Tutorial and BGCastle checks.
	/// </summary>
	public GameObject enemies;

	void Start () {
	
		// GameObject.Find matches by name among active objects and returns null when nothing
		// matches, so the player must exist and be active when this component starts.
		player = GameObject.Find(alliancePlayerName);

	}
	 
	 void Update () {

		// FindWithTag returns a single match or null, so the checks below only learn whether any
		// enemy remains, not how many.
		enemies = GameObject.FindWithTag (enemyTag);
	
		// Contains matches any scene whose name includes RandomForest. The checks below mix
		// Contains with exact Equals matches, so a check's reach depends on which one it uses.
		if (enemies == null && Application.loadedLevelName.Contains("RandomForest")) {
			levelEndRandom = true;
		}

		// In a Moba1 level, a win and a loss open the same Arena1 panel; the panel itself tells
		// the two apart by reading gameover.
		if (GetComponent<MissionArena>().gamewon || GetComponent<MissionArena>().gameover) {
			if (Application.loadedLevelName.Contains("Moba1")) {
				levelEndArena1 = true;
			}
		} 

		// The defeat penalty must run after the Moba1 check above. That check reads gameover in
		// the same frame, before it is cleared here. MissionArena raises gameover again every
		// frame while the defeat holds, so hasLoseMoney makes the 2-gold loss apply once.
		if (GetComponent<MissionArena>().gameover && !GetComponent<MissionArena>().hasLoseMoney) {
			// Example: 10 gold becomes 8 on the first defeat frame. Later frames skip this block
			// because hasLoseMoney is true, which also leaves gameover untouched from then on.
			GetComponent<Status>().gold = GetComponent<Status>().gold - 2;
			GetComponent<MissionArena>().hasLoseMoney = true;
			GetComponent<MissionArena>().gameover = false;
		}

		// Contains lets this match MWFT2Enemy. The reset below uses Equals on MWFT2, so being in
		// MWFT2Enemy never triggers the reset.
		if (Application.loadedLevelName.Contains("MWFT2Enemy") && enemies == null) {
			levelEndEnemyForest = true;
		}

		// Only a win opens the Moba2 panel. A loss there still passes through the gold penalty
		// above but raises no flag.
		if (GetComponent<MissionArena>().gamewon && Application.loadedLevelName.Contains("Moba2")) {
			levelEndArena2 = true;
		}
	
		// The end comes from the goblinDreamEnd flag on a GoblinDreamsEnd component, found through
		// the object named ReturnToMainMap. That object is looked up again every frame while in
		// BridgeArcade.
		if (Application.loadedLevelName.Equals("BridgeArcade") && GameObject.Find("ReturnToMainMap").GetComponent
			<GoblinDreamsEnd>().goblinDreamEnd) {
				levelEndGoblinDreams1 = true;
		}

		// Same lookup as above, but it reads goblinDreamEnd2 and needs the exact scene name
		// GoblinDreams2.
		if (Application.loadedLevelName.Equals("GoblinDreams2") && GameObject.Find("ReturnToMainMap").GetComponent
			<GoblinDreamsEnd>().goblinDreamEnd2) {
				levelEndGoblinDreams2 = true;
		}
	
		// The tutorial and castle levels use exact names, so a scene whose name merely contains
		// these words is not matched.
		if (enemies == null && Application.loadedLevelName.Equals("Tutorial_2")) {
			levelEndTutorial2 = true;
		}

		if (enemies == null && Application.loadedLevelName.Equals("Tutorial_1")) {
			levelEndTutorial1 = true;
		}

		if (enemies == null && Application.loadedLevelName.Equals("BGCastle")) {
			levelEndCastle = true;
		}
		
		// The reset runs only after "MWFT2" has loaded while moveToMainMap is still true. It
		// restores the time scale frozen by the panels and clears every end flag so no panel
		// reopens on the map. It also clears gamewon and gameover so the arena endings and the loss penalty do not fire again.
		if(Application.loadedLevelName.Equals("MWFT2") && moveToMainMap) {
			Time.timeScale = 1;
			// Places the player at a fixed position on the map, replacing wherever they stood when
			// MWFT2 loaded.
			player.transform.position = new Vector3(149, 1, 133);
			levelEndRandom = false;
			levelEndArena1 = false;
			levelEndArena2 = false;
			levelEndGoblinDreams1 = false;
			levelEndGoblinDreams2 = false;
			levelEndTutorial1 = false;
			levelEndTutorial2 = false;
			levelEndCastle = false;
			levelEndEnemyForest = false;
			GetComponent<MissionArena>().gamewon = false;
			GetComponent<MissionArena>().hasLoseMoney = false;
			GetComponent<MissionArena>().gameover = false;
			// Cleared last, so the reset runs only once per return.
			moveToMainMap = false;
		}

		// Checked every frame, so spell casting stays disabled for as long as isPlayerDead is
		// true; the reset above does not touch that flag.
		if (GetComponent<Status>().isPlayerDead) {
			GetComponent<HealthBar>().canCastSpell = false;
		}
	}
	
	/// <summary>
	/// Runs for every GUI event, several times a frame, so while a flag holds the panel is redrawn
	/// and Time.timeScale is set back to 0 on each call. GUI.Button reports true only for the click
	/// event, so button actions run once per click.
	/// </summary>
	void OnGUI () {
		
		float screenWidth = 1920;
		float screenHeight = 1080;
		
		// The layout is written for 1920x1080 and stretched on each axis separately. Example: on
		// 1280x720 both factors are 0.667, so the book at (579, 80, 341, 465) lands at about (386,
		// 53, 227, 310). On 1024x768, rx is 0.533 and ry is 0.711, so panels are squeezed
		// horizontally.
		float rx = Screen.width / screenWidth;
		float ry = Screen.height / screenHeight;
		
		GUI.matrix = Matrix4x4.TRS (new Vector3 (0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		if (levelEndRandom) {

			// A time scale of 0 pauses time-scaled gameplay while the panel is up. Only the reset
			// on MWFT2 sets it back to 1.
			Time.timeScale = 0;

			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			// The close button at the top corner of the book does exactly what the Go button below
			// does.
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}			
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			// Five stars at 30-pixel steps from x 731 to x 851. Every success panel draws this
			// full row.
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 15", textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "No bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "First Blood", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "Live is Live", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}
		
		// The death panel's return sets moveToMainMap like the other panels, so the reset in Update
		// restores the time scale on MWFT2.
		if (GetComponent<Status>().isPlayerDead) {
			
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);
			
			GUI.Label (new Rect (651, 130, 16, 32), "Game Over!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Game information:", textStyle);		
			
			// Four stars mark the corners of the book instead of the success row.
			GUI.DrawTexture (new Rect (577, 70, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (895, 70, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (577, 508, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (895, 508, 28, 27), goldStar);
			
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);
			
			// The counters come from MissionManagement and LetTheFightBegin on this object and are
			// read fresh on every GUI call.
			GUI.Label (new Rect (660, 240, 16, 32), "Monsters killed: " + GetComponent<MissionManagement>().killedMonsters, textStyleWhite);
			GUI.Label (new Rect (660, 270, 26, 26), "Attacks protected: " + GetComponent
                <LetTheFightBegin>().waveCounter , textStyleWhite);
            GUI.Label (new Rect (660, 300, 26, 26), "Foresters died: " + GetComponent
                <MissionManagement>().diedForesters, textStyleWhite);
            GUI.Label(new Rect(660, 330, 26, 26), "Livestocks died: " + GetComponent
                <MissionManagement>().diedLivestocks, textStyleWhite);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Return to menu:", textStyleWhite);

			// Unlike the arena and goblin panels, this return does not save.
			if(GUI.Button(new Rect(811, 440, 85, 85), "Qu", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}

		if (levelEndArena1) {

			Time.timeScale = 0;

			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			// The arena panels call the save before LoadLevel, on both this button and the Go
			// button.
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}		
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	

			// Reads gameover as it stands during OnGUI. Once the penalty has run, hasLoseMoney
			// stops the Update block from clearing the flag, so after a defeat this branch shows
			// Gold: -2, matching the penalty. Otherwise the panel reads Win.
			if (GetComponent<MissionArena>().gameover) {
				
				GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
				GUI.Label (new Rect (660, 240, 16, 32), "",textStyleWhite);
				
				GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
				GUI.Label (new Rect (660, 270, 16, 32), "",textStyleWhite);
				
				GUI.Label (new Rect (591, 300, 320, 68), "Exp: 0", succesStyle);
				GUI.Label (new Rect (591, 380, 320, 68), "Gold: -2", succesStyle);

			} else {
			
				GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
				GUI.Label (new Rect (660, 240, 16, 32), "",textStyleWhite);
			
				GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
				GUI.Label (new Rect (660, 270, 16, 32), "",textStyleWhite);
			
				GUI.Label (new Rect (591, 300, 320, 68), "Exp: 0", succesStyle);
				GUI.Label (new Rect (591, 380, 320, 68), "Win", succesStyle);
			} 
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}

		// The enemy forest panel returns without saving, like the random, tutorial and castle
		// panels.
		if (levelEndEnemyForest) {
			
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}			
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "",textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "",textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "1st Season", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}

		// Opened only by a Moba2 win; it saves before returning, like the Arena1 panel.
		if (levelEndArena2) {

			Time.timeScale = 0;

			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}			
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 48", textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "Titan", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "One more?", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}	 

		if (levelEndGoblinDreams1) {

			Time.timeScale = 0;

			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				// Adds 100 wood before saving, so a save that reads Status sees the new total.
				// Both the close and Go buttons add it, but a single click hits only one of them.
				GetComponent<Status>().wood = GetComponent<Status>().wood + 100;
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}			
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "", flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 38", textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "", compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "Bad dream", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "Hell", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				GetComponent<Status>().wood = GetComponent<Status>().wood + 100;
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}	 
	
		// Same reward and save path as the first goblin panel, with its own texts.
		if (levelEndGoblinDreams2) {

			Time.timeScale = 0;

			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				GetComponent<Status>().wood = GetComponent<Status>().wood + 100;
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}			
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			   
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 38", textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "Last Dream", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "Paradise", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				GetComponent<Status>().wood = GetComponent<Status>().wood + 100;
				SaveDataInInternet();
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}	
		
		// The tutorial panels only show text and return; they give no resources and do not save.
		if (levelEndTutorial1) {
			
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	

			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "",textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "Ren..", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "One more try?", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}
		
		if(levelEndTutorial2) {
			
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}		
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 10",textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus", textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "No Gain", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "One more try?", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);

			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}	

		// The castle panel uses the same return without saving.
		if (levelEndCastle) {
			
			Time.timeScale = 0;
			
			GUI.DrawTexture (new Rect (579, 80, 341, 465), questBookTexture);	
			
			if(GUI.Button(new Rect(879, 100, 21, 21), "", closeStyle)) { 
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}	
			
			GUI.Label (new Rect (651, 130, 16, 32), "Gratulation Forester!", textStyle);
			GUI.DrawTexture (new Rect (611, 180, 278, 8), separator);
			GUI.Label (new Rect (621, 200, 16, 32), "Success:", textStyle);		
			
			GUI.DrawTexture (new Rect (731, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (761, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (791, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (821, 200, 28, 27), goldStar);
			GUI.DrawTexture (new Rect (851, 200, 28, 27), goldStar);	
			
			GUI.Label (new Rect (621, 240, 26, 26), "",flagStyle);
			GUI.Label (new Rect (660, 240, 16, 32), "Exp: 20",textStyleWhite);
			
			GUI.Label (new Rect (621, 270, 26, 26), "",compassStyle);
			GUI.Label (new Rect (660, 270, 16, 32), "no bonus",textStyleWhite);
			
			GUI.Label (new Rect (591, 300, 320, 68), "Castle", succesStyle);
			GUI.Label (new Rect (591, 380, 320, 68), "Upgrade Us", succesStyle);
			
			GUI.Label (new Rect (621, 470, 16, 32), "Back to the Forest:", textStyleWhite);
			
			if(GUI.Button(new Rect(811, 440, 85, 85), "Go", goldStyle)) {
				moveToMainMap = true;
				Application.LoadLevel("MWFT2");
			}
		}
	}

	/// <summary>
	/// Delegates to SaveOnlyPlayerData on the SaveDataInDatabase component of this GameObject. Only
	/// the Arena1, Arena2 and both goblin panels call it.
	/// </summary>
	public void SaveDataInInternet() {
		GetComponent<SaveDataInDatabase>().SaveOnlyPlayerData();
	}
}
