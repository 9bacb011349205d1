/*
 * Drives the settings, pause and credits screens through Session.Play scripts of clicks, slider
 * moves, picks and frame waits, then checks printed labels, live Ana fields and the saved
 * data.dat. Inline Action steps run between two commands, so they read state at a chosen moment,
 * such as the frame rate inside settings and after leaving it. A second Play on the same Session
 * reuses the same save folder, which is how a test shows that a choice is kept.
 */
using System;
using UnityEngine;
using Xunit;

public class SettingsPauseCreditsTests
{
	[Fact]
	public void SettingsChangeSoundQualityAndLanguageAndAreKept()
	{
		var session = new Session();
		// The checks tie settings to live values: sound 0.2 gives a click volume of 0.08, a factor
		// of 0.4, and the frame rate is 30 while settings are open but 50 once settings_ex is
		// clicked.
		string screen = session.Play("frames 5", "click settings_buton_sc", "frames 2", "slide Slider_sound_sets 0.2", "slide Slider_grafik_sets 0.9",
			(Action)(() => { Assert.Equal(0.2f, Ana.set_sound); Assert.Equal(0.08f, Ana.as_click1.volume, 3); Assert.Equal(30, Application.targetFrameRate); }),
			"click Sprite_dil", "frames 1", "show", "click Sprite_dil", "frames 1", "show",
			(Action)(() => Assert.True(GameObject.Find("Texture_language_2").GetComponent<UITexture>().enabled)),
			"click Sprite_dil", "frames 1", "show", "click Sprite_dil", "click settings_ex", "frames 3",
			(Action)(() => { Assert.Equal(50, Application.targetFrameRate); Assert.Equal(8f, GameObject.Find("Terrain1").GetComponent<Terrain>().heightmapPixelError); }));
		// Sprite_dil is clicked four times with a show after the first three, so these lines may
		// come from any of those shows, while set_dil 1 is what the fourth click leaves saved.
		Assert.Contains("label GL_settings_language: Türkçe", screen);
		Assert.Contains("label GL_settings_sound: Ton", screen);
		// Label returns the last text shown, so this is the caption from the last show taken.
		Assert.Equal("Options", Session.Label(screen, "GL_settings_cap"));
		Assert.Contains("set_dil\t1", session.Saved("data.dat"));

		// This run reads the saved settings, so the mission label is already in the saved language
		// and the slider and frame rate match the first run.
		screen = session.Play("frames 5", "show", "click settings_buton_sc", "frames 2",
			(Action)(() => { Assert.Equal(0.2f, Ana.Slider_sound_sets.value, 3); Assert.Equal(50, Application.targetFrameRate); }));
		Assert.Equal("2 kartal indir!", Session.Label(screen, "GLabel_play_mission"));
	}

	[Fact]
	public void PauseStopsTimeShowsTheLevelResumesSavesTheCameraAndMainGoesToTheMenu()
	{
		var session = new Session();
		string time = null;
		// The time text is taken right after pausing and must be unchanged 60 frames later, and
		// must move again once resumed.
		string screen = session.Play("frames 5", "click bitti_replay_sc", "frames 100", "click ctrl_pause_sc", "frames 2", "show",
			(Action)(() => time = Ana.ctrl_time.text),
			"frames 60", (Action)(() => Assert.Equal(time, Ana.ctrl_time.text)),
			"pick pause_cam_sc Camera B", "click ctrl_resume_sc", "frames 60",
			(Action)(() =>
			{
				Assert.NotEqual(time, Ana.ctrl_time.text);
				// After picking Camera B the camera sits more than 5.5 units above aaaa.
				Assert.True(Ana.play_cam.transform.position.y - Ana.aaaa.transform.position.y > 5.5f);
			}),
			"click ctrl_pause_sc", "frames 2", "click pause_main_sc", "frames 3", "show");
		Assert.Contains("label GLabel_pause_level: LEVEL-1", screen);
		Assert.Contains("label GLabel_pause_high: High Score: 0", screen);
		Assert.Contains("label GLabel_pause_mission: Hunt 2 eagles!", screen);
		Assert.Contains("set_cam\t1", session.Saved("data.dat"));
		// Cutting from the last Panel_bg dump leaves only the screen shown after pause_main_sc, so
		// the pause panel shown earlier cannot satisfy or fail these checks.
		string menu = screen.Substring(screen.LastIndexOf("panel Panel_bg"));
		Assert.Contains("panel Panel_levels", menu);
		Assert.DoesNotContain("Panel_pause", menu);
	}

	[Fact]
	public void CreditsOpenAndGoBack()
	{
		string screen = new Session().Play("frames 5", "click credits_sc", "frames 2", "show", "click credits_ex", "frames 2", "show");
		Assert.Contains("label GL_credits_thankyou: Thank you for playing this game.", screen);
		// As above, only the final show after credits_ex is checked.
		string back = screen.Substring(screen.LastIndexOf("panel Panel_bg"));
		Assert.Contains("panel Panel_levels", back);
		Assert.DoesNotContain("Panel_credits", back);
	}
}
