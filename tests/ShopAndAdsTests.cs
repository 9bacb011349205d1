/*
 * Covers buying tigers with gold, the gold reward for a finished video, and the rate, share and ad
 * calls, read from the Player's printed output and the saved data.dat. WithGold starts a Session
 * and rewrites its save so a test can begin with a chosen amount of gold; Advertisement.testResult
 * is set by one test and reset in a finally block because tests in this assembly run one after
 * another and share it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopAndAdsTests
{
	/// <summary>
	/// The short first run creates data.dat; the Replace only works if a fresh save holds
	/// select_gold 0, otherwise the gold is left unchanged.
	/// </summary>
	static Session WithGold(int gold)
	{
		var session = new Session();
		session.Play("frames 2");
		File.WriteAllText(Path.Combine(session.SaveDir, "data.dat"), session.Saved("data.dat").Replace("select_gold\t0", "select_gold\t" + gold));
		return session;
	}

	[Fact]
	public void TheShopSellsTigerTwoOnlyForEnoughGoldAndKeepsTheChoice()
	{
		// With 40 gold the purchase is refused: no confirmation label appears and select_m stays
		// 0.
		string screen = WithGold(40).Play("frames 2", "click select_sc", "frames 2", "click selectdragon_sprite2_sc", "frames 1", "show");
		Assert.Equal("Gold not enough", Session.Label(screen, "Label_gne1"));
		Assert.Null(Session.Label(screen, "Label_50gm"));
		Assert.Equal(0, Ana.select_m);

		Session session = WithGold(60);
		screen = session.Play("frames 2", "click select_sc", "frames 2", "click selectdragon_sprite2_sc", "frames 1", "show", "click select_msg2_yes_sc", "frames 2", "show",
			(Action)(() => { Assert.Equal(1, Ana.select_i); Assert.Null(GameObject.Find("Sprite_lock2")); }),
			"click selectdragon_sprite1_sc", "frames 1", "click wingold_sc", "frames 1");
		// With 60 gold the 50-gold purchase leaves 60 - 50 = 10, shown, held in select_gold and
		// saved.
		Assert.Equal("50 Gold money! Are you sure?", Session.Label(screen, "Label_50gm"));
		Assert.Equal("10", Session.Label(screen, "youhavegold_sc"));
		Assert.Equal(0, Ana.select_i);
		Assert.Equal(10, Ana.select_gold);
		string saved = session.Saved("data.dat");
		Assert.Contains("select_gold\t10", saved);
		Assert.Contains("select_m\t2", saved);

		// An owned tiger chosen in the shop is kept once the shop is left.
		File.WriteAllText(Path.Combine(session.SaveDir, "data.dat"), saved.Replace("select_m\t2", "select_m\t6"));
		// Choosing the third tiger and leaving the shop must bring the level menu back and leave
		// select_i at 2 in the next run.
		screen = session.Play("frames 2", "click select_sc", "frames 2", "click selectdragon_sprite3_sc", "frames 1", "click settings_ex", "frames 2", "show");
		Assert.Contains("panel Panel_levels", screen);
		Assert.DoesNotContain("panel Panel_select", screen);
		session.Play("frames 2");
		Assert.Equal(2, Ana.select_i);
	}

	[Fact]
	public void AFinishedVideoGivesEighteenGold()
	{
		// Reset in finally so a failing assertion cannot leave the forced result for later tests.
		Advertisement.testResult = ShowResult.Finished;
		try
		{
			new Session().Play("frames 2", "click select_sc", "frames 2", "click wingold_sc", "frames 1");
			// A fresh save starts at 0 gold, so all 18 come from the one finished video.
			Assert.Equal(18, Ana.select_gold);
		}
		finally
		{
			Advertisement.testResult = null;
		}
	}

	[Fact]
	public void RateShareBannerTheOneRatingRequestAfterAWinAndALoadedInterstitial()
	{
		// Touching two animals with aaaaBas meets level 1's mission of two; the script is split on
		// newlines into one command per step.
		string win = "frames 5\nclick bitti_replay_sc\nframes 100\ntouch av03 aaaaBas\ntouch av03_x1 aaaaBas\nframes 300";
		var session = new Session();
		string screen = session.Play((win + "\nclick aferin_replaybt\nframes 100\ntouch av03 aaaaBas\ntouch av03_x1 aaaaBas\nframes 300\nclick aferin_mainbt\nframes 3\nclick rate_btn_sc\nclick face_btn_sc").Split('\n'));
		string store = "open URL market://details?id=com.Cybevex.DragonSimulator";
		// The store page opens twice: once from the rating request after the first win and once
		// from rate_btn_sc, so the second win must not ask again.
		Assert.Equal(2, screen.Split('\n').Count(l => l == store));
		Assert.Contains("open URL https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.Cybevex.DragonSimulator", screen);
		Assert.Contains("set_rate\t1", session.Saved("data.dat"));
		string[] banner = screen.Split('\n').Where(l => l.StartsWith("admob: show banner") || l.StartsWith("admob: hide banner")).ToArray();
		// The banner is shown and hidden twice, in this order.
		Assert.Equal(new[] { "admob: show banner", "admob: hide banner", "admob: show banner", "admob: hide banner" }, banner);
		Assert.DoesNotContain("admob: show interstitial", screen);

		// Marking the ad as loaded before the replay is what makes an interstitial appear, unlike
		// the first run.
		screen = session.Play("frames 5", (Action)(() => AndroidAdMobController.instance.LoadedForTest()), "click bitti_replay_sc", "frames 100");
		Assert.Contains("admob: show interstitial\n", screen);
	}
}
