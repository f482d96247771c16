// The rules that levels rest on: select pages, goals, medals, progress, Master items and records.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks level rules through the same commands: which select page opens and how paging wraps,
/// medal goals by challenge level and what a round may save. It also covers where Next leads after
/// the last level, how a Master round is lost, and what Master items, birds, rising balloons and
/// per-mode records do. Many rows sit on either side of a boundary, so a limit moved by one fails
/// one of them.
/// </summary>
public class LevelRuleTests : Game
{
	/// <summary>
	/// Pages hold 15 levels: 15 is on page 1, 16 on page 2, 90 on 6 and 91 on 7, and Master levels
	/// 61 and 76 open pages 5 and 6.
	/// </summary>
	[Theory]
	[InlineData("selectlevel", "levelnow", 15, 1)]
	[InlineData("selectlevel", "levelnow", 16, 2)]
	[InlineData("selectlevel", "levelnow", 90, 6)]
	[InlineData("selectlevel", "levelnow", 91, 7)]
	[InlineData("selectlevel2", "levelnow2", 61, 5)]
	[InlineData("selectlevel2", "levelnow2", 76, 6)]
	public void Select_opens_on_the_page_of_the_current_level(string scene, string key, int level, int page)
	{
		Start(scene, (key, level));
		Assert.Equal(new[] { "list" + page }, Enumerable.Range(1, 7).Select(i => "list" + i).Where(Shown));
	}

	[Theory]
	[InlineData("selectlevel", "control_level", 7)]
	[InlineData("selectlevel2", "control_level2", 6)]
	public void Select_paging_wraps_both_ways(string scene, string script, int pages)
	{
		Start(scene);
		// From page 1, left wraps to the last page (7 for challenge, 6 for Master), and right then
		// wraps back to 1.
		Do($"click {script}.dir_left");
		Assert.True(Shown("list" + pages) && !Shown("list1"));
		Do($"click {script}.dir_right");
		Assert.True(Shown("list1") && !Shown("list" + pages));
	}

	/// <summary>
	/// Goals step up at levels 15, 40, 60 and 88, and each row pairs a level with its bronze,
	/// silver and gold.
	/// </summary>
	[Theory]
	[InlineData(14, 60, 70, 80)]
	[InlineData(15, 70, 80, 90)]
	[InlineData(39, 70, 80, 90)]
	[InlineData(40, 80, 86, 93)]
	[InlineData(59, 80, 86, 93)]
	[InlineData(60, 85, 90, 95)]
	[InlineData(87, 85, 90, 95)]
	[InlineData(88, 90, 94, 98)]
	public void Challenge_medal_goals_by_level(int level, int bronze, int silver, int gold)
	{
		Start("play2", ("levelnow", level));
		Assert.Equal(new[] { "" + bronze, "" + silver, "" + gold }, new[] { Text("txt_bronze"), Text("txt_silver"), Text("txt_gold") });
	}

	[Fact]
	public void A_bronze_replay_lowers_neither_medal_nor_progress()
	{
		Start("play2", ("levelnow", 1), ("medal1", 3), ("levelfull", 9));
		Do("click intro_panel.begin");
		// 8 × 5 + 2 × 10 = 60 meets only level 1's bronze goal, so the saved gold medal (3) and
		// progress (9) stay as they were.
		for (int i = 0; i < 8; i++) Do("hit 5Point-Collider");
		Do("hit 10Point-Collider", "hit 10Point-Collider");
		Do("wait 1");
		Assert.True(Shown("bronze_result"));
		Assert.Equal(3, PlayerPrefs.GetInt("medal1"));
		Assert.Equal(9, PlayerPrefs.GetInt("levelfull"));
	}

	/// <summary>
	/// After 104 the scene is play2 again, while 105 leads to the challenge select and Master 75 to
	/// its select; in every row the current level still rises by one.
	/// </summary>
	[Theory]
	[InlineData("play2", "levelnow", 104, "levelfull", 106, "control_levelpanel", "play2")]
	[InlineData("play2", "levelnow", 105, "levelfull", 106, "control_levelpanel", "selectlevel")]
	[InlineData("play3", "levelnow2", 75, "levelfull2", 76, "control_level_target", "selectlevel2")]
	public void Next_after_the_last_level_goes_to_its_select(string scene, string levelKey, int level, string fullKey, int full, string script, string opened)
	{
		Start(scene, (levelKey, level), (fullKey, full));
		Do($"click {script}.load_next_level");
		Assert.Equal(opened, Application.loadedLevelName);
		Assert.Equal(level + 1, PlayerPrefs.GetInt(levelKey));
	}

	/// <summary>
	/// A bomb, a 62-second wait or five missed shots (all five of level 1's arrows) each end the
	/// round with its own notice and leave complete_noti untriggered. au_fail plays once after a
	/// further second, and progress stays at 1.
	/// </summary>
	[Theory]
	[InlineData("shoot bomb", 1, "hetbom_noti")]
	[InlineData("wait 62", 1, "hetgio_noti")]
	[InlineData("shoot BGLooper2", 5, "hetten_noti")]
	public void Master_round_lost_by_bomb_time_or_arrows(string command, int times, string notice)
	{
		Start("play3", ("levelnow2", 1), ("levelfull2", 1));
		Do("click intro_panel2.begin");
		for (int i = 0; i < times; i++) Do(command);
		Do("wait 1");
		Assert.Equal("on_noti", Anim(notice));
		Assert.Equal("", Anim("complete_noti"));
		Assert.True(Shown("control_level_target"));
		Do("wait 1");
		Assert.Equal(1, Count("sound au_fail"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelfull2"));
	}

	[Fact]
	public void Master_round_past_the_target_does_not_complete()
	{
		// Level 42's target is 2, and a score of 3 overshoots it, so the round does not complete.
		Start("play3", ("levelnow2", 42), ("levelfull2", 42));
		Do("click intro_panel2.begin", "shoot balloon1 balloon2 balloon3", "wait 1");
		Assert.Equal("3/2", Text("ScoreGoal"));
		Assert.Equal("", Anim("complete_noti"));
		Assert.Equal(42, PlayerPrefs.GetInt("levelfull2"));
	}

	[Theory]
	[InlineData("replay")]
	[InlineData("load_next_level")]
	public void After_a_bomb_the_next_round_starts_alive_even_without_a_bomb(string button)
	{
		// The round after a bomb, whether reached by replay or by next, is not dead and has its
		// notice untriggered, and au_fail stays at one play.
		Start("play3", ("levelnow2", 10), ("levelfull2", 11));
		Do("shoot bomb", "wait 1");
		Do($"click control_level_target.{button}", "wait 1");
		Assert.False(bom_in_level.isDead());
		Assert.Equal("", Anim("hetbom_noti"));
		Assert.Equal(1, Count("sound au_fail"));
	}

	/// <summary>
	/// Levels 10, 16–35, 41–60 and 66 place a layout, while 11–15, 36–40 and 61–65 throw birds; the
	/// rows test each edge.
	/// </summary>
	[Theory]
	[InlineData(10, true)]
	[InlineData(11, false)]
	[InlineData(15, false)]
	[InlineData(16, true)]
	[InlineData(35, true)]
	[InlineData(36, false)]
	[InlineData(40, false)]
	[InlineData(41, true)]
	[InlineData(60, true)]
	[InlineData(61, false)]
	[InlineData(65, false)]
	[InlineData(66, true)]
	public void Master_levels_place_a_layout_or_throw_birds(int level, bool layout)
	{
		Start("play3", ("levelnow2", level));
		Do("wait 1.5");
		Assert.Equal(layout, Find("level(Clone)") != null);
		Assert.Equal(!layout, Find("bird_phai(Clone)") != null);
	}

	/// <summary>
	/// Each shot item is removed and leaves its own piece behind. Balloon and fruit score 1, while
	/// the no item scores nothing but also removes the group object.
	/// </summary>
	[Theory]
	[InlineData("balloon1", "blast(Clone)", 1)]
	[InlineData("fruit", "s1(Clone)", 1)]
	[InlineData("no", "_no(Clone)", 0)]
	[InlineData("bomb", "bomroi(Clone)", 0)]
	public void Master_items_hit_by_an_arrow(string item, string left, int points)
	{
		Start("play3", ("levelnow2", 1));
		Do("shoot " + item);
		Assert.Null(Find(item));
		Assert.NotNull(Find(left));
		Assert.Equal(points, score.returnscore());
		Assert.Equal(item == "no", Find("group") == null);
	}

	[Fact]
	public void Master_bird_hit_gives_a_point_and_an_arrow()
	{
		Start("play3", ("levelnow2", 10), ("levelfull2", 11));
		// Next from level 10 opens level 11, where a thrown bird is expected to exist after 1.2
		// seconds.
		Do("click control_level_target.load_next_level", "wait 1.2", "shoot bird_phai(Clone)");
		Assert.Equal(1, score.returnscore());
		Assert.Equal(5, ten.returnten()); // the shot spends one, the bird gives it back
		Assert.NotNull(Find("chim_roi(Clone)"));
		Assert.False(bom_in_level.isDead());
	}

	[Fact]
	public void Rising_balloons_respawn_at_the_looper_and_go_at_time_up()
	{
		Start("play3", ("levelnow2", 1));
		// Touching the looper replaces the rising balloon with a clone at y = -8, and that clone
		// is gone after a 62-second wait.
		Do("touch rising BGLooper2");
		Assert.Null(Find("rising"));
		Assert.Equal(-8, Find("rising(Clone)").transform.position.y, 0);
		Do("wait 62");
		Assert.Null(Find("rising(Clone)"));
	}

	/// <summary>
	/// Mode 1 steps at 10, 20 and 30, mode 3 at 50, 100 and 150, and modes 0, 2 and 4 at 100, 200
	/// and 300.
	/// </summary>
	[Theory]
	[InlineData(0, 100, 200, 300)]
	[InlineData(1, 10, 20, 30)]
	[InlineData(2, 100, 200, 300)]
	[InlineData(3, 50, 100, 150)]
	[InlineData(4, 100, 200, 300)]
	public void Master_record_medals_by_mode(int mode, int bronze, int silver, int gold)
	{
		Start("play3", ("levelnow2", 1), ("bommode", mode));
		// Five misses first use up level 1's arrows. The score is then raised straight to one
		// below each step and shown, after a frame, still without the medal; one click then
		// reaches the step.
		for (int i = 0; i < 5; i++) Do("shoot BGLooper2");
		foreach (var (medal, at) in new[] { ("bronze", bronze), ("silver", silver), ("gold", gold) })
		{
			while (guiScore.score < at - 1) guiScore.addScore();
			Do("wait 0.02");
			Assert.False(Shown(medal));
			Do("click guiScore.addScore");
			Assert.True(Shown(medal));
		}
	}

	[Fact]
	public void Master_record_is_never_lowered()
	{
		// Mode 2 keeps its best under bestextra, so a score of 3 leaves 50 saved and shown, with
		// no new badge.
		Start("play3", ("levelnow2", 1), ("bommode", 2), ("bestextra", 50));
		for (int i = 0; i < 3; i++) Do("click guiScore.addScore");
		for (int i = 0; i < 5; i++) Do("shoot BGLooper2");
		Assert.Equal(50, PlayerPrefs.GetInt("bestextra"));
		Assert.Equal("SCORE : 3\nBEST    : 50", Text("BestText"));
		Assert.False(Shown("new"));
	}
}
