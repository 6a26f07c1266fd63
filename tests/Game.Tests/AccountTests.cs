/*
 * Drives the game's account flow from end to end against a real local GameServer: registering,
 * logging in, connecting, saving and loading the player, and the pause menu. Each test first seeds
 * the server, either through the menu scene or by posting forms straight to the server's pages
 * with Post, then plays steps through Do and checks scene objects and the drawn GUI. The
 * constructor gives every test a fresh server on a free port and points GAME_SERVER at it. Dispose
 * undoes that and restores the screen settings that the menu tests change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class AccountTests : Play
{
	// name, position, rotation, level, exp, health, mana, gold, wood, money, kristall, keeper, dead shaman, shaman, farm animals,
	// trees, buildings, specials, fences, wave, killed monsters, died foresters, died livestocks, max health, max mana
	const string record = "Player,150|1|130|,0|0|0|1|,4,30,90,80,250,60,70,3,1,2,3,4,5,6,7,8,9,11,12,13,140,120";

	readonly GameServer server;

	public AccountTests()
	{
		// Binding to port 0 lets the OS choose a free port. The port is read and the listener
		// stopped before the server takes it, so parallel runs don't share a port.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		server = new GameServer("http://127.0.0.1:" + port + "/", Path.Combine(folder, "server"));
		server.Start();
		// The game finds its server through GAME_SERVER, so this must be set before any test
		// starts a scene.
		Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
	}

	public override void Dispose()
	{
		// Stops this test's server and clears GAME_SERVER, so the next test's constructor starts
		// from a clean state.
		server.Stop();
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		// The graphic menu test changes the resolution and quality level, so both are set back
		// before the base class cleans up.
		Screen.SetResolution(1920, 1080, true);
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		base.Dispose();
	}

	/// <summary>A post straight to the server, as the game's pages are posted.</summary>
	static string Post(string page, params string[] fields)
	{
		var form = new List<KeyValuePair<string, string>>();
		// Fields come in name/value pairs, so an odd count throws on fields[i + 1]. For example
		// ("user","ann","data",record) gives two form fields.
		for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
		using var client = new HttpClient();
		// Blocks on .Result twice, first for the response and then for its body, so the test stays
		// synchronous and returns the page's raw text.
		return client.PostAsync(WWW.Redirect("http://x/" + page + ".php"), new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
	}

	/// <summary>
	/// Creates the account ann with password pw, which every later Login and Connect expects.
	/// </summary>
	static void Account() { Post("register", "user", "ann", "userName", "Ann", "password", "pw"); }

	void Login(string password)
	{
		Start("MenuForGame");
		// Field 0 takes the user and field 1 the password. The three frames after the click give
		// the login request time to come back.
		Do("frames 1", "type 0 ann", "type 1 " + password, "click Login", "frames 3");
	}

	void Connect()
	{
		Login("pw");
		// Clicking connectStyle after a successful login loads the user's player into MWFT2. Four
		// frames are enough for the scene and its data to load.
		Do("click connectStyle", "frames 4");
	}

	[Fact]
	public void RegisterAndLoginShowWhatWentWrongOrTheLobby()
	{
		Start("MenuForGame");
		// Register is clicked twice: the first click seems to open the form and the second submits
		// it empty.
		Do("frames 1", "click Register", "frames 1", "click Register", "frames 1", "gui");
		Assert.True(Drawn("Please enter all fields"));
		// Fields 2 and 3 are the password and its repeat. Here pw and px differ, so the mismatch
		// message shows.
		Do("type 0 ann", "type 1 Ann", "type 2 pw", "type 3 px", "click Register", "frames 1", "gui");
		Assert.True(Drawn("Your password does not match"));
		Database db = Get<Database>("Database");
		Do("type 3 pw", "click Register", "frames 3");
		// A successful registration turns isRegister off and asks the user to log in, rather than
		// logging them in at once.
		Assert.False(db.isRegister);
		Assert.Equal("Registered ann, please log in", db.message);

		// Saving the record now gives the lobby values to show after the later correct login.
		Post("saveplayerdata", "user", "ann", "data", record);
		Login("bad");
		db = Get<Database>("Database");
		Assert.Equal("ErrorWrong user or password", db.message);
		Assert.False(db.isLogged);
		Do("gui"); // the login screen shows what went wrong, and the password masked
		Assert.True(Drawn("ErrorWrong user or password") && Drawn("***") && !Drawn("bad"));
		Do("type 1 pw", "click Login", "frames 3", "gui");
		Assert.True(db.isLogged);
		// The lobby shows record fields: level 4, wave 9 as "Forest Defend", then killed monsters
		// 11, died foresters 12 and died livestocks 13.
		Assert.True(Drawn("Champion Level: 4") && Drawn("Forest Defend: 9") && Drawn("Monsters killed: 11"));
		Assert.True(Drawn("Foresters died: 12") && Drawn("Livestocks died: 13"));
	}

	[Fact]
	public void TypedTextStopsAtTheFieldsLength()
	{
		Start("MenuForGame");
		// Twenty-five letters are typed, but the user field keeps only the first 18,
		// "abcdefghijklmnopqr".
		Do("frames 1", "click Register", "frames 1", "type 0 abcdefghijklmnopqrstuvwxy", "frames 1");
		Assert.Equal("abcdefghijklmnopqr", Get<Database>("Database").user);
	}

	[Fact]
	public void ConnectDrawsTheBarAndLoadsTheUsersPlayerFromTheServer()
	{
		Account();
		Post("saveplayerdata", "user", "ann", "data", record);
		// Sends 53 values: a skill point count of 7, then True as the first flag and 51 False. In
		// the checks below, the first flag is canOgrChampion and the second is canOgrWarlord.
		Post("saveplayersecundaryskillsdata", "user", "ann", "data", "7,True" + string.Concat(Enumerable.Repeat(",False", 51)));
		Post("saveplayerweapondata", "user", "ann", "data", "2");
		Login("pw");
		Do("click connectStyle", "gui");
		Assert.True(Drawn("Loading..."));
		Do("frames 3");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Status s = Get<Status>("Player");
		// Each value is the record field of the same name: level 4, health 90, mana 80, gold 250,
		// wood 60, money 70, kristall 3, max health 140, max mana 120.
		Assert.Equal(new[] { 4, 90, 80, 250, 60, 70, 3, 140, 120 }, new[] { s.level, s.health, s.mana, s.gold, s.wood, s.money, s.kristall, s.maxHealth, s.maxMana });
		MissionAdmin a = Get<MissionAdmin>("Player");
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new[] { a.keeperCounter, a.deadShamanCounter, a.shamanCounter, a.farmAnimalsCounter, a.treeCounter, a.buildingsCounter, a.specialsCounter, a.fencesCounter });
		Assert.Equal(9, Get<LetTheFightBegin>("Player").waveCounter);
		Assert.Equal(11, Get<MissionManagement>("Player").killedMonsters);
		SkillsTree t = Get<SkillsTree>("Player");
		Assert.True(t.skillsPointCounter == 7 && t.canOgrChampion && !t.canOgrWarlord);
		Assert.Equal(2, Get<WeaponBook>("PlayerWeaponBook").weaponNumber);
	}

	[Fact]
	public void TheHammerChosenInTheWeaponBookSummonsTheOgreKingOnceInTheEnemyForestAnAllyOgreThatFightsAndCanDie()
	{
		Account();
		Connect();
		// The click at 1864 1044 opens the weapon book. Choosing weapon 2 shows its text before
		// weapon 1, the hammer, is chosen.
		Do("click 1864 1044", "frames 1", "click weaponStyle", "frames 1", "click weapon2Style", "gui");
		Assert.True(Drawn("Summoned Ogres have +100HP."));
		Do("click weapon1Style", "gui", "frames 1");
		Assert.True(Drawn("Click 'Q' to summon the King."));
		Assert.Equal("mesh1", Find("PlayerWeaponBook").GetComponent<MeshFilter>().mesh.name);
		Do("key q", "frames 1");
		// In the home map Q summons no king.
		Assert.Equal(0, Count("OgrHammerKing(Clone)"));

		// This sequence travels to the enemy forest. Other tests repeat it to reach MWFT2Enemy.
		Do("click 140 1040", "frames 1", "click 460 192", "frames 1", "click Accept", "frames 5");
		Assert.Equal("MWFT2Enemy", Application.loadedLevelName);
		Do("move 1800 10", "key t", "frames 1"); // by the enemy's orcs
		// Two presses of Q give exactly one king, so the summon happens only once.
		Do("key q", "frames 1", "key q", "frames 1");
		Assert.Equal(1, Count("OgrHammerKing(Clone)"));
		GameObject king = Find("OgrHammerKing(Clone)");
		Status life = king.GetComponent<Status>(), orc = Get<Status>("EnemyOrc0");
		int unhurt = life.health;
		Assert.True(king.tag == "Alliance" && king.GetComponent<AIOgrSettings>().enabled);
		Do("frames 150");
		Assert.True(orc.health < orc.maxHealth && life.health < unhurt); // he fights them, and they him
		life.OnDamage(1000);
		Do("frames 1");
		// Unity's bool conversion is false for a destroyed object, so this shows that 1000 damage
		// killed the king.
		Assert.False(king);
	}

	[Fact]
	public void TheEnemyForestEnteredFromItselfSavesThePlayer()
	{
		Account();
		Connect();
		Do("click 140 1040", "frames 1", "click 460 192", "frames 1", "click Accept", "frames 5");
		// Gold is changed between the two trips. The second trip then shows the saved value, 321,
		// instead of the record's.
		Get<Status>("Player").gold = 321;
		Do("click 140 1040", "frames 1", "click 460 192", "frames 1", "click Accept", "frames 5");
		Assert.Equal("MWFT2Enemy", Application.loadedLevelName);
		Assert.Equal(321, Get<Status>("Player").gold);
	}

	[Fact]
	public void ALostConnectionShowsItsNoticeAndQuitsAfterFiveSeconds()
	{
		Start("MWFT2");
		Get<SaveLoad>("Player").OnDisconnectedFromServer(NetworkDisconnection.LostConnection);
		// After 240 frames the notice is drawn and the game is still running. After 20 more frames
		// it has quit.
		Do("frames 240", "gui");
		Assert.True(Drawn("DrawTexture (400,200,1045,143) connectionLosed") && !Engine.quit);
		Do("frames 20");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void EscapePausesAndPlayGoesOnAndGraphicChangesWhatItNames()
	{
		Start("MWFT2");
		Do("frames 2", "key escape", "frames 1", "gui");
		SaveLoad menu = Get<SaveLoad>("Player");
		// Escape sets timeScale to 0 and opens the menu, and playStyle closes it with timeScale
		// back at 1.
		Assert.True(menu.menu && Time.timeScale == 0 && Drawn("playStyle"));
		Do("click playStyle", "frames 1");
		Assert.True(!menu.menu && Time.timeScale == 1);
		Do("click optionalMissionStyle", "frames 1");
		Assert.True(menu.menu);
		Do("click graphicStyle", "frames 1", "gui");
		Assert.True(menu.canSeeGraphic && Time.timeScale == 0 && Drawn("1366 * 768"));
		// The click at 1080 375 picks a resolution 1024 wide. Choosing Fastest quality afterwards
		// leaves the width at 1920.
		Do("click 1080 375", "frames 1");
		Assert.Equal(1024, Screen.width);
		Do("click fastestStyle", "frames 1");
		Assert.True(QualitySettings.currentLevel == QualityLevel.Fastest && Screen.width == 1920);
		Do("click iconsStyle", "frames 1");
		Assert.True(menu.FPS.activeSelf);
	}

	[Fact]
	public void SaveKeepsGoldAndABuildingForTheNextLogin()
	{
		Account();
		Connect();
		Get<Status>("Player").gold = 777;
		var at = new Vector3(40, 0, 40);
		// The prefabs are placed by hand, and the save must store them with their exact positions
		// for the checks after the next Connect.
		UnityEngine.Object.Instantiate(Scenes.Prefab("ForesterHouseLevel1"), at, Quaternion.identity);
		UnityEngine.Object.Instantiate(Scenes.Prefab("WellLevel3"), at + Vector3.right, Quaternion.identity);
		Do("frames 1", "key escape", "frames 1", "click saveGameStyle", "frames 3");

		Connect();
		Assert.Equal(777, Get<Status>("Player").gold);
		Assert.Contains(Engine.Objects, g => g.name.StartsWith("ForesterHouseLevel1") && g.transform.position == at);
		Assert.Contains(Engine.Objects, g => g.name.StartsWith("WellLevel3") && g.transform.position == at + Vector3.right);
	}

	[Fact]
	public void AFallingForesterHouseIsOneDeathThePlayerAtLevelFiveGoesToThreeAndPlaysOn()
	{
		Account();
		// Replaces the level field 4 with 5. The house's fall takes two levels, leaving 3.
		Post("saveplayerdata", "user", "ann", "data", record.Replace("|,4,", "|,5,"));
		Connect();
		Status s = Get<Status>("Player");
		var house = (GameObject)UnityEngine.Object.Instantiate(Scenes.Prefab("ForesterHouseLevel1"), new Vector3(40, 0, 40), Quaternion.identity);
		Do("frames 2");
		// Health is set only after two frames, once the house has started. From 150 the house dies
		// within the next 200 frames.
		house.GetComponent<Status>().health = 150;
		Do("frames 200");
		Assert.False(house);
		Assert.True(s.level == 3 && s.health == s.maxHealth);
		// Index 3 of the server's stored record is the level, so the drop to 3 has already been
		// saved.
		Assert.Equal("3", Post("getplayerdata", "user", "ann").Split(',')[3]);
		// The player still takes damage after the level loss, so the game goes on.
		s.OnDamage(10);
		Assert.True(s.health < s.maxHealth);
	}

	[Fact]
	public void TheDreamsWoodIsThereBackHomeAndAtTheNextLogin()
	{
		Account();
		Connect();
		// The click at 460 232 chooses a different destination from the enemy forest's 460 192.
		Do("frames 2", "click 140 1040", "frames 1", "click 460 232", "frames 1", "click Accept", "frames 3");
		// Putting the Player on ReturnToMainMap offers the Go button that brings them home.
		Find("Player").transform.position = Find("ReturnToMainMap").transform.position;
		Do("frames 2", "click Go", "frames 5");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Assert.Equal(100, Get<Status>("Player").wood);

		Connect();
		Assert.Equal(100, Get<Status>("Player").wood);
	}

	[Fact]
	public void RestartBringsANewGameLoadReloadsAndQuitEnds()
	{
		Account();
		Post("saveplayerdata", "user", "ann", "data", record);
		Post("saveplayerweapondata", "user", "ann", "data", "2");
		Connect();
		Status s = Get<Status>("Player");
		Assert.Equal(250, s.gold);
		Do("key escape", "frames 1", "click restartStyle", "frames 3");
		// Restart resets level, gold, max health, weapon and counters to a new game, and play runs
		// again at timeScale 1.
		Assert.True(s.level == 1 && s.gold == 0 && s.maxHealth == 100 && Time.timeScale == 1);
		Assert.Equal(0, Get<WeaponBook>("PlayerWeaponBook").weaponNumber);
		Assert.Equal(0, Get<MissionAdmin>("Player").keeperCounter);

		LoadGameDataFromDatabase loader = Get<LoadGameDataFromDatabase>("DatabaseLoader");
		Do("click loadGameStyle", "frames 2"); // the menu stays open after Restart: the Player came along
		// Load destroys the old loader. A new DatabaseLoader stands in MWFT2 in its place.
		Assert.False(loader);
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Assert.True(Find("DatabaseLoader") && Time.timeScale == 1);
		Do("click quitStyle", "frames 1");
		Assert.True(Engine.quit);
	}
}
