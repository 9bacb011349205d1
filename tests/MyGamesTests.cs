/*
 * Checks that the first screen's three game labels differ, and that a tap opens the first game's
 * market link and counts one click for it alone.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MyGamesTests
{
	[Fact]
	public void TheFirstScreenShowsThreeDifferentGamesAndATapOpensTheOneShown()
	{
		string screen = new Session().Play("frames 3", "show", "click rek1_tik_sc", "frames 2");
		string[] shown = { Session.Label(screen, "rek1_l_sc"), Session.Label(screen, "rek2_l_sc"), Session.Label(screen, "rek3_l_sc") };
		Assert.Equal(3, shown.Distinct().Count());
		int game = System.Array.IndexOf(Ana.mygames_labels, shown[0]);
		Assert.Contains("open URL market://details?id=" + Ana.mygames_adres[game], screen);
		Assert.Equal(1, Ana.tiklar[game]);
		Assert.Equal(1, Ana.tiklar.Sum());
	}
}
