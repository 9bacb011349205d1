// Unity's part: the scene that the game's scripts find by name, with the components they take from it and the
// inspector's wiring (slider and popup handlers, textures). Missing art is a blank placeholder.
using System;
using UnityEngine;

static class Scene
{
	/// <summary>
	/// Thirty blanks made once, when the class is first used; aaaa's texs gets this very array, not
	/// a fresh set per call as Blanks gives elsewhere.
	/// </summary>
	static readonly Texture[] blanks = Blanks(30);

	public static void Build()
	{
		Obj("Genel", null, typeof(Genel), typeof(MenuMono));

		Obj("MainCamera", null, typeof(Camera), typeof(takip_aaaa));
		// Fields set here are in place before Engine.Load runs Awake, because Program calls Build
		// first, just as inspector values are in Unity.
		Obj("aaa", null, typeof(zems)).GetComponent<zems>().tx = Blanks(4);
		GameObject tiger = Obj("aaaa", null, typeof(Rigidbody), typeof(BoxCollider), typeof(aaaa));
		tiger.GetComponent<aaaa>().texs = blanks;
		// A trigger child: Engine.Contact takes an object's own collider before its children's, so
		// touching aaaa itself uses the solid box, and only touching aaaaBas by name involves this
		// trigger.
		Obj("aaaaBas", tiger, typeof(BoxCollider)).GetComponent<Collider>().isTrigger = true;
		Obj("yilannokta", tiger);
		Obj("deathExplosion", null, typeof(ParticleSystem));
		Obj("HitEffect1Flashx", null, typeof(ParticleSystem));
		Obj("GIANT_VIPER1", null);
		// Its trigger collider makes every touch involving czehir1 an OnTriggerEnter on both
		// sides, whatever the other collider.
		Obj("czehir1", null, typeof(Rigidbody), typeof(BoxCollider), typeof(sc_zehir)).GetComponent<Collider>().isTrigger = true;
		Obj("czmini_sc", null, typeof(BoxCollider), typeof(czmini_sc)).GetComponent<Collider>().isTrigger = true;
		// Animal returns the new animal, so sharknokta becomes its child while Shark sits at the
		// root; Sherk and sherknokta follow the same pattern.
		Obj("sharknokta", Animal("Shark", null, typeof(shark2_sc)));
		Obj("sherknokta", Animal("Sherk", null, typeof(sherk_sc)));
		Obj("avparent", null);
		// Both terrain colliders are solid, so touching one with another solid collider delivers
		// OnCollisionEnter with a Collision to each side.
		Obj("Terrain1", null, typeof(Terrain), typeof(BoxCollider), typeof(col_sc));
		Obj("Terrain2", null, typeof(Terrain), typeof(BoxCollider), typeof(col7_sc));
		Obj("sudalga", null, typeof(sudalga));
		Obj("akarsu_ses_sc", null, typeof(akarsu_ses_sc), typeof(AudioSource));
		Sounds("au_kaynak", 10);
		Sounds("au_kaynak2", 7);
		Obj("go_admob", null, typeof(go_admob_sc));

		GameObject ui = Obj("UI Root", null);
		ui.transform.localScale = new Vector3(0.002777778f, 0.002777778f, 0.002777778f);
		// Program.Tap finds this object by name and takes its Camera as UICamera.currentCamera
		// before each tap, so both the name and the Camera must stay.
		Obj("CameraMenu", ui, typeof(Camera), typeof(UICamera));
		BuildMenu(ui);
		BuildCard(ui);
		BuildSettings(ui);
		BuildCredits(ui);
		BuildShop(ui);
		BuildPlay(ui);
		BuildPause(ui);
		BuildEnd(ui);
		BuildPrey();
	}

	static void BuildMenu(GameObject ui)
	{
		Panel("Panel_bg", ui);
		GameObject levels = Panel("Panel_levels", ui);
		// Its own UIPanel is what UIScrollView.panel returns; it also makes this a separate panel
		// for the show command, which lists a label only under its nearest panel.
		GameObject scroll = Obj("levels_scrollwiev_sc", levels, typeof(UIPanel), typeof(UIScrollView), typeof(scrollView_sc), typeof(levels_scrollwiev_sc));
		// Level k's button sits 170 units right of level 1's; levels 21-40 run back in the row below (as levels_scrollwiev_sc reads taps).
		for (int i = 0; i < 40; i++)
		{
			// Buttons are named v001 to v040 and get the locked star set, which includes a kilit
			// sprite.
			GameObject button = Stars("v" + (i + 1).ToString("000"), scroll, true);
			// Example: i = 3 puts v004 at x 510, y 0; i = 20 puts v021 at column 19, x 3230, y
			// -232.56; i = 39 puts v040 at x 0.
			int column = i < 20 ? i : 39 - i;
			button.transform.localPosition = new Vector3(column * 170f, i < 20 ? 0f : -232.56f, 0f);
			if (i == 0) button.AddComponent<level1_sc>();
		}
		// Obj skips a null widget, so each of these objects holds just its script.
		Scripted(levels, null, typeof(credits_sc), typeof(settings_buton_sc), typeof(select_sc), typeof(rate_btn_sc), typeof(face_btn_sc), typeof(dhrek_sc));
		MyGames(levels, typeof(rek1_l_sc), typeof(rek1_t_sc), typeof(rek1_tik_sc), typeof(rek2_l_sc), typeof(rek2_t_sc), typeof(rek2_tik_sc),
			typeof(rek3_l_sc), typeof(rek3_t_sc), typeof(rek3_tik_sc));
	}

	static void BuildCard(GameObject ui)
	{
		GameObject card = Panel("Panel_play", ui);
		Labels(card, "GLabel_play_level", "GLabel_play_high", "GLabel_play_mission", "GLabel_play_missioncap");
		Stars("go_play_stars", card, false);
		Popup("play_tempo_sc", card, typeof(play_tempo_sc));
		// The button object is named after its script and holds its label as a child;
		// bitti_replay_sc recurs under the pause and game-over panels, so a command naming it
		// reaches whichever one GameObject.Find returns.
		Obj("GLabel_play_play", Obj("bitti_replay_sc", card, typeof(bitti_replay_sc)), typeof(UILabel));
	}

	static void BuildSettings(GameObject ui)
	{
		GameObject settings = Panel("Panel_settings", ui);
		Labels(settings, "GL_settings_cap", "GL_settings_music", "GL_settings_sound", "GL_settings_graphic", "GL_settings_sensor",
			"GL_settings_low1", "GL_settings_low2", "GL_settings_high1", "GL_settings_high2", "GL_settings_language");
		// pause_music_sc also drives Slider_music2_sets on the pause panel, so two sliders call
		// the same handler type.
		Slider("Slider_music_sets", settings, typeof(pause_music_sc));
		Slider("Slider_sound_sets", settings, typeof(sets_sound_slider_sc));
		Slider("Slider_sensor_sets", settings, typeof(sensor_sets_sc));
		Slider("Slider_grafik_sets", settings, typeof(grafik_sets_sc));
		Obj("Sprite_dil", settings, typeof(UISprite), typeof(language_buton_sc));
		for (int i = 0; i < 3; i++) Obj("Texture_language_" + i, settings, typeof(UITexture));
		Obj("settings_ex", settings, typeof(settings_ex));
	}

	static void BuildCredits(GameObject ui)
	{
		GameObject credits = Panel("Panel_credits", ui);
		Labels(credits, "GL_credits_cap", "GL_credits_thankyou", "GL_credits_yapan", "GL_credits_kod", "GL_credits_asset", "GL_credits_thank");
		Obj("credits_ex", credits, typeof(credits_ex));
	}

	static void BuildShop(GameObject ui)
	{
		GameObject shop = Panel("Panel_select", ui);
		Labels(shop, "Label_dragonshop", "Label_youhave");
		Scripted(shop, typeof(UILabel), typeof(youhavegold_sc));
		Scripted(shop, typeof(UISprite), typeof(selectdragon_sprite1_sc), typeof(selectdragon_sprite2_sc), typeof(selectdragon_sprite3_sc), typeof(selectdragon_sprite4_sc));
		// Locks exist only for 2 to 4.
		for (int i = 2; i <= 4; i++) Obj("Sprite_lock" + i, shop, typeof(UISprite));
		Obj("wingold_sc", shop, typeof(wingold_sc));
		// A second object named settings_ex; the first is under Panel_settings.
		Obj("settings_ex", shop, typeof(settings_ex));
		// close, yes and text share one index: message i + 1 gets text[i], close[i] and yes[i]
		// where that is not null, so messages 1, 3 and 5 have no yes script; i = 1 builds
		// Sprite_select_msg2 with Label_50gm, select_msg2_sc and select_msg2_yes_sc.
		Type[] close = { typeof(select_msg1_sc), typeof(select_msg2_sc), typeof(select_msg3_sc), typeof(select_msg4_sc), typeof(select_msg5_sc), typeof(select_msg6_sc) };
		Type[] yes = { null, typeof(select_msg2_yes_sc), null, typeof(select_msg4_yes), null, typeof(select_msg6_yes) };
		string[] text = { "Label_gne1", "Label_50gm", "Label_gne2", "Label_200gm", "Label_gne3", "Label_500gm" };
		for (int i = 0; i < 6; i++)
		{
			GameObject msg = Obj("Sprite_select_msg" + (i + 1), shop, typeof(UISprite));
			Labels(msg, text[i]);
			Obj(close[i].Name, msg, close[i]);
			if (yes[i] != null) Obj(yes[i].Name, msg, yes[i]);
		}
	}

	static void BuildPlay(GameObject ui)
	{
		// Panel adds UIPanel after the components it is given, so this object holds a UITweener,
		// then the UIPanel.
		GameObject oyna = Panel("Panel_oyna", ui, typeof(UITweener));
		Labels(oyna, "GLabel_oyna_mission");
		GameObject ctrl = Panel("Panel_ctrl", ui);
		Labels(ctrl, "Label_gorev", "GLabel_puanbas");
		Scripted(ctrl, typeof(UILabel), typeof(ctrl_puan_sc), typeof(ctrl_time_sc), typeof(ctrl_zehirlabel_sc), typeof(ctrl_uclabel), typeof(fps_label_sc));
		Scripted(ctrl, typeof(UISlider), typeof(ctrl_enerji_sc));
		Scripted(ctrl, null, typeof(tex2_sc), typeof(ctrl_run_sc), typeof(ctrl_zoom_sc), typeof(ctrl_uc_sc), typeof(ctrl_zehir_sc), typeof(fpszoom_sc),
			typeof(ctrl_pause_sc), typeof(tex3_sc), typeof(tikla1_sc));
		// sprite_en_aaaa plus sprite_en_01 to _20, cesaret_01 to _20 and kizginlik_01 to _20 make
		// 61 bars, each a UISprite with a UISlider whose onChange list stays empty.
		Bar("sprite_en_aaaa", ctrl);
		for (int i = 1; i <= 20; i++)
		{
			string n = i.ToString("00");
			Bar("sprite_en_" + n, ctrl);
			Bar("cesaret_" + n, ctrl);
			Bar("kizginlik_" + n, ctrl);
		}
		GameObject radar = Obj("aaaardr", ctrl, typeof(radar_aaaa_sc));
		Scripted(radar, typeof(UITexture), typeof(rn0_sc), typeof(rn1_sc), typeof(rn2_sc), typeof(rn3_sc), typeof(rn4_sc), typeof(rn5_sc), typeof(rn6_sc),
			typeof(rn7_sc), typeof(rn8_sc), typeof(rn9_sc));
		GameObject howto = Obj("Sprite_howtoplay", ctrl, typeof(UISprite));
		Labels(howto, "hpLabel1", "hpLabel2", "hpLabel3", "hpLabel4", "hpLabel5", "hpLabel6", "hpLabelrun", "hpLabelvenom", "hpLabelfly", "hpLabelzoom");
		Obj("howto_x", howto, typeof(howto_x));
		GameObject pops = Panel("Panel_puananim", ui);
		foreach (Type pop in new[] { typeof(puan1_label_sc), typeof(puan2_label_sc), typeof(puan3_label_sc) })
		{
			// The object takes the script name's first five characters (puan1_label_sc gives
			// puan1) and two tweens; only the tween GetComponent<UITweener> returns calls FinishX
			// when finished.
			GameObject go = Obj(pop.Name.Substring(0, 5), pops, typeof(UILabel), pop, typeof(UITweener), typeof(UITweener));
			// GetComponent(Type) returns a Component, hence the cast to the MonoBehaviour that
			// EventDelegate takes.
			go.GetComponent<UITweener>().onFinished.Add(new EventDelegate((MonoBehaviour)go.GetComponent(pop), "FinishX"));
		}
		Labels(Panel("Panel_loading", ui), "GLabel_loading");
	}

	static void BuildPause(GameObject ui)
	{
		GameObject pause = Panel("Panel_pause", ui);
		Labels(pause, "GLabel_pause_level", "GLabel_pause_high", "GLabel_pause_mission", "GLabel_pause_missionbas");
		Stars("go_pause_stars", pause, false);
		Slider("Slider_music2_sets", pause, typeof(pause_music_sc));
		Slider("Slider_sound2_sets", pause, typeof(pause_sound_sc));
		Popup("pause_cam_sc", pause, typeof(pause_cam_sc));
		Obj("GLabel_pause_resume", Obj("ctrl_resume_sc", pause, typeof(ctrl_resume_sc)), typeof(UILabel));
		Obj("GLabel_pause_main", Obj("pause_main_sc", pause, typeof(pause_main_sc)), typeof(UILabel));
		Obj("GLabel_pause_replay", Obj("bitti_replay_sc", pause, typeof(bitti_replay_sc)), typeof(UILabel));
	}

	static void BuildEnd(GameObject ui)
	{
		GameObject over = Panel("Panel_oyunbitti", ui);
		Labels(over, "GLabel_gameover_level", "GLabel_gameover", "GLabel_misfailed");
		Obj("GLabel_gover_replay", Obj("bitti_replay_sc", over, typeof(bitti_replay_sc)), typeof(UILabel));
		Obj("GLabel_gover_main", Obj("bitti_main_sc", over, typeof(bitti_main_sc)), typeof(UILabel));
		Obj("enbitti_label_sc", Obj("Sprite_enbitti", over, typeof(UISprite), typeof(enbitti_sprite_sc)), typeof(UILabel), typeof(enbitti_label_sc));
		// rek4 to rek7 are built under this panel and again under Panel_aferin, so each of those
		// scripts exists twice.
		MyGames4567(over);
		Panel("Panel_msg", ui);
		GameObject won = Panel("Panel_aferin", ui);
		Labels(won, "GLabel_aferin_level", "GLabel_aferin_highbas", "GLabel_aferin_high", "GLabel_aferin_newscorebas");
		Obj("GLabel_aferin_missionok", won, typeof(UILabel), typeof(UITweener));
		Obj("GLabel_aferin_newscore", won, typeof(UILabel), typeof(UITweener));
		for (int i = 1; i <= 3; i++) Obj("aferin_yildiz" + i + "_sprite", won, typeof(UISprite), typeof(UITweener), typeof(UITweener));
		// The won panel reuses bitti_main_sc and bitti_replay_sc on differently named buttons;
		// only its next button has bitti_next_sc.
		Obj("GLabel_aferin_main", Obj("aferin_mainbt", won, typeof(bitti_main_sc)), typeof(UILabel));
		Obj("GLabel_aferin_replay", Obj("aferin_replaybt", won, typeof(bitti_replay_sc)), typeof(UILabel));
		Obj("GLabel_aferin_next", Obj("aferin_nextbt", won, typeof(bitti_next_sc)), typeof(UILabel));
		MyGames4567(won);
	}

	// The "my games" panels: a label, a texture and a tap area each.
	static void MyGames(GameObject parent, params Type[] scripts)
	{
		// Types come in triples of label, texture and tap area, so the count must be a multiple of
		// three or scripts[i + 1] or scripts[i + 2] runs past the end; nine types give three
		// games.
		for (int i = 0; i < scripts.Length; i += 3)
		{
			Scripted(parent, typeof(UILabel), scripts[i]);
			Scripted(parent, typeof(UITexture), scripts[i + 1]);
			Scripted(parent, null, scripts[i + 2]);
		}
	}

	static void MyGames4567(GameObject parent)
	{
		MyGames(parent, typeof(rek4_l_sc), typeof(rek4_t_sc), typeof(rek4_tik_sc), typeof(rek5_l_sc), typeof(rek5_t_sc), typeof(rek5_tik_sc),
			typeof(rek6_l_sc), typeof(rek6_t_sc), typeof(rek6_tik_sc), typeof(rek7_l_sc), typeof(rek7_t_sc), typeof(rek7_tik_sc));
	}

	// The prey templates av01..av16 (Genel clones each nine times), in the order of the mission words and the level data's tur.
	static void BuildPrey()
	{
		// The array index sets the name, so reordering these types renames the templates.
		Type[] prey = { typeof(sparrow_sc), typeof(baykus_sc), typeof(eagle_sc), typeof(crow2_sc), typeof(duck_sc), typeof(pigeon2_sc),
			typeof(gazelle_sc), typeof(zebra_sc), typeof(giraffe_sc), typeof(buffalo_sc), typeof(rhino_sc), typeof(elephant_sc),
			typeof(goril_sc), typeof(hyena_sc), typeof(cheetah_sc), typeof(spider2_sc) };
		GameObject parent = GameObject.Find("avparent");
		// The "00" format gives av01 for i = 0 and av16 for i = 15.
		for (int i = 0; i < prey.Length; i++) Animal("av" + (i + 1).ToString("00"), parent, prey[i]);
	}

	// An animal: body, collider, model, animations, sounds, two effects and its colour textures (the script's tx).
	static GameObject Animal(string name, GameObject parent, Type script)
	{
		GameObject av = Obj(name, parent, typeof(Rigidbody), typeof(BoxCollider), typeof(Renderer), typeof(Animation),
			typeof(AudioSource), typeof(AudioSource), typeof(AudioSource), script);
		// The script type must have a public field named tx that takes a Texture[]; otherwise
		// GetField returns null and SetValue throws, stopping Build. Each animal gets four blanks
		// of its own.
		script.GetField("tx").SetValue(av.GetComponent(script), Blanks(4));
		Obj("alev", av, typeof(ParticleSystem));
		Obj("patla", av, typeof(ParticleSystem));
		return av;
	}

	/// <summary>
	/// Creates the object, parents it when a parent is given and adds the components in the order
	/// given; null types are skipped, which lets Scripted pass no widget.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in components) if (t != null) go.AddComponent(t);
		return go;
	}

	// One object a script, named after it, with the widget it works on.
	static void Scripted(GameObject parent, Type widget, params Type[] scripts)
	{
		foreach (Type script in scripts) Obj(script.Name, parent, widget, script);
	}

	static GameObject Panel(string name, GameObject parent, params Type[] components)
	{
		GameObject panel = Obj(name, parent, components);
		panel.AddComponent<UIPanel>();
		return panel;
	}

	static void Labels(GameObject parent, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, typeof(UILabel));
	}

	static GameObject Stars(string name, GameObject parent, bool locked)
	{
		GameObject go = Obj(name, parent);
		foreach (string s in new[] { "starz", "star1", "star2", "star3" }) Obj(s, go, typeof(UISprite));
		if (locked) Obj("kilit", go, typeof(UISprite));
		return go;
	}

	static void Bar(string name, GameObject parent) { Obj(name, parent, typeof(UISprite), typeof(UISlider)); }

	static void Slider(string name, GameObject parent, Type script)
	{
		GameObject go = Obj(name, parent, typeof(UISlider), script);
		// Wires onChange to the script's Degisti. UISlider clamps to 0..1 and calls the list only
		// on a real change while active: sliding to 1.5 sets 1, and sliding to 1 again calls
		// nothing.
		go.GetComponent<UISlider>().onChange.Add(new EventDelegate((MonoBehaviour)go.GetComponent(script), "Degisti"));
	}

	static void Popup(string name, GameObject parent, Type script)
	{
		GameObject go = Obj(name, parent, typeof(UIPopupList), script);
		// Wires XChange; while it runs, UIPopupList.current is this list, which play_tempo_sc
		// reads, and it runs only when the picked value differs from the last.
		go.GetComponent<UIPopupList>().onChange.Add(new EventDelegate((MonoBehaviour)go.GetComponent(script), "XChange"));
	}

	static void Sounds(string name, int count)
	{
		GameObject go = Obj(name, null);
		for (int i = 0; i < count; i++) go.AddComponent<AudioSource>();
	}

	static Texture[] Blanks(int count)
	{
		var textures = new Texture[count];
		for (int i = 0; i < count; i++) textures[i] = new Texture { name = "blank" + i };
		return textures;
	}
}
