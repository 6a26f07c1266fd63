/*
 * Draws an in-game help book with Unity's immediate-mode GUI, laid out on a 1920x1080 reference
 * canvas that is stretched to the real screen. While the book is closed, only a small book button
 * is drawn. Once opened, it draws a background, a bar of six tab buttons, the rows of icons and
 * text for the selected tab, and a close button. The six tab flags are the only state shared
 * between passes. Every tab click sets one flag or clears them all, so at most one tab's content
 * appears per frame. Textures and styles come from serialized fields set on the component.
 */
using UnityEngine;

/// <summary>
/// Component whose public fields hold the book's open state, its tab selection and every picture
/// and style it draws.
/// </summary>
[System.Serializable]
public class BookOfTheGame : MonoBehaviour
{
	
	// Defaults
	public bool showBookOfTheGame;
	
	/// <summary>
	/// Essential is the only tab selected by default, so the first opening shows that page. Values
	/// serialized on the component override these defaults.
	/// </summary>
	public bool showEssential = true;
	public bool showSpells;
	public bool showBuildings;
	public bool showTraps;
	public bool showUnits;
	public bool showOptions;
	
	/// <summary>
	/// Row icons for the Essential tab. goblinMark also appears on the Infos tab, and bookMark is
	/// also the picture on the button that opens the book.
	/// </summary>
	public Texture2D questionMark;
	public Texture2D turnMark;
	public Texture2D rotateMark;
	public Texture2D upgradeMark;
	public Texture2D mapMark;
	public Texture2D goblinMark;
	public Texture2D bookMark;
	public Texture2D spellMark;
	public Texture2D skillMark;
	public Texture2D incomingMark;
	/// <summary>
	/// Shared style for every description label on all tabs.
	/// </summary>
	public GUIStyle textStyle;

	// Main Menu Background
	public Texture2D mainTreeTexture;
	/// <summary>
	/// Tab buttons come in pairs of styles, a red one for the selected tab and a plain one
	/// otherwise. Essential and Buildings use redEssentialStyle/essentialStyle, while Spells,
	/// Traps, Units and Infos use redSpellsStyle/spellsStyle.
	/// </summary>
	public GUIStyle essentialStyle;
	public GUIStyle redEssentialStyle;
	public GUIStyle redSpellsStyle;
	public GUIStyle spellsStyle;
	/// <summary>
	/// Style for the close button in the top-right corner of the open book; its picture comes from
	/// the style, as the button text is empty.
	/// </summary>
	public GUIStyle closeButton;
	

	/// <summary>
	/// Row icons for the Spells tab, drawn in the order energy, fire, lightning, chicken, tree,
	/// gravity, teleport.
	/// </summary>
	public Texture2D spellFire;
	public Texture2D spellEnergy;
	public Texture2D spellLightning;
	public Texture2D spellChicken;
	public Texture2D spellTree;
	public Texture2D spellGravity;
	public Texture2D spellTeleport;
	
	public Texture2D buildingsTexture;
	public Texture2D bubble;
	
	/// <summary>
	/// icon1 is the frame drawn over each icon on the Buildings, Traps and Units tabs.
	/// </summary>
	public Texture2D icon1;
	public Texture2D icon2;
	public Texture2D icon3;
	public Texture2D icon4;
	
	/// <summary>
	/// Building pictures are drawn as empty-text labels, so what shows comes from each style's own
	/// background rather than from a Texture2D.
	/// </summary>
	public GUIStyle foresterHouse;
	public GUIStyle ogreHouse;
	public GUIStyle witchHouse;
	public GUIStyle wellHouse;
	public GUIStyle fountainHouse;
	public GUIStyle towerHouse;
	public GUIStyle doubleTowerHouse;
	public GUIStyle greatCataHouse;
	public GUIStyle workoutHouse;
	public GUIStyle prison;
	
	/// <summary>
	/// Row icons for the Traps tab and then the Units tab.
	/// </summary>
	public Texture2D fireTrap;
	public Texture2D coldTrap;
	public Texture2D lightningTrap;
	public Texture2D forestTrap;
	public Texture2D animalTrap;
	public Texture2D heavyTrap;
	public Texture2D gallow;
	public Texture2D scarecrow;
	public Texture2D cowSmellTrap;
	public Texture2D cowDevolutionTrap;
	public Texture2D ogreUnits;
	public Texture2D trollUnits;
	public Texture2D warlordUnits;
	public Texture2D darkTorturerUnits;
	public Texture2D invisiblusUnit;
	public Texture2D shamanUnits;
	public Texture2D deadShamanUnits;
	public Texture2D orcUnits;
	public Texture2D oldArcherUnits;
	
	/// <summary>
	/// Pictures for the Infos tab. Five of them are drawn 128 wide instead of 64, which shifts
	/// their labels to the right.
	/// </summary>
	public Texture2D optionsInfo;
	public Texture2D productionInfo;
	public Texture2D restartInfo;
	public Texture2D saveInfo;
	public Texture2D loadInfo;
	public Texture2D quitInfo;
	public Texture2D graphicInfo;
	
	public GUIStyle contactInfo;

	/// <summary>
	/// Start and Update are empty virtual hooks; all drawing happens in OnGUI, which Unity may call
	/// several times per frame (layout, input and repaint events).
	/// </summary>
	public virtual void  Start (){}

	public virtual void  Update (){}

	/// <summary>
	/// Rebuilds the whole book on every GUI event. Tab clicks change the flags during an input
	/// event, and the following repaint draws the newly selected page.
	/// </summary>
	public virtual void  OnGUI ()
	{
		
		//***************
		// General Setup
		//***************
		
		GUI.depth = 10;

		// Resolution
	float cw = 1920;
	// Reference canvas size. Every Rect below is written in these units, and cw is also reused for
	// the background width.
	float ch = 1080;
	
	// Per-axis scale factors. At 1280x720 both are 0.6667, so the open button's Rect
	// (360,1020,48,48) lands at (240,680) with size 32x32 on screen. At 1920x1200, rx is 1 and ry
	// is about 1.111, so the layout stretches vertically instead of keeping its aspect.
	float rx = (float)Screen.width / cw;
	float ry = (float)Screen.height / ch;
	
	// Applying the scale through GUI.matrix lets every Rect stay in 1920x1080 units. It scales
	// mouse hit-testing in the same way, so buttons still react where they appear.
	GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// The book's icon opens it and the close button below closes it.
		if (!showBookOfTheGame && GUI.Button(new Rect(360, 1020, 48, 48), bookMark)) showBookOfTheGame = true;

		// Nothing else runs while the book is hidden. The tab flags keep their
		// values, so reopening shows the last tab.
		if (showBookOfTheGame) {
		
		// Background spans 1820 of the 1920 reference units across and the full height.
		GUI.DrawTexture(new Rect(0,0,cw-100, ch), mainTreeTexture);
		
		// Strip behind the tab bar, spanning y 80 to 130 so it frames the 36-high buttons placed
		// at y 85.
		GUI.Box(new Rect(10,80,1800, 50), string.Empty);
		
		// Main buttons
		if(showSpells) {
		// Each tab has two branches and only one of them draws a button in a pass: red when
		// selected, plain otherwise. Clicking the red (selected) button clears all six flags,
		// which leaves the page blank until another tab is chosen. The code handles Spells before
		// Essential, but on screen Essential is leftmost at x 160 and each next tab sits 180 units
		// further right (160 wide plus a 20 gap).
		if(GUI.Button (new Rect(340, 85, 160, 36), "Spells",redSpellsStyle)){
		showEssential = false;
		showSpells = false;
		showBuildings = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		if(!showSpells) {
		// Selecting Spells sets its flag and clears the other five, which keeps at most one tab
		// true.
		if(GUI.Button (new Rect(340, 85, 160, 36), "Spells",spellsStyle)){
		showEssential = false;
		showSpells = true;
		showBuildings = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		
		if(showEssential) {
		// Essential in its selected (red) state; clicking it deselects everything rather than
		// keeping it selected.
		if(GUI.Button (new Rect(160, 85, 160, 36), "Essential",redEssentialStyle)){
		showEssential = false;
		showSpells = false;
		showBuildings = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		if(!showEssential) {
		// Selecting Essential clears the other five flags. Clearing them in a different order than
		// the other tabs has no effect, since all writes finish before any content below is
		// checked.
		if(GUI.Button (new Rect(160, 85, 160, 36), "Essential",essentialStyle)){
		showEssential = true;
		showSpells = false;
		showBuildings = false;
		showTraps = false;
		showUnits = false;
		showOptions = false;
		}}
		
		if(showBuildings) {
		// Buildings in its selected state, at x 520.
		if(GUI.Button (new Rect(520, 85, 160, 36), "Buildings",redEssentialStyle)){
		showBuildings = false;
		showSpells = false;
		showEssential = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		if(!showBuildings) {
		// Selecting Buildings.
		if(GUI.Button (new Rect(520, 85, 160, 36), "Buildings",essentialStyle)){
		showBuildings = true;
		showSpells = false;
		showEssential = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		
		if(showTraps) {
		// Traps in its selected state, at x 700. The leading space in the label is part of the
		// drawn text.
		if(GUI.Button (new Rect(700, 85, 160, 36), " Traps",redSpellsStyle)){
		showBuildings = false;
		showSpells = false;
		showEssential = false;
		showTraps = false;
		showOptions = false;
		showUnits = false;
		}}
		
		if(!showTraps) {
		// Selecting Traps.
		if(GUI.Button (new Rect(700, 85, 160, 36), " Traps",spellsStyle)){
		showBuildings = false;
		showSpells = false;
		showEssential = false;
		showTraps = true;
		showUnits = false;
		showOptions = false;
		}}
		
		if(showUnits) {
		// Units in its selected state, at x 880.
		if(GUI.Button (new Rect(880, 85, 160, 36), " Units",redSpellsStyle)){
		showBuildings = false;
		showSpells = false;
		showEssential = false;
		showUnits = false;
		showTraps = false;
		showOptions = false;
		}}
		
		if(!showUnits) {
		// Selecting Units.
		if(GUI.Button (new Rect(880, 85, 160, 36), " Units",spellsStyle)){
		showBuildings = false;
		showSpells = false;
		showTraps = false;
		showEssential = false;
		showOptions = false;
		showUnits = true;
		}}
		
		if(showOptions) {
		// The Infos tab is driven by the showOptions flag. It sits at x 1060 and is shown selected
		// here.
		if(GUI.Button (new Rect(1060, 85, 160, 36), " Infos",redSpellsStyle)){
		showBuildings = false;
		showSpells = false;
		showEssential = false;
		showOptions = false;
		showUnits = false;
		showTraps = false;
		}}
		
		if(!showOptions) {
		// Selecting Infos sets showOptions.
		if(GUI.Button (new Rect(1060, 85, 160, 36), " Infos",spellsStyle)){
		showBuildings = false;
		showSpells = false;
		showTraps = false;
		showUnits = false;
		showEssential = false;
		showOptions = true;
		}}
		
		// Content
		// Essential
		if(showEssential) {
		// Content rows share one grid: a 64x64 icon at x 210 and its text at x 300, 20 units lower
		// so it lines up with the icon. Rows step 80 down from y 200, so the tenth Essential row
		// starts at 920 and its icon ends at 984, inside the 1080 canvas.
		GUI.DrawTexture(new Rect(210, 200, 64, 64), questionMark);
		GUI.Label (new Rect(300, 220, 180, 180), "- Your level is to low.", textStyle);
		GUI.DrawTexture(new Rect(210, 280, 64,64), goblinMark);
		GUI.Label (new Rect(300, 300, 180, 180), "- Important! If you die = lose 2 level. Forester House destroyed = lose 1 level. Trees count less then 10 = GameOver.", textStyle);
		GUI.DrawTexture(new Rect(210, 360, 64, 64), turnMark);
		GUI.Label (new Rect(300, 380, 180, 180), "- Click to start invasion. When all enemies are dead, click button again to end this wave.", textStyle);
		GUI.DrawTexture(new Rect(210, 440, 64,64), rotateMark);
		GUI.Label (new Rect(300, 460, 180, 180), "- Click on icon. Select an object. Double click on object = rotate. Double click + drag = move an object.", textStyle);
		GUI.DrawTexture(new Rect(210, 520, 64, 64), upgradeMark);
		GUI.Label (new Rect(300, 540, 180, 180), "- Click on icon. Select an object to upgrade or receive an information.", textStyle);
		GUI.DrawTexture(new Rect(210, 600, 64,64), bookMark);
		GUI.Label (new Rect(300, 620, 180, 180), "- Click on icon. This information is essential to play good this game. Read all pages carefully", textStyle);
		GUI.DrawTexture(new Rect(210, 680, 64,64), skillMark);
		GUI.Label (new Rect(300, 700, 180, 180), "- Click on icon. Hold on skill icon = receive information. Double click choose skill. Reset costs 10 gold.", textStyle);
		GUI.DrawTexture(new Rect(210, 760, 64,64), spellMark);
		GUI.Label (new Rect(300, 780, 180, 180), "- After fight begins this icon appears automatically. Choose spell and then double click on enemy unit/object.", textStyle);
		GUI.DrawTexture(new Rect(210, 840, 64,64), mapMark);
		GUI.Label (new Rect(300, 860, 180, 180), "- You can visit arena, adventure maps or enemy forests. If you fall down just click on MWFT2 map - this is your kingdom.", textStyle);
		GUI.DrawTexture(new Rect(210, 920, 64,64), incomingMark);
		GUI.Label (new Rect(300, 940, 180, 180), "- After a wave or few waves your Forester House and livestocks brings you gold and money.", textStyle);
}
		// Spells
		if(showSpells) {
		// Spells tab, seven rows from y 200 to 680 on the same grid.
		GUI.DrawTexture(new Rect(210, 200, 64, 64), spellEnergy);
		GUI.Label (new Rect(300, 220, 180, 180), "- Energy bolt. Low damage, costs 0 mana.", textStyle);
		GUI.DrawTexture(new Rect(210, 280, 64, 64), spellFire);
		GUI.Label (new Rect(300, 300, 180, 180), "- Fire ball. Good damage, costs 10 mana", textStyle);
		GUI.DrawTexture(new Rect(210, 360, 64, 64), spellLightning);
		GUI.Label (new Rect(300, 380, 180, 180), "- Lightning. Massive damage, costs 35 mana. ", textStyle);
		GUI.DrawTexture(new Rect(210, 440, 64, 64), spellChicken);
		GUI.Label (new Rect(300, 460, 180, 180), "- Chicken spell transforms enemy in a livestock, costs the half of your gold, or min. 5 gold if you have less then 10 gold.", textStyle);
		GUI.DrawTexture(new Rect(210, 520, 64, 64), spellTree);
		GUI.Label (new Rect(300, 540, 180, 180), "- Tree spell transforms enemy in a tree, costs 10 trees. Like a chicken spell can save your live.", textStyle);
		GUI.DrawTexture(new Rect(210, 600, 64, 64), spellGravity);
		GUI.Label (new Rect(300, 620, 180, 180), "- Lose a gravity for a few second.", textStyle);
		GUI.DrawTexture(new Rect(210, 680, 64, 64), spellTeleport);
		GUI.Label (new Rect(300, 700, 180, 180), "- Teleport your avatar 10 meter in a view direction.", textStyle);}

		// Buildings
		if(showBuildings) {
		// Nine building rows from y 200 to 840. Each picture is an empty label whose style
		// supplies the image, followed by its text at x 300.
		GUI.Label(new Rect(210, 200, 64, 64), string.Empty, foresterHouse);
		GUI.Label (new Rect(300, 220, 180, 180), "- Forester house is your main house. Defend it or lose 1 level. Upgrade it and improve Gold and money incoming.", textStyle);
		GUI.Label(new Rect(210, 280, 64, 64), string.Empty, ogreHouse);
		GUI.Label (new Rect(300, 300, 180, 180), "- Ogre house a great defence mechanism: Barricade, fences and tower. Ogre house influence PvP battles and Ogre skins.", textStyle);
		GUI.Label(new Rect(210, 360, 64, 64), string.Empty, wellHouse);
		GUI.Label (new Rect(300, 380, 180, 180), "- Wells allow to buy more keeper.", textStyle);
		GUI.Label(new Rect(210, 440, 64, 64), string.Empty, fountainHouse);
		GUI.Label (new Rect(300, 460, 180, 180), "- Fountains allow to buy more keeper or summon wild animal.", textStyle);
		GUI.Label(new Rect(210, 520, 64, 64), string.Empty, towerHouse);
		GUI.Label (new Rect(300, 540, 180, 180), "- Protect your forest with powerful towers and upgrade it.", textStyle);
		GUI.Label(new Rect(210, 600, 64, 64), string.Empty, greatCataHouse);
		GUI.Label (new Rect(300, 620, 180, 180), "- Powerful trap.", textStyle);
		GUI.Label(new Rect(210, 680, 64, 64), string.Empty, workoutHouse);
		GUI.Label (new Rect(300, 700, 180, 180), "- Buff alliance unit.", textStyle);
		GUI.Label(new Rect(210, 760, 64, 64), string.Empty, doubleTowerHouse);
		GUI.Label (new Rect(300, 780, 180, 180), "- Big tower.", textStyle);
		GUI.Label(new Rect(210, 840, 64, 64), string.Empty, prison);
		GUI.Label (new Rect(300, 860, 180, 180), "- Shamans can set some enemies in the prison.", textStyle);
		
		// Frames are 74x74 at (205,195), which is 5 units larger on each side than the 64x64 icon
		// at (210,200). They are drawn after the icons, so they sit on top. There is one frame per
		// row, nine here, stepping 80 like the rows.
		GUI.DrawTexture(new Rect(205, 195, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 275, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 355, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 435, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 515, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 595, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 675, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 755, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 835, 74, 74), icon1);
		}
		
		// Traps
		if(showTraps) {
		// Ten trap rows, y 200 to 920.
		GUI.DrawTexture(new Rect(210, 200, 64, 64), fireTrap);
		GUI.Label (new Rect(300, 220, 180, 180), "- Makes massive damage (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 280, 64, 64), lightningTrap);
		GUI.Label (new Rect(300, 300, 180, 180), "- Makes normal damage (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 360, 64, 64), coldTrap);
		GUI.Label (new Rect(300, 380, 180, 180), "- freezes for a while and makes low damage (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 440, 64, 64), forestTrap);
		GUI.Label (new Rect(300, 460, 180, 180), "- Hides own units. (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 520, 64, 64), animalTrap);
		GUI.Label (new Rect(300, 540, 180, 180), "- Enemies: makes low damage. Wild animal enemies: makes 5*damage. (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 600, 64, 64), heavyTrap);
		GUI.Label (new Rect(300, 620, 180, 180), "- Powerful trap. Difficult to use. (Session trap)", textStyle);
		GUI.DrawTexture(new Rect(210, 680, 64, 64), gallow);
		GUI.Label (new Rect(300, 700, 180, 180), "- Debuffs enemies.", textStyle);
		GUI.DrawTexture(new Rect(210, 760, 64, 64), scarecrow);
		GUI.Label (new Rect(300, 780, 180, 180), "- Fears enemies.", textStyle);
		GUI.DrawTexture(new Rect(210, 840, 64, 64), cowSmellTrap);	
		GUI.Label (new Rect(300, 860, 180, 180), "- Use it carefully, this cow is like normal cow - produces gold, and make massive poison damage from back. Difficult to use.", textStyle);
		GUI.DrawTexture(new Rect(210, 920, 64, 64), cowDevolutionTrap);
		GUI.Label (new Rect(300, 940, 180, 180), "- Explode cow and makes critical damage.", textStyle);	
		
		// Ten frames matching the ten trap rows, the last at y 915 around the row at 920.
		GUI.DrawTexture(new Rect(205, 195, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 275, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 355, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 435, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 515, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 595, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 675, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 755, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 835, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 915, 74, 74), icon1);
		}
		
		// Units
		if(showUnits) {
		// Nine unit rows, y 200 to 840.
		GUI.DrawTexture(new Rect(210, 200, 64, 64), ogreUnits);
		GUI.Label (new Rect(300, 220, 180, 180), "- Popular defensive unit. Can be upgraded later and receive new skins. Use secondary skills to make him stronger.", textStyle);
		GUI.DrawTexture(new Rect(210, 280, 64, 64), oldArcherUnits);
		GUI.Label (new Rect(300, 300, 180, 180), "- Old Archer has five unique abilities and later become a powerful range unit.", textStyle);
		GUI.DrawTexture(new Rect(210, 360, 64, 64), orcUnits);
		GUI.Label (new Rect(300, 380, 180, 180), "- Super fast unit with nice attack speed", textStyle);
		GUI.DrawTexture(new Rect(210, 440, 64, 64), warlordUnits);
		GUI.Label (new Rect(300, 460, 180, 180), "- Warlord has three unique abilities. Can make him self unbeatable. Warlord is a perfekt tank.", textStyle);
		GUI.DrawTexture(new Rect(210, 520, 64, 64), darkTorturerUnits);
		GUI.Label (new Rect(300, 540, 180, 180), "- Dark Torturer has four unique abilities. Can teleport him self to the enemy, can call for 15 second his brother. Assasin.", textStyle);
		GUI.DrawTexture(new Rect(210, 600, 64, 64), shamanUnits);
		GUI.Label (new Rect(300, 620, 180, 180), "- Shaman - if you see once - kill him. Shamans collect trees and bodys. They can also set some enemy keepers to the prison.", textStyle);
		GUI.DrawTexture(new Rect(210, 680, 64, 64), invisiblusUnit);
		GUI.Label (new Rect(300, 700, 180, 180), "- Invisiblus is a PvP unit. Use him to kill enemy character. ", textStyle);
		GUI.DrawTexture(new Rect(210, 760, 64, 64), deadShamanUnits);
		GUI.Label (new Rect(300, 780, 180, 180), "- Spirit shaman is like shaman but much stronger.", textStyle);
		GUI.DrawTexture(new Rect(210, 840, 64, 64), trollUnits);
		GUI.Label (new Rect(300, 860, 180, 180), "- Powerful range unit.", textStyle);
		
		// Nine frames for the nine unit rows.
		GUI.DrawTexture(new Rect(205, 195, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 275, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 355, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 435, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 515, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 595, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 675, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 755, 74, 74), icon1);
		GUI.DrawTexture(new Rect(205, 835, 74, 74), icon1);
		}
		
		// Infos
		if(showOptions) {
			// On the Infos tab, 64-wide pictures keep the label at x 300. The 128-wide ones
			// (restart, quit, save, load, graphics) move the label to x 380, leaving a 42-unit gap
			// after the picture's right edge at 338.
			GUI.DrawTexture(new Rect(210, 200, 64, 64), optionsInfo);
			GUI.Label (new Rect(300, 220, 180, 180), "- Options - left corner .", textStyle);
			GUI.DrawTexture(new Rect(210, 280, 64, 64), productionInfo);
			GUI.Label (new Rect(300, 300, 180, 180), "- Units production - right corner.", textStyle);
			GUI.DrawTexture(new Rect(210, 360, 128, 64), restartInfo);
			GUI.Label (new Rect(380, 380, 180, 180), "- Restart - completely resets the whole game. You start from scratch", textStyle);
			GUI.DrawTexture(new Rect(210, 440, 128, 64), quitInfo);
			GUI.Label (new Rect(380, 460, 180, 180), "- Quit is quit", textStyle);
			GUI.DrawTexture(new Rect(210, 520, 128, 64), saveInfo);
			GUI.Label (new Rect(380, 540, 180, 180), "- Save the game. (option may be removed in future). Game automatically saves after attack or if you change map.", textStyle);
			GUI.DrawTexture(new Rect(210, 600, 128, 64), loadInfo);
			GUI.Label (new Rect(380, 620, 180, 180), "- Load last game.", textStyle);
			GUI.DrawTexture(new Rect(210, 680, 128, 64), graphicInfo);
			GUI.Label (new Rect(380, 700, 180, 180), "- You can optimize the graphics in the game. Default should be optimized!", textStyle);
			// The last Infos row goes back to a 64-wide icon, so its label returns to x 300.
			GUI.DrawTexture(new Rect(210, 760, 64, 64), goblinMark);
			GUI.Label (new Rect(300, 780, 180, 180), "- You can contact me: feedback@studio.example / studio.example", textStyle);
		}
		
		// Close
		if (GUI.Button(new Rect(1760, 25, 32, 32), string.Empty, closeButton)) showBookOfTheGame = false;
		
		}
	}
	
	public virtual void  Main (){}
}
