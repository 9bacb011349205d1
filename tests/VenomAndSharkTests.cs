/*
 * Tests venom shots, their camera follow and count, a venom kill on a sparrow and on an eagle, and
 * a shark ending the game. Each runs one Session script with inline Action checks, and
 * noShotFlying is reused to assert between clicks that no venom is in flight.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class VenomAndSharkTests
{
	static readonly Action noShotFlying = () => Assert.False(Ana.zehirdevrede_b);

	[Fact]
	public void EachVenomShotIsLaunchedOnceTheCameraFollowsItAndNoneWithoutShotsLeft()
	{
		float clock = 0f;
		// Right after the launch the camera must be within 8 units of the shot, and the shot's
		// velocity divided by its length must match aaaa's forward direction within 0.01.
		string screen = new Session().Play("frames 5", "click bitti_replay_sc", "frames 100", "click tex2_sc", "frames 5", "show",
			(Action)(() =>
			{
				Assert.True(Ana.zehirdevrede_b);
				Assert.True(Vector3.Distance(Ana.play_cam.transform.position, Ana.go_zehir.transform.position) < 8f);
				Vector3 flight = Ana.go_zehir.GetComponent<Rigidbody>().velocity;
				Assert.True(Vector3.Distance(flight / Vector3.Distance(flight, Vector3.zero), Ana.aaaa.transform.TransformDirection(Vector3.forward)) < 0.01f);
			}),
			"click tex2_sc", "frames 100", noShotFlying, (Action)(() => clock = Ana.zaman), "frames 300",
			(Action)(() => Assert.InRange(clock - Ana.zaman, 9.5f, 10.5f)), "click tex2_sc", "frames 100", noShotFlying, "click tex2_sc", "frames 100", noShotFlying,
			"click tex2_sc", "frames 3", noShotFlying, "show");
		// The show right after the first launch prints 2, while the last show prints 0.
		Assert.Contains("label ctrl_zehirlabel_sc: 2", screen);
		Assert.Equal("0", Session.Label(screen, "ctrl_zehirlabel_sc"));
	}

	[Fact]
	public void AVenomHitKillsASparrowForPointsAndOneGold()
	{
		var session = new Session();
		session.Play("frames 2");
		// last_lev_no 4 makes the replay start a level whose mission is three animals of any kind.
		File.WriteAllText(Path.Combine(session.SaveDir, "datb.dat"), session.Saved("datb.dat").Replace("last_lev_no\t0", "last_lev_no\t4"));
		string screen = session.Play("frames 5", "click bitti_replay_sc", "frames 100", "click tex2_sc", "frames 2", "touch czehir1 av01_x2", "frames 200", "show");
		Assert.Equal("Hunt 3 animals!", Session.Label(screen, "GLabel_oyna_mission"));
		Assert.Equal("1/3", Session.Label(screen, "Label_gorev"));
		// One sparrow kill gives between 51 and 100 points and exactly one gold.
		Assert.InRange(Ana.puan, 51u, 100u);
		Assert.Equal(1, Ana.select_gold);
	}

	[Fact]
	public void AnEagleKilledByVenomCountsOnceForTheMission()
	{
		string screen = new Session().Play("frames 5", "click bitti_replay_sc", "frames 100", "click tex2_sc", "frames 2", "touch czehir1 av03_x2",
			"frames 300", "show");
		// The mission counter moves only once for the one eagle, and with 1 of 2 the win panel
		// must not appear.
		Assert.Equal(1, Ana.gorev_c);
		Assert.DoesNotContain("panel Panel_aferin", screen);
	}

	[Fact]
	public void ASharkCatchingTheTigerEndsTheGame()
	{
		// The shark touching aaaaBas drops energy to exactly 0 and shows the energy-over label.
		string screen = new Session().Play("frames 5", "click bitti_replay_sc", "frames 100", "touch Shark aaaaBas", "frames 30", "show");
		Assert.Equal("Energy over!!!", Session.Label(screen, "enbitti_label_sc"));
		Assert.Equal(0f, Ana.enerji);
	}
}
