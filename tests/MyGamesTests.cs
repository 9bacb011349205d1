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
		string[] shown = { Label(screen, "rek1_l_sc"), Label(screen, "rek2_l_sc"), Label(screen, "rek3_l_sc") };
		Assert.Equal(3, shown.Distinct().Count());

		string opened = session.Play("frames 3", "click credits_sc", "frames 2", "click credits_ex", "frames 3", "click rek1_tik_sc", "frames 2", "show");
		int game = System.Array.IndexOf(Ana.mygames_labels, Label(opened, "rek1_l_sc"));
		Assert.Contains("open URL market://details?id=" + Ana.mygames_adres[game], opened);
		Assert.Equal(1, Ana.tiklar[game]);
		Assert.Equal(1, Ana.tiklar.Sum());
	}

	static string Label(string screen, string name)
	{
		string line = screen.Split('\n').Last(l => l.StartsWith("label " + name + ": "));
		return line.Substring(("label " + name + ": ").Length).Trim();
	}
}
