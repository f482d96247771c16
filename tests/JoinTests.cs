using UnityEngine;
using Xunit;

public class JoinTests : Game
{
	[Fact]
	public void Challenge_level_14_opens_a_challenge_round()
	{
		Start("selectlevel", ("levelfull", 14));
		Do("click control_level.load14");
		Assert.Equal("play2", Application.loadedLevelName);
		Assert.Equal("STAGE 14", Text("StageText"));
	}

	[Fact]
	public void Master_select_shows_won_medals()
	{
		Start("selectlevel2", ("levelfull2", 3), ("medal23", 2));
		Assert.Equal("silver", Anim("medal3"));
	}

	[Fact]
	public void Computer_shoots_on_each_of_the_players_turns()
	{
		Start("playai");
		Do("hit 10Point-Collider");
		int first = tiso_control_panel.score_com;
		Do("hit 5Point-Collider");
		Assert.InRange(first, 5, 10);
		Assert.InRange(tiso_control_panel.score_com - first, 5, 10);
		Assert.Equal("" + tiso_control_panel.score_com, Text("com_score"));
	}
}
