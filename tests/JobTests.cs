// One test for each job in GAME.md (job 14 is dropped), played from the scene as the example builds it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays each job end to end through the Game helpers. A test starts a scene with chosen saved
/// settings and drives it with the text commands the example takes: click, tap, key, hit, shoot,
/// touch and wait. It then checks saved settings, shown objects, animator strings, UI texts and the
/// printed event log. An animator string lists its triggers in the order they were first set, then
/// its bools, and an empty string means nothing was set. Event counts run over the whole of
/// Host.Events, so each expected count covers every step taken before it.
/// </summary>
public class JobTests : Game
{
	[Fact]
	public void Job01_home_menu_opens_with_the_saved_settings()
	{
		// The saved settings go in before the scene loads, so the first frame already shows mute
		// and weather 1 on their off toggles and both progress counts over their totals.
		Start("home", ("mute", 1), ("weather", 1), ("levelfull", 12), ("levelfull2", 7));
		Assert.True(AudioListener.pause);
		Assert.True(Shown("mute") && !Shown("onmusic"));
		Assert.True(Shown("off_weather") && !Shown("on_weather"));
		Assert.Equal("12/105", Text("TextChallenge"));
		Assert.Equal("7/45", Text("TextMaster"));
	}

	[Fact]
	public void Job02_settings_panel_opens_and_closes()
	{
		Start("home");
		Do("click loadmenu.onsetting");
		Assert.Equal("on_setting", Anim("menu"));
		Assert.Equal("on_setting", Anim("setting"));
		Assert.True(Shown("ButtonShow"));
		// Closing adds off_setting after on_setting, because recorded triggers keep the order they
		// were first set in and never repeat.
		Do("click loadmenu.offsetting");
		Assert.Equal("on_setting off_setting", Anim("setting"));
		Assert.False(Shown("ButtonShow"));
	}

	[Fact]
	public void Job03_weather_setting_is_saved_and_toggles_swap()
	{
		Start("home");
		Do("click loadmenu.off_weather");
		Assert.Equal(1, PlayerPrefs.GetInt("weather"));
		Assert.True(Shown("off_weather") && !Shown("on_weather"));
		Do("click loadmenu.on_weather");
		Assert.Equal(0, PlayerPrefs.GetInt("weather"));
		Assert.True(Shown("on_weather") && !Shown("off_weather"));
	}

	[Fact]
	public void Job04_music_setting_pauses_all_audio()
	{
		Start("home");
		// Muting sets the listener pause that AudioSource checks before it prints any sound, and
		// saves mute as 1.
		Do("click loadmenu.mute");
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("mute"));
		Assert.True(Shown("mute") && !Shown("onmusic"));
		Do("click loadmenu.onmusic");
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("mute"));
		Assert.True(Shown("onmusic") && !Shown("mute"));
	}

	/// <summary>
	/// Each row gives a scene, the loadmenu button clicked there and the scene expected afterwards;
	/// quit keeps home loaded and is the only row that sets Host.Quit.
	/// </summary>
	[Theory]
	[InlineData("home", "replay", "play")]
	[InlineData("home", "playai", "playai")]
	[InlineData("home", "goplay2", "selectlevel")]
	[InlineData("home", "goplay3", "selectlevel2")]
	[InlineData("play", "home", "home")]
	[InlineData("home", "quit", "home")]
	public void Job05_navigation(string scene, string button, string opened)
	{
		Start(scene);
		Do("click loadmenu." + button);
		Assert.Equal(opened, Application.loadedLevelName);
		Assert.Equal(button == "quit", Host.Quit);
	}

	[Fact]
	public void Job06_store_and_share_links_open_their_own_urls()
	{
		Start("home");
		Do("click loadmenu.gorate", "click loadmenu.gomore", "click loadmenu.sharefacebook", "click loadmenu.gobird",
			"click loadmenu.gofruit", "click loadmenu.goarchery", "click loadmenu.golinezen");
		// Distinct keeps only different links, so a count of seven means no two of the seven
		// buttons share a URL.
		string[] urls = Host.Events.Where(e => e.StartsWith("url https://")).Distinct().ToArray();
		Assert.Equal(7, urls.Length);
	}

	[Fact]
	public void Job07_exit_dialog_opens_on_escape_and_closes()
	{
		Start("home");
		// Escape swaps the menu panel for the exit panel, and go_cont swaps them back.
		Do("key Escape");
		Assert.True(Shown("exit_panel") && !Shown("menu_panel"));
		Do("click exitesc.go_cont");
		Assert.True(Shown("menu_panel") && !Shown("exit_panel"));
	}

	[Fact]
	public void Job08_home_backdrop_keeps_one_ground_and_the_plane_drifts()
	{
		string[] grounds = { "ground1", "ground2", "ground3", "ground4", "ground5", "ground6", "ground8" };
		// The ground is picked at random, so the scene restarts up to 300 times until ground8
		// turns up; if it never does, the next assertion fails. Exactly one of the seven grounds
		// may then exist.
		for (int tries = 0; tries < 300 && Find("ground8") == null; tries++) Start("home", ("weather", 1));
		Assert.Equal(new[] { "ground8" }, grounds.Where(g => Find(g) != null));
		Assert.False(Shown("sun"));
		Assert.Null(Find("snowmod"));
		// With weather 1 there is no sun and no snow, and exactly one of the two winter backdrops
		// shows (^ is exclusive or).
		Assert.True(Shown("winter2") ^ Shown("winter3"));
		Transform plane = Find("plane").transform;
		float x = plane.position.x;
		Do("wait 1");
		Assert.Equal(x - 2.94f, plane.position.x, 2);
		// One second moves the plane 2.94 to the left. After the touch, the expected position is
		// 2.94 × 1.02 = 2.9988 of drift since x plus a jump of 15, which ends near x + 12.0012.
		Do("touch plane BGLooper");
		Assert.Equal(x - 2.94f * 1.02f + 15, plane.position.x, 2);
	}

	[Fact]
	public void Job09_round_scenery_follows_times_and_weather()
	{
		// Times 4 gives the night backdrop with no sun, and weather 3 gives rain emitting 3000 and
		// one rain sound.
		Start("play", ("times", 4), ("weather", 3));
		Assert.True(Shown("bg_night") && !Shown("bg_blue1"));
		Assert.False(Shown("sun"));
		Assert.Equal(3000, Find("FX_Rain").particleEmitter.minEmission);
		Assert.Equal(1, Count("sound rainsound"));
		// A frame at timeScale 0 followed by one at 1 must make the rain sound play again, which
		// raises the count from 1 to 2.
		Time.timeScale = 0;
		Do("wait 0.02");
		Time.timeScale = 1;
		Do("wait 0.02");
		Assert.Equal(2, Count("sound rainsound"));
	}

	[Fact]
	public void Job10_challenge_select_shows_progress_and_opens_a_level()
	{
		// With levelfull 20, level 20 is open and 21 is locked, medal5 = 3 shows gold and there is
		// no medal21 object. Level 20 falls on page 2, since pages hold 15 levels and page 2
		// covers 16 to 30.
		Start("selectlevel", ("levelfull", 20), ("levelnow", 20), ("medal5", 3));
		Assert.True(!Shown("lock20") && Shown("lock21"));
		Assert.Equal("gold", Anim("medal5"));
		Assert.Null(Find("medal21"));
		Assert.True(Shown("list2") && !Shown("list1"));
		Do("click control_level.load14");
		Assert.Equal("play2", Application.loadedLevelName);
		Assert.Equal(14, PlayerPrefs.GetInt("levelnow"));
	}

	[Fact]
	public void Job11_challenge_round_to_gold_and_on()
	{
		Start("selectlevel", ("levelfull", 3), ("sumcoin", 5));
		// Five seconds after load3 the intro still shows and scaled time has not moved, since
		// timeSinceLevelLoad stays under 0.01; the bow appears only after begin.
		Do("click control_level.load3", "wait 5");
		Assert.Equal("STAGE 3", Text("StageText"));
		Assert.False(Shown("Bow"));
		Assert.True(Time.timeSinceLevelLoad < 0.01f);
		Do("click intro_panel.begin");
		Assert.True(Shown("Bow"));
		// Eight hits on the 10 ring give 80 points, and 10 arrows minus 8 leaves 2. That meets
		// level 3's gold goal of 80, so medal3 is saved as 3 and levelfull rises from 3 to 4.
		for (int i = 0; i < 8; i++) Do("hit 10Point-Collider");
		Do("wait 1");
		Assert.False(timer.hetGio());
		Assert.Equal("2", Text("ArrowText"));
		Assert.Equal("80", Text("Score_Text"));
		Assert.Equal(3, PlayerPrefs.GetInt("medal3"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelfull"));
		Assert.True(Shown("complete_noti") && Shown("next_bt") && Shown("gold_result"));
		Assert.Equal("quay", Anim("gold_status"));
		Assert.Equal(1, Count("sound au_com"));
		Assert.Equal(1, Count("ads: banner shown"));
		// The reward starts from 5 coins and is expected to add 3 to 9, and the sumtien text must
		// match the saved total.
		Do("click control_levelpanel.setthuong");
		Assert.InRange(PlayerPrefs.GetInt("sumcoin"), 8, 14);
		Assert.Equal("" + PlayerPrefs.GetInt("sumcoin"), Text("sumtien"));
		Do("click control_levelpanel.load_next_level");
		Assert.Equal("STAGE 4", Text("StageText"));
	}

	[Fact]
	public void Job12_master_select_shows_progress_and_opens_a_level()
	{
		// The Master select reads medal23 for the medal3 object, so its saved medals sit 20 above
		// the level number; a value of 2 shows silver.
		Start("selectlevel2", ("levelfull2", 20), ("levelnow2", 20), ("medal23", 2));
		Assert.True(!Shown("lock20") && Shown("lock21"));
		Assert.Equal("silver", Anim("medal3"));
		Assert.Null(Find("medal21"));
		Assert.True(Shown("list2") && !Shown("list1"));
		Do("click control_level2.load12");
		Assert.Equal("play3", Application.loadedLevelName);
		Assert.Equal(12, PlayerPrefs.GetInt("levelnow2"));
	}

	[Theory]
	[InlineData(0, "4")]
	[InlineData(4, "0")] // the last arrow reaches the target
	public void Job13_master_round_won_by_shooting_exactly_the_target(int misses, string arrowsLeft)
	{
		// Level 1 gives 5 arrows and a target of 6. One shot listing six balloons hits all six
		// with a single arrow, so 0 misses leaves 4 arrows and 4 misses leave 0.
		Start("play3", ("levelnow2", 1), ("levelfull2", 1));
		Assert.Equal("STAGE 1", Text("StageText"));
		Assert.Equal("Achieve the target score with 5 arrows", Text("tutoText"));
		Assert.Equal("Level 1\nTarget Score: 6", Text("FruitText"));
		Do("click intro_panel2.begin");
		for (int i = 0; i < misses; i++) Do("shoot BGLooper2");
		Do("shoot balloon1 balloon2 balloon3 balloon4 balloon5 balloon6", "wait 1");
		Assert.Equal("6/6", Text("ScoreGoal"));
		Assert.Equal(arrowsLeft, Text("ArrowText"));
		Assert.Equal("on_noti", Anim("complete_noti"));
		Assert.Equal(2, PlayerPrefs.GetInt("levelfull2"));
		Assert.Equal(1, Count("sound au_com"));
		Assert.Equal(0, Count("sound au_fail"));
		Do("click control_level_target.goselec2");
		Assert.Equal("selectlevel2", Application.loadedLevelName);
	}

	[Fact]
	public void Job15_classic_round_to_a_new_best()
	{
		Start("play", ("best", 30));
		// Starting from 5 arrows, the 10 ring adds 2 and spends 1, which leaves 6. The 9 ring adds
		// 1 and spends 1, which still leaves 6. Five 8-ring hits spend 5, which leaves 1, and the
		// score of 59 already passes the best of 30, so both record animators fire. The last 8
		// then makes 67 with no arrows left.
		Do("hit 10Point-Collider");
		Assert.Equal("add 2 arrows", Text("AddText"));
		Assert.Equal("6", Text("ArrowText"));
		Do("hit 9Point-Collider");
		Assert.Equal("add 1 arrow", Text("AddText"));
		for (int i = 0; i < 5; i++) Do("hit 8Point-Collider");
		Assert.Equal("newupdate", Anim("last_shoot"));
		Assert.Equal("newupdate", Anim("new_update"));
		Do("hit 8Point-Collider", "wait 1");
		Assert.Equal("67", Text("Score_Text"));
		Assert.Equal(67, PlayerPrefs.GetInt("best"));
		Assert.Equal("new", Anim("new_bt"));
		Assert.True(Shown("controlpanel"));
		Assert.Null(Find("UIArchery"));
		Assert.Null(Find("last_arrow"));
		Assert.Equal(1, Count("sound au_new"));
		Assert.Equal(1, Count("ads: interstitial shown"));
		// Pausing and then continuing must put timeScale back at 1.
		Do("click loadmenu.pause_game");
		Assert.True(Shown("PausePanel"));
		Do("click loadmenu.continue_game");
		Assert.False(Shown("PausePanel"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job16_versus_the_computer()
	{
		Start("playai", ("match", 4), ("win", 2), ("draw", 1), ("lost", 1));
		// Nine 10-ring hits give 90, and the computer's score is expected to land between 45 and
		// 90; two seconds later its text turns the 216, 81, 81 tint.
		for (int i = 0; i < 9; i++) Do("hit 10Point-Collider");
		Assert.InRange(tiso_control_panel.score_com, 45, 90);
		Assert.Equal("" + tiso_control_panel.score_com, Text("com_score"));
		Do("wait 2");
		Assert.Equal((Color)new Color32(216, 81, 81, 255), Find("com_score").GetComponent<Text>().color);
		// The tenth hit makes 100. Whichever of win, draw or lost that gives against the computer
		// rises by one (2 to 3 for win, 1 to 2 otherwise), and match rises from 4 to 5.
		Do("hit 10Point-Collider", "wait 1");
		int com = tiso_control_panel.score_com;
		string result = 100 > com ? "win" : 100 == com ? "draw" : "lost";
		Assert.True(Shown(result + "_noti"));
		Assert.Equal(PlayerPrefs.GetInt(result), result == "win" ? 3 : 2);
		Assert.Equal("5", Text("matchText"));
		Assert.Equal("" + com, Text("com_score1"));
		Assert.Equal(5, PlayerPrefs.GetInt("match"));
		Do("click tiso_control_panel.backhome");
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void Job17_master_best_per_mode()
	{
		Start("play3", ("levelnow2", 1), ("bommode", 1), ("bestbom", 3));
		for (int i = 0; i < 4; i++) Do("click guiScore.addScore");
		Assert.True(Shown("new"));
		for (int i = 0; i < 6; i++) Do("click guiScore.addScore");
		for (int i = 0; i < 5; i++) Do("shoot BGLooper2");
		Assert.Equal(10, PlayerPrefs.GetInt("bestbom"));
		Assert.Equal("SCORE : 10\nBEST    : 10", Text("BestText"));
		Assert.True(Shown("bronze") && !Shown("silver"));
	}

	[Fact]
	public void Job18_ad_buttons()
	{
		Start("home");
		// Each ad button prints its ads event before the Java bridge line. margin&align prints two
		// ads events, and only the interstitial passes 1 to the bridge.
		Do("tap clickToHideBanner", "tap clickToShowBanner", "tap clickToShowMargin", "tap clickToShowMarginAndThenAlign",
			"tap clickToShowRules", "tap clicktoloadinterstitial");
		Assert.Equal(new[]
		{
			"ads: banner hidden", "android: admob.admob(You've just clicked hideBanner, 0)",
			"ads: banner shown", "android: admob.admob(You've just clicked showBanner, 0)",
			"ads: banner margins 0.3 0.3", "android: admob.admob(You've just clicked margin, 0)",
			"ads: banner margins 0.1 0", "ads: banner rules ALIGN_PARENT_BOTTOM", "android: admob.admob(You've just clicked margin&align, 0)",
			"ads: banner rules ALIGN_PARENT_LEFT CENTER_VERTICAL", "android: admob.admob(You've just clicked rules, 0)",
			"ads: interstitial shown", "android: admob.admob(this text show when AdOpened, 1)",
		}, Host.Events.Where(e => e.StartsWith("ads:") || e.StartsWith("android:")));
	}

	[Fact]
	public void Job19_effects_and_sounds_come_and_go()
	{
		Start("play");
		// The one-shot audio object exists after the hit and must be gone after one second, which
		// matches AudioClip's default length of 1.
		Do("hit 7Point-Collider");
		Assert.Equal(1, Count("sound arrowImpactSFX"));
		Assert.NotNull(Find("one shot audio"));
		Do("wait 1");
		Assert.Null(Find("one shot audio"));
		// Hide leaves the Show trigger and sets the bool Show to false, and ToString prints
		// triggers first, giving "Show Show=false".
		Do("click GameEffect.Hide");
		Assert.Equal("Show Show=false", Anim("PlusScoreEffect"));
		// Start resets everything before the Master scene. Two seconds after the fruit is shot,
		// its s1 piece is gone and no s2 piece remains.
		Start("play3", ("levelnow2", 1));
		Do("shoot fruit");
		Assert.NotNull(Find("s1(Clone)"));
		Do("wait 2");
		Assert.Null(Find("s1(Clone)"));
		Assert.Null(Find("s2(Clone)"));
	}

	[Fact]
	public void Job20_game_manager_sets_the_shared_instance()
	{
		Start("home");
		Assert.Same(Find("GameManager").GetComponent<GameManager>(), GameManager.instance);
	}
}
