[System.Serializable]

public partial class HealthBar : UnityEngine.MonoBehaviour {

    //GUI textures are initialized here for different things like hp bars and menus
    //We define all textures in script instead of importing them straight away in GUI class, because there was a problem flickering performance for some reason
    public UnityEngine.Texture2D goblinPortret;
    /// <summary>
    /// Every public field below is serialized by Unity. Its value is stored with the scene or
    /// prefab, edited in the Inspector and written into the component before Awake runs, so a field
    /// initializer here only supplies the default for a newly added component.
    /// </summary>
    public bool canShowAdminDescription;
    public UnityEngine.GameObject cameraTroll;
    /// <summary>
    /// //Gold itams
    /// </summary>
    public UnityEngine.Texture2D gold_item;

    /// <summary>
    /// GameObject references like these stay null until assigned in the Inspector. Unity's
    /// overloaded bool and == operators also treat a destroyed object as null, and Awake relies on
    /// this for player.
    /// </summary>
    public UnityEngine.GameObject chickenSpell;
    public UnityEngine.GameObject treeSpell;
    /// <summary>
    /// Texture2D fields hold image assets assigned in the Inspector, so the assets are referenced
    /// by this component and load with the scene rather than being looked up by path.
    /// </summary>
    public UnityEngine.Texture2D maxHpBar;
    public UnityEngine.Texture2D hpBar;
    public UnityEngine.Texture2D hpBarEnemy;
    public UnityEngine.Texture2D mpBar;
    public UnityEngine.Texture2D expBar;
    public UnityEngine.Texture2D downMenu;
    public UnityEngine.Texture2D downMenuRight;
    public UnityEngine.Texture2D upMenuLeft;
    public UnityEngine.Texture2D miniIcon;
    public UnityEngine.Texture2D miniIconBlue;
    public UnityEngine.Texture2D leftMenu;
    public UnityEngine.Texture2D miniMap;
    public UnityEngine.Texture2D miniMap2;

    /// <summary>
    /// Vector2 is a struct, so an unassigned position is (0,0), never null; a bar placed by one of
    /// these fields sits at the top-left corner of the screen until a value is saved in the scene.
    /// </summary>
    public UnityEngine.Vector2 maxHpBarPosition;
    public UnityEngine.Vector2 hpBarPosition;
    public UnityEngine.Vector2 mpBarPosition;
    public UnityEngine.Vector2 expBarPosition;
    public UnityEngine.Vector2 levelPosition;

    /// <summary>
    /// Because these are public, editing 310 or 115 here changes only the default for components
    /// added later. A scene or prefab that already saved a value keeps its own, so a change must
    /// also be made in the Inspector.
    /// </summary>
    public int maxHpBarWidth = 310;		//Maxhp bar is slighty bigger then hp bar for nice effect. It is behind hp bar
    public int maxHpBarHeigh = 115;		//Maxhp bar is slighty bigger then hp bar for nice effect. It is behind hp bar
    public int barHeight = 36;			//Bar hieght of hp bar which is default, can be changed by multiplyer
    public int expBarHeight = 8;		//Xp bar width

    /// <summary>
    /// GUIStyle is a serializable class, not an asset reference. Each style here is stored in full
    /// with this component (font, colours and per-state backgrounds) and is edited field by field
    /// in the Inspector.
    /// </summary>
    public UnityEngine.GUIStyle textStyle;		//Default text style
    public UnityEngine.GUIStyle hpTextStyle;	//HP bar counter style
    public UnityEngine.GUIStyle buildStyle;
    public UnityEngine.GUIStyle settingsStyle;
    public UnityEngine.GUIStyle ressourceStyle;
    /// <summary>
    /// Plain serialized flag that defaults to false. Neither Awake nor Start touches it, so at play
    /// start it holds whatever the scene saved.
    /// </summary>
    public bool buildHome;
    public UnityEngine.GUIStyle acceptStyle;		//Style for "Accept" button
    public UnityEngine.GUIStyle cancelStyle;		//Style for "Cancel" button
    public UnityEngine.GUIStyle cancelStyle2;		//Style for "Cancel" button
    public UnityEngine.Texture2D separate1;		//The bar for chars in spells section
    public UnityEngine.Texture2D mapMenuOverlay;
    public UnityEngine.Texture2D tutorialMapImage;
    public UnityEngine.GUIStyle showMapDetailsStyle;
    public UnityEngine.Texture2D tutorial2MapImage;
    public UnityEngine.Texture2D arena1MapImage;
    public UnityEngine.Texture2D arena2MapImage;
    public UnityEngine.Texture2D randomMapImage;
    public UnityEngine.Texture2D dream1MapImage;
    public UnityEngine.Texture2D dream2MapImage;
    public UnityEngine.Texture2D castle1MapImage;
    public UnityEngine.Texture2D mainMapImage;

    //Seleceting page
    public UnityEngine.Texture2D b_home;
    /// <summary>
    /// Entries here mostly come as a colour texture (b_ prefix), a greyscale texture (BWStyle
    /// suffix, though typed Texture2D rather than GUIStyle) and a GUIStyle (IconStyle suffix).
    /// Positions do not always match names: b_crossmark sits with the orc entries and b_fence with
    /// the shaman entries. Go by the declared name, not the neighbour, when wiring one up.
    /// </summary>
    public UnityEngine.GUIStyle homeIconStyle;
    public UnityEngine.Texture2D b_ogr;
    public UnityEngine.Texture2D ogrBWStyle;
    public UnityEngine.GUIStyle ogrIconStyle;
    public UnityEngine.Texture2D b_cow;
    public UnityEngine.Texture2D cowBWStyle;
    public UnityEngine.GUIStyle cowIconStyle;
    public UnityEngine.Texture2D b_chicken;
    public UnityEngine.Texture2D chickenBWStyle;
    public UnityEngine.GUIStyle chickenIconStyle;
    public UnityEngine.Texture2D b_troll;
    public UnityEngine.Texture2D trollBWStyle;
    public UnityEngine.GUIStyle trollIconStyle;
    public UnityEngine.Texture2D b_goat;
    public UnityEngine.Texture2D goatBWStyle;
    public UnityEngine.GUIStyle goatIconStyle;
    public UnityEngine.Texture2D b_pig;
    public UnityEngine.Texture2D pigBWStyle;
    public UnityEngine.GUIStyle pigIconStyle;
    public UnityEngine.Texture2D b_sheep;
    public UnityEngine.Texture2D sheepBWStyle;
    public UnityEngine.GUIStyle sheepIconStyle;
    public UnityEngine.Texture2D b_crossmark;
    public UnityEngine.Texture2D orcBWStyle;
    public UnityEngine.GUIStyle orcIconStyle;
    public UnityEngine.Texture2D unitsIcon;
    public UnityEngine.GUIStyle unitsIconStyle;
    public UnityEngine.Texture2D buildingsIcon;
    public UnityEngine.GUIStyle buildingsIconStyle;
    public UnityEngine.Texture2D forestIcon;
    public UnityEngine.GUIStyle forestIconStyle;
    public UnityEngine.Texture2D champIcon;
    public UnityEngine.GUIStyle champIconStyle;
    public UnityEngine.Texture2D b_fence;
    public UnityEngine.Texture2D shamanBWStyle;
    public UnityEngine.GUIStyle shamanIconStyle;
    public UnityEngine.Texture2D b_cow_buy;//temporary
    public UnityEngine.Texture2D scroll;
    public string textCow;
    public UnityEngine.Texture2D b_buy;		//Buy button texture
    public UnityEngine.Texture2D b_cancel;		//cancel button texture

    /// <summary>
    /// Each unit below has a Boolean/Buy pair of serialized flags that default to false. Awake and
    /// Start never set or reset them, so a value left true in the saved scene is still true when
    /// play begins.
    /// </summary>
    public bool textBoolean;

    public bool cowBoolean;
    public bool cowBuy;

    public bool chickenBoolean;
    public bool chickenBuy;

    public bool pigBoolean;
    public bool pigBuy;

    public bool sheepBoolean;
    public bool sheepBuy;

    public bool goatBoolean;
    public bool goatBuy;

    public bool fenceBoolean;
    public bool fenceBuy;

    public bool ogrBoolean;
    public bool ogrBuy;

    public bool orcBoolean;
    public bool orcBuy;
    public bool upgradeHomeBoolean;
    public bool upgradeHome;

    public bool trollBoolean;
    public bool trollBuy;

    /// <summary>
    /// Awake reads this once to size hpTextWidth. With the default 3, hpTextWidth becomes 300. A
    /// later change to barMultiply at runtime does not resize hpTextWidth unless that assignment
    /// runs again.
    /// </summary>
    public float barMultiply = 3f;		//This multiplyer was used for width, it makes bar x3 times longer

    //This is referance of player. Normaly we use tags to find hard typed (used Find that helps assign a hard typed object)
    //But in some ocassions (All Arenas ) seems to be a problem of this finding, that it gives referance to another object thats not a player. So eh solved this by using a reference directly.
    public UnityEngine.GameObject player;

    //this values are default and initial
    private int hpTextWidth = 100;

    //Spells
    public UnityEngine.Transform projectile;		//Example Fireball
    /// <summary>
    /// Transform references assigned in the Inspector. Unity's generic Instantiate returns the same
    /// type as the original it is given, so cloning one of these yields a Transform, not a
    /// GameObject.
    /// </summary>
    public UnityEngine.Transform projectileCow;
    public UnityEngine.Transform projectileChicken;
    public UnityEngine.Transform projectilePig;
    public UnityEngine.Transform projectileSheep;
    public UnityEngine.Transform projectileGoat;
    public UnityEngine.Transform projectileFence;
    public UnityEngine.Transform projectileOgr;
    public UnityEngine.Transform projectileTroll;
    public UnityEngine.Transform projectileOrc;
    public UnityEngine.Transform projectileHome;
    public UnityEngine.Transform projectileHomeLevel3;
    public UnityEngine.Transform projectileHomeLevel4;
    public UnityEngine.Transform projectileHomeLevel5;
    public UnityEngine.Transform projectileHomeLevel6;
    public UnityEngine.Transform projectileHomeLevel7;

    //Buy timer
    public float buyCancelTimeCow = 0;		//animate it only x seconds 
    public float buyCancelTimeChicken = 0;		//animate it only x seconds 
    public float buyCancelTimePig = 0;		//animate it only x seconds 
    public float buyCancelTimeGoat = 0;		//animate it only x seconds 
    public float buyCancelTimeSheep = 0;		//animate it only x seconds 
    public float buyCancelTimeFence = 0;		//animate it only x seconds 
    public float buyCancelTimeOgr = 0;		//animate it only x seconds 
    public float buyCancelTimeTroll = 0;		//animate it only x seconds 
    public float buyCancelTimeOrc = 0;		//animate it only x seconds 
    public float upgradeCancelTimeHome = 0;		//animate it only x seconds 
    /// <summary>
    /// Serialized strings. Like the other public fields, whatever text the scene saved is present
    /// from the first frame; nothing in this class part assigns them.
    /// </summary>
    public string textTime;
    public string textTimeTeleport;
    public string textTimeVerwandeln;
    public string textTimeVerwandelnTree;
    public UnityEngine.GUIStyle textStyleTime;

    /// <summary>
    /// Unlike canCastSpell and canSeeNormalLeftPanel, which default to true, every spell flag in
    /// this group defaults to false for a newly added component.
    /// </summary>
    public bool canEnergy = false;
    public bool canFireball = false;		//Example
    public bool canLightning = false;
    public bool canSkulls = false;
    public bool canQuake = false;
    public bool spellWasCasted = false;
    public bool canRain = false;
    public bool canTornado = false;
    public bool canTreeTransform = false;
    public bool canChickenTransform = false;

    //Spells icons
    public UnityEngine.Texture2D fireballIcon;
    public UnityEngine.Texture2D lightningIcon;
    public UnityEngine.Texture2D energyIcon;
    public UnityEngine.Texture2D quakeIcon;
    public UnityEngine.Texture2D skullsIcon;

    /// <summary>
    /// Greyscale counterparts of the five icons just above, declared in the same order: fireball,
    /// lightning, energy, quake, skulls.
    /// </summary>
    public UnityEngine.Texture2D fireballIconBW;
    public UnityEngine.Texture2D lightningIconBW;
    public UnityEngine.Texture2D energyIconBW;
    public UnityEngine.Texture2D quakeIconBW;
    public UnityEngine.Texture2D skullsIconBW;

    public UnityEngine.Texture2D gravityIcon;
    public UnityEngine.Texture2D gravityIconBW;

    public UnityEngine.Texture2D settingsIcon;
    public UnityEngine.GUIStyle missionDescriptionStyle;
    public UnityEngine.GUIStyle optionalMissionStyle;
    public UnityEngine.Texture2D settingsDecoration;

    //Spells icons


    public UnityEngine.Texture2D skillIcon;
    public UnityEngine.GUIStyle skillsIconStyle;
    public UnityEngine.Texture2D teleportIcon;			//Teleport icon for right side
    public UnityEngine.Texture2D teleportIconBW;		//Teleport icon for right BW
    public UnityEngine.Texture2D homeportIcon;			//Jump Hoem icon for right side
    public UnityEngine.Texture2D homeportIconBW;		//Jump Home icon for right BW

    public UnityEngine.Texture2D verwanelnIcon;			//Jump Hoem icon for right side
    public UnityEngine.Texture2D verwanelnIconBW;		//Jump Home icon for right BW
    public UnityEngine.Texture2D treeIcon;				//Jump Hoem icon for right side
    public UnityEngine.Texture2D treeIconBW;			//Jump Home icon for right BW
    public UnityEngine.Texture2D rainIcon;
    public UnityEngine.Texture2D rainIconBW;
    public UnityEngine.Texture2D freezeIcon;
    public UnityEngine.Texture2D freezeIconBW;
    public UnityEngine.Texture2D tornadoIcon;
    public UnityEngine.Texture2D tornadoIconBW;
    public UnityEngine.Texture2D unvulnerabilityIcon;
    public UnityEngine.Texture2D unvulnerabilityIconBW;

    public UnityEngine.Texture2D new4Icon;
    public UnityEngine.Texture2D new5Icon;

    /// <summary>
    /// Texture assets for the map menu; as with all Texture2D fields here, an unassigned one stays
    /// null.
    /// </summary>
    public UnityEngine.Texture2D mapMenu;
    public UnityEngine.Texture2D showMapDetails;

    /// <summary>
    /// Map selection flags, all false by default. Each map has a Boolean and a moveTo flag declared
    /// near each other, but the two lists do not line up one to one by position.
    /// </summary>
    public bool mapMenuBoolean;
    public bool drawMainMapMenu;
    public string textOverlay;
    public UnityEngine.GUIStyle mapNameStyle;
    public UnityEngine.GUIStyle mapNameDescriptionStyle;
    public bool tutorialMapBoolean;
    public bool tutorial2MapBoolean;
    public UnityEngine.Texture2D coverMapDescription;
    public UnityEngine.Texture2D butyMapOver;
    public UnityEngine.Texture2D goToMapButton;
    public bool goblinDreamMapBoolean;
    public bool moveToGoblinDreams;
    public bool goblinDream2MapBoolean;
    public bool moveToGoblinDreams2;
    public bool castleMapBoolean;
    public bool moveToCastleMap;
    public bool randomMapBoolean;
    public bool mwftMapBoolean;
    public bool moveToRandomMap;
    public bool moveToTutorial_1;
    public bool moveToAttackEnemyVillages;
    public bool moveToTutorial_2;
    public bool mapsDescription;
    public bool moveToMoba1;
    public bool moba1Boolean;
    public bool moveToMoba2;
    public bool moba2Boolean;
    public bool moveToMWFTMapBooleanMap;
    /// <summary>
    /// Private and not marked for serialization, so Unity does not save it. It starts null on every
    /// load and is not visible in the Inspector.
    /// </summary>
    UnityEngine.Transform cloneThis;
    /// <summary>
    /// Defaults to true, unlike the other panel flags declared later (canSeeUnitsLeftPanel,
    /// canSeeForestPanel, canSeeBuildingPanel, canSeeSpecialPanel), which default to false.
    /// </summary>
    public bool canSeeNormalLeftPanel = true;

    /// <summary>
    /// Effect objects set in the Inspector; null until assigned there.
    /// </summary>
    public UnityEngine.GameObject summonCharEffect;
    public UnityEngine.GameObject summonAnimalCharEffect;
    public UnityEngine.GameObject summonWatterEffect;

    /// <summary>
    /// Defaults to true for a new component; a scene that saved false keeps false.
    /// </summary>
    public bool canCastSpell = true;
    /// <summary>
    /// A RenderTexture is a texture a camera can render into, paired here with a Material for each
    /// of the mini map and the portrait.
    /// </summary>
    public UnityEngine.RenderTexture MiniMapTexture;
    public UnityEngine.Material MiniMapMaterial;
    public UnityEngine.RenderTexture PortretTexture;
    public UnityEngine.Material PortretMaterial;

    //New buildings pannel
    //Projectiles
    public UnityEngine.Transform projectileArcher;
    public UnityEngine.Transform projectileForestKeeper;
    public UnityEngine.Transform projectileOrcWarlord;
    public UnityEngine.Transform projectileOrcWarrior;
    public UnityEngine.Transform projectileFireTrap;
    public UnityEngine.Transform projectileColdTrap;
    public UnityEngine.Transform projectileLightningTrap;
    public UnityEngine.Transform projectileTreeWallTrap;
    public UnityEngine.Transform projectileGroundTrap;
    public UnityEngine.Transform projectileCowTrap;

    //Cancels
    public float buyCancelTimeArcherOrc = 0;
    public float buyCancelTimeForestKeeper = 0;
    public float buyCancelTimeOrcWarrior = 0;
    public float buyCancelTimeOrcWarlord = 0;
    public float buyCancelTimeFireTrap = 0;
    public float buyCancelTimeColdTrap = 0;
    public float buyCancelTimeLightningTrap = 0;
    public float buyCancelTimeTreeWallTrap = 0;
    public float buyCancelTimeGroundTrap = 0;
    public float buyCancelTimeCowTrap = 0;

    public float buyCancelTimeTree = 0;
    public float buyCancelTimeTree2 = 0;
    public float buyCancelTimeTree3 = 0;
    public float buyCancelTimeTree4 = 0;
    public float buyCancelTimeTree5 = 0;
    public float buyCancelTimeTree6 = 0;
    public float buyCancelTimeTreePine2 = 0;
    public float buyCancelTimeTreePine = 0;
    public float buyCancelTimeTreePineLightGreen = 0;
    public float buyCancelTimeTreePineLightGreen2 = 0;

    public float buyCancelTimeHouse1 = 0;
    public float buyCancelTimeHouse2 = 0;
    public float buyCancelTimeHouse3 = 0;
    public float buyCancelTimeHouse4 = 0;
    public float buyCancelTimeHouse5 = 0;
    public float buyCancelTimeHouse6 = 0;
    public float buyCancelTimeHouse7 = 0;
    public float buyCancelTimeHouse8 = 0;
    public float buyCancelTimeHouse9 = 0;
    public float buyCancelTimeHouse10 = 0;

    public float buyCancelTimeSpecial1 = 0;
    public float buyCancelTimeSpecial2 = 0;
    public float buyCancelTimeSpecial3 = 0;
    public float buyCancelTimeSpecial4 = 0;
    public float buyCancelTimeSpecial5 = 0;
    public float buyCancelTimeSpecial6 = 0;
    public float buyCancelTimeSpecial7 = 0;
    public float buyCancelTimeSpecial8 = 0;
    public float buyCancelTimeSpecial9 = 0;
    public float buyCancelTimeSpecial10 = 0;

    //Bools
    public bool canSeeUnitsLeftPanel;
    public bool canSeeForestPanel;
    public bool canSeeBuildingPanel;
    public bool canSeeSpecialPanel;

    /// <summary>
    /// Booleans and Buy flags for the newer units and traps. For lightning the Buy flag is declared
    /// before the Boolean, and for the archer the Buy flag is named buyArcher, so match by name,
    /// not by position.
    /// </summary>
    public bool orcWarriorBoolean;
    public bool orcWarriorBuy;

    public bool orcWarlordBoolean;
    public bool orcWarlordBuy;

    public bool orcArcherBoolean;
    public bool buyArcher;

    public bool forestKeeperBoolean;
    public bool forestKeeperBuy;

    public bool fireTrapBoolean;
    public bool fireTrapBuy;

    public bool coldTrapBoolean;
    public bool coldTrapBuy;

    public bool lightningBuy;
    public bool lightningBoolean;

    //Style
    public UnityEngine.Texture2D b_ArcherOrc;
    public UnityEngine.Texture2D archerBWStyle;
    public UnityEngine.GUIStyle oldArcherStyle;
    public UnityEngine.Texture2D b_WarlordOrc;
    public UnityEngine.Texture2D warlordBWStyle;
    public UnityEngine.GUIStyle warlordOrcStyle;
    public UnityEngine.Texture2D b_WarriorOrc;
    public UnityEngine.Texture2D warriorBWStyle;
    public UnityEngine.GUIStyle warriorOrcStyle;
    public UnityEngine.Texture2D b_ForestKeeper;
    public UnityEngine.Texture2D deadShamanBWStyle;
    public UnityEngine.GUIStyle deadShamanStyle;
    public UnityEngine.Texture2D b_FireTrap;
    public UnityEngine.GUIStyle fireTrapStyle;
    public UnityEngine.Texture2D fireTrapBWStyle;
    public UnityEngine.Texture2D b_ColdTrap;
    public UnityEngine.GUIStyle coldTrapStyle;
    public UnityEngine.Texture2D coldTrapBWStyle;
    public UnityEngine.Texture2D b_LightningTrap;
    public UnityEngine.GUIStyle lightningTrapStyle;
    public UnityEngine.Texture2D lightningTrapBWStyle;
    public UnityEngine.Texture2D wallTrapBWStyle;
    public UnityEngine.GUIStyle wallTrapStyle;
    public bool wallTrapBuy;
    public bool wallBoolean;
    public bool groundTrapBoolean;
    public bool groundTrapBuy;
    public bool cowTrapBoolean;
    public bool cowTrapBuy;
    public UnityEngine.GUIStyle groundTrapStyle;
    public UnityEngine.Texture2D groundTrapBWStyle;
    public UnityEngine.GUIStyle cowTrapStyle;
    public UnityEngine.Texture2D cowTrapBWStyle;

    /// <summary>
    /// Ten tree variants: tree, tree2 to tree6, treePine, treePine2, lightGreenPine and
    /// lightGreenPine2. Each has a style, a BW texture, a Boolean, a Buy flag, a projectile and a
    /// buyCancelTime field, so adding a variant means adding one of each.
    /// </summary>
    public UnityEngine.GUIStyle treeStyle;
    public UnityEngine.GUIStyle tree2Style;
    public UnityEngine.GUIStyle tree3Style;
    public UnityEngine.GUIStyle tree4Style;
    public UnityEngine.GUIStyle tree5Style;
    public UnityEngine.GUIStyle tree6Style;
    public UnityEngine.GUIStyle treePineStyle;
    public UnityEngine.GUIStyle treePine2Style;
    public UnityEngine.GUIStyle lightGreenPine2Style;
    public UnityEngine.GUIStyle lightGreenPineStyle;
    public UnityEngine.Texture2D tree6BWStyle;
    public UnityEngine.Texture2D tree5BWStyle;
    public UnityEngine.Texture2D tree4BWStyle;
    public UnityEngine.Texture2D tree3BWStyle;
    public UnityEngine.Texture2D tree2BWStyle;
    public UnityEngine.Texture2D treeBWStyle;
    public UnityEngine.Texture2D lightGreePineBWStyle;
    public UnityEngine.Texture2D lightGreePine2BWStyle;
    public UnityEngine.Texture2D treePineBWStyle;
    public UnityEngine.Texture2D treePine2BWStyle;

    /// <summary>
    /// The ten tree Boolean flags, all false by default, are listed in a different order from the
    /// styles above.
    /// </summary>
    public bool treePine2Boolean;
    public bool treePineBoolean;
    public bool treeBoolean;
    public bool tree2Boolean;
    public bool tree3Boolean;
    public bool tree4Boolean;
    public bool tree5Boolean;
    public bool tree6Boolean;
    public bool lightGreenPineBoolean;
    public bool lightGreenPine2Boolean;

    public bool treePine2Buy;
    public bool treePineBuy;
    public bool treeBuy;
    public bool tree2Buy;
    public bool tree3Buy;
    public bool tree4Buy;
    public bool tree5Buy;
    public bool tree6Buy;
    public bool lightGreenPineBuy;
    public bool lightGreenPine2Buy;

    //Projectiles
    public UnityEngine.Transform projectileTree1;
    public UnityEngine.Transform projectileTree2;
    public UnityEngine.Transform projectileTree3;
    public UnityEngine.Transform projectileTree4;
    public UnityEngine.Transform projectileTree5;
    public UnityEngine.Transform projectileTree6;
    public UnityEngine.Transform projectileTreePine;
    public UnityEngine.Transform projectileTreePine2;
    public UnityEngine.Transform projectileTreePineLightGreen;
    public UnityEngine.Transform projectileTreePineLightGreen2;

    public UnityEngine.Transform projectileOldTree1;
    public UnityEngine.Transform projectileOldTree2;
    public UnityEngine.Transform projectileOldTree3;
    /// <summary>
    /// Ten house entries, 1 to 10. Each has a Boolean, a Buy flag, a BW texture, a style, a
    /// projectile and a buyCancelTimeHouse timer; keep all six lists the same length.
    /// </summary>
    public bool house1Boolean;
    public bool house2Boolean;
    public bool house3Boolean;
    public bool house4Boolean;
    public bool house5Boolean;
    public bool house6Boolean;
    public bool house7Boolean;
    public bool house8Boolean;
    public bool house9Boolean;
    public bool house10Boolean;
    public bool house1Buy;
    public bool house2Buy;
    public bool house3Buy;
    public bool house4Buy;
    public bool house5Buy;
    public bool house6Buy;
    public bool house7Buy;
    public bool house8Buy;
    public bool house9Buy;
    public bool house10Buy;
    public UnityEngine.Texture2D house1BWStyle;
    public UnityEngine.Texture2D house2BWStyle;
    public UnityEngine.Texture2D house3BWStyle;
    public UnityEngine.Texture2D house4BWStyle;
    public UnityEngine.Texture2D house5BWStyle;
    public UnityEngine.Texture2D house6BWStyle;
    public UnityEngine.Texture2D house7BWStyle;
    public UnityEngine.Texture2D house8BWStyle;
    public UnityEngine.Texture2D house9BWStyle;
    public UnityEngine.Texture2D house10BWStyle;
    public UnityEngine.GUIStyle house1Style;
    public UnityEngine.GUIStyle house2Style;
    public UnityEngine.GUIStyle house3Style;
    public UnityEngine.GUIStyle house4Style;
    public UnityEngine.GUIStyle house5Style;
    public UnityEngine.GUIStyle house6Style;
    public UnityEngine.GUIStyle house7Style;
    public UnityEngine.GUIStyle house8Style;
    public UnityEngine.GUIStyle house9Style;
    public UnityEngine.GUIStyle house10Style;
    public UnityEngine.Transform projectileHouse1;
    public UnityEngine.Transform projectileHouse2;
    public UnityEngine.Transform projectileHouse3;
    public UnityEngine.Transform projectileHouse4;
    public UnityEngine.Transform projectileHouse5;
    public UnityEngine.Transform projectileHouse6;
    public UnityEngine.Transform projectileHouse7;
    public UnityEngine.Transform projectileHouse8;
    public UnityEngine.Transform projectileHouse9;
    public UnityEngine.Transform projectileHouse10;

    /// <summary>
    /// There are eleven special projectile slots (1 to 9, 91 and 10) against ten of each other
    /// special field, so projectileSpecial91 has no style, flag or timer of its own.
    /// </summary>
    public UnityEngine.Transform projectileSpecial1;
    public UnityEngine.Transform projectileSpecial2;
    public UnityEngine.Transform projectileSpecial3;
    public UnityEngine.Transform projectileSpecial4;
    public UnityEngine.Transform projectileSpecial5;
    public UnityEngine.Transform projectileSpecial6;
    public UnityEngine.Transform projectileSpecial7;
    public UnityEngine.Transform projectileSpecial8;
    public UnityEngine.Transform projectileSpecial9;
    public UnityEngine.Transform projectileSpecial91;
    public UnityEngine.Transform projectileSpecial10;

    /// <summary>
    /// Ten special entries, each with a BW texture, a style, a Boolean and a Buy flag.
    /// </summary>
    public UnityEngine.Texture2D special1BWStyle;
    public UnityEngine.Texture2D special2BWStyle;
    public UnityEngine.Texture2D special3BWStyle;
    public UnityEngine.Texture2D special4BWStyle;
    public UnityEngine.Texture2D special5BWStyle;
    public UnityEngine.Texture2D special6BWStyle;
    public UnityEngine.Texture2D special7BWStyle;
    public UnityEngine.Texture2D special8BWStyle;
    public UnityEngine.Texture2D special9BWStyle;
    public UnityEngine.Texture2D special10BWStyle;
    public UnityEngine.GUIStyle special1Style;
    public UnityEngine.GUIStyle special2Style;
    public UnityEngine.GUIStyle special3Style;
    public UnityEngine.GUIStyle special4Style;
    public UnityEngine.GUIStyle special5Style;
    public UnityEngine.GUIStyle special6Style;
    public UnityEngine.GUIStyle special7Style;
    public UnityEngine.GUIStyle special8Style;
    public UnityEngine.GUIStyle special9Style;
    public UnityEngine.GUIStyle special10Style;
    public bool special1Boolean;
    public bool special2Boolean;
    public bool special3Boolean;
    public bool special4Boolean;
    public bool special5Boolean;
    public bool special6Boolean;
    public bool special7Boolean;
    public bool special8Boolean;
    public bool special9Boolean;
    public bool special10Boolean;
    public bool special1Buy;
    public bool special2Buy;
    public bool special3Buy;
    public bool special4Buy;
    public bool special5Buy;
    public bool special6Buy;
    public bool special7Buy;
    public bool special8Buy;
    public bool special9Buy;
    public bool special10Buy;

    //Special area MWFT
    public bool characterIsTroll;
    /// <summary>
    /// Private and not serialized, so these start null on every load. Only Start fills them, and
    /// only on the MWFT level; on any other level they stay null.
    /// </summary>
    private UnityEngine.GameObject trees1;
    private UnityEngine.GameObject trees2;
    private UnityEngine.GameObject trees3;
    private UnityEngine.GameObject trees4;


    /// <summary>
    /// Used in Awake as a tag name, not a display name. The default "Player" matches Unity's
    /// built-in Player tag. Any other value must exist in the project's tag list, because
    /// FindWithTag throws for an undefined tag.
    /// </summary>
    public string alliancePlayerName = "Player";

    public UnityEngine.Texture2D questionIcon;
    public UnityEngine.Texture2D questionIcon2;
    /// <summary>
    /// Serialized int that starts at 0 for a new component.
    /// </summary>
    public int fireballCounter;


    /// <summary>
    /// Unity calls Awake once, before Start, so player and hpTextWidth are ready before Start and
    /// before the first GUI pass. If player was assigned in the Inspector and still exists, the tag
    /// search is skipped. Otherwise FindWithTag returns one active object with that tag, or null if
    /// there is none, and player stays null. hpTextWidth is private, so its initializer of 100
    /// always applies and is replaced here by 100 × barMultiply, truncated by the int cast: 3 gives
    /// 300, and 2.55 gives 255.
    /// </summary>
    public void Awake() {

        //If there is no referance use tags to find player
        if (!player)
            player = UnityEngine.GameObject.FindWithTag(alliancePlayerName);

        //Fix the counter for HP
        hpTextWidth = (int)(100 * barMultiply);
    }
    /// <summary>
    /// Start runs once, after Awake and just before the first Update of this component. It acts
    /// only when the loaded level's name equals "MWFT", a case-sensitive match, and hides four tree
    /// groups there. On every other level Start does nothing.
    /// </summary>
    public void Start() {

        //To make different characters in MWFT map on Start
        if (UnityEngine.Application.loadedLevelName.Equals("MWFT")) {
            // GameObject.Find searches only active objects by exact name. Each of the four groups
            // must exist and be active when Start runs, or Find returns null and the SetActive
            // call after it throws, stopping the remaining lookups.
            trees1 = UnityEngine.GameObject.Find("RandomTreeNoLod");
            // Hiding each group right after finding it is only safe because its reference is
            // already stored. Once inactive, Find no longer returns the object, so any later
            // reactivation needs trees1 to trees4.
            trees1.SetActive(false);
            // The four names differ in spelling (RandomTreeNoLod versus RandomTreesNoLod2), so
            // each must match its scene object exactly.
            trees2 = UnityEngine.GameObject.Find("RandomTreeNoLod1");
            trees2.SetActive(false);
            trees3 = UnityEngine.GameObject.Find("RandomTreesNoLod2");
            trees3.SetActive(false);
            // Last of the four groups; after this every listed group is hidden and held in a
            // private field.
            trees4 = UnityEngine.GameObject.Find("RandomTreesNoLod3");
            trees4.SetActive(false);


        }

    }
}
