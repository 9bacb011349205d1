/*
 * Holds the game's global state in static fields, along with the routines that start, score and
 * end a play session. Baslat builds the three language tables, looks up the scene and UI objects,
 * and computes the terrain limits. InitData loads settings and level progress through ES2, falling
 * back to defaults. Oyna starts a level: it picks tempo factors, hides every pooled creature,
 * loads the level's terrain and creatures, then places the player and camera. During play the
 * score, energy and gold helpers keep their values in range and switch the state code m on level
 * end or game over. Baslat must run before Oyna, and the label routines need the references it
 * fills.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public static class Ana
{
	/// <summary>
	/// One string list per language, chosen by set_dil: 0 English, 1 Turkish, 2 German. Every list
	/// must hold the same meaning at the same index, since callers read fixed positions such as 15
	/// for the play button.
	/// </summary>
	public static List<List<string>> dil_l;
	/// <summary>
	/// Becomes true after the first Baslat call, so later calls skip the lookups and table building
	/// but still recompute the terrain limits and recreate l_yer.
	/// </summary>
	private static bool basladi;
	public static bool game_b;
	public static Camera play_cam;
	public static Light menu_dlight;
	/// <summary>
	/// Index of the level being played. LevelYukle, SaveLevi and the ad result event read it, and
	/// InitData sets it to last_lev_no.
	/// </summary>
	public static uint lev_i;
	/// <summary>
	/// Highest unlocked level index. InitLev unlocks every level from 0 up to and including this
	/// one.
	/// </summary>
	public static uint last_lev_no;
	public static uint selected_lev_no;
	public static GameObject menuPlayWindow;
	/// <summary>
	/// Level data indexed by level number. The load, save and reset loops here touch entries 0 to
	/// 39, and LevelYukle reads the terrain name, mission, times, venom count and creature list
	/// from it.
	/// </summary>
	public static Lev[] levs;
	public static GameObject aaaa;
	public static GameObject aaaaBas;
	public static GameObject viper;
	public static GameObject yilannokta;
	public static GameObject sharknokta;
	public static GameObject shark;
	public static GameObject sherknokta;
	public static GameObject sherk;
	public static GameObject avparent;
	/// <summary>
	/// Creature pools. av01_a to av16_a serve creature kinds 0 to 15 in LevelYukle, and NesneReset
	/// sends Exp to objects 0 to 9 of each of those sixteen, so each of them needs at least ten
	/// entries.
	/// </summary>
	public static GameObject[] av01_a;
	public static GameObject[] av02_a;
	public static GameObject[] av03_a;
	public static GameObject[] av04_a;
	public static GameObject[] av05_a;
	public static GameObject[] av06_a;
	public static GameObject[] av07_a;
	public static GameObject[] av08_a;
	public static GameObject[] av09_a;
	public static GameObject[] av10_a;
	public static GameObject[] av11_a;
	public static GameObject[] av12_a;
	public static GameObject[] av13_a;
	public static GameObject[] av14_a;
	public static GameObject[] av15_a;
	public static GameObject[] av16_a;
	public static GameObject[] av17_a;
	public static GameObject[] av18_a;
	public static GameObject[] av19_a;
	public static GameObject[] av20_a;
	public static GameObject[] av21_a;
	public static GameObject[] av22_a;
	public static GameObject[] av23_a;
	public static GameObject[] av24_a;
	public static GameObject[] av25_a;
	public static GameObject[] av26_a;
	public static GameObject[] av27_a;
	public static GameObject[] av28_a;
	public static GameObject[] av29_a;
	public static GameObject[] av30_a;
	/// <summary>
	/// Name of the terrain chosen for the current level. TerH and YukseklikleKonumdan look the
	/// terrain up again by this name.
	/// </summary>
	public static string secili_arazi;
	public static zems zems_ana;
	public static ParticleSystem blood_ps;
	public static float su_y;
	public static float visible_yuruyen_c;
	public static uint yilan_mode;
	public static uint m_aaaa;
	public static uint mb_aaaa;
	public static uint z_anim;
	public static uint rand_cam_m;
	/// <summary>
	/// Level time limit, copied from the level data and scaled by hizcarpan in LevelYukle.
	/// </summary>
	public static float zaman;
	/// <summary>
	/// Player energy, kept between 0 and 1. Its bar slider shows 1 minus this value, so full energy
	/// puts the slider at 0.
	/// </summary>
	public static float enerji;
	public static float zzaman;
	/// <summary>
	/// Score for the current run. Oyna resets it to zero and PuanAdd raises it.
	/// </summary>
	public static uint puan;
	public static int zehir_sayisi;
	public static bool yilandur;
	public static float speed;
	public static float speedrun;
	public static float kova_mesa;
	public static float yakin_mesa;
	public static float uzak_mesa;
	public static Terrain t;
	public static int ot_ren_c;
	public static int ot_vis_c;
	/// <summary>
	/// Gold total. ElmasArtir caps it at 10,000,000, and ElmasAzalt sets it to 0 when a subtraction
	/// wraps past zero.
	/// </summary>
	public static uint elmas;
	public static uint elmas_kazanilan;
	public static uint elmas_harcanilan;
	public static bool snake_die;
	public static bool oyun_bitti_b;
	public static bool puan1_b;
	public static bool puan2_b;
	public static bool puan3_b;
	public static bool enbitti_b;
	public static float oyun_bitti_c;
	public static int gorev_m;
	public static int gorev_h;
	public static int gorev_c;
	public static int sv_nextlevel;
	public static GameObject[] lev_go;
	/// <summary>
	/// Multiplier input for PuanAddZehir: each 0.016 of this value counts the hit's base value once
	/// more.
	/// </summary>
	public static float zehir_t;
	public static uint zehir_isabet_c;
	public static bool zehir_isabet_b;
	public static int language;
	public static bool language_b;
	public static float set_sound;
	public static float set_music;
	public static float set_sensor;
	public static float set_grafik;
	/// <summary>
	/// Language index into dil_l, loaded and saved with the settings. DilClr resets it to 0.
	/// </summary>
	public static int set_dil;
	/// <summary>
	/// Tempo choice from 0 to 4. Oyna maps it to speeds and hizcarpan, and DillereGoreEtiketler
	/// maps it to language entries 10 to 14.
	/// </summary>
	public static int set_tempo;
	public static int set_cam;
	public static bool set_yon;
	public static bool kalite_b;
	public static float man_zorluk;
	public static float donma_t;
	public static float donma2_t;
	public static AudioSource as_music;
	public static AudioSource as_click1;
	public static AudioSource as_aaaa1;
	public static AudioSource as_avyeme;
	public static AudioSource as_zehirat;
	public static AudioSource as_run;
	public static AudioSource as_neg;
	public static AudioSource as_sineksar;
	public static AudioSource as_puan1;
	public static AudioSource as_puan2;
	public static AudioSource as_puan3;
	public static AudioSource as_neg1;
	public static AudioSource as_neg2;
	public static AudioSource as_water;
	public static AudioSource as_water2;
	public static AudioSource as_hurt1;
	public static AudioSource as_hurt2;
	public static AudioSource as_hit;
	public static AudioSource as_jump;
	public static AudioSource as_whoosh;
	public static AudioSource as_aferin;
	public static AudioSource as_star1;
	public static AudioSource as_star2;
	public static AudioSource as_star3;
	public static AudioSource as_gameover;
	public static AudioSource[] as_cevre;
	public static Vector3[] v3_cevre;
	public static bool run_b;
	public static GameObject uiroot;
	public static Rect ctrl_run_rect;
	public static bool ctrl_run_b;
	public static bool ctrl_zehir_b;
	public static bool ctrl_uc_b;
	public static bool ctr_zoom_b;
	public static bool ctrl_walk_b;
	public static bool ctrl_creep_b;
	public static bool ctrl_paw_b;
	public static bool ctrl_attack_b;
	public static bool ctrl_jump_b;
	public static bool ctrl_fps_b;
	public static bool ctrl_zipla_b;
	public static UILabel ctrl_puan;
	public static UILabel ctrl_time;
	public static UILabel ctrl_zehirlabel;
	public static UILabel ctrl_uclabel;
	public static UILabel select_youhavegold;
	public static UISlider ctrl_enerji;
	public static UISlider Slider_music_sets;
	public static UISlider Slider_sound_sets;
	public static UISlider Slider_sensor_sets;
	public static UISlider Slider_grafik_sets;
	public static UISlider Slider_music2_sets;
	public static UISlider Slider_sound2_sets;
	public static GameObject ctrl_pauseSprite;
	public static GameObject panel_play;
	public static GameObject panel_ctrl;
	public static GameObject panel_pause;
	public static GameObject panel_bg;
	public static GameObject panel_levels;
	public static GameObject panel_settings;
	public static GameObject panel_credits;
	public static GameObject panel_oyna;
	public static GameObject panel_oyunbitti;
	public static GameObject panel_aferin;
	public static GameObject enbitti_sprite;
	public static GameObject panel_msg;
	public static GameObject panel_puananim;
	public static GameObject panel_loading;
	public static GameObject panel_select;
	public static UICamera uicam;
	public static Vector2 lev1pos;
	public static Vector2 lev1sca;
	/// <summary>
	/// Time factor chosen by tempo, from 1.1 at tempo 0 down to 0.7 at tempo 4. LevelYukle
	/// multiplies zaman and zzaman by it.
	/// </summary>
	public static float hizcarpan;
	public static UILabel fps_label;
	public static UILabel missionok_label;
	public static UILabel aferinnewscore_label;
	public static UILabel aferinmaxscore_label;
	public static UILabel puan1;
	public static UILabel puan2;
	public static UILabel puan3;
	public static UILabel engbitti_label;
	public static UILabel GL_play_level;
	public static UILabel GL_play_high;
	public static UILabel GL_play_mission;
	public static UILabel GL_oyna_mission;
	public static UILabel GL_aferin_level;
	public static UILabel GL_gameover_level;
	public static UILabel Label_gorev;
	public static UILabel GLabel_play_missioncap;
	public static UILabel GLabel_play_play;
	public static UILabel GL_settings_cap;
	public static UILabel GL_settings_music;
	public static UILabel GL_settings_sound;
	public static UILabel GL_settings_graphic;
	public static UILabel GL_settings_sensor;
	public static UILabel GL_settings_low1;
	public static UILabel GL_settings_low2;
	public static UILabel GL_settings_high1;
	public static UILabel GL_settings_high2;
	public static UILabel GL_settings_language;
	public static UILabel GL_credits_cap;
	public static UILabel GL_credits_thankyou;
	public static UILabel GL_credits_yapan;
	public static UILabel GL_credits_kod;
	public static UILabel GL_credits_asset;
	public static UILabel GL_credits_thank;
	public static UILabel GLabel_pause_replay;
	public static UILabel GL_pause_level;
	public static UILabel GL_pause_high;
	public static UILabel GL_pause_mission;
	public static UILabel GL_pause_missionbas;
	public static UILabel GLabel_pause_resume;
	public static UILabel GLabel_pause_main;
	public static UILabel GLabel_loading;
	public static UILabel GLabel_puanbas;
	public static UILabel GLabel_gover_replay;
	public static UILabel GLabel_gover_main;
	public static UILabel GLabel_gameover;
	public static UILabel GLabel_misfailed;
	public static UILabel GLabel_aferin_missionok;
	public static UILabel GLabel_aferin_highbas;
	public static UILabel GLabel_aferin_high;
	public static UILabel GLabel_aferin_newscorebas;
	public static UILabel GLabel_aferin_newscore;
	public static UILabel GLabel_aferin_main;
	public static UILabel GLabel_aferin_replay;
	public static UILabel GLabel_aferin_next;
	public static UILabel hpLabel1;
	public static UILabel hpLabel2;
	public static UILabel hpLabel3;
	public static UILabel hpLabel4;
	public static UILabel hpLabel5;
	public static UILabel hpLabel6;
	public static UILabel hpLabelrun;
	public static UILabel hpLabelvenom;
	public static UILabel hpLabelfly;
	public static UILabel hpLabelzoom;
	public static UILabel GLabel_dragonshop;
	public static UILabel GLabel_youhave;
	public static UILabel GLabel_gne1;
	public static UILabel GLabel_gne2;
	public static UILabel GLabel_gne3;
	public static UILabel GLabel_50gm;
	public static UILabel GLabel_200gm;
	public static UILabel GLabel_500gm;
	public static UIPopupList uipoplist_play_tempo;
	public static UIPopupList uipoplist_pause_cam;
	public static GameObject aferin_yildiz1_sprite;
	public static GameObject aferin_yildiz2_sprite;
	public static GameObject aferin_yildiz3_sprite;
	public static GameObject aferin_mainbt;
	public static GameObject aferin_nextbt;
	public static GameObject aferin_replaybt;
	public static GameObject sprite_howtoplay;
	public static GameObject sprite_nisan;
	public static UILabel[] caplev;
	/// <summary>
	/// State code. LevelOk sets it to 7 and OyunBitti sets it to 8, and both raise re_b at the same
	/// time.
	/// </summary>
	public static int m;
	public static int m4a;
	public static int m5a;
	public static int m5b;
	public static int m7a;
	public static int m8a;
	public static int m9a;
	public static float m5_t;
	public static uint m5_reg;
	public static bool re_b;
	public static bool re2_b;
	public static bool m9_b;
	public static bool levelok_rekor_b;
	public static bool istatistiknokta_b;
	public static bool gecis_bloke_b;
	public static int levelok_m;
	public static int levelok_star;
	public static float levelok_c;
	public static bool ilk_frame_b;
	public static bool pause_set_b;
	public static UISprite sprite_dil;
	public static UISprite sprite_select_msg1;
	public static UISprite sprite_select_msg2;
	public static UISprite sprite_select_msg3;
	public static UISprite sprite_select_msg4;
	public static UISprite sprite_select_msg5;
	public static UISprite sprite_select_msg6;
	public static UIScrollView scrollView;
	/// <summary>
	/// Ground spots (x, z) already given to creatures this level. PosRandom checks new spots
	/// against it, and LevelYukle clears it before spawning.
	/// </summary>
	public static List<Vector2> l_yer;
	public static uint cates;
	public static GameObject my_admob_go;
	public static GameObject joy_go;
	public static int gecis_m;
	public static int gecis_showed_c;
	public static int gecis_ilk_m;
	public static int video_finished_c;
	public static float gecis_timer_c;
	public static float total_timer_c;
	public static float total_timer2_c;
	/// <summary>
	/// Terrain limits set in Baslat from YARICAP. With 750, THLIM is 525 and THLIMB is 577; TerH
	/// and TerHLimitsiz clamp x and z to plus or minus THLIM.
	/// </summary>
	public static int THLIM;
	public static int THLIMB;
	/// <summary>
	/// Spawn extent, THLIM minus 20, which gives 505. PosRandom keeps creatures 140 inside it, so
	/// spawn x and z fall from -365 to 364.
	/// </summary>
	public static int TH;
	/// <summary>
	/// Vertical offset. The chosen terrain is moved to y = -TX, and every height sample starts from
	/// that y. Baslat sets it to 0.
	/// </summary>
	public static int TX;
	public static int kus_max_y;
	public static int kus_min_y;
	public static int XZLIM;
	public static int YARICAP;
	public static int atli_m;
	public static int ok_i;
	public static int ok_d;
	public static int atli_mb;
	public static float clbr_y;
	public static Vector3 sonyonsphere;
	public static Vector3 tokpos;
	public static Quaternion tokrot;
	public static GameObject[] ok;
	public static GameObject quiver;
	public static GameObject go_zehir;
	public static GameObject go_joy;
	public static GameObject go_zehir2;
	public static bool ok_b;
	public static bool fps_b;
	public static bool vuruspence_b;
	public static bool zehirdevrede_b;
	public static bool aaaa_donuyor_b;
	public static bool ates_kacismasi_b;
	public static bool as_zehirat_paused_b;
	public static float joy_x;
	public static float joy_y;
	public static float ates_kacismasi_c;
	public static int select_m;
	public static int select_i;
	public static int select_gold;
	public static int set_rate;
	public static ParticleSystem pss;
	public static ParticleSystem pss2;
	public static ParticleSystem pssb;
	public static ParticleSystem pssb2;
	public static ParticleSystem pssc;
	public static ParticleSystem pssc2;
	public static ParticleSystem bloodEff_ps;
	public static bool saldiri_var_b;
	public static bool darbe_direk_b;
	public static bool darbe_sag_b;
	public static bool darbe_sol_b;
	public static bool zebra_var;
	public static float darbe_c;
	public static float darbe_t;
	public static GameObject saldiran_go;
	public static Vector3 darbe_kuvvet;
	public static UISprite sprite_en_01;
	public static UISprite sprite_en_02;
	public static UISprite sprite_en_03;
	public static UISprite sprite_en_04;
	public static UISprite sprite_en_05;
	public static UISprite sprite_en_06;
	public static UISprite sprite_en_07;
	public static UISprite sprite_en_08;
	public static UISprite sprite_en_09;
	public static UISprite sprite_en_10;
	public static UISprite sprite_en_aaaa;
	public static UISprite cesaret_01;
	public static UISprite cesaret_02;
	public static UISprite cesaret_03;
	public static UISprite cesaret_04;
	public static UISprite cesaret_05;
	public static UISprite cesaret_06;
	public static UISprite cesaret_07;
	public static UISprite cesaret_08;
	public static UISprite cesaret_09;
	public static UISprite cesaret_10;
	public static UISprite kizginlik_01;
	public static UISprite kizginlik_02;
	public static UISprite kizginlik_03;
	public static UISprite kizginlik_04;
	public static UISprite kizginlik_05;
	public static UISprite kizginlik_06;
	public static UISprite kizginlik_07;
	public static UISprite kizginlik_08;
	public static UISprite kizginlik_09;
	public static UISprite kizginlik_10;
	public static UISprite kizginlik_aaaa;
	public static UISprite sprite_en_11;
	public static UISprite sprite_en_12;
	public static UISprite sprite_en_13;
	public static UISprite sprite_en_14;
	public static UISprite sprite_en_15;
	public static UISprite sprite_en_16;
	public static UISprite sprite_en_17;
	public static UISprite sprite_en_18;
	public static UISprite sprite_en_19;
	public static UISprite sprite_en_20;
	public static UISprite cesaret_11;
	public static UISprite cesaret_12;
	public static UISprite cesaret_13;
	public static UISprite cesaret_14;
	public static UISprite cesaret_15;
	public static UISprite cesaret_16;
	public static UISprite cesaret_17;
	public static UISprite cesaret_18;
	public static UISprite cesaret_19;
	public static UISprite cesaret_20;
	public static UISprite kizginlik_11;
	public static UISprite kizginlik_12;
	public static UISprite kizginlik_13;
	public static UISprite kizginlik_14;
	public static UISprite kizginlik_15;
	public static UISprite kizginlik_16;
	public static UISprite kizginlik_17;
	public static UISprite kizginlik_18;
	public static UISprite kizginlik_19;
	public static UISprite kizginlik_20;
	public static bool acildi_b;
	public static bool acildi2_b;
	public static bool rate_b;
	public static float unads_c;
	/// <summary>
	/// Holds the ten entries made in Baslat. Oyna sets the tur of each entry to -1 at level start.
	/// </summary>
	public static List<radarnesne> rn;
	public static Texture[] radar_texs;
	public static Texture[] mygames_texs;
	public static string[] mygames_labels;
	public static string[] mygames_adres;
	public static int rek_toplam;
	public static int rek1_no;
	public static int rek2_no;
	public static int rek3_no;
	public static int rek4_no;
	public static int rek5_no;
	public static int rek6_no;
	public static int rek7_no;
	/// <summary>
	/// Per-ad counters, one for each entry in mygames_labels. Rand1 prefers an index with a lower
	/// count.
	/// </summary>
	public static int[] tiklar;
	public static float LIM_SALDIRI_MES;
	
	//bu fonksiyon oyunun basına 1 seferlik bi yerde çağırılacak
	public static void Baslat()
	{
		// These limits are set on every call, before the one-time guard, so a repeated Baslat call
		// sets them again.
		YARICAP = 750;
		float r = Ana.YARICAP;
		kus_max_y = 10;
		kus_min_y = 1;
		
		// With r = 750, THLIM is 750 × 0.7 = 525, and THLIMB is 750 × 0.77 = 577.5, truncated to
		// 577.
		THLIM = (int)(r*0.7f);
		THLIMB=(int)(r*0.77f);
		
		TH = THLIM-20;
		TX = 0;
		su_y = -75f;
		LIM_SALDIRI_MES=7.0f;
		
		// This block runs once per app run. GameObject.Find only sees active objects and returns
		// null for anything else, so each named object must be active here, or the GetComponent
		// call on the null result throws.
		if(basladi==false)
		{
			acildi_b=true;  //ANA.cs
			acildi2_b=true; //ANA.cs
			
			// The three lists below must keep the same order of entries, 0 to 83, because labels
			// read them by index.
			dil_l=new List<List<string>>();
			
			List<string> en_l = new List<string>();
			List<string> tr_l = new List<string>();
			List<string> de_l = new List<string>();
			
			//ENGLISH
			en_l.Add("LEVEL");			// 0= LEVEL
			en_l.Add("High Score");		// 1 = High Score
			en_l.Add("Mission");		// 2 = Mission
			en_l.Add("Hunt");			// 3 = Hunt
			en_l.Add("animals");		// 4 = animals
			en_l.Add("owls");			// 5 = owls
			en_l.Add("eagles");			// 6 = eagles
			en_l.Add("crows");			// 7 = crows
			en_l.Add("ducks");			// 8 = ducks
			en_l.Add("pigeons");		// 9 = pigeons
			
			en_l.Add("Slower tempo");	// 10 = Slower tempo
			en_l.Add("Slow tempo");		// 11 = Slow tempo
			en_l.Add("Normal tempo");	// 12 = Normal tempo
			en_l.Add("Fast tempo");		// 13 = Fast tempo
			en_l.Add("Faster tempo");	// 14 = Faster tempo
			
			en_l.Add("PLAY");			// 15 = PLAY
			en_l.Add("Credits");		// 16 = Credits	
			en_l.Add("Thank you for playing this game.");		// 17 = thank you for playing this game.
			en_l.Add("Producer");		// 18 = producer
			en_l.Add("Coder");			// 19 = coder
			en_l.Add("Assets");			// 20 = assets
			en_l.Add("Thanks");			// 21 = thanks
			en_l.Add("Loading...");		// 22 = loading...
			
			en_l.Add("Options");		// 23 = Options
			en_l.Add("Ambiance");		// 24 = Ambiance
			en_l.Add("Sound");			// 25 = Sound
			en_l.Add("Graphic");		// 26 = Graphic
			en_l.Add("Sensor");			// 27 = Sensor
			en_l.Add("low");			// 28 = low
			en_l.Add("high");			// 29 = high
			
			en_l.Add("Main");			// 30 = Main
			en_l.Add("Replay");			// 31 = Replay
			en_l.Add("Resume");			// 32 = Resume
			en_l.Add("Camera A");		// 33 = Camera A
			en_l.Add("Camera B");		// 34 = Camera B
			en_l.Add("Wide");			// 35 = Wide
			en_l.Add("Side");			// 36 = Side
			
			en_l.Add("Energy over");	// 37 = Enerji Sıfır
			en_l.Add("Time over");		// 38 = Zaman Bitti
			en_l.Add("Game over");		// 39 = Oyun Bitti
			en_l.Add("Mission failed");	// 40 = Görev Başarısız
			en_l.Add("Mission complete");// 41 = Görev Tamam
			en_l.Add("High Score");		// 42 = Yüksek Puan
			en_l.Add("New Score");		// 43 = Yeni Puan
			en_l.Add("Score");			// 44 = Puan
			
			en_l.Add("Run! Jump! Fly! Shoot!");// 45 = str_01
			en_l.Add("Gold not enough");// 46 = str_02
			en_l.Add("50 Gold money! Are you sure?");// 47 = str_03
			en_l.Add("200 Gold money! Are you sure?");// 48 = str_04
			en_l.Add("500 Gold money! Are you sure?");// 49 = str_05
			en_l.Add("Tiger Shop");	// 50 = Ejder Market
			en_l.Add("You have");		// 51 = Toplam Elmas
			
			en_l.Add("Crazy maneuvers");				// 52 lev_01_tr
			en_l.Add("Non-toxic region");				// 53 lev_02_tr
			en_l.Add("Hunting at sunset");				// 54 lev_03_tr
			en_l.Add("Crawling region");				// 55 lev_04_tr
			en_l.Add("Fast creatures");					// 56 lev_05_tr
			en_l.Add("Long range");						// 57 lev_06_tr
			en_l.Add("Swimming region");				// 58 lev_07_tr
			en_l.Add("Crazy flying");					// 59 lev_08_tr
			en_l.Add("Flat region");					// 60 lev_09_tr
			en_l.Add("Short days");						// 61 lev_10_tr
			en_l.Add("Mixed creatures");				// 62 lev_11_tr
			en_l.Add("Energetic region");				// 63 lev_12_tr
			en_l.Add("Giant spiders");					// 64 lev_13_tr
			en_l.Add("Dangerous region");				// 65 lev_14_tr
			en_l.Add("Big creatures");					// 66 lev_15_tr
			en_l.Add("Mortal region");					// 67 lev_16_tr
			en_l.Add("Small and red");					// 68 lev_17_tr
			en_l.Add("Spider valley");					// 69 lev_18_tr
			en_l.Add("Formidable enemies");				// 70 lev_19_tr
			
			en_l.Add("English");		// 71
			en_l.Add("Next");			// 72
			en_l.Add("Near");			// 73
			
			en_l.Add("3. Back");			// 74
			en_l.Add("5. Paw");			// 75
			en_l.Add("4. Attack");			// 76
			en_l.Add("2. Run");				// 77
			en_l.Add("1. Tilt for turn right or left.");		// 78
			en_l.Add("2. Tap to run.");									// 79
			en_l.Add("3. Tap to go back.");								// 80
			en_l.Add("4. Tap to attack.");								// 81
			en_l.Add("5. Tap to paw");									// 82
			en_l.Add("How to play? (only 5 steps)");		// 83
			
			//TURKCE
			tr_l.Add("BÖLÜM");				// 0		
			tr_l.Add("Yüksek Puan");		// 1
			tr_l.Add("Görev");				// 2
			tr_l.Add("indir");				// 3
			tr_l.Add("kuş");				// 4
			tr_l.Add("baykuş");				// 5
			tr_l.Add("kartal");				// 6 
			tr_l.Add("karga");				// 7
			tr_l.Add("ördek");				// 8
			tr_l.Add("güvercin");			// 9
			
			tr_l.Add("Çok yavaş tempo");	// 10
			tr_l.Add("Yavaş tempo");		// 11 = Slow tempo
			tr_l.Add("Normal tempo");		// 12 = Normal tempo
			tr_l.Add("Hızlı tempo");		// 13 = Fast tempo
			tr_l.Add("Çok hızlı tempo");	// 14 = Faster tempo	
			
			tr_l.Add("OYNA");				// 15 
			tr_l.Add("Yapanlar");			// 16 = Credits	
			tr_l.Add("Bu oyunu yüklediğin için teşekkürler.");		// 17 = thank you for playing this game.
			tr_l.Add("Yapımcı");			// 18 
			tr_l.Add("Kodlama");			// 19 
			tr_l.Add("Hazırlar");			// 20 
			tr_l.Add("Teşekkürler");		// 21 
			tr_l.Add("Yükleniyor…");			// 22 
			
			tr_l.Add("Ayarlar");			// 23 = Options
			tr_l.Add("Ambiyans");			// 24 
			tr_l.Add("Ses");				// 25 = Sound
			tr_l.Add("Grafik");				// 26 
			tr_l.Add("Sensör");				// 27 
			tr_l.Add("düşük");				// 28 = low
			tr_l.Add("yüksek");				// 29 = high
			
			tr_l.Add("Başa");				// 30 = Main
			tr_l.Add("Tekrar");				// 31
			tr_l.Add("Devam");				// 32 = Resume
			tr_l.Add("Normal");				// 33 = Camera A
			tr_l.Add("Öz");					// 34 = Camera B
			tr_l.Add("Geniş");  			// 35 = Wide
			tr_l.Add("Yan"); 				// 36 = Side
			
			tr_l.Add("Ateş yetersiz");			// 37
			tr_l.Add("Zaman bitti");		// 38
			tr_l.Add("Oyun bitti");			// 39
			tr_l.Add("Görev başarısız");	// 40
			tr_l.Add("Görev tamam");		// 41
			tr_l.Add("Yüksek Puan");		// 42
			tr_l.Add("Yeni Puan");			// 43
			tr_l.Add("Puan");				// 44
			
			tr_l.Add("Koş! Zıpla! Uç! Vur!");	//45
			tr_l.Add("Yetersiz Altın!");	// 46 
			tr_l.Add("50 Altına alınacak! Onaylıyor musun?");		// 47 
			tr_l.Add("200 Altına alınacak! Onaylıyor musun?");		// 48
			tr_l.Add("500 Altına alınacak! Onaylıyor musun?");		// 49
			tr_l.Add("Ejderha Pazarı");		// 50 
			tr_l.Add("Toplam Altının");		// 51
			
			tr_l.Add("Çılgın manevralar");				// 52 lev_01_tr
			tr_l.Add("Zehirsiz bölge");					// 53 lev_02_tr
			tr_l.Add("Gün batımında av");				// 54 lev_03_tr
			tr_l.Add("Sürünme bölgesi");				// 55 lev_04_tr
			tr_l.Add("Hızlı avlar");					// 56 lev_05_tr
			tr_l.Add("Uzun menzil");					// 57 lev_06_tr
			tr_l.Add("Yüzme bölgesi");					// 58 lev_07_tr
			tr_l.Add("Uçuş çılgınlığı");				// 59 lev_08_tr
			tr_l.Add("Düz bölge");						// 60 lev_09_tr
			tr_l.Add("Kısa günler");					// 61 lev_10_tr
			tr_l.Add("Karma avlar");					// 62 lev_11_tr
			tr_l.Add("Enerjik bölge");					// 63 lev_12_tr
			tr_l.Add("Dev örümcekler");					// 64 lev_13_tr
			tr_l.Add("Baskın kırmızı");					// 65 lev_14_tr
			tr_l.Add("Büyük avlar");					// 66 lev_15_tr
			tr_l.Add("Ölümcül bölge");					// 67 lev_16_tr
			tr_l.Add("Küçük ve kırmızı");				// 68 lev_17_tr
			tr_l.Add("Örümcek çıkmazı");				// 69 lev_18_tr
			tr_l.Add("Zorlu düşmanlar");				// 70 lev_19_tr
	
			tr_l.Add("Türkçe");			// 71 TR
			tr_l.Add("Sıradaki");		// 72
			tr_l.Add("Yakın");			// 73
			
			tr_l.Add("3. Yürü / Asıl");					// 74 tuss_yuru/tuss_creep
			tr_l.Add("5. Ateş");				// 75 tuss_atess/tuss_zehir
			tr_l.Add("4. Zıpla ve uç");			// 76 tuss_zipla/tuss_jump
			tr_l.Add("2. Koş / İlerle");				// 77 tuss_kos/tuss_run
			tr_l.Add("1. Dönüş için cihazı sağa veya sola eğ");	//78 tt_01
			tr_l.Add("2. İlerlemek için");							//79 tt_02
			tr_l.Add("3. Geri çekilmek için");						//80 tt_03
			tr_l.Add("4. Vuruş yap ve ısır");						//81 tt_04
			tr_l.Add("5. Zehir yolla. Her vuruşta 1 altın kazan");	//82 tt_05
			tr_l.Add("Nasıl oynanır? (sadece 5 adımda)");	//83 tt_06	
			
			//GERMANY
			de_l.Add("LEVEL");				// 0		
			de_l.Add("High Score");			// 1
			de_l.Add("Mission");			// 2
			de_l.Add("Brennen");				// 3
			de_l.Add("Vögel");				// 4
			de_l.Add("Eulen");				// 5
			de_l.Add("Adler");				// 6 
			de_l.Add("Krähen");				// 7
			de_l.Add("Enten");				// 8
			de_l.Add("Pigeons");				// 9
			
			de_l.Add("Langsameres Tempo");	// 10
			de_l.Add("Langsamen Tempo");		// 11 = Slow tempo
			de_l.Add("Normale Tempo");		// 12 = Normal tempo
			de_l.Add("Schnelle Tempo");		// 13 = Fast tempo
			de_l.Add("Schnelleres Tempo");	// 14 = Faster tempo	
			
			de_l.Add("SPIELEN");				// 15 
			de_l.Add("Credits");				// 16 = Credits	
			de_l.Add("Vielen Dank für dieses Spiel zu spielen.");	// 17 = thank you for playing this game.
			de_l.Add("Produzent");		// 18 
			de_l.Add("Coder");			// 19 
			de_l.Add("Assets");			// 20 
			de_l.Add("Dank");			// 21 
			de_l.Add("Laden…");		// 22 
			
			de_l.Add("Optionen");				// 23 = Options
			de_l.Add("Ambience");				// 24 
			de_l.Add("Ton");					// 25 = Sound
			de_l.Add("Grafik");				// 26 
			de_l.Add("Sensor");				// 27 
			de_l.Add("niedrig");					// 28 = low
			de_l.Add("hoch");				// 29 = high
			
			de_l.Add("Haupt");					// 30 = Main
			de_l.Add("Neustart");				// 31
			de_l.Add("Weiter");					// 32 = Resume
			de_l.Add("Normal");				// 33 = Camera A
			de_l.Add("Selbst");					// 34 = Camera B
			de_l.Add("Weit");  				// 35 = Wide
			de_l.Add("Seite"); 					// 36 = Side
			
			de_l.Add("Feuer Grenzen");		// 37
			de_l.Add("Zeit über");			// 38
			de_l.Add("Spiel ist aus");		// 39
			de_l.Add("Mission gescheitert");	// 40
			de_l.Add("Mission erfüllt");		// 41
			de_l.Add("High Score");			// 42
			de_l.Add("Neue Punkte");			// 43
			de_l.Add("Punkte");				// 44
			
			de_l.Add("Laufen! Springen! Shoot!");	//45
			de_l.Add("Gold nicht genug");	// 46
			de_l.Add("! 50 Gold-Geld Sind Sie sicher?");		// 47
			de_l.Add("! 200 Gold-Geld Sind Sie sicher?");		// 48
			de_l.Add("! 500 Gold-Geld Sind Sie sicher?");		// 49
			de_l.Add("Dragon Shop");			// 50 
			de_l.Add("Man muss");			// 51
			
			de_l.Add("Verrückte manöver");				// 52 lev_01_tr
			de_l.Add("Nicht-toxische region");				// 53 lev_02_tr
			de_l.Add("Jagd bei sonnenuntergang");				// 54 lev_03_tr
			de_l.Add("Kriechen region");				// 55 lev_04_tr
			de_l.Add("Schnelle kreaturen");					// 56 lev_05_tr
			de_l.Add("Langstrecken");						// 57 lev_06_tr
			de_l.Add("Schwimmen region");				// 58 lev_07_tr
			de_l.Add("Verrückte flug");					// 59 lev_08_tr
			de_l.Add("Wohnung region");						// 60 lev_09_tr
			de_l.Add("Kurze tage");						// 61 lev_10_tr
			de_l.Add("Gemischt kreaturen");				// 62 lev_11_tr
			de_l.Add("Energetische region");				// 63 lev_12_tr
			de_l.Add("Riesenspinnen");					// 64 lev_13_tr
			de_l.Add("Gefährlich region");					// 65 lev_14_tr
			de_l.Add("Big kreaturen");					// 66 lev_15_tr
			de_l.Add("Sterblich region");					// 67 lev_16_tr
			de_l.Add("Klein und rot");					// 68 lev_17_tr
			de_l.Add("Spinne Tal");					// 69 lev_18_tr
			de_l.Add("Formidable gegner");				// 70 lev_19_tr
			de_l.Add("Deutsch");			// 71
			de_l.Add("Nächste");			// 72
			de_l.Add("Schließen");			// 73
			
			de_l.Add("3. Laufen / Dauer");					// 74
			de_l.Add("5. schießen");			// 75
			de_l.Add("4. Springen");			// 76
			de_l.Add("2. Run / gehen"); 				// 77
			de_l.Add("1. Tilt für rechts oder links."); //78
			de_l.Add("2. Tippen für Geschwindigkeit.");		//79				
			de_l.Add("3. Tippen für Spaziergang.");		//80	
			de_l.Add("4. Tippen für Fliegen und springen.");		//81	
			de_l.Add("5. Tippen für schießen. 1 Gold pro Treffer");		//82	
			de_l.Add("Wie wird gespielt? (nur 5 Stufen)");		//83	
			
			//DILLERI ATMA
			dil_l.Add(en_l);
			dil_l.Add(tr_l);
			dil_l.Add(de_l);
			
			// The component is fetched by its type name as a string and cast with as, which gives
			// null instead of throwing if the type doesn't match.
			play_cam=GameObject.Find("MainCamera").GetComponent("Camera") as Camera;
			uicam = GameObject.Find("CameraMenu").GetComponent("UICamera") as UICamera;
		
			zems_ana = GameObject.Find("aaa").GetComponent("zems") as zems;
			
			aaaa = GameObject.Find("aaaa");
			
			aaaaBas = GameObject.Find("aaaaBas");
			
			viper=GameObject.Find("GIANT_VIPER1");
			
			yilannokta=GameObject.Find("yilannokta");
			
			sharknokta=GameObject.Find("sharknokta");
			
			shark=GameObject.Find("Shark");
			
			sherknokta=GameObject.Find("sherknokta");
			
			sherk=GameObject.Find("Sherk");
			
			go_zehir=GameObject.Find("czehir1");
			
			uiroot = GameObject.Find("UI Root");
			
			avparent = GameObject.Find("avparent");
			
			panel_play=GameObject.Find("Panel_play");
			panel_ctrl=GameObject.Find("Panel_ctrl");
			panel_pause=GameObject.Find("Panel_pause");
			panel_bg=GameObject.Find("Panel_bg");
			panel_levels=GameObject.Find("Panel_levels");
			panel_oyna=GameObject.Find("Panel_oyna");
			panel_oyunbitti=GameObject.Find("Panel_oyunbitti");
			panel_aferin=GameObject.Find("Panel_aferin");
			panel_msg=GameObject.Find("Panel_msg");
			panel_puananim=GameObject.Find("Panel_puananim");
			panel_credits=GameObject.Find("Panel_credits");
			panel_settings=GameObject.Find("Panel_settings");
			enbitti_sprite=GameObject.Find("Sprite_enbitti");
			sprite_howtoplay=GameObject.Find("Sprite_howtoplay");
			
			panel_loading=GameObject.Find("Panel_loading");
			panel_select=GameObject.Find("Panel_select");

			GL_play_level=GameObject.Find("GLabel_play_level").GetComponent<UILabel>();
			GL_play_high=GameObject.Find("GLabel_play_high").GetComponent<UILabel>();
			GL_play_mission=GameObject.Find("GLabel_play_mission").GetComponent<UILabel>();
			GL_oyna_mission=GameObject.Find("GLabel_oyna_mission").GetComponent<UILabel>();
			GL_aferin_level=GameObject.Find("GLabel_aferin_level").GetComponent<UILabel>();
			GL_gameover_level=GameObject.Find("GLabel_gameover_level").GetComponent<UILabel>();
			Label_gorev=GameObject.Find("Label_gorev").GetComponent<UILabel>();
			GLabel_play_missioncap=GameObject.Find("GLabel_play_missioncap").GetComponent<UILabel>();
			GLabel_play_play=GameObject.Find("GLabel_play_play").GetComponent<UILabel>();
			GL_settings_cap=GameObject.Find("GL_settings_cap").GetComponent<UILabel>();
			GL_settings_music=GameObject.Find("GL_settings_music").GetComponent<UILabel>();
			GL_settings_sound=GameObject.Find("GL_settings_sound").GetComponent<UILabel>();
			GL_settings_graphic=GameObject.Find("GL_settings_graphic").GetComponent<UILabel>();
			GL_settings_sensor=GameObject.Find("GL_settings_sensor").GetComponent<UILabel>();
			GL_settings_low1=GameObject.Find("GL_settings_low1").GetComponent<UILabel>();
			GL_settings_low2=GameObject.Find("GL_settings_low2").GetComponent<UILabel>();
			GL_settings_high1=GameObject.Find("GL_settings_high1").GetComponent<UILabel>();
			GL_settings_high2=GameObject.Find("GL_settings_high2").GetComponent<UILabel>();
			
			GL_settings_language = GameObject.Find("GL_settings_language").GetComponent<UILabel>();
			
			GL_credits_cap=GameObject.Find("GL_credits_cap").GetComponent<UILabel>();
			GL_credits_thankyou=GameObject.Find("GL_credits_thankyou").GetComponent<UILabel>();
			GL_credits_yapan=GameObject.Find("GL_credits_yapan").GetComponent<UILabel>();
			GL_credits_kod=GameObject.Find("GL_credits_kod").GetComponent<UILabel>();
			GL_credits_asset=GameObject.Find("GL_credits_asset").GetComponent<UILabel>();
			GL_credits_thank=GameObject.Find("GL_credits_thank").GetComponent<UILabel>();

			GL_pause_level=GameObject.Find("GLabel_pause_level").GetComponent<UILabel>();
			GL_pause_high=GameObject.Find("GLabel_pause_high").GetComponent<UILabel>();
			GL_pause_mission=GameObject.Find("GLabel_pause_mission").GetComponent<UILabel>();
			GLabel_pause_replay=GameObject.Find("GLabel_pause_replay").GetComponent<UILabel>();
			GL_pause_missionbas=GameObject.Find("GLabel_pause_missionbas").GetComponent<UILabel>();
			GLabel_pause_resume=GameObject.Find("GLabel_pause_resume").GetComponent<UILabel>();
			GLabel_pause_main=GameObject.Find("GLabel_pause_main").GetComponent<UILabel>();
			GLabel_loading=GameObject.Find("GLabel_loading").GetComponent<UILabel>();
			GLabel_puanbas=GameObject.Find("GLabel_puanbas").GetComponent<UILabel>();
			
			GLabel_gover_replay=GameObject.Find("GLabel_gover_replay").GetComponent<UILabel>();
			GLabel_gover_main=GameObject.Find("GLabel_gover_main").GetComponent<UILabel>();
			GLabel_gameover=GameObject.Find("GLabel_gameover").GetComponent<UILabel>();
			GLabel_misfailed=GameObject.Find("GLabel_misfailed").GetComponent<UILabel>();
			GLabel_aferin_missionok=GameObject.Find("GLabel_aferin_missionok").GetComponent<UILabel>();
			GLabel_aferin_highbas=GameObject.Find("GLabel_aferin_highbas").GetComponent<UILabel>();
			GLabel_aferin_high=GameObject.Find("GLabel_aferin_high").GetComponent<UILabel>();
			GLabel_aferin_newscorebas=GameObject.Find("GLabel_aferin_newscorebas").GetComponent<UILabel>();
			GLabel_aferin_newscore=GameObject.Find("GLabel_aferin_newscore").GetComponent<UILabel>();
			GLabel_aferin_main=GameObject.Find("GLabel_aferin_main").GetComponent<UILabel>();
			GLabel_aferin_replay=GameObject.Find("GLabel_aferin_replay").GetComponent<UILabel>();
			GLabel_aferin_next=GameObject.Find("GLabel_aferin_next").GetComponent<UILabel>();
			aferin_yildiz1_sprite=GameObject.Find("aferin_yildiz1_sprite");
			aferin_yildiz2_sprite=GameObject.Find("aferin_yildiz2_sprite");
			aferin_yildiz3_sprite=GameObject.Find("aferin_yildiz3_sprite");
			aferin_mainbt=GameObject.Find("aferin_mainbt");
			aferin_replaybt=GameObject.Find("aferin_replaybt");
			aferin_nextbt=GameObject.Find("aferin_nextbt");

			GLabel_dragonshop=GameObject.Find("Label_dragonshop").GetComponent<UILabel>();
			GLabel_youhave=GameObject.Find("Label_youhave").GetComponent<UILabel>();
			GLabel_gne1=GameObject.Find("Label_gne1").GetComponent<UILabel>();
			GLabel_gne2=GameObject.Find("Label_gne2").GetComponent<UILabel>();
			GLabel_gne3=GameObject.Find("Label_gne3").GetComponent<UILabel>();
			GLabel_50gm=GameObject.Find("Label_50gm").GetComponent<UILabel>();
			GLabel_200gm=GameObject.Find("Label_200gm").GetComponent<UILabel>();
			GLabel_500gm=GameObject.Find("Label_500gm").GetComponent<UILabel>();
			
			Slider_music_sets=GameObject.Find("Slider_music_sets").GetComponent<UISlider>();
			Slider_sound_sets=GameObject.Find("Slider_sound_sets").GetComponent<UISlider>();
			
			Slider_sensor_sets=GameObject.Find("Slider_sensor_sets").GetComponent<UISlider>();
			Slider_grafik_sets=GameObject.Find("Slider_grafik_sets").GetComponent<UISlider>();
			Slider_music2_sets=GameObject.Find("Slider_music2_sets").GetComponent<UISlider>();
			Slider_sound2_sets=GameObject.Find("Slider_sound2_sets").GetComponent<UISlider>();

			hpLabel1=GameObject.Find("hpLabel1").GetComponent<UILabel>();
			hpLabel2=GameObject.Find("hpLabel2").GetComponent<UILabel>();
			hpLabel3=GameObject.Find("hpLabel3").GetComponent<UILabel>();
			hpLabel4=GameObject.Find("hpLabel4").GetComponent<UILabel>();
			hpLabel5=GameObject.Find("hpLabel5").GetComponent<UILabel>();
			hpLabel6=GameObject.Find("hpLabel6").GetComponent<UILabel>();
			hpLabelrun=GameObject.Find("hpLabelrun").GetComponent<UILabel>();		hpLabelvenom=GameObject.Find("hpLabelvenom").GetComponent<UILabel>();
			hpLabelfly=GameObject.Find("hpLabelfly").GetComponent<UILabel>();		hpLabelzoom=GameObject.Find("hpLabelzoom").GetComponent<UILabel>();
			
			sprite_dil=GameObject.Find("Sprite_dil").GetComponent<UISprite>();
			sprite_select_msg1=GameObject.Find("Sprite_select_msg1").GetComponent<UISprite>();
			sprite_select_msg2=GameObject.Find("Sprite_select_msg2").GetComponent<UISprite>();
			sprite_select_msg3=GameObject.Find("Sprite_select_msg3").GetComponent<UISprite>();
			sprite_select_msg4=GameObject.Find("Sprite_select_msg4").GetComponent<UISprite>();
			sprite_select_msg5=GameObject.Find("Sprite_select_msg5").GetComponent<UISprite>();
			sprite_select_msg6=GameObject.Find("Sprite_select_msg6").GetComponent<UISprite>();

			levels_sc.LevellarBaslat();
			
			//BENIM OYUNLARIM (reklam panelleri)
			mygames_labels = new string[]{"Tiger Simulator","Game 1","Game 2","Game 3","Game 4","Game 5","Game 6"};
			mygames_adres = new string[]{"com.Cybevex.DragonSimulator","com.example.game1","com.example.game2","com.example.game3","com.example.game4","com.example.game5","com.example.game6"};
			rek_toplam = mygames_labels.Length;
			mygames_texs = new Texture[rek_toplam];
			tiklar = new int[rek_toplam];
			// Needs rek_toplam and tiklar set first, since Rand1 and Rand2 draw indices from 0 to
			// rek_toplam - 1.
			Rek123();
			
			//AUDIO ATAMALARI
			GameObject go; AudioSource[] ass;
			// Sources are taken by position in the GetComponents array, which follows their order
			// on the object. au_kaynak needs at least ten sources in this order, and reordering
			// them in the editor swaps which sound plays.
			go = GameObject.Find("au_kaynak");
			ass = go.GetComponents<AudioSource>();
			as_music=ass[0];
			as_click1=ass[1];
			as_aaaa1=ass[2];
			as_run=ass[3];
			as_hit=ass[4];
			as_jump=ass[5];
			as_whoosh=ass[6];
			as_puan1=ass[7];
			as_puan2=ass[8];
			as_zehirat=ass[9];
			
			// au_kaynak2 needs at least seven sources, in this order.
			go = GameObject.Find("au_kaynak2");
			ass = go.GetComponents<AudioSource>();
			as_aferin=ass[0];
			as_star1=ass[1];
			as_star2=ass[2];
			as_star3=ass[3];
			as_gameover=ass[4];
			as_hurt1=ass[5];
			as_hurt2=ass[6];
			
			
			//ADMOB GAMEOBJE ATAMALARI
			my_admob_go = GameObject.Find("go_admob");
			
			//PARTICLE SYSTEM ATAMALARI
			bloodEff_ps = GameObject.Find("HitEffect1Flashx").GetComponent("ParticleSystem") as ParticleSystem;
			
			//KARAKTER ENERJİ CESARET AYARLARI
			sprite_en_01=GameObject.Find("sprite_en_01").GetComponent<UISprite>();
			sprite_en_02=GameObject.Find("sprite_en_02").GetComponent<UISprite>();
			sprite_en_03=GameObject.Find("sprite_en_03").GetComponent<UISprite>();
			sprite_en_04=GameObject.Find("sprite_en_04").GetComponent<UISprite>();
			sprite_en_05=GameObject.Find("sprite_en_05").GetComponent<UISprite>();
			sprite_en_06=GameObject.Find("sprite_en_06").GetComponent<UISprite>();
			sprite_en_07=GameObject.Find("sprite_en_07").GetComponent<UISprite>();
			sprite_en_08=GameObject.Find("sprite_en_08").GetComponent<UISprite>();
			sprite_en_09=GameObject.Find("sprite_en_09").GetComponent<UISprite>();
			sprite_en_10=GameObject.Find("sprite_en_10").GetComponent<UISprite>();
			sprite_en_aaaa=GameObject.Find("sprite_en_aaaa").GetComponent<UISprite>();
			
			kizginlik_01=GameObject.Find("kizginlik_01").GetComponent<UISprite>();
			kizginlik_02=GameObject.Find("kizginlik_02").GetComponent<UISprite>();
			kizginlik_03=GameObject.Find("kizginlik_03").GetComponent<UISprite>();
			kizginlik_04=GameObject.Find("kizginlik_04").GetComponent<UISprite>();
			kizginlik_05=GameObject.Find("kizginlik_05").GetComponent<UISprite>();
			kizginlik_06=GameObject.Find("kizginlik_06").GetComponent<UISprite>();
			kizginlik_07=GameObject.Find("kizginlik_07").GetComponent<UISprite>();
			kizginlik_08=GameObject.Find("kizginlik_08").GetComponent<UISprite>();
			kizginlik_09=GameObject.Find("kizginlik_09").GetComponent<UISprite>();
			kizginlik_10=GameObject.Find("kizginlik_10").GetComponent<UISprite>();
			
			cesaret_01=GameObject.Find("cesaret_01").GetComponent<UISprite>();
			cesaret_02=GameObject.Find("cesaret_02").GetComponent<UISprite>();
			cesaret_03=GameObject.Find("cesaret_03").GetComponent<UISprite>();
			cesaret_04=GameObject.Find("cesaret_04").GetComponent<UISprite>();
			cesaret_05=GameObject.Find("cesaret_05").GetComponent<UISprite>();
			cesaret_06=GameObject.Find("cesaret_06").GetComponent<UISprite>();
			cesaret_07=GameObject.Find("cesaret_07").GetComponent<UISprite>();
			cesaret_08=GameObject.Find("cesaret_08").GetComponent<UISprite>();
			cesaret_09=GameObject.Find("cesaret_09").GetComponent<UISprite>();
			cesaret_10=GameObject.Find("cesaret_10").GetComponent<UISprite>();
			
				sprite_en_11=GameObject.Find("sprite_en_11").GetComponent<UISprite>();
				sprite_en_12=GameObject.Find("sprite_en_12").GetComponent<UISprite>();
				sprite_en_13=GameObject.Find("sprite_en_13").GetComponent<UISprite>();
				sprite_en_14=GameObject.Find("sprite_en_14").GetComponent<UISprite>();
				sprite_en_15=GameObject.Find("sprite_en_15").GetComponent<UISprite>();
				sprite_en_16=GameObject.Find("sprite_en_16").GetComponent<UISprite>();
				sprite_en_17=GameObject.Find("sprite_en_17").GetComponent<UISprite>();
				sprite_en_18=GameObject.Find("sprite_en_18").GetComponent<UISprite>();
				sprite_en_19=GameObject.Find("sprite_en_19").GetComponent<UISprite>();
				sprite_en_20=GameObject.Find("sprite_en_20").GetComponent<UISprite>();
				
				kizginlik_11=GameObject.Find("kizginlik_11").GetComponent<UISprite>();
				kizginlik_12=GameObject.Find("kizginlik_12").GetComponent<UISprite>();
				kizginlik_13=GameObject.Find("kizginlik_13").GetComponent<UISprite>();
				kizginlik_14=GameObject.Find("kizginlik_14").GetComponent<UISprite>();
				kizginlik_15=GameObject.Find("kizginlik_15").GetComponent<UISprite>();
				kizginlik_16=GameObject.Find("kizginlik_16").GetComponent<UISprite>();
				kizginlik_17=GameObject.Find("kizginlik_17").GetComponent<UISprite>();
				kizginlik_18=GameObject.Find("kizginlik_18").GetComponent<UISprite>();
				kizginlik_19=GameObject.Find("kizginlik_19").GetComponent<UISprite>();
				kizginlik_20=GameObject.Find("kizginlik_20").GetComponent<UISprite>();
				
				cesaret_11=GameObject.Find("cesaret_11").GetComponent<UISprite>();
				cesaret_12=GameObject.Find("cesaret_12").GetComponent<UISprite>();
				cesaret_13=GameObject.Find("cesaret_13").GetComponent<UISprite>();
				cesaret_14=GameObject.Find("cesaret_14").GetComponent<UISprite>();
				cesaret_15=GameObject.Find("cesaret_15").GetComponent<UISprite>();
				cesaret_16=GameObject.Find("cesaret_16").GetComponent<UISprite>();
				cesaret_17=GameObject.Find("cesaret_17").GetComponent<UISprite>();
				cesaret_18=GameObject.Find("cesaret_18").GetComponent<UISprite>();
				cesaret_19=GameObject.Find("cesaret_19").GetComponent<UISprite>();
				cesaret_20=GameObject.Find("cesaret_20").GetComponent<UISprite>();
				
				// Exactly ten entries, matching the fixed ten-step loop at the end of Oyna.
				rn = new List<radarnesne>();
				
				for(int i=0;i<10;i++){
					rn.Add(new radarnesne());
				}
		}
		
		// Set outside the guard, so it stays true for the rest of the run once the first call
		// finishes.
		basladi = true;
		
		// A new list on every call, so Baslat must run before Oyna for PosRandom to have a list to
		// check.
		l_yer=new List<Vector2>();
	}
	
	public static void Oyna()
	{
		// Maps tempo 0 to 4 to speeds and hizcarpan. hizcarpan must be set here, before LevelYukle
		// multiplies the level's times by it; for example, tempo 3 gives 0.8, so a 120-second
		// level gets 96. A set_tempo outside 0 to 4 keeps the previous values.
		switch(set_tempo)
		{
		case 0:speedrun=5f;speed=0.01f;hizcarpan=1.1f;break;	
		case 1:speedrun=7f;speed=0.01f;hizcarpan=1.0f;break;	
		case 2:speedrun=9f;speed=0.0005f;hizcarpan=0.9f;break;	
		case 3:speedrun=12f;speed=0.01f;hizcarpan=0.8f;break;	
		case 4:speedrun=15f;speed=0.01f;hizcarpan=0.7f;break;
		}
		
		// Clears every control flag, so a new run starts with no control active.
		ctrl_run_b = false;
		ctrl_zehir_b = false;
		ctrl_uc_b = false;
		ctr_zoom_b=false;
		ctrl_fps_b = false;
		ctrl_attack_b=false;
		ctrl_paw_b=false;
		ctrl_jump_b=false;
		ctrl_walk_b=false;
		ctrl_creep_b=false;

		ctrl_jump_b=false;
		ctrl_zipla_b=false;
		// Clears the counters that PuanAnim, LevelOk and OyunBitti also set, so the new run starts
		// from zero.
		m5b=0;
		m5_t=0;
		m5_reg=0;
		m5a=0;
		m4a=0;
		m7a=0;
		m8a=0;

		// Every pool is sent Exp before LevelYukle sends Imp to the objects this level uses, so no
		// creature from an earlier level stays in play.
		NesneReset();
		
		man_zorluk=0.5f;
		
		// Must come before placing the player, since it sets secili_arazi and the terrain that
		// YukseklikleKonumdan samples.
		LevelYukle(lev_i);
		
		aaaa.SendMessage("Imp");
		
		// Random.Range with int bounds leaves out the upper bound, so rdd runs from 0 to 9, each
		// with chance 1/10. Hours 13 and 15 each appear twice, so each gets 2/10.
		int rdd = UnityEngine.Random.Range(0,10);
		switch(rdd)
		{
		case 0:TOD_Sky.Instance.Cycle.Hour = 9.0f;break;
		case 1:TOD_Sky.Instance.Cycle.Hour = 16.0f;break;
		case 2:TOD_Sky.Instance.Cycle.Hour = 15.0f;break;
		case 3:TOD_Sky.Instance.Cycle.Hour = 20.0f;break;
		case 4:TOD_Sky.Instance.Cycle.Hour = 12.0f;break;
		case 5:TOD_Sky.Instance.Cycle.Hour = 13.0f;break;
		case 6:TOD_Sky.Instance.Cycle.Hour = 10.0f;break;
		case 7:TOD_Sky.Instance.Cycle.Hour = 13.0f;break;
		case 8:TOD_Sky.Instance.Cycle.Hour = 11.0f;break;
		case 9:TOD_Sky.Instance.Cycle.Hour = 15.0f;break;
		}
		

		Vector2 sp;
		
		// The chained draws give these chances: (0,0) 20%; (50,-150) 0.8 × 0.25 = 20% plus 0.6 ×
		// 0.33 ≈ 19.8%, about 40% in total; (0,144) 0.402 × 0.5 ≈ 20.1%; and (0,80) the remaining
		// ≈ 20.1%.
		if(Ana.Sans(0.2f))		{sp=new Vector2(0,0);}
		else if(Ana.Sans(0.25f))		{sp=new Vector2(50,-150);}
		else if(Ana.Sans(0.33f))		{sp=new Vector2(50,-150);}
		else if(Ana.Sans(0.50f))		{sp=new Vector2(0,144);}
		else		{sp=new Vector2(0,80);}
		
		// Puts the player on the terrain surface at the chosen x and z, then lifts it 0.3 so it
		// starts just above the ground.
		aaaa.transform.position = YukseklikleKonumdan(sp);
		aaaa.transform.position = new Vector3(aaaa.transform.position.x,aaaa.transform.position.y + 0.3f,aaaa.transform.position.z);
		
		// The camera goes 25 units behind and 7 units above the player in the player's own frame,
		// turned to the player's yaw with no pitch or roll.
		play_cam.transform.position = aaaa.transform.position + aaaa.transform.TransformDirection((Vector3.back*25)+(Vector3.up*7));
		play_cam.transform.rotation = Quaternion.Euler(0,aaaa.transform.rotation.eulerAngles.y,0);
		
		// Clears any motion left from an earlier run after the player is moved into place.
		aaaa.GetComponent<Rigidbody>().velocity = Vector3.zero;
		aaaa.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

		zehir_isabet_b = false;
		zehir_isabet_c=0;
		puan=0;
		
		puan1_b=false;
		puan2_b=false;
		puan3_b=false;
		
		// Restores normal time after OyunBitti set timeScale to 0.
		Time.timeScale=1;
		
		ok_d=12;
		ok_i=0;
		m_aaaa=0;

		zehirdevrede_b=false;
		
		// Energy starts full. The bar shows 1 - enerji, so its slider goes to 0.
		enerji=1.0f;
		sprite_en_aaaa.GetComponent<UISlider>().value=1.0f-enerji;
		
		// Relies on rn holding the ten entries made in Baslat.
		for(byte o=0;o<10;o++){
			rn[o].tur=-1;
		}
	}
	
	
	/// <summary>
	/// Sends Exp to objects 0 to 9 of each of the sixteen pools that LevelYukle fills. Pools av17_a
	/// to av30_a are not touched here.
	/// </summary>
	private static void NesneReset()
	{
		for(uint i=0;i<10;i++)
		{
			av01_a[i].SendMessage("Exp");
			av02_a[i].SendMessage("Exp");
			av03_a[i].SendMessage("Exp");
			av04_a[i].SendMessage("Exp");
			av05_a[i].SendMessage("Exp");
			av06_a[i].SendMessage("Exp");
			av07_a[i].SendMessage("Exp");
			av08_a[i].SendMessage("Exp");
			av09_a[i].SendMessage("Exp");
			av10_a[i].SendMessage("Exp");
			av11_a[i].SendMessage("Exp");
			av12_a[i].SendMessage("Exp");
			av13_a[i].SendMessage("Exp");
			av14_a[i].SendMessage("Exp");
			av15_a[i].SendMessage("Exp");
			av16_a[i].SendMessage("Exp");
		}
	}
	
	/// <summary>
	/// Loads level no. It swaps in the level's terrain, copies the mission, times, venom count and
	/// distance values, then puts each listed creature into the next free object of its kind's
	/// pool. hizcarpan must be set first.
	/// </summary>
	private static void LevelYukle(uint no)
	{
		// Runs first, so the chosen terrain is the only one with a solid collider before anything
		// is placed on it.
		AraziResetveSec(levs[no].arazi, levs[no].zemin);
		secili_arazi = levs[no].arazi;
		t=GameObject.Find(secili_arazi).GetComponent("Terrain") as Terrain;
		
		gorev_m = (int)levs[no].gorev_m;
		gorev_h = (int)levs[no].gorev_h;
		gorev_c = 0;
		
		enerji=1.0f;
		
		zaman = (float)levs[no].zaman;

		// Example: zaman 100 at tempo 0 (factor 1.1) becomes 110, and at tempo 4 (factor 0.7)
		// becomes 70.
		zaman *= hizcarpan;
		
		zzaman = (float)levs[no].ucus;

		zzaman *= hizcarpan;
		
		zehir_sayisi = (int)levs[no].zehir;
		yakin_mesa = (float)levs[no].yakın_mes;
		kova_mesa = (float)levs[no].kovala_mes;
		uzak_mesa = (float)levs[no].uzak_mes;
		

		// Clears the previous level's spots, so PosRandom keeps apart only this level's creatures.
		l_yer.Clear();
		
		// One counter per kind, each pointing at the next unused object in that kind's pool. A
		// level must not list more creatures of one kind than that pool holds.
		uint kus_c = 0;
		uint bay_c = 0;
		uint kar_c = 0;
		uint krg_c = 0;
		uint ord_c = 0;
		uint guv_c = 0;
		uint avc_7 = 0;
		uint avc_8 = 0;
		uint avc_9 = 0;
		uint avc_10 = 0;
		uint avc_11 = 0;
		uint avc_12 = 0;
		uint avc_13 = 0;
		uint avc_14 = 0;
		uint avc_15 = 0;
		uint avc_16 = 0;
		
		uint i;
		for(i=0;i<levs[no].av_sayisi;i++)
		{
			// tur starts at 0, so tur + 1 gives cases 1 to 16, which map to av01_a to av16_a. Any
			// other tur places nothing.
			switch(((levs[no].avlar[i]).tur)+1)
			{
			case 1:
				av01_a[kus_c].transform.position=PosRandom();
				av01_a[kus_c].transform.localScale=levs[no].avlar[i].scale;
				// The Imp argument packs level and creature slot as no × 1000 + i; for example,
				// level 3, slot 7 gives 3007.
				av01_a[kus_c].SendMessage("Imp",no*1000+i);
				kus_c++;
			break;
			
			case 2:
				av02_a[bay_c].transform.position=PosRandom();
				av02_a[bay_c].transform.localScale=levs[no].avlar[i].scale;
				av02_a[bay_c].SendMessage("Imp",no*1000+i);
				bay_c++;
			break;
			
			case 3:
				av03_a[kar_c].transform.position=PosRandom();
				av03_a[kar_c].transform.localScale=levs[no].avlar[i].scale;
				av03_a[kar_c].SendMessage("Imp",no*1000+i);
				kar_c++;
			break;
			
			case 4:
				av04_a[krg_c].transform.position=PosRandom();
				av04_a[krg_c].transform.localScale=levs[no].avlar[i].scale;
				av04_a[krg_c].SendMessage("Imp",no*1000+i);
				krg_c++;
			break;
			
			case 5:
				av05_a[ord_c].transform.position=PosRandom();
				av05_a[ord_c].transform.localScale=levs[no].avlar[i].scale;
				av05_a[ord_c].SendMessage("Imp",no*1000+i);
				ord_c++;
			break;
			
			case 6:
				av06_a[guv_c].transform.position=PosRandom();
				av06_a[guv_c].transform.localScale=levs[no].avlar[i].scale;
				av06_a[guv_c].SendMessage("Imp",no*1000+i);
				guv_c++;
			break;
			
			case 7:
				av07_a[avc_7].transform.position=PosRandom();
				av07_a[avc_7].transform.localScale=levs[no].avlar[i].scale;
				av07_a[avc_7].SendMessage("Imp",no*1000+i);
				avc_7++;
			break;
			
			case 8:
				av08_a[avc_8].transform.position=PosRandom();
				av08_a[avc_8].transform.localScale=levs[no].avlar[i].scale;
				av08_a[avc_8].SendMessage("Imp",no*1000+i);
				avc_8++;
			break;
			
			case 9:
				av09_a[avc_9].transform.position=PosRandom();
				av09_a[avc_9].transform.localScale=levs[no].avlar[i].scale;
				av09_a[avc_9].SendMessage("Imp",no*1000+i);
				avc_9++;
			break;
			
			case 10:
				av10_a[avc_10].transform.position=PosRandom();
				av10_a[avc_10].transform.localScale=levs[no].avlar[i].scale;
				av10_a[avc_10].SendMessage("Imp",no*1000+i);
				avc_10++;
			break;
			
			case 11:
				av11_a[avc_11].transform.position=PosRandom();
				av11_a[avc_11].transform.localScale=levs[no].avlar[i].scale;
				av11_a[avc_11].SendMessage("Imp",no*1000+i);
				avc_11++;
			break;
			
			case 12:
				av12_a[avc_12].transform.position=PosRandom();
				av12_a[avc_12].transform.localScale=levs[no].avlar[i].scale;
				av12_a[avc_12].SendMessage("Imp",no*1000+i);
				avc_12++;
			break;
			
			case 13:
				av13_a[avc_13].transform.position=PosRandom();
				av13_a[avc_13].transform.localScale=levs[no].avlar[i].scale;
				av13_a[avc_13].SendMessage("Imp",no*1000+i);
				avc_13++;
			break;
			
			case 14:
				av14_a[avc_14].transform.position=PosRandom();
				av14_a[avc_14].transform.localScale=levs[no].avlar[i].scale;
				av14_a[avc_14].SendMessage("Imp",no*1000+i);
				avc_14++;
			break;
			
			case 15:
				av15_a[avc_15].transform.position=PosRandom();
				av15_a[avc_15].transform.localScale=levs[no].avlar[i].scale;
				av15_a[avc_15].SendMessage("Imp",no*1000+i);
				avc_15++;
			break;
			
			case 16:
				av16_a[avc_16].transform.position=PosRandom();
				av16_a[avc_16].transform.localScale=levs[no].avlar[i].scale;
				av16_a[avc_16].SendMessage("Imp",no*1000+i);
				avc_16++;
			break;
			}
		}
	}
	
	/// <summary>
	/// Makes every terrain a trigger and sends it Exp. It then sends Imp to the terrain named s,
	/// moves it to y = -TX and gives it a solid collider, so only that terrain blocks movement.
	/// </summary>
	private static void AraziResetveSec(string s, uint zem)
	{
		// The loop variable t is local and hides the static field t, which this loop doesn't
		// change.
		foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
		{
			t.GetComponent<Collider>().isTrigger = true;
			t.SendMessage("Exp");
		}
		Terrain r=GameObject.Find(s).GetComponent("Terrain") as Terrain;
		r.SendMessage("Imp");
		
		r.transform.position = new Vector3(r.transform.position.x,0-TX,r.transform.position.z);
		
		r.GetComponent<Collider>().isTrigger = false;
	}

	/// <summary>
	/// Returns the point on the current terrain at x = vv.x, z = vv.y. SampleHeight gives height
	/// above the terrain's base, so adding the base y of -TX gives world y. The call also refreshes
	/// the cached field t.
	/// </summary>
	private static Vector3 YukseklikleKonumdan(Vector2 vv)
	{
		t=GameObject.Find(secili_arazi).GetComponent("Terrain") as Terrain;
		
		float xx;
		
		Vector3 cc = new Vector3(vv.x,-(float)TX,vv.y);
		xx = cc.y + t.SampleHeight(cc);
		Vector3 dd = new Vector3(vv.x,xx,vv.y);

		return dd;
	}

	
	/// <summary>
	/// Picks random whole-number x and z from -365 to 364, retrying until no earlier spawn is near.
	/// It records the spot in l_yer and returns it 0.1 below the surface. It samples the cached t
	/// that LevelYukle set.
	/// </summary>
	private static Vector3 PosRandom()
	{
		float xx;
		float zz;
		float hh;
		bool yakin_b;
		
		// The retry has no limit, so a level's creature count must leave enough free room in the
		// spawn square.
		do
		{
			xx = UnityEngine.Random.Range(-TH+140, TH-140);
			zz = UnityEngine.Random.Range(-TH+140, TH-140);
			
			yakin_b = false;
			for(int yy=0;yy<l_yer.Count;yy++)
			{
				// A spot counts as near only when both |dx| and |dz| are under 9, a square test:
				// (10, 0) is accepted next to (0, 0), while (5, 5) is rejected.
				if(Mathf.Abs(l_yer[yy].x - xx)<9.0f && Mathf.Abs(l_yer[yy].y - zz)<9.0f)
				{
					yakin_b = true;
					break;
				}
			}
		}
		while(yakin_b);
		
		Vector3 v3 = new Vector3(xx,0-TX,zz);
		hh = v3.y + t.SampleHeight(v3);
		
		// The returned height is 0.1 below the sampled surface.
		Vector3 v32 = new Vector3(xx,hh-0.1f,zz);
		l_yer.Add(new Vector2(xx,zz));
		return v32;
	}

	/// <summary>
	/// Returns the terrain height at x, z after clamping both to plus or minus THLIM (525 with the
	/// defaults), and never below -TX. For example, x = 600 is sampled at 525. The terrain is
	/// looked up by name on each call, which also refreshes the cached t.
	/// </summary>
	public static float TerH(float x,float z)
    {
        t=GameObject.Find(secili_arazi).GetComponent("Terrain") as Terrain;
		
		if(x<-THLIM)x=-THLIM;
        if(z<-THLIM)z=-THLIM;
        if(x>THLIM)x=THLIM;
        if(z>THLIM)z=THLIM;
        float hh;

        Vector3 vv = new Vector3(x,0-TX, z);
        hh=(vv.y + t.SampleHeight(vv));
        if(hh < (0-TX))hh=0-TX;
        return hh;
    }
	
	/// <summary>
	/// Clamps the same way as TerH but has no floor at -TX and does no lookup, so it samples
	/// whatever terrain t last held. Call TerH or start a level before using it.
	/// </summary>
	public static float TerHLimitsiz(float x,float z)
    {
		if(x<-THLIM)x=-THLIM;
        if(z<-THLIM)z=-THLIM;
        if(x>THLIM)x=THLIM;
        if(z>THLIM)z=THLIM;
        float hh;

        Vector3 vv = new Vector3(x,0-TX, z);
        hh=(vv.y + t.SampleHeight(vv));
      
        return hh;
    }

	/// <summary>
	/// Returns true with chance o. Random.Range(0f, 1f) draws from 0 to 1, so o = 0.25 passes about
	/// one call in four, o &lt;= 0 never passes, and o &gt; 1 always passes.
	/// </summary>
	public static bool Sans(float o)
    {
        if(UnityEngine.Random.Range(0f,1f)<o)
        {
            return true;
        }
        return false;
    }

     /// <summary>
     /// Wraps an angle in degrees into about -180 to 180. C#'s % keeps the sign of the dividend, so
     /// both ends need a fix: 370 gives 10, 270 gives -90, -190 gives 170, and 180 stays 180.
     /// </summary>
     public static float Aci180(float a)
    {
        float xx=a%360f;
		if (xx > (180))xx = -360 + xx;
		
		if (xx < (-180))xx = (360) + xx;
		
		return xx;
    }

	/// <summary>
	/// Does nothing when game_b is false. Otherwise it sets the state code to 7, clears m7a and
	/// raises re_b.
	/// </summary>
	public static void LevelOk()
	{
		if(game_b==false)return;
		m=7;
        m7a=0;
        re_b=true;
	}
	
	/// <summary>
	/// Stores the points just earned in m5_reg and sets m5b to 1 with re_b raised. Unlike PuanAdd,
	/// it doesn't check game_b.
	/// </summary>
	public static void PuanAnim(uint a)
	{
		m5b=1;
		re_b=true;
		m5_reg=a;
	}
	
	/// <summary>
	/// Adds points and starts the score animation, but only while game_b is true.
	/// </summary>
	public static void PuanAdd(uint a)
	{
		if(game_b==false)return;
		puan+=(a);
		PuanAnim(a);
	}
	
	/// <summary>
	/// Points are zehir_t / 0.016 × a, truncated, raised to at least 10, plus 500, then divided by
	/// 10 in integer math. For example, zehir_t 0.032 and a 5 give 10, then 510, then 51; zehir_t
	/// 0.16 and a 10 give 100, then 600, then 60. So a hit scores at least 51. The sound,
	/// select_gold and the hit counters change even when game_b is false and PuanAdd adds nothing.
	/// </summary>
	public static void PuanAddZehir(uint a)
	{
		as_puan2.Play();
		select_gold++;
		float r;
		r=(zehir_t/0.016f);
		r=r*(float)a;
		uint rr;
		rr=(uint)r;
		if(rr<10)rr=10;
		
		rr+=(uint)(500);

		PuanAdd(rr/10);
		zehir_isabet_c++;
		zehir_isabet_b=true;
	}
	
	/// <summary>
	/// Rounds the score down to its leading power of ten: 4567 becomes 1000, 99 becomes 10, and
	/// 250000 becomes 100000. Scores under 10 stay as they are. The ranges don't overlap, so only
	/// one check applies.
	/// </summary>
	public static void PuanSub()
	{
		if(puan>=10 && puan< 100)puan=10;
		if(puan>=100 && puan< 1000)puan=100;
		if(puan>=1000 && puan< 10000)puan=1000;
		if(puan>=10000 && puan< 100000)puan=10000;
		if(puan>=100000)puan=100000;
	}
	
	/// <summary>
	/// Sets state code 8, raises re_b and freezes time with timeScale 0. Oyna sets timeScale back
	/// to 1.
	/// </summary>
	public static void OyunBitti()
	{
		m=8;
        m8a=0;
        re_b=true;
        Time.timeScale=0;
	}
	
	/// <summary>
	/// Does nothing when game_b is false. If energy drops below zero it is clamped to 0 and
	/// OyunBitti is called; landing exactly on 0 doesn't end the game. For example, 0.05 minus 0.1
	/// gives 0 and game over. The bar is updated on every call that passes the check.
	/// </summary>
	public static void EnerjiAzalt(float a)
	{
        if(game_b==false)return;
        
        enerji-=a;
        if(enerji<0f)
        {
        	enerji=0f;
        	OyunBitti();
        }
        sprite_en_aaaa.GetComponent<UISlider>().value=(1.0f-enerji);
	}
	
	/// <summary>
	/// Caps energy at 1. It doesn't check game_b or update the bar slider, which catches up on the
	/// next EnerjiAzalt call.
	/// </summary>
	public static void EnerjiArtir(float a)
	{
        enerji+=a;
        if(enerji>1f)
        {
        	enerji=1f;
        }
	}
	
	/// <summary>
	/// Sets energy to 0 without calling OyunBitti or updating the bar.
	/// </summary>
	public static void EnerjiSifirla()
	{
		enerji=0.0f;
	}
	
	/// <summary>
	/// Adds to both the gold total and the earned total, each capped at 10,000,000.
	/// </summary>
	public static void ElmasArtir(uint a)
	{
		elmas+=a;
		elmas_kazanilan+=a;
		if(elmas>10000000)elmas=10000000;
		if(elmas_kazanilan>10000000)elmas_kazanilan=10000000;
	}
	
	/// <summary>
	/// elmas is unsigned, so subtracting more than it holds wraps to a value above four billion,
	/// which the cap check turns into 0; for example, 30 minus 50 ends at 0. The spent total still
	/// grows by the full a, capped at 10,000,000.
	/// </summary>
	public static void ElmasAzalt(uint a)
	{
		elmas-=a;
		if(elmas>10000000)elmas=0;
		
		elmas_harcanilan+=a;
		if(elmas_harcanilan>10000000)elmas_harcanilan=10000000;
	}
	
	/// <summary>
	/// Sets each listed source to a fixed share of set_sound, such as 0.9 × set_sound for the hit
	/// sound, and music to 0.3 × set_music. Sources not listed keep their volume. Needs the sources
	/// assigned in Baslat.
	/// </summary>
	public static void SetSound()
	{
		as_click1.volume=0.4f*set_sound;
		as_aaaa1.volume=0.8f*set_sound;
		as_run.volume=0.1f*set_sound;
		as_hit.volume=0.9f*set_sound;
		as_jump.volume=0.5f*set_sound;
		as_whoosh.volume=0.9f*set_sound;
		
		as_aferin.volume=0.3f*set_sound;
		as_star1.volume=0.3f*set_sound;
		as_star2.volume=0.4f*set_sound;
		as_star3.volume=0.5f*set_sound;
		as_gameover.volume=0.4f*set_sound;

		as_music.volume=0.3f*set_music;
	}
	
	/// <summary>
	/// Updates only the music volume, using the same 0.3 share as SetSound.
	/// </summary>
	public static void SetMusic()
	{
		as_music.volume=0.3f*set_music;
	}
	
	/// <summary>
	/// Writes every menu label from the list chosen by set_dil, so set_dil must be 0 to 2.
	/// uipoplist_play_tempo and uipoplist_pause_cam must be assigned before this runs; Baslat
	/// doesn't set them.
	/// </summary>
	public static void DillereGoreEtiketler()
	{
		GLabel_play_missioncap.text=Ana.dil_l[Ana.set_dil][2]+":";
		// The items are rebuilt before a value is chosen, so the chosen text exists in the new
		// list. A set_tempo outside 0 to 4 leaves the value as it was.
		uipoplist_play_tempo.items.Clear();
		uipoplist_play_tempo.items.Add(Ana.dil_l[Ana.set_dil][10]);
		uipoplist_play_tempo.items.Add(Ana.dil_l[Ana.set_dil][11]);
		uipoplist_play_tempo.items.Add(Ana.dil_l[Ana.set_dil][12]);
		uipoplist_play_tempo.items.Add(Ana.dil_l[Ana.set_dil][13]);
		uipoplist_play_tempo.items.Add(Ana.dil_l[Ana.set_dil][14]);
		switch(set_tempo)
		{
		case 0:uipoplist_play_tempo.value=Ana.dil_l[Ana.set_dil][10];break;
		case 1:uipoplist_play_tempo.value=Ana.dil_l[Ana.set_dil][11];break;
		case 2:uipoplist_play_tempo.value=Ana.dil_l[Ana.set_dil][12];break;
		case 3:uipoplist_play_tempo.value=Ana.dil_l[Ana.set_dil][13];break;
		case 4:uipoplist_play_tempo.value=Ana.dil_l[Ana.set_dil][14];break;
		}

		GLabel_play_play.text=Ana.dil_l[Ana.set_dil][15];
		
		//AYARLAR ANA.cs
		GL_settings_cap.text=Ana.dil_l[Ana.set_dil][23];
		GL_settings_music.text=Ana.dil_l[Ana.set_dil][24];
		GL_settings_sound.text=Ana.dil_l[Ana.set_dil][25];
		GL_settings_graphic.text=Ana.dil_l[Ana.set_dil][26];
		GL_settings_sensor.text=Ana.dil_l[Ana.set_dil][27];
		GL_settings_low1.text=Ana.dil_l[Ana.set_dil][28];
		GL_settings_low2.text=Ana.dil_l[Ana.set_dil][28];
		GL_settings_high1.text=Ana.dil_l[Ana.set_dil][29];
		GL_settings_high2.text=Ana.dil_l[Ana.set_dil][29];
		
		GL_settings_language.text = Ana.dil_l [Ana.set_dil][71];
		
		//HAKKINDA ANA.cs
		GL_credits_cap.text=Ana.dil_l[Ana.set_dil][16]+":";
		GL_credits_thankyou.text=Ana.dil_l[Ana.set_dil][17];
		GL_credits_yapan.text=Ana.dil_l[Ana.set_dil][18]+":";
		GL_credits_kod.text=Ana.dil_l[Ana.set_dil][19]+":";
		GL_credits_asset.text=Ana.dil_l[Ana.set_dil][20]+":";
		GL_credits_thank.text=Ana.dil_l[Ana.set_dil][21]+":";
		
		//PAUSE ANA.cs
		uipoplist_pause_cam.items.Clear();
		uipoplist_pause_cam.items.Add(dil_l[set_dil][33]);
		uipoplist_pause_cam.items.Add(dil_l[set_dil][34]);
		// A set_cam other than 0 or 1 leaves the camera popup value as it was.
		switch(set_cam)
		{
		case 0:uipoplist_pause_cam.value=Ana.dil_l[Ana.set_dil][33];break;
		case 1:uipoplist_pause_cam.value=Ana.dil_l[Ana.set_dil][34];break;
		}
		// GLabel_pause_replay is written again below, so the text it shows is entry 31.
		GLabel_pause_replay.text=Ana.dil_l[Ana.set_dil][15];
		GL_pause_missionbas.text=Ana.dil_l[Ana.set_dil][2];
		GLabel_pause_resume.text=Ana.dil_l[Ana.set_dil][32];
		GLabel_pause_main.text=Ana.dil_l[Ana.set_dil][30];
		GLabel_pause_replay.text=Ana.dil_l[Ana.set_dil][31];

		//LOADING ANA.cs
		GLabel_loading.text=Ana.dil_l[Ana.set_dil][22];

		GLabel_puanbas.text=Ana.dil_l[Ana.set_dil][44]+":";

		//GAMEOVER ANA.cs
		GLabel_gover_replay.text=Ana.dil_l[Ana.set_dil][31];
		GLabel_gover_main.text=Ana.dil_l[Ana.set_dil][30];
		GLabel_gameover.text=Ana.dil_l[Ana.set_dil][39];
		GLabel_misfailed.text=Ana.dil_l[Ana.set_dil][40];
		
		//AFERIN ANA.cs
		GLabel_aferin_missionok.text=Ana.dil_l[Ana.set_dil][41];
		GLabel_aferin_highbas.text=Ana.dil_l[Ana.set_dil][42]+":";
		GLabel_aferin_newscorebas.text=Ana.dil_l[Ana.set_dil][43]+":";
		GLabel_aferin_main.text=Ana.dil_l[Ana.set_dil][30];
		GLabel_aferin_replay.text=Ana.dil_l[Ana.set_dil][31];
		GLabel_aferin_next.text=Ana.dil_l[Ana.set_dil][72];
		
		// The how-to-play labels take the heading from entry 83 and the five steps from entries 78
		// to 82.
		hpLabel1.text=Ana.dil_l[Ana.set_dil][83];
		hpLabel2.text=Ana.dil_l[Ana.set_dil][78];
		hpLabel3.text=Ana.dil_l[Ana.set_dil][79];
		hpLabel4.text=Ana.dil_l[Ana.set_dil][80];
		hpLabel5.text=Ana.dil_l[Ana.set_dil][81];
		hpLabel6.text=Ana.dil_l[Ana.set_dil][82];
		hpLabelrun.text=Ana.dil_l[Ana.set_dil][74];	hpLabelvenom.text=Ana.dil_l[Ana.set_dil][75];
		hpLabelfly.text=Ana.dil_l[Ana.set_dil][76];	hpLabelzoom.text=Ana.dil_l[Ana.set_dil][77];
		
		//DGON shop
		GLabel_dragonshop.text=Ana.dil_l[Ana.set_dil][50];
		GLabel_youhave.text=Ana.dil_l[Ana.set_dil][51];
		// All three gne labels show entry 46.
		GLabel_gne1.text=Ana.dil_l[Ana.set_dil][46];GLabel_gne2.text=Ana.dil_l[Ana.set_dil][46];GLabel_gne3.text=Ana.dil_l[Ana.set_dil][46];
		GLabel_50gm.text=Ana.dil_l[Ana.set_dil][47];
		GLabel_200gm.text=Ana.dil_l[Ana.set_dil][48];
		GLabel_500gm.text=Ana.dil_l[Ana.set_dil][49];
	}
	
	/// <summary>
	/// Copies the saved settings onto the sliders, then moves each sound and music slider 0.0001
	/// away from its stored value: up when below 0.999, down otherwise. So 0.5 becomes 0.5001 and
	/// 1.0 becomes 0.9999. The sensor and graphics sliders are not moved.
	/// </summary>
	public static void AyarlaraGoreUI()
	{
		Slider_music_sets.value=set_music;
		Slider_music2_sets.value=set_music;
		Slider_sound_sets.value=set_sound;
		Slider_sound2_sets.value=set_sound;
		Slider_sensor_sets.value=set_sensor;
		Slider_grafik_sets.value=set_grafik;
		
		if(Slider_sound_sets.value<0.999f)
		Slider_sound_sets.value+=0.0001f;
		else Slider_sound_sets.value-=0.0001f;
		
		if(Slider_sound2_sets.value<0.999f)
		Slider_sound2_sets.value+=0.0001f;
		else Slider_sound2_sets.value-=0.0001f;
		
		if(Slider_music_sets.value<0.999f)
		Slider_music_sets.value+=0.0001f;
		else Slider_music_sets.value-=0.0001f;
		
		if(Slider_music2_sets.value<0.999f)
		Slider_music2_sets.value+=0.0001f;
		else Slider_music2_sets.value-=0.0001f;
	}
	
	/// <summary>
	/// Sorts set_grafik into six levels: under 0.15 is 0, under 0.30 is 1, under 0.45 is 2, under
	/// 0.60 is 3, under 0.85 is 4, and anything else is 5. For example, 0.5 gives level 3 and a
	/// terrain pixel error of 20.
	/// </summary>
	public static void AyarlaraGoreKalite()
	{
		int r=0;
		if(set_grafik<0.15f)r=0;
		else if(set_grafik<0.30f)r=1;
		else if(set_grafik<0.45f)r=2;
		else if(set_grafik<0.60f)r=3;
		else if(set_grafik<0.85f)r=4;
		else r=5;
		
		switch(r)
		{
		// Levels 0 to 2 apply the same settings. Across the levels, terrain pixel error goes 40,
		// 20, 16, 8; the physics step drops from 0.0333 to 0.02 at level 4; the raycast budget
		// goes 16, 32, 64; and only level 5 gets 50 fps and forced anisotropic filtering.
		case 0:
			Application.targetFrameRate = 30;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 16;
			Time.fixedDeltaTime = 0.0333f;
			
			// Applies to every terrain in the scene, not only the active one.
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 40;
			}
			
			// donma_t and donma2_t get the same values at every level.
			donma_t=2.5f;
			donma2_t=3.5f;
		break;
		
		case 1:
			Application.targetFrameRate = 30;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 16;
			Time.fixedDeltaTime = 0.0333f;
			
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 40;
			}
			
			donma_t=2.5f;
			donma2_t=3.5f;
		break;
		
		case 2:
			Application.targetFrameRate = 30;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 16;
			Time.fixedDeltaTime = 0.0333f;
			
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 40;
			}
			
			donma_t=2.5f;
			donma2_t=3.5f;
		break;
			
		case 3:
			Application.targetFrameRate = 30;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 16;
			Time.fixedDeltaTime = 0.0333f;
			
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 20;
			}
			
			donma_t=2.5f;
			donma2_t=3.5f;
		break;

		case 4:
			Application.targetFrameRate = 30;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 32;
			Time.fixedDeltaTime = 0.02f;
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 16;
			}
			
			donma_t=2.5f;
			donma2_t=3.5f;
		break;
			
		case 5:
			Application.targetFrameRate = 50;
			QualitySettings.pixelLightCount=0;
			QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
			QualitySettings.blendWeights = BlendWeights.FourBones;
			QualitySettings.particleRaycastBudget = 64;
			Time.fixedDeltaTime = 0.02f;
			
			foreach(Terrain t in GameObject.FindObjectsOfType<Terrain>())
			{
				t.heightmapPixelError = 8;
			}
			
			donma_t=2.5f;
			donma2_t=3.5f;
		break;
		}
	}
	
	/// <summary>
	/// Loads settings, then level progress, copies the language choice, starts at the last unlocked
	/// level and applies volumes. The order matters: lev_i needs last_lev_no from InitLev, and
	/// SetSound needs set_sound from InitSet.
	/// </summary>
	public static void InitData()
	{
		InitSet();
		InitLev();
		language=set_dil;
		
		lev_i = last_lev_no;
		selected_lev_no = last_lev_no;
		
		SetSound();
	}
	
	/// <summary>
	/// Reads settings from data.dat. A missing file or any read error resets them to defaults with
	/// SetClr, which also writes a new file. SetClr doesn't touch select_gold, so after a failed
	/// read it keeps any value read before the error.
	/// </summary>
	public static void InitSet()
	{
		try
		{
			if(!ES2.Exists("data.dat"))
			{
				SetClr();
				return;
			}
			
			using(ES2Reader reader = ES2Reader.Create("data.dat"))
			{
				// These tags must match the ones SaveSet writes.
				set_sound=reader.Read<float>("set_sound");
				set_music=reader.Read<float>("set_music");
				set_grafik=reader.Read<float>("set_grafik");
				set_sensor=reader.Read<float>("set_sensor");
				set_dil=reader.Read<int>("set_dil");
				set_tempo=reader.Read<int>("set_tempo");
				set_cam=reader.Read<int>("set_cam");
				
				select_gold=reader.Read<int>("select_gold");
				select_m=reader.Read<int>("select_m");
				select_i=reader.Read<int>("select_i");
				
				set_rate=reader.Read<int>("set_rate");
			}
		}
		
		catch (System.Exception ex)
		{
			Debug.Log (ex.ToString());
			ex=null;
			SetClr();
		}
	}
	
	/// <summary>
	/// Reads last_lev_no and the stars and high score of levels 0 to 39 from datb.dat. It then
	/// opens levels up to last_lev_no and locks the rest: with last_lev_no 3, levels 0 to 3 are
	/// open. A missing file or read error resets all progress through SetLevClr.
	/// </summary>
	public static void InitLev()
	{
		try
		{
			if(!ES2.Exists("datb.dat")){SetLevClr();return;}
			using(ES2Reader reader = ES2Reader.Create("datb.dat"))
			{
				last_lev_no=reader.Read<uint>("last_lev_no");
				for(uint i=0;i<40;i++)
				{
					levs[i].stars=reader.Read<int>("lev_stars"+i.ToString());
					levs[i].rekor_puan=reader.Read<uint>("high_score"+i.ToString());
				}
				for(uint i=0;i<40;i++)
				{
					if(i<=last_lev_no)
					{
						levs[i].lock_b = false;
					}
					else
					{
						levs[i].lock_b = true;
					}
				}
			}
		}
		
		catch (System.Exception ex)
		{
			Debug.Log (ex.ToString());
			ex=null;
			SetLevClr();
		}
	}
	
	/// <summary>
	/// Writes the same tags InitSet reads. A failure is only logged, and the settings stay in
	/// memory.
	/// </summary>
	public static void SaveSet()
	{
		try
		{
			using(ES2Writer writer = ES2Writer.Create("data.dat"))
			{
				writer.Write(set_sound,"set_sound");
				writer.Write(set_music,"set_music");
				writer.Write(set_grafik,"set_grafik");
				writer.Write(set_sensor,"set_sensor");
				writer.Write(set_dil,"set_dil");
				writer.Write(set_tempo,"set_tempo");
				writer.Write(set_cam,"set_cam");
				
				writer.Write(select_gold,"select_gold");
				writer.Write(select_m,"select_m");
				writer.Write(select_i,"select_i");
				
				writer.Write(set_rate,"set_rate");
				
				writer.Save();
			}
		}
		
		catch (System.Exception ex)
		{
			Debug.Log (ex.ToString());
			ex=null;
		}
	}
	
	/// <summary>
	/// Writes last_lev_no and the stars and high score of levels 0 to 39 under the tags InitLev
	/// reads. Lock states aren't written, because InitLev rebuilds them from last_lev_no.
	/// </summary>
	public static void SaveLevs()
	{
		try
		{
			using(ES2Writer writer = ES2Writer.Create("datb.dat"))
			{
				writer.Write(last_lev_no,"last_lev_no");
				
				for(uint i=0;i<40;i++)
				{
					writer.Write(levs[i].stars,"lev_stars"+i.ToString());
					writer.Write(levs[i].rekor_puan,"high_score"+i.ToString());
				}
				
				writer.Save();
			}
		}
		
		catch (System.Exception ex)
		{
			Debug.Log (ex.ToString());
			ex=null;
		}
	}
	
	/// <summary>
	/// Writes last_lev_no and the current level's stars and high score. For any lev_i other than
	/// 119, it also writes the next level's lock under lev_lock_b plus that index, a tag InitLev
	/// doesn't read.
	/// </summary>
	public static void SaveLevi()
	{
		try
		{
			using(ES2Writer writer = ES2Writer.Create("datb.dat"))
			{
				writer.Write(last_lev_no,"last_lev_no");
				
				uint i = lev_i;
				if(i==119)
				{
					writer.Write(levs[i].stars,"lev_stars"+i.ToString());
					writer.Write(levs[i].rekor_puan,"high_score"+i.ToString());
				}
				else
				{
					writer.Write(levs[i].stars,"lev_stars"+i.ToString());
					writer.Write(levs[i].rekor_puan,"high_score"+i.ToString());
					writer.Write(levs[(i+1)].lock_b,"lev_lock_b"+((i+1)).ToString());
				}
				
				writer.Save();
			}
		}
		
		catch (System.Exception ex)
		{
			Debug.Log (ex.ToString());
			ex=null;
		}
	}
	
	/// <summary>
	/// Default settings: sound 0.8, music 0.5, graphics 0 (the lowest level in AyarlaraGoreKalite),
	/// sensor 0.5, English, tempo 2 and camera 0. It then saves and sends an analytics event; if
	/// the event fails, the error is only logged.
	/// </summary>
	public static void SetClr()
	{
		set_sound=0.8f;
		set_music=0.5f;
		set_grafik=0.0f;
		set_sensor=0.5f;
		
		DilClr();
		
		set_tempo=2;
		set_cam=0;
		select_m=0;
		select_i=0;
		set_rate=0;
		
		SaveSet();
		
		try{SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Category_init", "Action_clrset", SystemInfo.deviceModel);}catch(System.Exception ex){Debug.Log(ex.ToString());ex=null;}
	}
	
	public static void DilClr()
	{
		set_dil=0;
	}
	
	/// <summary>
	/// Locks every level, clears all stars and high scores, then opens level 0, points lev_i and
	/// last_lev_no at it and saves.
	/// </summary>
	public static void SetLevClr()
	{
		for(uint i=0;i<40;i++)
		{
			levs[i].lock_b=true;
			levs[i].stars=0;
			levs[i].rekor_puan=0;
		}
		
		levs[0].lock_b=false;

		lev_i=0;
		last_lev_no=0;
		SaveLevs();
	}
	
	/// <summary>
	/// Picks three different ad indices: the first from Rand1 and the others from Rand2, drawing
	/// again on a repeat. Seven entries leave enough choices for the loops to end.
	/// </summary>
	public static void Rek123()
    {
        rek1_no=Rand1();
        do{rek2_no=Rand2();}
        while(rek2_no==rek1_no);
        do{rek3_no=Rand2();}
        while(rek3_no==rek1_no || rek3_no==rek2_no);
    }

    /// <summary>
    /// Does the same for four indices. rek_toplam must be at least 4, or the last loop has no value
    /// left to pick.
    /// </summary>
    public static void Rek4567()
    {
        rek4_no=Rand1();
        do{rek5_no=Rand2();}
        while(rek5_no==rek4_no);
        do{rek6_no=Rand2();}
        while(rek6_no==rek4_no || rek6_no==rek5_no);
        do{rek7_no=Rand2();}
        while(rek7_no==rek4_no || rek7_no==rek5_no || rek7_no==rek6_no);
    }
	
	/// <summary>
	/// Draws a random index r, then returns the first other index with a lower count in tiklar, or
	/// r itself if none has fewer. For example, with tiklar {2, 0, 5} and r = 2 it returns 0. While
	/// all counts are equal, as right after Baslat creates tiklar, it returns r.
	/// </summary>
	private static int Rand1()
    {
        int r;
        r=UnityEngine.Random.Range(0,rek_toplam);
        for(int i=0;i<rek_toplam;i++)
        {
            if(r!=i)
             {
                if(tiklar[i]<tiklar[r])return i;
            }
        }
        return r;
    }
    
    /// <summary>
    /// Returns a uniform index from 0 to rek_toplam - 1.
    /// </summary>
    private static int Rand2()
    {
        int r;
        r=UnityEngine.Random.Range(0,rek_toplam);
        return r;
    }
    
    /// <summary>
    /// Resets gecis_timer_c, then shows a Unity Ads video if one is ready, sending an analytics
    /// event whether or not one is ready. Any exception is logged and swallowed.
    /// </summary>
    public static void UnReklam()
	{ 
		gecis_timer_c = 0;
			
		try
		{ 
			// The callback sets sonuc after the ad ends, not when Show returns, so code after Show
			// can't read the result here.
			string sonuc = null;
			if(Advertisement.IsReady())
			{
				// Cleared only when an ad is ready to show.
				acildi_b=false;
				
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("yesvid", Application.systemLanguage.ToString(), SystemInfo.deviceModel);
				
				ShowOptions a = new ShowOptions();
				a.pause = true;
				a.resultCallback = result => 
				{
					sonuc=result.ToString();
					SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("vidresult", lev_i.ToString(), sonuc);
					
                        // gecis_bloke_b is set only when the result text is Finished; other
                        // results leave it unchanged.
                        if( sonuc == "Finished" ) {
					gecis_bloke_b = true;
                            
                        }
				};
				
				Advertisement.Show(null,a);
			}
			else
			{
				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("novid", Application.systemLanguage.ToString(), SystemInfo.deviceModel+"_"+last_lev_no.ToString());
			}
		}catch(System.Exception ex){Debug.Log(ex.ToString());ex=null;}
	}
						
	
}
