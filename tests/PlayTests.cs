using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>
	/// Five frames, the replay tap, then 100 frames (about 3.3 s) before a test's own steps.
	/// </summary>
	static readonly string[] startLevel1 = { "frames 5", "click bitti_replay_sc", "frames 100" };

	static object[] Steps(params object[] more)
	{
		var steps = new List<object>(startLevel1);
		steps.AddRange(more);
		return steps.ToArray();
	}

	// Level 1's gazelle (slot av07) put 2 m in front of the tiger.
	static readonly Action gazelleNear = () =>
		GameObject.Find("av07").transform.position = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 2f);

	[Fact]
	public void RunTurnBackAttackAndPawMoveTheTigerAndTheCameraFollows()
	{
		// Each control is held for a few frames and m_aaaa is read before the next one is pressed.
		// After 70 idle frames and zoom, it must read 2.
		Vector3 start = default, ran = default;
		new Session().Play(Steps(
			(Action)(() => { start = Ana.aaaa.transform.position; }),
			"press ctrl_zoom_sc", "frames 30",
			(Action)(() => { ran = Ana.aaaa.transform.position; Assert.True(ran.z - start.z > 5f); Assert.True(Vector3.Distance(Ana.play_cam.transform.position, ran) < 12f); }),
			"tilt 0.5 0", "frames 10",
			(Action)(() => Assert.InRange(Ana.aaaa.transform.rotation.eulerAngles.y, 20f, 180f)),
			"tilt 0 0", "release ctrl_zoom_sc", "press ctrl_run_sc", "frames 30",
			(Action)(() => Assert.True(Vector3.Distance(Ana.aaaa.transform.position, ran) > 3f && Ana.m_aaaa == 1u)),
			"release ctrl_run_sc", "press ctrl_uc_sc", "frames 3",
			(Action)(() => Assert.Equal(5u, Ana.m_aaaa)),
			"release ctrl_uc_sc", "press ctrl_zehir_sc", "frames 3",
			(Action)(() => Assert.Equal(4u, Ana.m_aaaa)),
			"release ctrl_zehir_sc", "key j", "frames 1", "unkey j",
			(Action)(() => Assert.Equal(25u, Ana.m_aaaa)),
			"frames 70", "press ctrl_zoom_sc", "frames 10",
			(Action)(() => Assert.Equal(2u, Ana.m_aaaa))));
	}

	[Fact]
	public void ABirdTouchedByTheHeadDiesAfterThreeSecondsAndCounts()
	{
		// 60 frames are 2 s, so the first show still has 0/2 and score 0. After 40 more (3.33 s in
		// all), the bird counts: 1/2 and 200.
		string screen = new Session().Play(Steps("touch av03 aaaaBas", "frames 60", "show", "frames 40", "show"));
		Assert.Contains("label Label_gorev: 0/2\nlabel GLabel_puanbas: Score:\nlabel ctrl_puan_sc: 0", screen);
		Assert.Equal("1/2", Session.Label(screen, "Label_gorev"));
		Assert.Equal("200", Session.Label(screen, "ctrl_puan_sc"));
		Assert.Equal(5, Ana.select_gold);
	}

	[Fact]
	public void AGroundAnimalLosesEnergyUnderAttacksAndCountsWhenItDies()
	{
		var steps = new List<object>(startLevel1);
		for (int i = 0; i < 12; i++)
		{
			// Each round puts the gazelle 2 m ahead, taps attack and waits 31 frames, so a round
			// is 35 frames (about 1.17 s).
			steps.AddRange(new object[] { gazelleNear, "frames 2", "press ctrl_uc_sc", "frames 2", "release ctrl_uc_sc", "frames 31" });
			if (i == 0) steps.Add((Action)(() => { Assert.Equal(10u, Ana.puan); Assert.True(Ana.sprite_en_04.GetComponent<UISlider>().value > 0f); }));
		}
		steps.Add("frames 100");
		steps.Add("show");
		string screen = new Session().Play(steps.ToArray());
		Assert.Equal("1/2", Session.Label(screen, "Label_gorev"));
		// The expected score is ten times 10 for hits plus 100 for the death, 200 in all, and one
		// of puan1 to puan3 must show 100.
		Assert.Equal(10u * 10 + 100, Ana.puan);
		Assert.Matches("label puan[123]: 100\n", screen);
	}

	[Fact]
	public void AnAttackingAnimalDrainsTheTigersEnergyUntilTheGameIsOver()
	{
		bool lowered = false;
		var steps = new List<object>(startLevel1);
		for (int i = 0; i < 30; i++)
			steps.AddRange(new object[] { gazelleNear, "frames 100", (Action)(() => lowered |= Ana.enerji > 0f && Ana.sprite_en_aaaa.GetComponent<UISlider>().value > 0f) });
		steps.Add("show");
		string screen = new Session().Play(steps.ToArray());
		Assert.True(lowered);
		Assert.Equal("Energy over!!!", Session.Label(screen, "enbitti_label_sc"));
	}

	[Fact]
	public void TheHudCountsDownAndTheRadarShowsTheNearestAnimals()
	{
		string screen = new Session().Play(Steps("show",
			(Action)(() =>
			{
				// Level 1's eagles (av03..) are birds on the radar, its gazelle (av07) a ground animal, nearest first.
				var prey = new List<GameObject> { GameObject.Find("av03"), GameObject.Find("av07") };
				for (int i = 1; i < 10; i++) prey.Add(GameObject.Find("av03_x" + i));
				prey.RemoveAll(p => p == null || p.transform.position.y > 100000f); // copies not in play wait far above
				prey.Sort((a, b) => Vector3.Distance(a.transform.position, Ana.aaaa.transform.position).CompareTo(Vector3.Distance(b.transform.position, Ana.aaaa.transform.position)));
				Assert.True(prey.Count > 2);
				// Radar slot i should show texture 0 for the gazelle and 1 for a bird, and texture
				// 29 once there are fewer prey than the ten slots.
				for (int i = 0; i < 10; i++)
					Assert.Same(Ana.radar_texs[i >= prey.Count ? 29 : prey[i].name == "av07" ? 0 : 1], GameObject.Find("rn" + i + "_sc").GetComponent<UITexture>().mainTexture);
			}),
			"frames 60", "show"));
		// Contains matches any time starting with 10. The parse below requires under 106 after the
		// 60 frames (2 s).
		Assert.Contains("label ctrl_time_sc: 10", screen);
		Assert.Equal("3", Session.Label(screen, "ctrl_zehirlabel_sc"));
		Assert.Equal("0/2", Session.Label(screen, "Label_gorev"));
		Assert.True(float.Parse(Session.Label(screen, "ctrl_time_sc"), System.Globalization.CultureInfo.InvariantCulture) < 106f);
	}

	[Fact]
	public void WhenTheTimeRunsOutTheGameIsOverAndReplayOrMainFollow()
	{
		var session = new Session();
		// 3300 frames are 110 s. The replay restarts the level, and its time label starts with 10
		// again.
		string screen = session.Play(Steps("frames 3300", "show", "click bitti_replay_sc", "frames 100", "show"));
		Assert.Contains("label enbitti_label_sc: Time over!!!", screen);
		Assert.Contains("label GLabel_misfailed: Mission failed", screen);
		Assert.Equal("0/2", Session.Label(screen, "Label_gorev"));
		Assert.StartsWith("10", Session.Label(screen, "ctrl_time_sc"));
		screen = session.Play(Steps("frames 3300", "click bitti_main_sc", "frames 5", "show"));
		Assert.Contains("panel Panel_levels", screen);
		// Only the output after the last levels panel is searched, so the game-over panel from
		// earlier shows does not count.
		Assert.DoesNotContain("panel Panel_oyunbitti", screen.Substring(screen.LastIndexOf("panel Panel_levels")));
	}
}
