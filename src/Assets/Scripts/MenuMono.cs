/*
 * Runs the game's menus and in-level screens as a state machine kept in static fields of Ana.
 * Ana.m picks the screen, and Ana.m4a, m5a, m7a and m8a pick the step within it. Start caches the
 * 40 level buttons and shows the level list. Each frame, LateUpdate advances shared timers and,
 * whenever Ana.re_b is set, runs one step of the current state: it toggles NGUI panels, cameras,
 * sounds and ad calls. A step that must keep going sets Ana.re_b again; otherwise the state waits
 * until other code sets it. Helpers redraw star icons, scroll the list, refresh labels, build
 * mission text and pick which ad to show.
 */
using UnityEngine;

public class MenuMono : MonoBehaviour {
	
	/// <summary>
	/// Call counter for ReLabels, so the time labels are rebuilt only on every fourth call.
	/// </summary>
	uint c;
	/// <summary>
	/// Ad counts last sent to analytics, compared with Ana's counters so an event goes out only
	/// when a count has grown.
	/// </summary>
	int gecis_c_z, video_finished_c_z;
	/// <summary>
	/// Last text built by MissionLabel, reused later by the in-level mission label and the pause
	/// screen.
	/// </summary>
	string mission_s;
	float pre_t;
	/// <summary>
	/// Unscaled seconds since Ana.gecis_bloke_b was last released; it keeps running while the game
	/// is paused.
	/// </summary>
	float gecis_bloke_c;
	/// <summary>
	/// Seconds spent in the loading steps of state 4, reset when loading begins and between steps.
	/// </summary>
	float loading_c;
	/// <summary>
	/// Set when a level starts loading and consumed on the first gameplay frame, so the banner
	/// decision is made once per level.
	/// </summary>
	bool banner_oyunici_b;
	/// <summary>
	/// Latch that keeps GOLOReklam from showing more than one ad; it is cleared in loading step 3
	/// before each level.
	/// </summary>
	bool golo_b;
	
	// Use this for initialization
	void Start () {
		
		// Builds the level-button table, draws each button's lock or stars, shows the level list
		// and queues state 1 for the first LateUpdate.
		c=0;
		string vs="v";
		int i=0;
		// The 40 buttons are looked up by name, with the one-based level number zero-padded to
		// three digits.
		Ana.lev_go=new GameObject[40];
		for(i=0;i<40;i++)
		{
			// One-based level number used in the name: i = 0 gives "v001", and i = 11 gives j = 12
			// and "v012".
			int j=i+1;
			
			if(j<10){vs="v00"+j;}
			else if(j<100){vs="v0"+j;}
			else {vs="v"+j;}
			
			Ana.lev_go[i]=GameObject.Find(vs);
		}
		
		for(i=0;i<40;i++)
		{
			// Reads Ana.levs[i], so Ana.levs must already hold at least 40 entries when Start
			// runs.
			YildizLock(Ana.lev_go[i],i);
		}
	
	
		// Opening layout: the background, level list and controls are shown; pause, play, result,
		// message, credits and settings are hidden.
		NGUITools.SetActive(Ana.panel_bg, true);
		NGUITools.SetActive(Ana.panel_levels, true);
		NGUITools.SetActive(Ana.panel_pause, false);
		NGUITools.SetActive(Ana.panel_ctrl, true);
		NGUITools.SetActive(Ana.panel_play, false);
		NGUITools.SetActive(Ana.panel_oyunbitti, false);
		NGUITools.SetActive(Ana.panel_aferin, false);
		NGUITools.SetActive(Ana.panel_msg, false);
		NGUITools.SetActive(Ana.panel_puananim, false);
		NGUITools.SetActive(Ana.panel_credits, false);
		NGUITools.SetActive(Ana.panel_settings, false);
		
		// re_b makes the first LateUpdate run state 1 (Ana.m = 1), and re2_b makes it redraw all
		// level buttons again.
		Ana.re_b = true;
		Ana.re2_b = true;
		Ana.m = 1;
		
		ScrollAyarla();
		
		
	}
	
	/// <summary>
	/// Runs after every Update each frame: it advances timers, answers a redraw request, runs at
	/// most one state step, then updates game_b, labels, music, the countdown and banner
	/// visibility.
	/// </summary>
	void  LateUpdate (){
	
		// These timers use unscaled time, so they keep counting when Time.timeScale is 0 on the
		// pause, level-complete and game-over screens; total_timer2_c uses scaled time and stops
		// then.
		Ana.unads_c+=Time.unscaledDeltaTime;
		Ana.gecis_timer_c+=Time.unscaledDeltaTime;
		Ana.total_timer_c+=Time.unscaledDeltaTime;
		Ana.total_timer2_c+=Time.deltaTime;
		gecis_bloke_c+=Time.unscaledDeltaTime;
		// When the counter passes 15 s, Ana.gecis_bloke_b is released and the 15 s count starts
		// again.
		if(gecis_bloke_c>15f){gecis_bloke_c=0f;Ana.gecis_bloke_b=false;}
	
		if(Ana.re2_b)
		{
			// re2_b is a one-shot request and is cleared before the redraw; states 0 and 1 raise
			// it after changing level data or the selection.
			Ana.re2_b=false;
			for(int i=0;i<40;i++)
			{
				YildizLock(Ana.lev_go[i],i);
			}
		}
	
		if(Ana.re_b)
		{
			// Cleared before the switch; any step that needs another frame sets re_b again before
			// its break.
			Ana.re_b = false;
			switch(Ana.m)
			{
				// State 0, back to the level list: Rek123 runs, the list panels are shown, the
				// play camera is turned off and the UI camera clears only depth.
				case 0:
				{
					Ana.Rek123();
					
					NGUITools.SetActive(Ana.panel_bg, true);
					NGUITools.SetActive(Ana.panel_levels, true);
					NGUITools.SetActive(Ana.panel_pause, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					NGUITools.SetActive(Ana.panel_oyna, false);
					NGUITools.SetActive(Ana.panel_play, false);
					NGUITools.SetActive(Ana.panel_oyunbitti, false);
					NGUITools.SetActive(Ana.panel_aferin, false);
					NGUITools.SetActive(Ana.panel_msg, false);
					NGUITools.SetActive(Ana.panel_puananim, false);
					NGUITools.SetActive(Ana.panel_credits, false);
					NGUITools.SetActive(Ana.panel_settings, false);
					NGUITools.SetActive(Ana.panel_loading, false);
					NGUITools.SetActive(Ana.panel_select, false);
					
					ScrollAyarla();
					Ana.re2_b=true;
					
					Ana.play_cam.enabled=false;
					UICamera.currentCamera.clearFlags = CameraClearFlags.Depth;
					
					// Ad request flag: 0 means no interstitial requested, and 2 marks one as
					// loading. This class never sets it to 1; it only treats 1 as ready to show.
					if(Ana.gecis_m==0)
					{
						Ana.gecis_m = 2;
						AndroidAdMobController.instance.LoadInterstitialAd();
					}
					
					break;
				}
				// State 1, level detail: shows the play panel for Ana.lev_i with its name, high
				// score, mission and stars. Because re_b is set again at the end, this step
				// repeats every frame while Ana.m stays 1.
				case 1:
				{
					NGUITools.SetActive(Ana.panel_bg, true);
					NGUITools.SetActive(Ana.panel_levels, true);
					NGUITools.SetActive(Ana.panel_pause, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					NGUITools.SetActive(Ana.panel_oyna, false);
					NGUITools.SetActive(Ana.panel_play, true);
					NGUITools.SetActive(Ana.panel_oyunbitti, false);
					NGUITools.SetActive(Ana.panel_aferin, false);
					NGUITools.SetActive(Ana.panel_msg, false);
					NGUITools.SetActive(Ana.panel_puananim, false);
					NGUITools.SetActive(Ana.panel_credits, false);
					NGUITools.SetActive(Ana.panel_settings, false);
					NGUITools.SetActive(Ana.panel_loading, false);
					NGUITools.SetActive(Ana.panel_select, false);
					
					// Row Ana.set_dil of dil_l holds the texts of the chosen language: entry 0 is
					// the level word and entry 1 the high-score word. lev_i = 4 is shown as
					// "<word>-5".
					Ana.GL_play_level.text=Ana.dil_l[Ana.set_dil][0]+"-"+(Ana.lev_i+1);
					Ana.GL_play_high.text=Ana.dil_l[Ana.set_dil][1]+": "+Ana.levs[Ana.lev_i].rekor_puan;
					Ana.GL_play_mission.text=MissionLabel(Ana.levs[Ana.lev_i].gorev_m,Ana.levs[Ana.lev_i].gorev_h);
					RePlayStars(Ana.levs[Ana.lev_i].stars);
					
					Ana.re2_b=true;
					// Selecting this level also makes ScrollAyarla bring it into view.
					Ana.selected_lev_no=Ana.lev_i;
					ScrollAyarla();
					
					Ana.play_cam.enabled=false;
					// Only this branch checks UICamera.currentCamera for null before using it.
					if(UICamera.currentCamera!=null)
					{
						UICamera.currentCamera.clearFlags = CameraClearFlags.Depth;
					}
					
					if(Ana.gecis_m==0)
					{
						Ana.gecis_m = 2;
						AndroidAdMobController.instance.LoadInterstitialAd();
					}
					
					Ana.re_b=true;
					break;
				}
				// State 2, credits: the credits panel is shown, and the step repeats every frame
				// because re_b is set again.
				case 2:
				{
					NGUITools.SetActive(Ana.panel_bg, true);
					NGUITools.SetActive(Ana.panel_levels, false);
					NGUITools.SetActive(Ana.panel_pause, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					NGUITools.SetActive(Ana.panel_oyna, false);
					NGUITools.SetActive(Ana.panel_play, false);
					NGUITools.SetActive(Ana.panel_oyunbitti, false);
					NGUITools.SetActive(Ana.panel_aferin, false);
					NGUITools.SetActive(Ana.panel_msg, false);
					NGUITools.SetActive(Ana.panel_puananim, false);
					NGUITools.SetActive(Ana.panel_credits, true);
					NGUITools.SetActive(Ana.panel_settings, false);
					NGUITools.SetActive(Ana.panel_loading, false);
					NGUITools.SetActive(Ana.panel_select, false);
					
					Ana.re_b=true;
					break;
				}
				// State 3, settings: runs once, tells the language sprite to "Degis" and applies
				// the stored settings to the UI.
				case 3:
				{
					NGUITools.SetActive(Ana.panel_bg, true);
					NGUITools.SetActive(Ana.panel_levels, false);
					NGUITools.SetActive(Ana.panel_pause, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					NGUITools.SetActive(Ana.panel_oyna, false);
					NGUITools.SetActive(Ana.panel_play, false);
					NGUITools.SetActive(Ana.panel_oyunbitti, false);
					NGUITools.SetActive(Ana.panel_aferin, false);
					NGUITools.SetActive(Ana.panel_msg, false);
					NGUITools.SetActive(Ana.panel_puananim, false);
					NGUITools.SetActive(Ana.panel_credits, false);
					NGUITools.SetActive(Ana.panel_settings, true);
					NGUITools.SetActive(Ana.panel_loading, false);
					NGUITools.SetActive(Ana.panel_select, false);
					
					Ana.sprite_dil.SendMessage("Degis");
					
					Ana.AyarlaraGoreUI();
					
					
					break;
				}
				// State 4, loading a level: steps m4a 0, 1, 3, 5 and 4 each run on a later frame,
				// then the game moves on to state 5.
				case 4:
				{
					switch(Ana.m4a)
					{
						// Step 0 shows only the loading panel over a solid-colour clear, resets
						// loading_c, marks the stats for sending and requests an interstitial
						// unless one was already requested.
						case 0:
						{
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, false);
							NGUITools.SetActive(Ana.panel_oyna, false);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, false);
							NGUITools.SetActive(Ana.panel_aferin, false);
							NGUITools.SetActive(Ana.panel_msg, false);
							NGUITools.SetActive(Ana.panel_puananim, false);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, true);
							NGUITools.SetActive(Ana.panel_select, false);
							
							Ana.m4a = 1;
							loading_c=0f;
							Ana.re_b=true;
							Ana.play_cam.enabled=false;
							UICamera.currentCamera.clearFlags = CameraClearFlags.SolidColor;
							
							Ana.istatistiknokta_b=true;
							if(Ana.gecis_m==0 || Ana.gecis_m==2)
							{
								Ana.gecis_m = 2;
								AndroidAdMobController.instance.LoadInterstitialAd();
							}
							
							banner_oyunici_b=true;
							// Any exception from the analytics call is only logged, so loading
							// goes on.
							try{AndroidGoogleAnalytics.instance.SendEvent("Category_play", "Action_loading", ""+Ana.lev_i);}catch(System.Exception ex){Debug.Log (ex);}
							break;
						}
						
						// Ana.Oyna runs one frame after step 0 has turned on the loading panel.
						case 1:
						{
							loading_c+=Time.deltaTime;
							Ana.Oyna();
							Ana.m4a=3;
							Ana.re_b=true;
							break;
						}
						
						// Step 3 waits more than 2 s, or less if an interstitial is ready (gecis_m
						// 1). A ready ad is shown, counted and its flag reset to 0. golo_b is
						// cleared so one ad may be shown again when the level ends.
						case 3:
						{
							loading_c+=Time.deltaTime;
							if(loading_c>2f || Ana.gecis_m == 1)
							{
								loading_c=0f;
								if(Ana.gecis_m == 1)
								{
									AndroidAdMobController.instance.ShowInterstitialAd();
									Ana.gecis_showed_c++;
									Ana.gecis_m = 0;
								}
								
								
								golo_b=false;
								Ana.m4a=5;
								Ana.re_b=true;
								pre_t=0f;
							}
							else Ana.re_b=true;
							break;
						}
						
						// Step 5 waits a further 0.2 s, then lets the play camera draw and stops
						// the UI camera from clearing, so the game shows under the UI.
						case 5:
						{
							loading_c+=Time.deltaTime;
							if(loading_c>0.2f)
							{
								Ana.m4a=4;
								Ana.re_b=true;
								pre_t=0f;
								UICamera.currentCamera.clearFlags = CameraClearFlags.Nothing;
								Ana.play_cam.enabled=true;
							}
							else Ana.re_b=true;
							break;
						}
						
						// Step 4 switches to state 5, step 0, shows the in-level panels, hides the
						// three score popups, restarts the intro tween and builds the mission
						// text.
						case 4:
						{
							Ana.m=5;
							Ana.m5a=0;
							Ana.re_b=true;
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, true);
							NGUITools.SetActive(Ana.panel_oyna, true);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, false);
							NGUITools.SetActive(Ana.panel_aferin, false);
							NGUITools.SetActive(Ana.panel_msg, false);
							NGUITools.SetActive(Ana.panel_puananim, true);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, false);
							
							NGUITools.SetActive(Ana.enbitti_sprite, false);
							NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
							
							NGUITools.SetActive(Ana.panel_puananim, true);
							
							NGUITools.SetActive(Ana.puan1.gameObject, false);
							NGUITools.SetActive(Ana.puan2.gameObject, false);
							NGUITools.SetActive(Ana.puan3.gameObject, false);
							
							
							
							Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled=true;
							Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();
							
							// The return value is ignored; the call is made for the mission_s it
							// stores, which the pause screen also reads.
							MissionLabel(Ana.levs[Ana.lev_i].gorev_m,Ana.levs[Ana.lev_i].gorev_h);
							Ana.GL_oyna_mission.text=mission_s;
							
							if(Ana.gecis_m==0)
							{
								Ana.gecis_m = 2;
								AndroidAdMobController.instance.LoadInterstitialAd();
							}
							
							break;
						}
					}
					break;
				}
				
				// State 5, playing: m5a 0 comes from loading, 1 resumes from pause, and 2 is the
				// running step where game_b becomes true.
				case 5:
				{
					switch(Ana.m5a)
					{
						case 0:
						{
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, true);
							NGUITools.SetActive(Ana.panel_oyna, true);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, false);
							NGUITools.SetActive(Ana.panel_aferin, false);
							NGUITools.SetActive(Ana.panel_msg, false);
							NGUITools.SetActive(Ana.panel_puananim, true);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, false);
							
							NGUITools.SetActive(Ana.enbitti_sprite, false);
							NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
							
							NGUITools.SetActive(Ana.panel_puananim, true);
							
							NGUITools.SetActive(Ana.puan1.gameObject, false);
							NGUITools.SetActive(Ana.puan2.gameObject, false);
							NGUITools.SetActive(Ana.puan3.gameObject, false);
							
							NGUITools.SetActive(Ana.sprite_howtoplay,false);
							
							
							Ana.panel_oyna.GetComponentInChildren<UITweener>().enabled=true;
							Ana.panel_oyna.GetComponentInChildren<UITweener>().ResetToBeginning();
							
							// re_b is not set here, so step 2 next runs only when other code
							// raises re_b.
							Ana.m5a = 2;
							break;
						}
						
						case 1:
						{
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, true);
							NGUITools.SetActive(Ana.panel_oyna, false);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, false);
							NGUITools.SetActive(Ana.panel_aferin, false);
							NGUITools.SetActive(Ana.panel_msg, false);
							NGUITools.SetActive(Ana.panel_puananim, true);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, false);
							
							NGUITools.SetActive(Ana.enbitti_sprite, false);
							NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
							
							NGUITools.SetActive(Ana.panel_puananim, true);
							
							NGUITools.SetActive(Ana.puan1.gameObject, false);
							NGUITools.SetActive(Ana.puan2.gameObject, false);
							NGUITools.SetActive(Ana.puan3.gameObject, false);
							
							NGUITools.SetActive(Ana.ctrl_pauseSprite, true);
							
							// On resume the slider is reset to 0 and normal time speed is
							// restored, then the play camera draws again under a non-clearing UI
							// camera.
							Ana.sprite_en_aaaa.GetComponent<UISlider>().value=0f;
							Time.timeScale=1f;
							
							
							Ana.play_cam.enabled=true;
							UICamera.currentCamera.clearFlags = CameraClearFlags.Nothing;
							Ana.m5a = 2;
							
							break;
						}
						
						// When m5b is 1, the value m5_reg goes into the first unused popup: puan1,
						// then puan2, then puan3. If all three are in use, nothing is shown. Each
						// popup needs at least two child UITweeners, and both are restarted.
						case 2:
						{
							if(Ana.m5b == 1)
							{
								if(!Ana.puan1_b)
								{	
									Ana.puan1_b=true;
									Ana.puan1.text=Ana.m5_reg.ToString();
									NGUITools.SetActive(Ana.puan1.gameObject, true);
									Ana.puan1.GetComponentsInChildren<UITweener>()[0].enabled=true;
									Ana.puan1.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
									Ana.puan1.GetComponentsInChildren<UITweener>()[1].enabled=true;
									Ana.puan1.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
								}
								else if(!Ana.puan2_b)
								{	
									Ana.puan2_b=true;
									Ana.puan2.text=Ana.m5_reg.ToString();
									NGUITools.SetActive(Ana.puan2.gameObject, true);
									Ana.puan2.GetComponentsInChildren<UITweener>()[0].enabled=true;
									Ana.puan2.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
									Ana.puan2.GetComponentsInChildren<UITweener>()[1].enabled=true;
									Ana.puan2.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
								}
								else if(!Ana.puan3_b)
								{	
									Ana.puan3_b=true;
									Ana.puan3.text=Ana.m5_reg.ToString();
									NGUITools.SetActive(Ana.puan3.gameObject, true);
									Ana.puan3.GetComponentsInChildren<UITweener>()[0].enabled=true;
									Ana.puan3.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
									Ana.puan3.GetComponentsInChildren<UITweener>()[1].enabled=true;
									Ana.puan3.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
								}
							}
							
							break;
						}
					}
					break;
				}
				
				// State 6, pause: runs once; time is frozen, the pause labels and stars are filled
				// in, and the music is paused rather than stopped so it can carry on.
				case 6:
				{
					NGUITools.SetActive(Ana.panel_pause, true);
					NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					Ana.game_b = false;
					
					Time.timeScale=0f;
					
					// mission_s is the text built the last time MissionLabel ran, normally for
					// this level in loading step 4.
					Ana.GL_pause_mission.text=mission_s;
					Ana.GL_pause_level.text=Ana.dil_l[Ana.set_dil][0]+"-"+(Ana.lev_i+1);
					Ana.GL_pause_high.text=Ana.dil_l[Ana.set_dil][1]+": "+Ana.levs[Ana.lev_i].rekor_puan;
					
					RePauseStars(Ana.levs[Ana.lev_i].stars);
					
					if(Ana.as_music.isPlaying){Ana.as_music.Pause();}
					
					if(Ana.gecis_m==0)
					{
						Ana.gecis_m = 2;
						AndroidAdMobController.instance.LoadInterstitialAd();
					}
					
					break;
				}
				
				// State 7, level complete: step 0 shows the result panel and sound, step 1 works
				// out the results, and step 2 plays the reveal over unscaled time.
				case 7:
				{
					switch(Ana.m7a)
					{
						case 0:
						{
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, false);
							NGUITools.SetActive(Ana.panel_oyna, false);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, false);
							NGUITools.SetActive(Ana.panel_aferin, true);
							NGUITools.SetActive(Ana.panel_msg, false);
							NGUITools.SetActive(Ana.panel_puananim, false);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, false);
							
							NGUITools.SetActive(Ana.enbitti_sprite, false);
							NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
							Ana.GL_aferin_level.text=Ana.dil_l[Ana.set_dil][0]+"-"+(Ana.lev_i+1);
							
							Ana.m7a = 1;
							Ana.re_b = true;
							Ana.as_aferin.Play();
							if(Ana.as_music.isPlaying){Ana.as_music.Stop();}
							break;
						}
						
						case 1:
						{
							// The results are worked out once; time is frozen here, which is why
							// step 2 counts with unscaled time.
							Ana.Rek4567();
							
							Ana.m7a = 2;
							Ana.re_b = true;
							Time.timeScale=0f;
							Ana.levelok_m = 0;
							Ana.levelok_c = 0f;
							// The star limits are strict: with limits 100/200/300, a score of 250
							// gives 2 stars, and a score of exactly 300 also gives 2.
							if(Ana.puan>Ana.levs[Ana.lev_i].starLim3){Ana.levelok_star=3;}
							else if(Ana.puan>Ana.levs[Ana.lev_i].starLim2){Ana.levelok_star=2;}
							else if(Ana.puan>Ana.levs[Ana.lev_i].starLim1){Ana.levelok_star=1;}
							else {Ana.levelok_star=0;}
							
							// A new high score needs to be strictly above the old one;
							// levelok_rekor_b later decides whether the new score pulses.
							if(Ana.puan>Ana.levs[Ana.lev_i].rekor_puan)
							{
								Ana.levelok_rekor_b=true;
								Ana.levs[Ana.lev_i].rekor_puan=Ana.puan;
							}
							else Ana.levelok_rekor_b=false;
							
							// The next level is unlocked only the first time it is reached: with
							// lev_i = 5 and last_lev_no = 3, last_lev_no becomes 6 and levs[6] is
							// unlocked. lev_i < 39 keeps the index inside the 40 levels.
							if(Ana.lev_i<39 && Ana.lev_i+1 > Ana.last_lev_no)
							{
								Ana.last_lev_no=Ana.lev_i+1;
								Ana.levs[Ana.last_lev_no].lock_b=false;
							}
							
							// A level's saved stars only ever go up.
							if(Ana.levelok_star>Ana.levs[Ana.lev_i].stars)
							{
								Ana.levs[Ana.lev_i].stars=Ana.levelok_star;
							}
							
							// Back on the list, the view scrolls to the furthest unlocked level.
							Ana.selected_lev_no=Ana.last_lev_no;
							break;
						}
						
						case 2:
						{
							Ana.re_b=true;
							// re_b was set first, so this step runs every frame; levelok_c drives
							// the timeline below in real seconds.
							Ana.levelok_c+=Time.unscaledDeltaTime*((float)1);
							
							switch(Ana.levelok_m)
							{
								case 0:
								{
									// Sub-step 0 hides the buttons and stars and fills in the
									// scores; the new score pulses only on a new record.
									NGUITools.SetActive(Ana.aferin_mainbt, false);
									NGUITools.SetActive(Ana.aferin_replaybt, false);
									NGUITools.SetActive(Ana.aferin_nextbt, false);
									
									Ana.GLabel_aferin_newscore.text=Ana.puan.ToString();
									Ana.GLabel_aferin_high.text=Ana.levs[Ana.lev_i].rekor_puan.ToString();
									
									if(Ana.levelok_rekor_b)
									{
										Ana.GLabel_aferin_newscore.GetComponentInChildren<UITweener>().enabled=true;
									}
									else
									{
										Ana.GLabel_aferin_newscore.GetComponentInChildren<UITweener>().enabled=false;
										Ana.GLabel_aferin_newscore.GetComponentInChildren<UITweener>().ResetToBeginning();
									}
									
									Ana.GLabel_aferin_missionok.GetComponentInChildren<UITweener>().enabled=true;
									Ana.GLabel_aferin_missionok.GetComponentInChildren<UITweener>().ResetToBeginning();
									
									NGUITools.SetActive(Ana.aferin_yildiz1_sprite, false);
									NGUITools.SetActive(Ana.aferin_yildiz2_sprite, false);
									NGUITools.SetActive(Ana.aferin_yildiz3_sprite, false);
									
									Ana.levelok_m=1;
									break;
								}
								
								case 1:
								{
									// At 3.5 s the first star appears. With no stars, the counter
									// jumps past 5 and goes to sub-step 4, so the buttons show on
									// the next frame.
									if(Ana.levelok_c>(float)3.5)
									{
										if(Ana.levelok_star>0)
										{
											if(!Ana.as_star1.isPlaying){Ana.as_star1.Play();}
											NGUITools.SetActive(Ana.aferin_yildiz1_sprite, true);
											Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
											Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
											Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
											Ana.aferin_yildiz1_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
											
											
											Ana.levelok_m=2;
										}
										else
										{
											Ana.levelok_c=10f;
											Ana.levelok_m=4;
										}
									}
									break;
								}
								
								case 2:
								{
									// At 4 s the second star appears, or, if there were fewer than
									// 2 stars, the counter jumps to 10.5 so the buttons come at
									// once.
									if(Ana.levelok_c>(float)4)
									{
										if(Ana.levelok_star>1)
										{
											if(!Ana.as_star2.isPlaying){Ana.as_star2.Play();}
											NGUITools.SetActive(Ana.aferin_yildiz2_sprite, true);
											Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
											Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
											Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
											Ana.aferin_yildiz2_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
											
											Ana.levelok_m=3;
										}
										else
										{
											Ana.levelok_m=4;
											Ana.levelok_c=10.5f;
										}
									}
									break;
								}
								
								case 3:
								{
									// At 4.5 s the third star appears, and the counter is set to
									// 6.2, above the 5 s limit of sub-step 4, so the buttons
									// follow on the next frame.
									if(Ana.levelok_c>(float)4.5)
									{
										if(Ana.levelok_star>2)
										{
											if(!Ana.as_star3.isPlaying){Ana.as_star3.Play();}
											NGUITools.SetActive(Ana.aferin_yildiz3_sprite, true);
											Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].enabled=true;
											Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[0].ResetToBeginning();
											Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].enabled=true;
											Ana.aferin_yildiz3_sprite.GetComponentsInChildren<UITweener>()[1].ResetToBeginning();
											Ana.levelok_m=4;
											Ana.levelok_c=(float)6.2;
										}
										else
										{
											Ana.levelok_m=4;
											Ana.levelok_c=10.5f;
										}
									}
									break;
								}
								
								case 4:
								{
									// The buttons show once the counter passes 5 s. "Next" appears
									// only below the last level, and the level data and settings
									// are saved once.
									if(Ana.levelok_c>5)
									{
										NGUITools.SetActive(Ana.aferin_mainbt, true);
										NGUITools.SetActive(Ana.aferin_replaybt, true);
										if(Ana.lev_i<39){NGUITools.SetActive(Ana.aferin_nextbt, true);}
										Ana.SaveLevs();
										Ana.SaveSet();
										Ana.levelok_m=5;
									}
									break;
								}
								
								case 5:
								{
									// Sub-step 5 asks once for a rating unless rate_b is set;
									// sub-step 6 then tries for an ad every frame until GOLOReklam
									// latches or rate_b becomes set.
									if(!Ana.rate_b){Ana.my_admob_go.SendMessage("MyRate");}
									Ana.levelok_m=6;
									break;
								}
								
								case 6:
								{
									if(!Ana.rate_b)
									{
										GOLOReklam();
									}
									break;
								}
							}
							break;
						}
					}
					break;
				}
				
				// State 8, game over: step 0 shows the panels and sound, step 1 sets the reason
				// text, step 2 waits, and step 3 tries for an ad every frame.
				case 8:
				{
					switch(Ana.m8a)
					{
						case 0:
						{
							NGUITools.SetActive(Ana.panel_bg, false);
							NGUITools.SetActive(Ana.panel_levels, false);
							NGUITools.SetActive(Ana.panel_pause, false);
							NGUITools.SetActive(Ana.panel_ctrl, false);
							NGUITools.SetActive(Ana.panel_oyna, false);
							NGUITools.SetActive(Ana.panel_play, false);
							NGUITools.SetActive(Ana.panel_oyunbitti, true);
							NGUITools.SetActive(Ana.panel_aferin, false);
							NGUITools.SetActive(Ana.panel_msg, true);
							NGUITools.SetActive(Ana.panel_puananim, false);
							NGUITools.SetActive(Ana.panel_credits, false);
							NGUITools.SetActive(Ana.panel_settings, false);
							NGUITools.SetActive(Ana.panel_loading, false);
							
							NGUITools.SetActive(Ana.enbitti_sprite, true);
							NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
							
							Ana.snake_die=true;
							Ana.oyun_bitti_c=0f;
							Ana.m8a = 1;
							Ana.re_b = true;
							
							Ana.GL_gameover_level.text=(Ana.dil_l[Ana.set_dil][0]+"-"+(Ana.lev_i+1));
							Ana.as_gameover.Play();
							if(Ana.as_music.isPlaying){Ana.as_music.Stop();}
							
							Ana.SaveSet();
							
							break;
						}
						
						case 1:
						{
							Ana.Rek4567();
							
							// The countdown below clamps Ana.zaman to exactly 0 when it runs out,
							// so text 38 covers that case and text 37 covers any other ending.
							if(Ana.zaman==(float)0)
							{
								Ana.engbitti_label.text=Ana.dil_l[Ana.set_dil][38]+"!!!";
							}
							else
							{
								Ana.engbitti_label.text=Ana.dil_l[Ana.set_dil][37]+"!!!";
							}
							
							Ana.m8a = 2;
							Ana.re_b = true;
							break;
						}
						
						case 2:
						{
							// Step 2 waits just over half a real second before it freezes time and
							// shows the game-over panel again.
							Ana.oyun_bitti_c+=Time.unscaledDeltaTime;
							if(Ana.oyun_bitti_c>(float)0.51)
							{
								Ana.oyun_bitti_c=0f;
								Time.timeScale=0f;
								NGUITools.SetActive(Ana.panel_oyunbitti, true);
								NGUITools.SetActive(Ana.ctrl_pauseSprite, false);
								Ana.m8a=3;
							}
							
							Ana.re_b=true;
							break;
						}
						
						case 3:
						{
							GOLOReklam();
							
							Ana.re_b=true;
							break;
						}
					}
					break;
				}
				
				// State 9, selection panel: the six message sprites are hidden and m9_b is
				// cleared; it runs once.
				case 9:
				{
					NGUITools.SetActive(Ana.panel_bg, true);
					NGUITools.SetActive(Ana.panel_levels, false);
					NGUITools.SetActive(Ana.panel_pause, false);
					NGUITools.SetActive(Ana.panel_ctrl, false);
					NGUITools.SetActive(Ana.panel_oyna, false);
					NGUITools.SetActive(Ana.panel_play, false);
					NGUITools.SetActive(Ana.panel_oyunbitti, false);
					NGUITools.SetActive(Ana.panel_aferin, false);
					NGUITools.SetActive(Ana.panel_msg, false);
					NGUITools.SetActive(Ana.panel_puananim, false);
					NGUITools.SetActive(Ana.panel_credits, false);
					NGUITools.SetActive(Ana.panel_settings, false);
					NGUITools.SetActive(Ana.panel_loading, false);
					NGUITools.SetActive(Ana.panel_select, true);
					
					NGUITools.SetActive(Ana.sprite_select_msg1.gameObject, false);
					NGUITools.SetActive(Ana.sprite_select_msg2.gameObject, false);
					NGUITools.SetActive(Ana.sprite_select_msg3.gameObject, false);
					NGUITools.SetActive(Ana.sprite_select_msg4.gameObject, false);
					NGUITools.SetActive(Ana.sprite_select_msg5.gameObject, false);
					NGUITools.SetActive(Ana.sprite_select_msg6.gameObject, false);
					
					Ana.m9_b=false;
					break;
				}
			}
		}
	
		// game_b is worked out again every frame after the state step, and it is true only in
		// state 5, step 2.
		if(Ana.m==5 && Ana.m5a==2)Ana.game_b=true;
		else Ana.game_b=false;
	
		// The labels refresh every playing frame and also while state 7 sits at step 1, so the
		// final score is shown.
		if(Ana.game_b  || (Ana.m==7 && Ana.m7a==1))
		{ReLabels();}
	
		if(Ana.game_b)
		{
			if(!Ana.as_music.isPlaying ){Ana.as_music.Play();}
		
			// The banner is shown or hidden once per level, on the first playing frame, as
			// Ana.Sans decides.
			if(banner_oyunici_b)
			{
				banner_oyunici_b=false;
				float a=(float)1f;
				if(Ana.lev_i>2){a=(float)1f;}
				if(Ana.Sans(a))
				{
					Ana.my_admob_go.SendMessage("Show");
				}
				else
				{
					Ana.my_admob_go.SendMessage("Hide");
				}
			}
			
			// The countdown uses scaled time, so it stops while paused; on reaching zero it is
			// clamped to 0 and Ana.OyunBitti is called.
			Ana.zaman-=Time.deltaTime;
			if(Ana.zaman<=(float)0)
			{
				Ana.zaman=(float)0;
				Ana.OyunBitti();
			}
			
			Ana.m5_t+=(float)Time.deltaTime;
			// m5_t is pushed to 5, out of the 1.8–4 window, so the how-to-play sprite is hidden
			// only once.
			if(Ana.m5_t>(float)1.8 && Ana.m5_t<4)
			{
				Ana.m5_t=5f;
				if(Ana.lev_i==0)
				{
					NGUITools.SetActive(Ana.sprite_howtoplay,false);
				}
				else
				{
					NGUITools.SetActive(Ana.sprite_howtoplay,false);
				}
			}
			
		}
		else if(Ana.m!=6 && Ana.m!=7 && Ana.m!=8)
		{
			Ana.my_admob_go.SendMessage("Hide");
		}
		else
		{
			// In pause, level complete and game over, the banner is hidden, and once per loaded
			// level the ad counts are sent to analytics.
			Ana.my_admob_go.SendMessage("Hide");
			
			if(Ana.istatistiknokta_b)
			{
				Ana.istatistiknokta_b=false;
				try{
					// Counts are sent as events when they exceed the last values recorded here,
					// and the recorded values are then updated; exceptions are only logged.
					if(Ana.gecis_showed_c>gecis_c_z)AndroidGoogleAnalytics.instance.SendEvent("ist", "gecis_c", ""+Ana.gecis_showed_c);gecis_c_z=Ana.gecis_showed_c;
					if(Ana.video_finished_c>video_finished_c_z)AndroidGoogleAnalytics.instance.SendEvent("ist", "video_c", ""+Ana.video_finished_c);video_finished_c_z=Ana.video_finished_c;
					}catch(System.Exception ex){Debug.Log (ex);}
			}
		}
	}
	
	void GOLOReklam()
	{
		// Shows at most one full-screen ad until golo_b is cleared. A video goes first if Unity
		// Ads is ready and either more than 80 s have passed since the last one or Ana.acildi_b is
		// set. If not, an interstitial is used when gecis_m is 1. Otherwise nothing happens and
		// callers try again on a later frame.
		if(golo_b)return;
		if(Ana.gecis_m==0)
		{
			Ana.gecis_m = 2;
			AndroidAdMobController.instance.LoadInterstitialAd();
		}
		
		bool acb = false;
		
		if(UnityEngine.Advertisements.Advertisement.IsReady())
		{
			if(Ana.unads_c>80f || Ana.acildi_b)
			{
				acb = true;
			}
		}
		
		if(acb)
		{
			Ana.acildi_b = false;
			
			// Resetting unads_c starts the 80 s wait before the next video.
			Ana.unads_c = 0f;
			Ana.UnReklam();
			golo_b=true;
		}
		else if(Ana.gecis_m==1)
		{
			Ana.my_admob_go.SendMessage("Hide");
			AndroidAdMobController.instance.ShowInterstitialAd();
			Ana.gecis_showed_c++;
			Ana.gecis_m = 0;
			golo_b=true;
		}
	
	}
	
	void ScrollAyarla()
	{
		if(Ana.scrollView!=null)
		{
			// The offset comes from the selected level index: above 20 the index is mirrored as 39
			// − index, then capped at 15. Index 5 stays 5, 30 becomes 9, 20 is capped to 15, and
			// 39 becomes 0.
			float yy=Ana.selected_lev_no;
			if(yy<0)yy=0;
			if(yy>20)yy=39-yy;
			if(yy>15)yy=15;
			
			// The clip offset and the view position move by equal and opposite amounts, 170 units
			// per step, so the content slides while the visible area stays put.
			Ana.scrollView.panel.clipOffset=new Vector2((float)yy*170,Ana.scrollView.panel.clipOffset.y);
			Ana.scrollView.transform.localPosition=new Vector3((float)yy*(-170),Ana.scrollView.transform.localPosition.y,Ana.scrollView.transform.localPosition.z);
		}
	}
	
	void TweenDurumu (GameObject go, int no) {
		
		// Ana.sv_nextlevel is set to 1 first, so the tween restarts only when no is 1.
		Ana.sv_nextlevel=1;
		if(Ana.sv_nextlevel==no)
		{
			go.GetComponentInChildren<UITweener>().enabled=true;
			go.GetComponentInChildren<UITweener>().ResetToBeginning();
		}
	
	}
	
	void YildizLock(GameObject gob_a, int nn)
	{
		// Sprites are matched by child name. A locked level shows only "kilit". An unlocked one
		// always shows "starz" plus star1 up to starN for N stars. A stars value outside 0–3
		// leaves the sprites as they were.
		if(Ana.levs[nn].lock_b)
		{
			UISprite[] sprites = gob_a.GetComponentsInChildren<UISprite>();
			foreach(UISprite r in sprites)
			{
				if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "kilit"){r.gameObject.GetComponent<UISprite>().enabled=true;}
			}
		}
		
		else if(Ana.levs[nn].stars==0)
		{
			UISprite[] sprites = gob_a.GetComponentsInChildren<UISprite>();
			foreach(UISprite r in sprites)
			{
				if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "kilit"){r.gameObject.GetComponent<UISprite>().enabled=false;}
			}
		}
		else if(Ana.levs[nn].stars==1)
		{
			UISprite[] sprites = gob_a.GetComponentsInChildren<UISprite>();
			foreach(UISprite r in sprites)
			{
				if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "kilit"){r.gameObject.GetComponent<UISprite>().enabled=false;}
			}
		}
		else if(Ana.levs[nn].stars==2)
		{
			UISprite[] sprites = gob_a.GetComponentsInChildren<UISprite>();
			foreach(UISprite r in sprites)
			{
				if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				else if(r.gameObject.name == "kilit"){r.gameObject.GetComponent<UISprite>().enabled=false;}
			}
		}
		else if(Ana.levs[nn].stars==3)
		{
			UISprite[] sprites = gob_a.GetComponentsInChildren<UISprite>();
			foreach(UISprite r in sprites)
			{
				if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				else if(r.gameObject.name == "kilit"){r.gameObject.GetComponent<UISprite>().enabled=false;}
			}
		}
	}
	
	void ReLabels()
	{
		// The score updates on every call; the time labels below update only on every fourth call.
		Ana.ctrl_puan.text=Ana.puan.ToString();
	
		string t;
	
		// 0.0001 is added and "0000" appended so the string is long enough to cut. zaman = 12.5
		// gives a text starting "12.5001", cut to 4 characters as "12.5"; 7.25 gives "7.2"; 150
		// gives "150"; values below 1 show as "0".
		float z=Ana.zaman+0.0001f;
		t=z.ToString()+"0000";
		if(++c>3)
		{
			c=0;
	
			if(Ana.zaman>=100)t=t.Substring(0,3);
			else if(Ana.zaman>=10)t=t.Substring(0,4);
			else if(Ana.zaman>=1)t=t.Substring(0,3);
			else t=t.Substring(0,1);
			
			
			
			Ana.ctrl_time.text=t;
		
			// Same cut for zzaman with 0.01 added but no padding: 3 becomes "3.01" and is shown as
			// "3.0".
			float z2=Ana.zzaman+0.01f;
			if(z2>=100)t=z2.ToString().Substring(0,3);
			else if(z2>=10)t=z2.ToString().Substring(0,4);
			else if(z2>=1)t=z2.ToString().Substring(0,3);
			else t=z2.ToString().Substring(0,1);
			Ana.ctrl_uclabel.text=t;
		}
		Ana.ctrl_zehirlabel.text=Ana.zehir_sayisi.ToString();
	
		// Shown as "done/target", with the target truncated to an int.
		Ana.Label_gorev.text=Ana.gorev_c.ToString()+"/"+(int)Ana.levs[Ana.lev_i].gorev_h;
	}
	
	string MissionLabel(int m, int h)
	{
		// Entry 3 of the language row is the mission word and entry 4 + m names the mission type.
		// Languages 0 and 2 write "<word> h <type>!", while language 1 writes "h <type> <word>!".
		// Any other language gives a single space. The result is also kept in mission_s.
		string s=" ";
		
		switch(Ana.set_dil)
		{
			case 0:
				s=Ana.dil_l[Ana.set_dil][3]+" "+h+" "+Ana.dil_l[Ana.set_dil][4+(int)m] + "!";
				break;
			
			case 1:
				s=h+" "+Ana.dil_l[Ana.set_dil][4+(int)m]+" "+Ana.dil_l[Ana.set_dil][3]+"!";
				break;
			
			case 2:
				s=Ana.dil_l[Ana.set_dil][3]+" "+h+" "+Ana.dil_l[Ana.set_dil][4+(int)m] + "!";
				break;
		}
		
		mission_s=s;
		return s;
	}
	void RePlayStars(int m)
	{
		// The star group is found by name on every call; "starz" stays on, and star1 up to starm
		// are turned on. An m outside 0–3 changes nothing. No lock icon is handled here.
		GameObject go_stars = GameObject.Find("go_play_stars");
		UISprite[] sprites = go_stars.GetComponentsInChildren<UISprite>();
		switch(m)
		{
			case 0:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;
			
			case 1:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;
			
			case 2:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;

			case 3:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				}
			break;
		}
	}
	void RePauseStars(int m)
	{
		// Same scheme as RePlayStars, applied to the pause screen's star group.
		GameObject go_stars = GameObject.Find("go_pause_stars");
		UISprite[] sprites = go_stars.GetComponentsInChildren<UISprite>();
		switch(m)
		{
			case 0:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;
			
			case 1:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=false;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;
			
			case 2:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=false;}
				}
			break;

			case 3:
				foreach(UISprite r in sprites)
				{
					if(r.gameObject.name == "starz"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star1"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star2"){r.gameObject.GetComponent<UISprite>().enabled=true;}
					else if(r.gameObject.name == "star3"){r.gameObject.GetComponent<UISprite>().enabled=true;}
				}
			break;
		}
	}
}
