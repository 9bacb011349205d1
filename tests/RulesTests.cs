using System.IO;
using System.Linq;
using Xunit;

public class RulesTests
{
	// Each level's animals fit the ten slots of a kind and the twenty energy bars, hold the mission's kind often enough (sparrows, kind 0,
	// fall only to venom, so those levels carry enough shots), and its stars ask for more points one after another.
	[Fact]
	public void EveryLevelCanBeWon()
	{
		// One frame fills Ana.levs.
		new Session().Play("frames 1");
		Assert.Equal(40, Ana.levs.Length);
		foreach (Lev lev in Ana.levs)
		{
			Assert.Equal(lev.av_sayisi, (uint)lev.avlar.Length);
			Assert.True(lev.av_sayisi <= 20);
			// Kinds are below 16 and at most ten of each, one slot per animal.
			Assert.All(lev.avlar.GroupBy(a => a.tur), kind => Assert.True(kind.Count() <= 10 && kind.Key < 16));
			Assert.True(lev.avlar.Count(a => a.tur == lev.gorev_m) >= lev.gorev_h);
			if (lev.gorev_m == 0) Assert.True(lev.zehir >= lev.gorev_h);
			Assert.True(lev.starLim1 < lev.starLim2 && lev.starLim2 < lev.starLim3);
		}
	}

	[Fact]
	public void ASaveThatCannotBeReadFallsBackToTheDefaults()
	{
		var session = new Session();
		// Each file holds one entry. The level label and the full defaults written back show that
		// neither stored value was taken.
		File.WriteAllText(Path.Combine(session.SaveDir, "data.dat"), "set_dil\t1\n");
		File.WriteAllText(Path.Combine(session.SaveDir, "datb.dat"), "last_lev_no\t3\n");
		string screen = session.Play("frames 3", "show");
		Assert.Equal("LEVEL-1", Session.Label(screen, "GLabel_play_level"));
		Assert.Contains("set_tempo\t2", session.Saved("data.dat"));
		Assert.Contains("high_score39\t0", session.Saved("datb.dat"));
	}
}
