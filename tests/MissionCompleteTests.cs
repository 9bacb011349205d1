/*
 * Plays level 1 to its mission-complete screen and checks the scores, the order of the stars and
 * the saved data. A second Play on the same session checks the locks and the level-2 label. A
 * fresh session then replays the same steps, with a click on Next in place of the last show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MissionCompleteTests
{
	[Fact]
	public void TheMissionCompleteScreenShowsScoresAndStarsOneByOneSavesAndNextPlaysLevelTwo()
	{
		var session = new Session();
		var firstSeen = new Dictionary<string, float>();
		// The gazelle is put 2 m ahead and hit once, then both eagles are touched by the head. At
		// PlayTests' 200 per bird and 10 per hit, that makes the 410 asserted below.
		var steps = new List<object> { "frames 5", "click bitti_replay_sc", "frames 100",
			(Action)(() => GameObject.Find("av07").transform.position = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 2f)),
			"frames 2", "press ctrl_uc_sc", "frames 2", "release ctrl_uc_sc", "touch av03 aaaaBas", "touch av03_x1 aaaaBas" };
		// Every 10 frames (1/3 s), each star seen for the first time records Ana.levelok_c. The
		// star asserts compare those values, not frame counts.
		for (int i = 0; i < 30; i++)
			steps.AddRange(new object[] { "frames 10", (Action)(() =>
			{
				foreach (string star in new[] { "aferin_yildiz1_sprite", "aferin_yildiz2_sprite", "aferin_yildiz3_sprite" })
					if (GameObject.Find(star) != null && !firstSeen.ContainsKey(star)) firstSeen[star] = Ana.levelok_c;
			}) });
		steps.Add("show");
		string screen = session.Play(steps.ToArray());
		Assert.Equal("LEVEL-1", Session.Label(screen, "GLabel_aferin_level"));
		Assert.Equal("410", Session.Label(screen, "GLabel_aferin_newscore"));
		Assert.Equal("410", Session.Label(screen, "GLabel_aferin_high"));
		Assert.True(firstSeen["aferin_yildiz1_sprite"] < firstSeen["aferin_yildiz2_sprite"]);
		Assert.False(firstSeen.ContainsKey("aferin_yildiz3_sprite"));
		Assert.Equal("Next", Session.Label(screen, "GLabel_aferin_next"));
		string saved = session.Saved("datb.dat");
		Assert.Contains("last_lev_no\t1", saved);
		Assert.Contains("lev_stars0\t2", saved);
		Assert.Contains("high_score0\t410", saved);

		screen = session.Play("frames 5", "show",
			(Action)(() => Assert.False(Session.Shown("kilit", "v002"))),
			(Action)(() => Assert.True(Session.Shown("kilit", "v003"))));
		Assert.Equal("LEVEL-2", Session.Label(screen, "GLabel_play_level"));

		// The fresh run reuses the actions that write to firstSeen, but its keys are already set,
		// so they add nothing.
		steps.RemoveAt(steps.Count - 1);
		steps.AddRange(new object[] { "click aferin_nextbt", "frames 100", "show" });
		screen = new Session().Play(steps.ToArray());
		Assert.DoesNotContain("no active object", screen);
		Assert.Equal("Hunt 2 crows!", Session.Label(screen, "GLabel_oyna_mission"));
		Assert.Equal(1u, Ana.lev_i);
	}
}
