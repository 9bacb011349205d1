using System.Linq;
using UnityEngine;
using Xunit;

public class MyGamesTests
{
	[Fact]
	public void MainMenuShowsThreeDifferentGamesAndATapOpensTheOneShown()
	{
		var session = new Session();
		string screen = session.Play("frames 3", "click credits_sc", "frames 2", "click credits_ex", "frames 3", "show");
		string[] shown = { Session.Label(screen, "rek1_l_sc"), Session.Label(screen, "rek2_l_sc"), Session.Label(screen, "rek3_l_sc") };
		Assert.Equal(3, shown.Distinct().Count());

		string opened = session.Play("frames 3", "click credits_sc", "frames 2", "click credits_ex", "frames 3", "click rek1_tik_sc", "frames 2", "show");
		int game = System.Array.IndexOf(Ana.mygames_labels, Session.Label(opened, "rek1_l_sc"));
		Assert.Contains("open URL market://details?id=" + Ana.mygames_adres[game], opened);
		Assert.Equal(1, Ana.tiklar[game]);
		Assert.Equal(1, Ana.tiklar.Sum());
	}
}
