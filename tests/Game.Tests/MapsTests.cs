/*
 * Plays the maps' quests, waves, level-ups, deaths, travel between scenes and mission ends,
 * checking rewards in the Player's Status, texts drawn in the GUI pass, the scene loaded and the
 * data posted over HTTP. Each test instance opens its own HttpListener on a random local port and
 * publishes it through the GAME_SERVER variable. Listen logs every request as its path and decoded
 * body, and Posted reads back the latest one for a page. Dispose clears the variable and closes
 * the listener before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;
using Xunit;

public class MapsTests : Play
{
	// Records what the scripts post (page and data) and answers nothing, as a new account would.
	readonly HttpListener server = new HttpListener();
	/// <summary>
	/// Written by the listener loop and read by the test, so every access takes its lock.
	/// </summary>
	readonly List<string> posts = new List<string>();

	public MapsTests()
	{
		// Random.Next excludes its upper bound, so the port falls in 20000 to 39999.
		int port = new System.Random().Next(20000, 40000);
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		// Set after Start, so the listener is already up when the variable is published.
		Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
		// Not awaited: the loop keeps running after the constructor returns, its continuations
		// possibly on other threads, hence the lock on posts.
		Listen();
	}

	async void Listen()
	{
		// Close makes the pending GetContextAsync throw; the empty catch ends the loop there
		// instead of letting the exception escape an async void method.
		try
		{
			while (server.IsListening)
			{
				// Each request gets an empty response; its body is url-decoded and stored as path,
				// a space, then the body.
				HttpListenerContext c = await server.GetContextAsync();
				string body = WebUtility.UrlDecode(new StreamReader(c.Request.InputStream).ReadToEnd());
				lock (posts) posts.Add(c.Request.Url.AbsolutePath + " " + body);
				c.Response.Close();
			}
		}
		catch (Exception) { }
	}

	public override void Dispose()
	{
		// Cleared so that later tests in the process find no address pointing at the closed port.
		Environment.SetEnvironmentVariable("GAME_SERVER", null);
		server.Close();
		base.Dispose();
	}

	/// <summary>
	/// The latest post whose path starts with that page, or null if none came.
	/// </summary>
	string Posted(string page) { lock (posts) return posts.LastOrDefault(p => p.StartsWith("/" + page)); }
	static Status Player() { return Get<Status>("Player"); }

	[Fact]
	public void QuestsShowAtTheirLevelAndPayOnceOnDone()
	{
		Start("MWFT2");
		// Set before any frame runs.
		Player().level = 2;
		Do("frames 1", "gui");
		Assert.True(Drawn("Buy 5 Fences") && !Drawn("Done") && !Drawn("Buy one more Ogr!") && !Drawn("Buy Ogr House"));
		Assert.Equal(30, Player().exp);   // CleanForestQuest1's bonus on reaching level 2
		Get<MissionAdmin>("Player").fencesCounter = 5;
		Do("gui");
		Assert.True(Drawn("Buy 5 Fences Done"));
		Do("click Done", "frames 3");
		// Done pays 4 gold and 45 exp on top of the 30, and the quest's object is removed.
		Assert.Equal(4, Player().gold);
		Assert.Equal(75, Player().exp);
		Assert.Null(Find("QuestLevel2"));
	}

	[Fact]
	public void ShamanQuestsPayOnSummonAndOnTheKill()
	{
		Start("MWFT2");
		Player().level = 4;
		MissionAdmin admin = Get<MissionAdmin>("Player");
		Do("gui");
		Assert.True(Drawn("Summon Shaman (Autocomplete)") && !Drawn("Kill him"));
		admin.shamanCounter = 1;
		Do("gui");
		// With the counter at 1 the summon quest completes by itself: 4 gold, 45 exp, maxTrees
		// raised to 14, and the kill quest takes its place.
		Assert.True(Drawn("Kill him immediately!") && !Drawn("Done"));
		Assert.Equal(4, Player().gold);
		Assert.Equal(45, Player().exp);
		Assert.Equal(14, admin.maxTrees);
		// With the counter back at 0 the kill counts, and Done brings gold to 8 and exp to 100.
		admin.shamanCounter = 0;
		Do("gui", "click Done", "frames 3");
		Assert.Equal(8, Player().gold);
		Assert.Equal(100, Player().exp);
		Assert.Null(Find("QuestShamanKill"));
		admin.shamanCounter = 1; // a summoned shaman, saved at level 5, pays nothing on a new start
		Player().level = 5;
		Do("key x", "frames 1");
		Start("MWFT2");
		Do("frames 2");
		// Level, gold and exp come back as X saved them.
		Assert.Equal((5, 8, 100), (Player().level, Player().gold, Player().exp));
	}

	[Fact]
	public void SandwatchWaveComesEndsOnlyWhenAllAreDeadAndPays()
	{
		Start("MWFT2");
		Player().level = 6;
		Do("gui");
		// Before the sandwatch is clicked only its hint shows, not the spell icon.
		Assert.True(Drawn("Click on Sandwatch Icon!") && !Drawn("spellIcon"));
		Do("click sandwatchIcon", "frames 100", "gui");
		LetTheFightBegin fight = Get<LetTheFightBegin>("Player");
		Assert.True(fight.monsterCanCome && Drawn("spellIcon") && Drawn("Click on Sandwatch Done"));
		// The wave brings three enemies, each within 30 of the Player's spot.
		Assert.Equal(3, fight.waveEnemies.Count(e => e && e.tag == "Enemy"));
		Vector3 home = Find("Player").transform.position;
		Assert.All(fight.waveEnemies, e => Assert.True(Vector3.Distance(e.transform.position, home) < 30));
		Do("click spellIcon", "frames 1");
		Assert.True(Get<HealthBar>("Player").canCastSpell);
		// A second sandwatch click while the enemies live does not end the wave.
		Do("click sandwatchIcon", "frames 1");
		Assert.True(fight.monsterCanCome);
		foreach (GameObject e in fight.waveEnemies) e.GetComponent<Status>().OnDamage(1000);
		Do("frames 2");
		Assert.Equal(3, Get<MissionManagement>("Player").killedMonsters);
		// Each kill pays 20 exp and 10 gold.
		Assert.Equal(3 * 20, Player().exp);
		Assert.Equal(3 * 10, Player().gold);
		// With all of them dead the click ends the wave and counts it.
		Do("click sandwatchIcon", "frames 2");
		Assert.False(fight.monsterCanCome);
		Assert.Equal(1, fight.waveCounter);
		Assert.Equal(30 + 6 * 2, Player().gold); // the five farm animals and the forester house
		Do("click Done", "frames 2");
		// Done adds one gold, 42 to 43.
		Assert.Equal(43, Player().gold);
		Do("key x", "frames 1"); // the count saved comes back on a new start
		Start("MWFT2");
		Do("frames 2");
		Assert.Equal(1, Get<LetTheFightBegin>("Player").waveCounter);
	}

	[Fact]
	public void LevelUpNewsAndTheMissionScrollsCaps()
	{
		Start("MWFT2");
		Do("frames 2");
		// 80 exp crosses the level-1 cap: level 2 with 5 left over, plus the 30 level bonus, and a
		// new cap of 125.
		Player().gainEXP(80);
		Do("frames 2", "gui");
		Assert.Equal(2, Player().level);
		Assert.Equal(5 + 30, Player().exp);
		Assert.Equal(125, Player().maxExp);
		Assert.True(Drawn("Congratulation to level 2!"));
		// The click opens the mission scroll, whose caps follow the new level.
		Do("click 1850 1030", "frames 2", "gui");
		Assert.True(Drawn("Fences max(5):") && Drawn("Trees max(11):"));
	}

	[Fact]
	public void DeathCostsTwoLevelsAndSavesOrBelowThreeResetsTheGame()
	{
		Start("MWFT2");
		Do("frames 2");
		Player().level = 5;
		Player().OnDamage(1000);
		Do("frames 2");
		// Dying at level 5 drops the Player to 3 with full health, and the save posted carries the
		// 3.
		Assert.Equal(3, Player().level);
		Assert.Equal(Player().maxHealth, Player().health);
		Assert.Contains(",3,", Posted("saveplayerdata.php"));

		// the player goes on: hurt again, a second death costs two more levels, below three the game is reset
		Assert.Equal(10, Player().OnDamage(10));
		Player().OnDamage(1000);
		Do("frames 2");
		// A second death brings the level below 3, which resets the game: the save carries the
		// reset values, the secondary skills end False, and MWFT2 reloads with its DatabaseLoader.
		Assert.Contains(",1,0,100,100,0,0,0,0,", Posted("saveplayerdata.php"));
		Assert.EndsWith(",False", Posted("saveplayersecundaryskillsdata.php"));
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Assert.NotNull(Find("DatabaseLoader"));
		// at level 1 a death resets the game again, and the new game's player can be hurt
		Player().OnDamage(1000);
		Do("frames 2");
		Assert.Equal(10, Player().OnDamage(10));
	}

	[Fact]
	public void MapMenuTravelsSavingAndTheDreamsExitReturnsWithWood()
	{
		Start("MWFT2");
		// The map menu, a destination and Accept travel to BridgeArcade, posting the account and
		// weapon saves.
		Do("frames 2", "click 140 1040", "frames 1", "click 460 232", "frames 1", "click Accept", "frames 3");
		Assert.Equal("BridgeArcade", Application.loadedLevelName);
		Assert.Equal(new Vector3(-50.80719f, 20, 21.54644f), Find("Player").transform.position);
		Assert.NotNull(Posted("saveaccountdata.php"));
		Assert.NotNull(Posted("saveplayerweapondata.php"));
		Assert.Equal(1f, Time.timeScale);
		// Standing on the exit shows the Bad dream panel and stops time until Go.
		Find("Player").transform.position = Find("ReturnToMainMap").transform.position;
		Do("frames 2", "gui");
		Assert.True(Drawn("Bad dream"));
		Assert.Equal(0f, Time.timeScale);
		Do("click Go", "frames 3");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		// Go returns home with 100 wood, at (149,1,133), with time running again.
		Assert.Equal(100, Player().wood);
		Assert.Equal(new Vector3(149, 1, 133), Find("Player").transform.position);
		Assert.Equal(1f, Time.timeScale);

		// The other destination in the same menu lands at (153,2,132).
		Do("click 140 1040", "frames 1", "click 1060 711", "frames 1", "click Accept", "frames 3");
		Assert.Equal(new Vector3(153, 2, 132), Find("Player").transform.position);
	}

	[Fact]
	public void AnAvatarsWinPanelAtTheDreamsExitLeadsHome()
	{
		Start("MWFT2", "TrollCharscript");
		// The troll's trip ends in GoblinDreams2, whose exit shows the win panel instead; Hero Map
		// leads back to the home port point.
		Do("frames 2", "click 140 1040", "frames 1", "click 460 352", "frames 1", "click Accept", "frames 3");
		Assert.Equal("GoblinDreams2", Application.loadedLevelName);
		Find("Player").transform.position = Find("ReturnToMainMap").transform.position;
		Do("frames 2", "gui");
		Assert.True(Drawn("Win Statistic") && Drawn("Last Dream"));
		Do("click Hero Map", "frames 3");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		Assert.Equal(new Vector3(138, 1, 138), Find("Player").transform.position);
	}

	[Fact]
	public void EnemyForestEndsWhenNoEnemyIsLeft()
	{
		Start("MWFT2Enemy");
		Do("frames 2", "gui");
		// The season panel waits until every Enemy-tagged object is dead.
		Assert.False(Drawn("1st Season"));
		foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy")) e.GetComponent<Status>().OnDamage(1000);
		Do("frames 2", "gui");
		Assert.True(Drawn("1st Season"));
		Do("click Go", "frames 3");
		Assert.Equal("MWFT2", Application.loadedLevelName);
		// Go leads back to MWFT2 at the spot the dream's exit uses.
		Assert.Equal(new Vector3(149, 1, 133), Find("Player").transform.position);
	}

	[Fact]
	public void ForestKeepersDeadlineFreezesTheGame()
	{
		Start("ForestKeeper");
		Get<HealthBar>("Player").mapsDescription = true; // the mission info is shown
		Do("frames 2");
		Get<MissionTimer>("Player").missionEndCountdown = 599f;
		Do("gui");
		// 599 s is drawn as 9:59; 60 frames later the time scale is 0.
		Assert.True(Drawn("9:59.s"));
		Do("frames 60");
		Assert.Equal(0f, Time.timeScale);
	}
}
