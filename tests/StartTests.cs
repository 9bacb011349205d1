/*
 * Checks that a fresh start shows the level menu at level 1 with only v001 unlocked and writes
 * default saves, that a tempo pick is saved at once, and that an edited set_dil in data.dat
 * switches the labels on the next run.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void StartsToTheLevelMenuAndKeepsItsSettings()
	{
		var session = new Session();
		string screen = session.Play("frames 5", "show");
		Assert.Contains("label GLabel_play_level: LEVEL-1", screen);
		Assert.Contains("label GLabel_play_high: High Score: 0", screen);
		Assert.Contains("label GLabel_play_mission: Hunt 2 eagles!", screen);
		Assert.False(Session.Shown("kilit", "v001"));
		// Levels 2 to 40 each show their lock sprite.
		for (int i = 2; i <= 40; i++) Assert.True(Session.Shown("kilit", "v" + i.ToString("000")));
		Assert.Contains("set_tempo\t2", session.Saved("data.dat"));
		Assert.Contains("last_lev_no\t0", session.Saved("datb.dat"));

		session.Play("frames 3", "pick play_tempo_sc Fast tempo", "frames 1");
		Assert.Contains("set_tempo\t3", session.Saved("data.dat"));

		// Editing the file between runs sets the language the next run starts with.
		System.IO.File.WriteAllText(System.IO.Path.Combine(session.SaveDir, "data.dat"), session.Saved("data.dat").Replace("set_dil\t0", "set_dil\t1"));
		screen = session.Play("frames 3", "show");
		Assert.Contains("label GLabel_play_level: BÖLÜM-1", screen);
		Assert.Contains("label GLabel_play_mission: 2 kartal indir!", screen);
	}
}
