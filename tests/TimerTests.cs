using Xunit;

public class TimerTests : Game
{
	[Fact]
	public void Challenge_round_clock_runs_61_seconds_from_begin()
	{
		Start("play2", ("levelnow", 1));
		Do("click intro_panel.begin", "wait 30");
		Assert.Equal(" 30", Text("TimeText"));
		Assert.False(timer.hetGio());
		Do("wait 31");
		Assert.True(timer.hetGio());
	}
}
