/*
 * xUnit tests that drive the example's scenes through Scenes.Command, line by line as a player
 * would type them. They check objects, PlayerPrefs, static flags and printed output. Parallel runs
 * are off because the engine, PlayerPrefs and the game's flags are static and shared. xUnit builds
 * a new GameTests for each test, so the constructor's clearing runs before every one. The scene
 * commands then reset the objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's commands on a fresh scene, with empty PlayerPrefs and a fresh app.
public class GameTests
{
	/// <summary>
	/// Only state that outlives Engine.Reset is cleared. The entry flags must be cleared because
	/// Scenes.Menu ORs into them. sleepTimeout goes back to -2 so a test can see the menu change
	/// it.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		StaticVariables.sv_goToLvl = StaticVariables.sv_goToStore = StaticVariables.sv_goToMenu = false;
		StaticVariables.sv_LoadScene = null;
		ShipSelectionManager.IsFrom_ShipSel = false;
		Advertisement.gameId = null;
		AdsManager.Instance = new AdsManager();
		GoogleMobileAdsDemoScript.IwantVideoNow = false;
		AudioListener.volume = 1;
		Screen.sleepTimeout = -2;
	}

	/// <summary>
	/// The console output is replaced for the whole process, and this returns everything printed
	/// during these lines. Exceptions from a command reach the test.
	/// </summary>
	static string Do(params string[] lines)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string line in lines) Scenes.Command(line);
		return output.ToString();
	}

	/// <summary>
	/// These helpers go through Scenes.Find, so they see inactive objects too. Scale reads x only.
	/// </summary>
	static bool Active(string name) => Scenes.Find(name).activeInHierarchy;
	static float Scale(string name) => Scenes.Find(name).transform.localScale.x;
	static string Text(string name) => Scenes.Find(name).GetComponent<Text>().text;

	[Fact]
	public void MenuStartSetsUpTheTitle()
	{
		// "wait 3" adds 150 frames to the menu's first one.
		string log = Do("menu", "wait 3");
		Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
		Assert.Equal(ReachedPage.Menu, AdsManager.Instance.Page);
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.All(new[] { "Menu_Setup", "LvlSel_Setup", "Sett_Setup", "Store_Setup", "FreeCoinsPage" }, page => Assert.False(Active(page)));
		Assert.Equal(1, Scale("PreMenu_Btn0"));
		AudioSource music = Scenes.Find("PreMenu_BGS").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal(0.75f, music.volume);
		Assert.Contains("Score0", log);
		Assert.Contains("totalcoins0", log);
		// Sixteen entries are stored as one comma-separated string.
		Assert.Equal("0,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1", PlayerPrefs.GetString(StaticVariables.DailyBonusData));
		Assert.Equal(0, PlayerPrefs.GetInt(StaticVariables.DailyBonusIndex));
	}

	[Fact]
	public void LaterRunReadsTheSavedDailyBonus()
	{
		// A saved array of two entries with index 1 makes the menu print the second entry, 7, and
		// leave both values untouched.
		PlayerPrefsX.SetIntArray(StaticVariables.DailyBonusData, new[] { 0, 7 });
		PlayerPrefs.SetInt(StaticVariables.DailyBonusIndex, 1);
		Assert.Contains("DayTemp True:=7", Do("menu"));
		Assert.Equal("0,7", PlayerPrefs.GetString(StaticVariables.DailyBonusData));
		Assert.Equal(1, PlayerPrefs.GetInt(StaticVariables.DailyBonusIndex));
	}

	[Theory]
	[InlineData("lvl", "LvlSel_Setup")]
	[InlineData("store", "Store_Setup")]
	[InlineData("menu", "Menu_Setup")]
	public void EntryFlagOpensItsPageOnce(string from, string page)
	{
		// Three levels keep below the twenty that skip level select.
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 3);
		Do("menu " + from, "wait 3");
		Assert.True(Active(page));
		// The menu clears whichever entry flag it used.
		Assert.False(StaticVariables.sv_goToLvl || StaticVariables.sv_goToStore || StaticVariables.sv_goToMenu);
	}

	[Fact]
	public void LevelEntryComesBeforeStoreEntry()
	{
		// The first scene leaves sv_goToLvl set, since twenty levels skip level select.
		// Scenes.Menu keeps the flag, so the level entry wins over the store entry in the second
		// scene.
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 20);
		Do("menu lvl");
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 0);
		Do("menu store", "wait 3");
		Assert.True(Active("LvlSel_Setup"));
		Assert.True(Active("Levels_Icon0"));
		Assert.False(Active("Store_Setup"));
		Assert.True(StaticVariables.sv_goToStore);
	}

	[Fact]
	public void TwentyLevelsSkipLevelSelectAndHideButtonEight()
	{
		// lvlNumber is Min(20, 20 - 1) = 19, so Levels_Icon19 is highlighted.
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 20);
		Do("menu lvl", "wait 3");
		Assert.False(Active("LvlSel_Setup"));
		Assert.True(StaticVariables.sv_goToLvl);
		Do("click LvlSel_Come", "wait 4");
		Assert.Equal(0, Scale("LevelSel_Btn8"));
		Assert.True(Active("Levels_Icon19"));
	}

	[Fact]
	public void MainMenuButtonsSpringInOneAfterAnother()
	{
		// After 1.2 seconds the first button has begun scaling while the fourth is still at zero.
		Do("menu", "wait 3", "click Menuu_Come", "wait 1.2");
		Assert.True(Active("Menu_Setup"));
		Assert.NotEqual(0, Scale("Menuu_Btn0"));
		Assert.Equal(0, Scale("Menuu_Btn3"));
		Do("wait 2");
		Assert.All(Enumerable.Range(0, 4), i => Assert.Equal(1, Scale("Menuu_Btn" + i)));
		Assert.Equal(0, Scale("PreMenu_Btn0"));
	}

	[Fact]
	public void LevelSelectShowsTheReachedLevelAndCloses()
	{
		PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, 2);
		Do("menu", "wait 3", "click LvlSel_Come", "wait 4");
		// lvlNumber is Min(2, 19) = 2, so only the third icon is shown.
		Assert.Equal(new[] { "Levels_Icon2" }, Enumerable.Range(0, 20).Select(i => "Levels_Icon" + i).Where(Active));
		Assert.Equal(1, Scale("Levels_Icon2"));
		Assert.Equal(1, Scale("LevelSel_Btn12"));
		Assert.Equal(1, Scale("LevelSel_Btn8"));
		// The click's tenth of a second is not enough to close the panel; 0.2 seconds more is.
		Do("click LvlSel_Go");
		Assert.True(Active("LvlSel_Setup"));
		Do("wait 0.2");
		Assert.False(Active("LvlSel_Setup"));
	}

	[Fact]
	public void StoreOpensAndCloses()
	{
		Do("menu", "wait 3", "click Store_Come", "wait 3");
		Assert.True(Active("Store_Setup"));
		Assert.Equal(1, Scale("Store_Btn3"));
		Do("click Store_Go", "wait 1");
		Assert.Equal(0, Scale("Store_Btn3"));
		Assert.Null(Application.LevelRequested);
	}

	[Fact]
	public void StoreFromShipSelectionGoesBackThroughLoading()
	{
		// "shipstore" sets both sv_goToStore and IsFrom_ShipSel.
		Do("menu shipstore", "wait 3");
		Assert.True(Active("Store_Setup"));
		Do("click Store_Go");
		Assert.Equal("Loading", Application.LevelRequested);
		Assert.Equal("ShipSelect", StaticVariables.sv_LoadScene);
		Assert.False(StaticVariables.sv_goToStore || ShipSelectionManager.IsFrom_ShipSel);
	}

	[Fact]
	public void SettingsOpenAndClose()
	{
		Do("menu", "wait 3", "click Settings_Come", "wait 2");
		Assert.True(Active("Sett_Setup"));
		Assert.Equal(1, Scale("Sett_Btn7"));
		Do("click Settings_Go", "wait 1");
		Assert.Equal(0, Scale("Sett_Btn7"));
	}

	[Fact]
	public void SoundSwitchTurnsOnFromUnsetThenOff()
	{
		// With "Sound" unset, the first switch turns the sound on.
		Do("menu", "click SwitchSound");
		Image button = Scenes.Find("Sett_Btn0").GetComponent<Image>();
		Assert.Equal(("SoundOn", 1f, "On"), (button.sprite.name, AudioListener.volume, PlayerPrefs.GetString("Sound")));
		Do("click SwitchSound");
		Assert.Equal(("SoundOff", 0f, "Off"), (button.sprite.name, AudioListener.volume, PlayerPrefs.GetString("Sound")));
	}

	[Theory]
	[InlineData("click Settings_Come", "Sett_Setup")]
	[InlineData("click Store_Come", "Store_Setup")]
	[InlineData("click LvlSel_Come", "LvlSel_Setup")]
	public void BackClosesTheOpenPanel(string open, string panel)
	{
		// Escape closes the open panel instead of bringing up the quit page, whose position stays
		// off the origin.
		Do("menu", "wait 3", open, "wait 3", "key escape", "wait 2");
		Assert.False(Active(panel));
		Assert.True(Active("Menu_Setup"));
		Assert.Equal(1, Scale("Menuu_Btn0"));
		Assert.NotEqual(Vector3.zero, Scenes.Find("QuitPage").transform.position);
	}

	[Fact]
	public void BackTogglesTheQuitPage()
	{
		// From the title, one escape puts the quit page at the origin and the next takes it away.
		Do("menu", "key escape");
		Assert.Equal(Vector3.zero, Scenes.Find("QuitPage").transform.position);
		Do("key escape");
		Assert.NotEqual(Vector3.zero, Scenes.Find("QuitPage").transform.position);
		Do("key escape", "click NoBtn");
		Assert.NotEqual(Vector3.zero, Scenes.Find("QuitPage").transform.position);
		Assert.False(Application.QuitRequested);
		Do("key escape", "click yesBtn");
		Assert.True(Application.QuitRequested);
	}

	[Fact]
	public void VideoAdRequestReachesTheAds()
	{
		Do("menu", "click RequestAd");
		Assert.True(GoogleMobileAdsDemoScript.IwantVideoNow);
	}

	[Fact]
	public void FreeCoinsPageOpens()
	{
		Do("menu", "click ShowFreeCoinsPage");
		Assert.True(Active("FreeCoinsPage"));
	}

	[Fact]
	public void MenuShipRocksEndlessly()
	{
		// Forty samples half a second apart, taken after ten seconds of play. Moves with no change
		// are dropped, and at least four changes of direction show the ship going up and down more
		// than once.
		Do("menu", "wait 10");
		Transform ship = Scenes.Find("MenuShip").transform;
		float[] heights = Enumerable.Range(0, 40).Select(i => { Do("wait 0.5"); return ship.localPosition.y; }).ToArray();
		int[] moves = Enumerable.Range(1, 39).Select(i => Math.Sign(heights[i] - heights[i - 1])).Where(sign => sign != 0).ToArray();
		Assert.True(Enumerable.Range(1, moves.Length - 1).Count(i => moves[i] != moves[i - 1]) >= 4);
	}

	[Fact]
	public void DriverNameIsEditedAndAnEmptyEntryRestoresIt()
	{
		PlayerPrefs.SetString("DriverName", "Sailor");
		Do("menu");
		Assert.Equal(("Sailor", "Sailor"), (Text("Name"), Text("NameMain")));
		// The OnkeyButtons handler opens the keyboard that "type" writes to.
		Do("click OnkeyButtons", "type Captain");
		Assert.Equal(("Captain", "Captain"), (Text("Name"), Text("NameMain")));
		Do("type Nemo");
		Assert.Equal(("Captain", "Captain"), (Text("Name"), Text("NameMain")));
		// A keyboard opened again and confirmed without typing brings back the saved "Sailor".
		Do("click OnkeyButtons", "confirm");
		Assert.Equal(("Sailor", "Sailor"), (Text("Name"), Text("NameMain")));
	}

	[Fact]
	public void PickUpWithBothEndsBoardsThePassengers()
	{
		// Each enter also plays a tenth of a second; parking needs both ends inside.
		Do("harbour", "enter PickUp ShipFront", "enter PickUp ShipBack");
		GameObject pickUp = Scenes.Find("PickUp");
		Assert.True(Scenes.Find("Ship").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Scenes.Find("Bobble").GetComponent<ShipBobble>().enabled);
		Assert.False(Active("Controls") || pickUp.GetComponent<MeshRenderer>().enabled || pickUp.GetComponent<BoxCollider>().enabled);
		Assert.True(Active("PassengersOnBoard"));
		Assert.False(Active("PassengersWaiting"));
		// Three seconds is the ship's BoardingTime, after which the Invoke of SailOn fires.
		Do("wait 3");
		Assert.False(Scenes.Find("Ship").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Active("Controls"));
	}

	[Fact]
	public void OneEndOrAnEndThatLeftDoesNotPark()
	{
		Do("harbour", "enter PickUp ShipFront");
		Assert.True(Active("Controls"));
		Do("leave PickUp ShipFront", "enter PickUp ShipBack");
		Assert.True(Active("Controls"));
		Assert.True(Active("PassengersWaiting"));
		Assert.False(Scenes.Find("Ship").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void DropWithAllStarsCompletesTheLevel()
	{
		// All three stars are taken before the drop, so Trig_Star has set AllStarsCollected.
		Do("harbour", "enter Star1 ShipFront", "enter Star2 ShipFront", "enter Star3 ShipBack", "enter Drop ShipBack", "enter Drop ShipFront");
		Assert.True(ShipController.shallowWater);
		Assert.False(Active("Controls"));
		Assert.True(Active("PassengersAshore"));
		Assert.True(StaticVariables.sv_levelComplete);
		// LevelComplete is invoked after BoardingTime.
		Do("wait 3");
		Assert.True(Active("LevelCompletePage"));
		Assert.False(Active("LevelFailPage"));
	}

	[Fact]
	public void DropWithAStarLeftFailsTheLevel()
	{
		// Star3 stays active, so FindGameObjectWithTag still finds a star.
		Do("harbour", "enter Star1 ShipFront", "enter Star2 ShipFront", "enter Drop ShipBack", "enter Drop ShipFront");
		Assert.True(StaticVariables.sv_levelFailed);
		Assert.True(Active("LevelFailPage"));
		Assert.False(Active("PassengersAshore"));
		// Entering the drop again prints no new failure.
		Assert.DoesNotContain("LvlFail", Do("leave Drop ShipFront", "enter Drop ShipFront"));
		Do("wait 1");
		Assert.False(StaticVariables.sv_levelComplete || Active("LevelCompletePage"));
	}

	[Fact]
	public void FailureReasonIsTypedLetterByLetter()
	{
		// The page wakes with the failure and waits one second of Startdelay. At 1.3 seconds only
		// part of the reason is typed.
		Do("harbour", "enter Drop ShipBack", "enter Drop ShipFront", "wait 1.3");
		Assert.StartsWith("Al", Text("FailReason"));
		Assert.NotEqual("All Stars are not Collected!", Text("FailReason"));
		Do("wait 3");
		Assert.Equal("All Stars are not Collected!", Text("FailReason"));
	}

	/// <summary>
	/// xUnit passes the InlineData values after the reason as the params array.
	/// </summary>
	[Theory]
	[InlineData("Avoid Hitting Opponent Ships!", "enter Opponent ShipFront")]
	[InlineData("Avoid Hitting Opponent Ships!", "enter Star1 ShipFront", "enter Star2 ShipFront", "enter Star3 ShipFront", "enter Opponent ShipFront")]
	[InlineData("TimeUp! You can Do Better.", "wait 61")]
	public void FailureReasonFitsWhatFailed(string reason, params string[] play)
	{
		Do("harbour");
		Do(play);
		// Five more seconds let OnStartText finish typing the reason. "wait 61" outlasts the
		// harbour's 60-second limit.
		Do("wait 5");
		Assert.True(StaticVariables.sv_levelFailed);
		Assert.Equal(reason, Text("FailReason"));
	}
}
