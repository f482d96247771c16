// The rules that rounds rest on: rings, arrows, the clock, round ends, scenery and sounds.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks round rules in the play, play2, playai and play3 scenes: what each ring scores and costs,
/// arrows per scene and per Master level, and the clock. It also covers how classic and versus
/// rounds end, the scenery that times and weather set, and when a one-shot sound is skipped.
/// </summary>
public class RoundRuleTests : Game
{
	/// <summary>
	/// In classic play the 10 ring gives a net arrow, the 9 ring is free and the other rings cost
	/// one; in playai every ring costs one.
	/// </summary>
	[Theory]
	[InlineData("10Point-Collider", 10, -1, 1)]
	[InlineData("9Point-Collider", 9, 0, 1)]
	[InlineData("8Point-Collider", 8, 1, 1)]
	[InlineData("7Point-Collider", 7, 1, 1)]
	[InlineData("6Point-Collider", 6, 1, 1)]
	[InlineData("5Point-Collider", 5, 1, 1)]
	public void Each_ring_scores_and_costs_in_classic_and_elsewhere(string ring, int points, int costInPlay, int costElsewhere)
	{
		foreach (var (scene, cost) in new[] { ("play", costInPlay), ("playai", costElsewhere) })
		{
			Start(scene);
			int arrows = ten.returnten();
			Do("hit " + ring);
			Assert.Equal(points, score.returnscore());
			Assert.Equal(arrows - cost, ten.returnten());
		}
	}

	[Fact]
	public void An_unknown_ring_scores_nothing()
	{
		Start("play");
		// A new object with the target tag but no known ring name scores 0 and leaves the 5
		// starting arrows untouched.
		GameObject rim = new GameObject("Rim") { tag = "TargetCollider" };
		rim.AddComponent<Collider2D>();
		Do("hit Rim");
		Assert.Equal(0, score.returnscore());
		Assert.Equal(5, ten.returnten());
	}

	[Theory]
	[InlineData("play", 0, 5)]
	[InlineData("play2", 1, 10)]
	[InlineData("playai", 0, 10)]
	[InlineData("play3", 1, 5)]
	[InlineData("play3", 16, 6)]
	[InlineData("play3", 17, 7)]
	[InlineData("play3", 28, 8)]
	[InlineData("play3", 30, 10)]
	[InlineData("play3", 66, 10)]
	public void Arrows_per_scene_and_master_level(string scene, int level, int arrows)
	{
		// Both level keys are set, so either scene reads the same level; Master arrows step from 5
		// at level 1 up to 10 at level 30 and stay at 10 at level 66.
		Start(scene, ("levelnow", level), ("levelnow2", level));
		Assert.Equal("" + arrows, Text("ArrowText"));
	}

	[Fact]
	public void Clock_adds_timeadd_and_turns_red_at_five_seconds()
	{
		Start("play2", ("levelnow", 1), ("timeadd", 10));
		// The readings fit a 70-second clock (10 added) shown rounded up. After 64.5 s, 5.5
		// seconds are left and " 6" shows; after 65.5 s, 4.5 are left and " 5" shows in red; time
		// is up by 71.5 s.
		Do("click intro_panel.begin", "wait 64.5");
		Assert.Equal(" 6", Text("TimeText"));
		Assert.NotEqual(Color.red, Find("TimeText").GetComponent<Text>().color);
		Do("wait 1");
		Assert.Equal(" 5", Text("TimeText"));
		Assert.Equal(Color.red, Find("TimeText").GetComponent<Text>().color);
		Assert.False(timer.hetGio());
		Do("wait 6");
		Assert.True(timer.hetGio());
	}

	[Theory]
	[InlineData(0, "sound au_new", "sound au_old")]
	[InlineData(1000, "sound au_old", "sound au_new")]
	public void Classic_end_plays_one_sound_and_an_interstitial_each_round(int best, string played, string silent)
	{
		// Five 5-ring hits spend all 5 arrows for 25 points. That beats a best of 0, which plays
		// au_new, but not 1000, which plays au_old. Replay starts round 2, which must show a
		// second interstitial.
		Start("play", ("best", best));
		for (int round = 1; round <= 2; round++)
		{
			if (round == 2) Do("click loadmenu.replay");
			for (int i = 0; i < 5; i++) Do("hit 5Point-Collider");
			Do("wait 2");
			Assert.Equal(round, Count("ads: interstitial shown"));
			if (round == 1) Assert.Equal((1, 0), (Count(played), Count(silent)));
		}
	}

	[Theory]
	[InlineData(89, "win")]
	[InlineData(90, "draw")]
	[InlineData(91, "lost")]
	public void Versus_result_counts_once_and_shows_its_notice(int computer, string result)
	{
		Start("playai");
		// Nine 10-ring hits make 90. Setting the computer's score and spending the last arrow with
		// truTen then gives win at 89, draw at 90 and lost at 91, each counted and shown only
		// once.
		for (int i = 0; i < 9; i++) Do("hit 10Point-Collider");
		tiso_control_panel.score_com = computer;
		Do("click ten.truTen", "wait 2");
		Assert.True(Shown(result + "_noti"));
		Assert.Equal(1, Count("sound au_" + result));
		Assert.Equal(new[] { result }, new[] { "win", "draw", "lost" }.Where(r => PlayerPrefs.GetInt(r) == 1));
		Assert.Equal(new[] { result }, new[] { "win", "draw", "lost" }.Where(r => Shown(r + "_noti")));
	}

	[Fact]
	public void Versus_shows_an_interstitial_every_second_match()
	{
		Start("playai");
		for (int match = 0; match < 2; match++)
		{
			// Ten truTen clicks spend a match's 10 arrows, and after two matches exactly one
			// interstitial has shown.
			for (int i = 0; i < 10; i++) Do("click ten.truTen");
			Do("wait 1", "click tiso_control_panel.replay");
		}
		Assert.Equal(1, Count("ads: interstitial shown"));
	}

	[Theory]
	[InlineData(1, "bg_blue1", 255)]
	[InlineData(2, "bg_scape2", 255)]
	[InlineData(3, "bg_scape1", 214)]
	[InlineData(4, "bg_night", 94)]
	public void Times_fix_background_and_tint(int times, string background, int red)
	{
		// Each times value shows one backdrop and sets the red channel of thaymau1's tint, and
		// only times 4 hides the sun.
		Start("playai", ("times", times));
		string[] shown = { "bg_blue1", "bg_scape1", "bg_scape2", "bg_night" };
		Assert.Equal(new[] { background }, shown.Where(Shown));
		Assert.Equal(red / 255f, Find("thaymau1").GetComponent<SpriteRenderer>().color.r, 3);
		Assert.Equal(times != 4, Shown("sun"));
	}

	[Theory]
	[InlineData(1, false, 0)]
	[InlineData(2, true, 0)]
	[InlineData(3, true, 3000)]
	public void Weather_sets_the_rain(int weather, bool rain, float emission)
	{
		// Weather 1 has no rain, 2 rains with 0 emission and 3 rains with 3000, and the rain sound
		// plays once whenever it rains.
		Start("playai", ("weather", weather));
		Assert.Equal(rain, Shown("rain"));
		Assert.Equal(rain ? 1 : 0, Count("sound rainsound"));
		if (rain) Assert.Equal(emission, Find("FX_Rain").particleEmitter.maxEmission);
	}

	[Theory]
	[InlineData(false, 1)]
	[InlineData(true, 0)]
	public void One_shot_sound_needs_a_clip_and_a_volume(bool clip, float volume)
	{
		// A missing clip or a zero volume plays nothing and creates no one-shot object.
		Start("play");
		CommonUtil.PlayOneShotClipAt(clip ? new AudioClip { name = "clip" } : null, Vector3.zero, volume);
		Assert.Null(Find("one shot audio"));
		Assert.Equal(0, Count("sound clip"));
	}
}
