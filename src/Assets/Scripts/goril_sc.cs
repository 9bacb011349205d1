/*
 * Runs one ground creature's behaviour each frame while Ana.game_b and expimp are set: it
 * positions its health bar, enters itself into a shared nearest-object radar list, freezes its
 * physics when off screen, and otherwise runs steering, speed, attack, animation and sound logic.
 * Steering works by command: RotKontrol or RotSerbest issue a yaw turn through one of the
 * RotEmirVer methods, and Rot spreads that turn over the following frames. Many static fields on
 * Ana are shared with other creatures, and saldiri_var_b with saldiran_go decides which single
 * creature is striking at a time. Imp loads per-level tuning and resets state; Exp parks the
 * creature and stops Update until Imp runs again.
 */
using UnityEngine;

public class goril_sc : MonoBehaviour
{
	const float LIM_SU = 7f;
	const float LIM_SU_RED = 7f;
	const float LIM_SINIR = 9f;
	/// <summary>
	/// Length of the forward raycast in RotKontrol that looks for colliders whose names begin with
	/// "agac".
	/// </summary>
	const float AGAC_MESAFE = 19f;
	/// <summary>
	/// Turn state used by Rot: rot_emir_b marks a pending command, rot_sureci_b a turn in progress,
	/// rot_nihai_y the relative yaw to turn, rot_hedef_t the seconds to spread it over, rot_top_y
	/// the yaw turned so far and rot_dy this frame's step.
	/// </summary>
	bool rot_sureci_b ;
	bool rot_emir_b;
	float rot_nihai_y ;
	float rot_hedef_t ;
	float rot_dy ;
	float rot_top_y ;
	/// <summary>
	/// Chosen by MovCtrl and applied by Mov: 0 moves at hiz, 1 moves at hiz_sinirli, 2 stands
	/// still, 3 approaches Ana.aaaaBas to attack.
	/// </summary>
	int mov_mode ;
	float idle_o ;
	float idle_min_t ;
	float idle_max_t ;
	float idle_t ;
	float idle_c ;
	/// <summary>
	/// Current forward speed; IdleCtrl re-rolls it between hiz_min and hiz_max every hiz_t seconds.
	/// </summary>
	float hiz ;
	float hiz_c ;
	float hiz_t ;
	float hiz_min ;
	float hiz_max ;
	float hiz_min_t ;
	float hiz_max_t ;
	float hiz_sinirli ;
	float rot_t ;
	float rot_c ;
	float rot_min_t ;
	float rot_max_t ;
	float rot_denge_o ;
	float roty_sertlik ;
	float roty_genis_min ;
	float roty_genis_max ;
	Renderer rende;	
	public bool expimp;
	/// <summary>
	/// bk locks RotKontrol for bk_t seconds after a turn command, so the turn can play out before a
	/// new decision is made.
	/// </summary>
	float bk_c;
	float bk_t;
	bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	/// <summary>
	/// Distance band to Ana.yilannokta set by Yilana: 1 nearest (yakin_mesa), 2 within kova_mesa, 3
	/// beyond uzak_mesa, 0 in between.
	/// </summary>
	int mode_yilana;
	Vector3 pos;
	bool don_b;
	/// <summary>
	/// 0 is dead, 1 idle, 2 moving; Imp sets 2 and HitFromAAAA sets 0.
	/// </summary>
	int mode;
	/// <summary>
	/// Set on hitting a "kaya" or "agac" collider; RotKontrol clears it when it turns away.
	/// </summary>
	bool carpma;
	float c_don;
	/// <summary>
	/// Slows the creature to hiz_sinirli for 0.5 seconds after a collision; MovCtrl counts the
	/// time.
	/// </summary>
	bool yavaslatma_b;
	float yavaslatma_c;
	/// <summary>
	/// Set by a tree collision and handled once in Update with a pushback.
	/// </summary>
	bool carpzip;
	public bool sleep;
	AudioSource as_1;
	AudioSource as_2;
	
	float c_au;
	float t_au;
	string an0;
	string an1;
	string an2;
	string an3;
	string an4;
	string an5;
	string an6;
	string an7;
	string an8;
	string an9;
	bool saldiri_b;
	bool hit_b;
	bool ykn_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim;

	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	/// <summary>
	/// Health from 1 down to 0; anger becomes Ana.darbe_t for strikes and courage is the chance
	/// used in Saldiri.
	/// </summary>
	float eng;
	float anger;
	float courage;
	float olu_c;
	
	/// <summary>
	/// Caches components and sets clip playback speeds; the object needs at least two AudioSources
	/// and an Animation holding every clip name listed below.
	/// </summary>
	void Start()
	{
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer>();
        // This mass is later replaced in Imp by a value based on scale.
        rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
        rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = this.transform.position;
		// as_1 plays in the kova_mesa band and as_2 in the nearest band, as chosen in Au.
		AudioSource[] a = gameObject.GetComponents<AudioSource>();
		as_1 = a[0];
		as_2 = a[1];
		an0 = "Idle";
		an1 = "Fight Idle";
		an2 = "Walk";
		an3 = "Run";
		an4 = "Death Back";
		an5 = "Death Back";
		an6 = "Attack";
		an7 = "Attack Boxing";
		an8 = "Attack Combo In Place";
		an9 = "Hit Back";
		
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1.0f;
		GetComponent<Animation>()[an4].speed = 0.5f;
		GetComponent<Animation>()[an5].speed = 0.5f;
		GetComponent<Animation>()[an6].speed = 1.0f;
		GetComponent<Animation>()[an7].speed = 1.0f;
		GetComponent<Animation>()[an8].speed = 1.0f;
		GetComponent<Animation>()[an9].speed = 0.5f;
	}
	void Update ()
	{
		// Nothing runs before the game starts or after Exp has parked the creature.
		if(!Ana.game_b) return;
		if(!expimp) return;
		EngBar();
		Radar();
		if(don_b)
		{
			// A frozen creature stays frozen until it is seen again, or at once if dead, so the
			// death animation and its scoring can still run.
			if(rende.isVisible || mode == 0) DonCoz();
			return;
		}
		if(rende.isVisible==false)
		{
			// When off screen and under 0.7 above the terrain in band 0 or 3, the counter jumps to
			// 10, so the freeze below happens this frame whenever Ana.donma_t is below 10; when
			// higher above the ground it restarts from zero.
			if(this.transform.position.y - Ana.TerH(this.transform.position.x,this.transform.position.z) < 0.7f)
			{
				if(mode_yilana==0 || mode_yilana==3)
				{
					c_don = 10;
				}
			}
			else c_don = 0f;
			c_don += Time.deltaTime;
			if(c_don>Ana.donma_t)
			{
				c_don = 0f;
				Don();
				return;
			}
		}
		// Tilt correction and damping run before any steering or movement.
		Duzeltme();
		if(mode != 0)
		{
			Yilana();
			IdleCtrl();
			if(mode == 2)
			{
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// Tree collision pushback: a physics push back and up, a direct 0.5 back and 0.3
				// up move, and a 0.3 second delay before RotSerbest may pick its next turn.
				if(carpzip)
				{
					GetComponent<Rigidbody>().AddForce(Vector3.up*30 + transform.TransformDirection(Vector3.back*200));
					transform.position += transform.TransformDirection(Vector3.back*0.5f);
					transform.position += transform.TransformDirection(Vector3.up*0.3f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		Anim();			 
		Au();
	}
	/// <summary>
	/// Measures from a point 0.1 ahead of the creature to Ana.yilannokta, claims the shared
	/// attacker slot when in the nearest band and no strike is in progress, and sets the distance
	/// band.
	/// </summary>
	void Yilana()
	{
		Vector3 tmp = transform.position;
		tmp += transform.TransformDirection(Vector3.forward*0.1f);
		float mes = Vector3.Distance(tmp,Ana.yilannokta.transform.position);
		if(mes<Ana.yakin_mesa) 
		{
			if(Ana.saldiri_var_b==false)
			{
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}
		}
		else if(Ana.saldiran_go == gameObject) Ana.zebra_var = false;
		
		// bk_t is zeroed here so any RotKontrol lock ends on its next call and the creature can
		// react at once to being close.
		if(mes<Ana.yakin_mesa) {mode_yilana = 1;bk_t = 0;}
		else if(mes<Ana.kova_mesa) mode_yilana = 2;
		else if(mes>Ana.uzak_mesa) mode_yilana = 3;
		else mode_yilana = 0;
	}
	/// <summary>
	/// Every t_au seconds, re-chooses the sound from the distance band: silence in bands 0 and 3,
	/// as_1 in band 2, as_2 in band 1; a dead creature is silenced every frame.
	/// </summary>
	void Au()
	{
		if(mode == 0)
		{
			if(as_1.isPlaying) as_1.Stop();
			if(as_2.isPlaying) as_2.Stop();
			return;
		}
		as_1.volume = 0.9f*Ana.set_sound;
		as_2.volume = 0.9f*Ana.set_sound;
		c_au+=Time.deltaTime;
		if(c_au>t_au)
		{
			c_au = 0f;
			int sa = 0;
			if(mode_yilana==0) sa = 0;
			else if(mode_yilana==1) sa = 2;
			else if(mode_yilana==2) sa = 1;
			else if(mode_yilana==3) sa = 0;
			switch(sa)
			{
			case 0:
				if(as_1.isPlaying) as_1.Stop();
				if(as_2.isPlaying) as_2.Stop();
				t_au = Random.Range(0.5f, 1f);
				break;
			case 1:
				t_au = Random.Range(0.5f, 1.5f);
				if(as_2.isPlaying) as_2.Stop();
				if(!as_1.isPlaying) as_1.Play();
				break;
			case 2:
				t_au = Random.Range(0.3f, 0.9f);
				if(as_1.isPlaying) as_1.Stop();
				if(!as_2.isPlaying) as_2.Play();
				break;
			}
		}
	}
	/// <summary>
	/// Decides the next turn. A lock (bk) comes first and idle creatures are skipped. Inside the
	/// ±Ana.TH square it checks for water 7 units ahead, then collisions, attacks, trees and the
	/// target; outside it turns back toward the square.
	/// </summary>
	void RotKontrol()
	{
		if(bk)
		{
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t)
			{
				bk_c = 0f;
				bk = false;
			}
			return;
		}
		if(mode==1) return;
		bool fail = false;
		// Either axis beyond Ana.TH counts as outside the play square.
		if(Mathf.Abs(transform.position.x)>Ana.TH) fail = true;
		if(Mathf.Abs(transform.position.z)>Ana.TH) fail = true;
		if(fail==false)
		{
			// Probes the terrain height 7 units ahead; a height below Ana.su_y means water and
			// sends control to the water branch below.
			Vector3 tm = transform.position;
			tm += transform.TransformDirection(Vector3.forward*7f);
			float yka = Ana.TerHLimitsiz(tm.x,tm.z);
			bool f1 = false;
			if(yka<Ana.su_y) f1 = true;
			bool f2 = false;
			if(mode_yilana==1 || mode_yilana==2) f2 = true;
			if(saldiri_b) f2 = false;
			if(f1==false)
			{
				// Hitting a rock or tree while not near the target makes it turn 150 to 210
				// degrees, about turning back, locked for 1 second.
				if(f2==false && carpma)
				{
					carpma = false;
					float nnn = Random.Range(150f,210f);
					RotEmirVerSagaSola(nnn,0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1.0f;
					return;
				}
				else if(f2==true && carpma)
				{
					carpma = false;
					// Near the target after a collision: one yaw window is Ana.aaaaBas's yaw ±75,
					// the other this creature's yaw +100 to +260. Each is ordered low to high,
					// their overlap [larger low, smaller high] is sampled, and an empty overlap
					// falls back to the second window. For example, windows [-75,75] and
					// [-170,-10] overlap in [-75,-10].
					float btft = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					float L1,L2,L3,L4,R1,R2,R3,R4;
					L1 = Ana.Aci180(btft+75f);
					L2 = Ana.Aci180(btft-75f);
					if(L2<L1)
					{
						L3 = L2;
						L4 = L1;
					}
					else
					{
						L3 = L1;
						L4 = L2;
					}
					btft = this.transform.rotation.eulerAngles.y;
					R1 = Ana.Aci180(btft+260f);
					R2 = Ana.Aci180(btft+100f);
					if(R2<R1)
					{
						R3 = R2;
						R4 = R1;
					}
					else
					{
						R3 = R1;
						R4 = R2;
					}
					float lo, hi;
					if(L3<R3) lo = R3;
					else lo = L3;
					if(L4<R4) hi = L4;
					else hi = R4;

					float nnn;
					if(lo<hi) nnn = Random.Range(lo,hi);
					else nnn = Random.Range(R3,R4);
					RotEmirVerEuler(nnn,0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1.0f;
					return;
				}
				// Saldiri may switch attacking on or off; while attacking the creature re-aims
				// straight at Ana.yilannokta every 0.45 seconds with a 0.4 second turn.
				Saldiri();
				if(saldiri_b)
				{
					Vector3 kurbanpos = Ana.yilannokta.transform.position;
					kurbanpos += Ana.yilannokta.transform.TransformDirection(Vector3.forward*(-0f));
					Vector3 dusmanpos = transform.position;
					dusmanpos += transform.TransformDirection(Vector3.forward*(-0f));

					Quaternion eul = Quaternion.LookRotation(kurbanpos-dusmanpos);
					RotEmirVerQuad(eul,0.4f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.45f;
				}
				else if( f2==false)
				{
					Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
					Vector3 direction = transform.TransformDirection(Vector3.forward * 1.0f);
					Ray ray = new Ray(pos,direction);
					Debug.DrawRay(pos,direction);
					RaycastHit hit;
					if(Physics.Raycast(ray,out hit,AGAC_MESAFE))
					{
						// Padding the name with five characters keeps Substring(0,4) from throwing
						// on names shorter than four characters.
						string s0 = hit.collider.name+"12345";
						if(s0.Substring(0,4)=="agac")
						{
							float yon = Random.Range(10f,30f);
							RotEmirVerSagaSola(yon,0.9f);
							bk = true;
							bk_c = 0f;
							bk_t = 1.12f;
						}
						else RotSerbest();
					}
					else RotSerbest();
				}
				else
				{
					// Near the target and not attacking: if a small step forward would bring it
					// closer to Ana.aaaaBas, it turns to Ana.aaaaBas's own yaw plus an offset in
					// -75..74; otherwise it wanders.
					Vector3 postmp = transform.position + transform.TransformDirection(Vector3.forward*0.2f);
					if(Vector3.Distance(postmp,Ana.aaaaBas.transform.position) < Vector3.Distance(transform.position,Ana.aaaaBas.transform.position))
					{
						float nnn = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						float rnd = Random.Range(-75,75);
						nnn += rnd;
						RotEmirVerEuler(nnn,0.9f);
						bk = true;
						bk_c = 0f;
						bk_t = 1.2f;
					}
					else RotSerbest();
				}
			}
			else
			{
				// Water ahead: the next free wander turn is pushed back by five times its wait,
				// and a dry heading is searched for.
				rot_t *= 5;
				int sayac = 0;
				// Integer overload, so the first try is 10 to 319 degrees from the current
				// heading.
				float arad = Random.Range(10, 320);
				// atran refers to this object's own Transform, so these trial rotations turn the
				// creature itself; the rotation is restored before the turn command is issued.
				Transform atran = transform;
				Quaternion rot_eski = atran.rotation;
				atran.Rotate(0f, arad, 0f);
				while(true)
				{
					tm = transform.position + atran.TransformDirection(Vector3.forward*7f);
					float yka2 = Ana.TerHLimitsiz(tm.x,tm.z);
					if(yka2<Ana.su_y+0.1f && sayac<11)
					{
						atran.Rotate(0f, 30f, 0F);
						sayac++;
					}
					else break;
				}
				float hedef_y = atran.rotation.eulerAngles.y;
				// After at most 11 steps of 30 degrees the last heading tried is used, even if it
				// still faces water.
				atran.rotation = rot_eski;
				RotEmirVerEuler(hedef_y,0.3f);
				bk = true;
				bk_c = 0f;
				bk_t = 2.0f;
			}
		}
		else
		{
			// Outside the square: same search, but a heading passes once the point 9 ahead lies
			// inside ±Ana.TH on both axes.
			rot_t = 3;
			int sayac = 0;
			float arad = Random.Range(10, 320);
			Transform atran = transform;
			Quaternion rot_eski = atran.rotation;
			atran.Rotate(0f, arad, 0f);
			while(true)
			{
				Vector3 tm = transform.position + atran.TransformDirection(Vector3.forward*9f);
				if((Mathf.Abs(tm.z)>Ana.TH || Mathf.Abs(tm.x)>Ana.TH) && sayac<11)
				{
					atran.Rotate(0f, 30f, 0F);
					sayac++;
				}
				else break;
			}
			float hedef_y = atran.rotation.eulerAngles.y;
			atran.rotation = rot_eski;
			RotEmirVerEuler(hedef_y,0.9f);
			bk = true;
			bk_c = 0f;
			bk_t = 2.0f;
		}
	}
	/// <summary>
	/// Wander: every rot_t seconds, a random turn between roty_genis_min and roty_genis_max, made
	/// negative when Ana.Sans(rot_denge_o) is true, played over roty_sertlik*10 seconds.
	/// </summary>
	void RotSerbest()
	{
		rot_c += Time.deltaTime;
		if(rot_c>rot_t)
		{
			rot_c = 0f;
			rot_t = Random.Range(rot_min_t,rot_max_t);
			
			// From Imp, roty_sertlik runs from 0.01 to 0.2, so a turn lasts 0.1 to 2 seconds.
			float tt = roty_sertlik*10f;
			float aa = Random.Range(roty_genis_min,roty_genis_max);
			if(Ana.Sans(rot_denge_o)) aa *= -1.0f;
			float eul =  aa;
			RotEmirVerSagaSola(eul,tt);
		}
	}
	/// <summary>
	/// Takes a turn relative to the current heading. All three RotEmirVer methods clear
	/// rot_sureci_b, so Rot drops any turn in progress and starts the new one on its next call.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t )
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	/// <summary>
	/// Converts an absolute target heading into a relative turn from the current yaw.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t )
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void RotEmirVerEuler(float y, float t )
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	/// <summary>
	/// Applies the pending turn in per-frame steps of total*deltaTime/duration and clamps the last
	/// step to what remains, so the summed turn equals rot_nihai_y. For example, 90 degrees over
	/// 0.9 seconds at 0.02 seconds per frame turns 2 degrees a frame for 45 frames.
	/// </summary>
	void Rot()
	{
		if(rot_sureci_b==false && rot_emir_b)
		{
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
		if(rot_sureci_b==true)
		{
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(kalan<Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy)*kalan;
				rot_sureci_b = false;
			}
			float ay = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,ay + rot_dy, transform.rotation.eulerAngles.z);
			rot_top_y += rot_dy;
		}
	}
	/// <summary>
	/// While idle, being near the target or a failed Ana.sans(o) roll every idle_t seconds resumes
	/// moving; idle frames return early, so the speed timer below is paused.
	/// </summary>
	void IdleCtrl()
	{
		if(mode==1)
		{
			if(mode_yilana==1 ||mode_yilana==2) mode = 2;
			else
			{
				idle_c += Time.deltaTime;
				if(idle_c>idle_t)
				{
					float o = idle_o;
					if(mode_yilana==3) o = 0.3f;
					idle_c = 0f;
					idle_t = Random.Range(idle_min_t,idle_max_t);
					if(Ana.Sans(o)==false) mode = 2;
				}
				else return;
			}
		}
		// Every hiz_t seconds, a creature in band 0 or 3 may go idle (chance tested with idle_o,
		// or 0.3 in band 3) or else gets a new speed; in bands 1 and 2 its speed and mode are
		// kept.
		hiz_c += Time.deltaTime;
		if(hiz_c>hiz_t)
		{
			hiz_c = 0f;
			hiz_t = Random.Range(hiz_min_t,hiz_max_t);
			float o = idle_o;
			if(mode_yilana==3) o = 0.3f;
			else if (mode_yilana == 1 || mode_yilana == 2) return;
			if(Ana.Sans(o))
			{
				mode = 1;
				return;
			}
			hiz = Random.Range(hiz_min,hiz_max);
		}
	}
	/// <summary>
	/// Checks in priority order: a hit reaction, the edge beyond Ana.THLIM 7 units ahead, closing
	/// in for an attack, a strike by any creature in progress, overshooting the target, and the
	/// post-collision slowdown. Anything not matched keeps mode 0.
	/// </summary>
	void MovCtrl()
	{
		if(hit_b)
		{
			mov_mode = 3;
			return;
		}
		mov_mode = 0;
		// Stopping near the edge also shortens the RotKontrol lock to 0.1 seconds so a turn-back
		// comes soon.
		Vector3 t = transform.position + transform.TransformDirection(Vector3.forward*7f);
		if(Mathf.Abs(t.x)>Ana.THLIM || Mathf.Abs(t.z)>Ana.THLIM)
		{
			mov_mode=2;
			bk_t = 0.1f;
			return;
		}
		if(mode_yilana==1 && saldiri_b)
		{
			mov_mode = 3;
			return;
		}
		if(Ana.saldiri_var_b) return;

		float d0;
		// In the nearest band, the creature stops if a point 13.5 ahead is closer to Ana.aaaaBas
		// than it is now.
		if(mode_yilana==1 || mode_yilana==1)
		{
			d0 = Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);
			t = transform.position + transform.TransformDirection(Vector3.forward*13.5f);
			float d1 = Vector3.Distance(Ana.aaaaBas.transform.position,t);
			if(d1<d0) 
			{
				mov_mode = 2;
				return;
			}
		}
		if(yavaslatma_b)
		{
			mov_mode = 1;
			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>0.5f)
			{
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	/// <summary>
	/// Applies mov_mode by moving along the creature's own forward axis; mode 2 leaves the position
	/// unchanged.
	/// </summary>
	void Mov()
	{
		switch(mov_mode)
		{
		case 0:
			Vector3 p = transform.position + transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
			transform.position = p;
			break;
		case 1:
			Vector3 pp = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
			transform.position = pp;
			break;
		case 2:
			break;
		case 3:
			float d0 = Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);
			float lim_s = Ana.LIM_SALDIRI_MES;
			// ykn_b gives hysteresis: once approaching, it moves on until 3 units inside
			// Ana.LIM_SALDIRI_MES, and once stopped it starts again only beyond the full distance.
			// It also stays still while it is the current striker and Ana.darbe_c is below 0.35.
			if(ykn_b) lim_s -= 3f;
			if(d0>lim_s)
			{
				if(Ana.saldiri_var_b && Ana.saldiran_go==gameObject && Ana.darbe_c<0.35f)
				{
				}
				else
				{
					Vector3 ppp = transform.position + transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
					transform.position = ppp;
					ykn_b = true;
				}
			}
			else ykn_b = false;
			break;
		}
	}
	/// <summary>
	/// Ana.rn is used as a list of 10 entries sorted by ascending mes. This creature's distance to
	/// Ana.aaaa is inserted before the first larger entry and the 11th is removed, so the list
	/// keeps the 10 smallest; a distance larger than all 10 is not added.
	/// </summary>
	void Radar()
	{
		float eang = Vector3.Distance(transform.position,Ana.aaaa.transform.position);
		radarnesne n = new radarnesne();
		for(int i=0;i<10;i++)
		{
			if(Ana.rn[i].mes > eang)
			{
				n.tur = 0;
				n.mes = eang;
				n.pos = transform.position;
				Ana.rn.Insert(i,n);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	/// <summary>
	/// Freezes the body: no gravity, trigger collider, zero velocity, physics asleep; DonCoz undoes
	/// the collider and gravity changes.
	/// </summary>
	void Don()
	{
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	void DonCoz()
	{
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	/// <summary>
	/// While within twice Ana.uzak_mesa of Ana.aaaaBas, every 2 to 4 seconds (integer Range) it
	/// decides again: stop attacking when Ana.Sans(1 - courage) is true, or start when
	/// Ana.Sans(courage) is true. The timer keeps running during another creature's strike but no
	/// decision is made then.
	/// </summary>
	void Saldiri()
	{
		if(MesafeLim())
		{
			saldiri_c += Time.deltaTime;
			if(Ana.saldiri_var_b) return;
			if(saldiri_c > saldiri_t)
			{
				saldiri_c = 0f;
				saldiri_t = Random.Range(2,5);
				if(saldiri_b)
				{
					float so = 1f - courage;
					if(Ana.Sans(so)) saldiri_b = false;
				}
				else
				{
					float so=courage;
					if(Ana.Sans(so)) saldiri_b = true;		
				}
			}
		}
		else
		{
			// Leaving range resets the decision timer, so the first decision comes 1 second after
			// coming back into range.
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}
	bool MesafeLim()
	{
		float dd = Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
		float lim = Ana.uzak_mesa*2f;
		if(dd<lim) return true;
		else return false;
	}
	float MesafeKac()
	{
		float dd = Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
		return dd;
	}
	/// <summary>
	/// Hides the bar outside bands 1 and 2 or when not rendered. The courage and anger sliders get
	/// a tiny random addition, and the bar is placed 4 units above the creature.
	/// </summary>
	void EngBar()
	{
		if(rende.isVisible==false || mode_yilana==3 || mode_yilana==0)
		{
			if(eng_sp != null) NGUITools.SetActive(eng_sp.gameObject,false);
			return;
		}
		if(eng_sp != null) NGUITools.SetActive(eng_sp.gameObject,true);
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f,0.001f);
		Vector3 v = this.transform.position + transform.TransformDirection(Vector3.up*4f);
		v = Ana.play_cam.WorldToViewportPoint(v);
		float dx,dy,wx,wy,h1,h2,h;
		dy = Screen.height;
		dx = Screen.width;
		h1 = dy / dx;
		h2 = 9f/16f;
		h = h2/h1;
		// Maps the viewport point onto a 1280x720 canvas, widening or heightening it to the
		// screen's shape, with (0,0) at the centre. At 1920x1080, h is 1 and the canvas is
		// 1280x720; at 1024x768, h is 0.75, so wy is 960 and wx is 1280. A viewport point of
		// (0.5,0.5) always lands at (0,0).
		if(h1<=h2) 
		{
			wx = 1280f*h;
			wy = 720f;
		}
		else
		{
			wy = 720*(1f/h);
			wx = 1280f;
		}
		v.x *= wx;
		v.x -= wx/2f;
		v.y *= wy;
		v.y -= wy/2f;
		eng_sp.transform.localPosition = v;
	}
	/// <summary>
	/// Picks the clip from state. A hit reaction lasts 0.7 seconds and overrides everything else;
	/// death, movement, attack and idle follow.
	/// </summary>
	void Anim()
	{
		if(hit_b)
		{
			hit_c+=Time.deltaTime;
			if(hit_c>0.7f) hit_b = false;
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an9))
					GetComponent<Animation>().CrossFade(an9,0.03f);
				return;
			}
		}
		if(mode==0)
		{
			if(!GetComponent<Animation>().IsPlaying(an4))
			{
				GetComponent<Animation>().CrossFade(an4,0.03f);
				olu_c = 0f;
			}
			else
			{
				// Holds the death pose at 0.86 of the clip. After 3 seconds the score and task
				// count are updated once, because Exp clears expimp and Update stops.
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f)
				{
					GetComponent<Animation>()[an4].normalizedTime = 0.86f;
				}	
				olu_c+=Time.deltaTime;
				if(olu_c>3f)
				{
					Ana.PuanAdd(100);
					
					Ana.gorev_c++;
					if(Ana.gorev_c>=Ana.gorev_h) 
					{
						Ana.LevelOk();
					}
					Exp();
				}
			}
		}
		else if(mode==2)
		{
			if(mov_mode==0)
			{
				if(!GetComponent<Animation>().IsPlaying(an3)) 
				{
					// Run playback speed follows hiz, but it is set only when the run clip starts.
					GetComponent<Animation>()[an3].speed = 0.133f*hiz;
					GetComponent<Animation>().CrossFade(an3,0.05f);
				}
			}
			else if(mov_mode==1)
			{
				if(!GetComponent<Animation>().IsPlaying(an2))
					GetComponent<Animation>().CrossFade(an2,0.05f);
			}
			else if(mov_mode==2)
			{
				if(rot_sureci_b)
				{
					if(!GetComponent<Animation>().IsPlaying(an2))
						GetComponent<Animation>().CrossFade(an2,0.1f);
				}
				else
				{
					if(!GetComponent<Animation>().IsPlaying(an1))
						GetComponent<Animation>().CrossFade(an1,0.1f);
				}
			}
			else if(mov_mode==3)
			{
				// While still approaching, it runs instead of striking.
				if(ykn_b)
				{
					if(!GetComponent<Animation>().IsPlaying(an3))
						GetComponent<Animation>().CrossFade(an3,0.05f);
					return;
				}
				// Each strike starts only when no creature holds the shared strike slot; it then
				// claims the slot and sets the hit duration (anger) and a 150-unit push forward,
				// left or right. At 0.85 of the clip it stops, goes to fight idle and picks the
				// next strike from 0 to 2.
				switch(saldiri_anim)
				{
				case 0:
					if(!GetComponent<Animation>().IsPlaying(an6))
					{
						if(Ana.saldiri_var_b==false)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.forward*150f);
	 						GetComponent<Animation>().CrossFade(an6,0.1f);
						}
					}
					else if(GetComponent<Animation>()[an6].normalizedTime > 0.85f)
					{
						GetComponent<Animation>().Stop(an6);
						if(!GetComponent<Animation>().IsPlaying(an1))
							GetComponent<Animation>().CrossFade(an1,0.05f);
						saldiri_anim = Random.RandomRange(0,3);
					}
					break;
				case 1:
					if(!GetComponent<Animation>().IsPlaying(an7))
					{
						if(Ana.saldiri_var_b==false)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.left*150f);
							GetComponent<Animation>().CrossFade(an7,0.1f);
						}
					}
					else if(GetComponent<Animation>()[an7].normalizedTime > 0.85f)
					{
						GetComponent<Animation>().Stop(an7);
						if(!GetComponent<Animation>().IsPlaying(an1))
							GetComponent<Animation>().CrossFade(an1,0.05f);
						saldiri_anim = Random.RandomRange(0,3);
					}
					break;
				case 2:
					if(!GetComponent<Animation>().IsPlaying(an8))
					{
						if(Ana.saldiri_var_b==false)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.right*150f);
							GetComponent<Animation>().CrossFade(an8,0.1f);
						}
					}
					else if(GetComponent<Animation>()[an8].normalizedTime > 0.85f)
					{
						GetComponent<Animation>().Stop(an8);
						if(!GetComponent<Animation>().IsPlaying(an1))
							GetComponent<Animation>().CrossFade(an1,0.05f);
						saldiri_anim = Random.RandomRange(0,3);
					}
					break;
				}
			}
		}
		else if(mode==1)
		{
			if(rot_sureci_b)
			{
				if(!GetComponent<Animation>().IsPlaying(an2))
					GetComponent<Animation>().CrossFade(an2,0.1f);
				return;
			}
			// Changes idle clip only when neither idle clip is playing, so the current one
			// finishes first.
			if(Ana.Sans(0.3f))
			{
				if(!GetComponent<Animation>().IsPlaying(an0))
				if(!GetComponent<Animation>().IsPlaying(an1))
					GetComponent<Animation>().CrossFade(an1,0.2f);
			}
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an1))
				if(!GetComponent<Animation>().IsPlaying(an0))
					GetComponent<Animation>().CrossFade(an0,0.2f);
			}
		}
	}
	/// <summary>
	/// Pitch beyond ±45 degrees is eased back 1 degree a frame, and beyond 74 it is also cut by 74
	/// at once. Roll is handled the same way with 60. Both checks use the angle read at the start,
	/// so a pitch of 80 gets both rotations and ends near 5.
	/// </summary>
	void Duzeltme()
	{
		float x,z;
		x = Ana.Aci180(transform.rotation.eulerAngles.x);
		z = Ana.Aci180(transform.rotation.eulerAngles.z);
		float angle;
		float esnek ;
		angle = 45f;
		esnek = 1f*1f;
		if(x>angle) transform.Rotate(-esnek,0,0);
		if(x<-angle) transform.Rotate(-(-esnek/1f),0,0);
		angle = 74f;
		if(x>angle) transform.Rotate(-angle,0,0);
		if(x<-angle) transform.Rotate(-(-angle/1f),0,0);

		angle = 45f;
		esnek = 1f*1f;
		if(z>angle) transform.Rotate(0,0,-esnek);
		if(z<-angle) transform.Rotate(0,0,-(-esnek));
		angle = 60f;
		if(z>angle) transform.Rotate(0,0,-angle);
		if(z<-angle) transform.Rotate(0,0,-(-angle));

		// Per-frame damping. While falling, the vertical speed is also multiplied by 1.4, so falls
		// speed up.
		GetComponent<Rigidbody>().angularVelocity *= 0.9f;
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.987f,GetComponent<Rigidbody>().velocity.y*0.998f,GetComponent<Rigidbody>().velocity.z*0.987f);
		if(GetComponent<Rigidbody>().velocity.y < 0f) GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.97f,GetComponent<Rigidbody>().velocity.y*1.4f,GetComponent<Rigidbody>().velocity.z*0.97f);
	}
	/// <summary>
	/// Reacts to collider name prefixes. Names starting with 'T' are ignored, "kaya" sets the
	/// turn-away flag, "agac" also sets the pushback, and "av" or any turn-away sets the slowdown.
	/// </summary>
	void OnCollisionEnter(Collision co)
	{
		if(co.collider.name[0] == 'T') return;
		// The padding keeps both Substring calls from throwing on short names.
		string ss = co.collider.name + "12345";
		ss = ss.Substring(0,4);
		if(ss=="kaya")
		{
			carpma = true;
		}
		else if(ss=="agac")
		{
			carpma = true;
			carpzip = true;
		}
		ss = ss.Substring(0,2);
		if(ss=="av")
		{
			yavaslatma_b = true;
		}
		if(carpma) 
		{
			yavaslatma_b = true;
		}
	}
	void OnTriggerEnter(Collider co)
	{
	}
	
	/// <summary>
	/// Takes power off eng and adds 10 points per hit while alive; at zero the creature dies and
	/// gives 5 gold. The slider shows damage taken, 1 - eng: hits of 0.4 leave 0.6 and then 0.2,
	/// and the third kills.
	/// </summary>
	void HitFromAAAA(float power)
	{
		Debug.Log("opo");
		if(mode==0) return;
		eng -= power;
		if(mode!=0) Ana.PuanAdd(10);
		if(eng<=0)
		{
			eng = 0f;
			mode = 0;
			Ana.select_gold +=5;
		}
		eng_sp.GetComponent<UISlider>().value = 1f-eng;
		if(mode!=0)
		{
			hit_b = true; hit_c = 0f;
		}
	}
	/// <summary>
	/// Removes the creature from play: stops animation, moves it to a fixed distant point, disables
	/// its collider and physics, and hides the bar. Imp brings it back.
	/// </summary>
	void Exp()
	{
		expimp = false;
		
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0f,1234567f,0f);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().Sleep();
		if(eng_sp != null) NGUITools.SetActive(eng_sp.gameObject,false);
	}
	/// <summary>
	/// renk_zorluk is split as level*1000 + entry: w indexes Ana.levs and r indexes avlar, so 2017
	/// gives w 2 and r 17. r%100+1 picks UI set 18; values of r%100 from 20 up match no case and
	/// leave the previous sprites.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
		uint w = renk_zorluk/1000u;
		uint r = renk_zorluk%1000u;
		switch(r%100u + 1u)
		{
		case 1:
			eng_sp = Ana.sprite_en_01;
			ces_sp = Ana.cesaret_01;
			kiz_sp = Ana.kizginlik_01;
			break;
		case 2:
			eng_sp = Ana.sprite_en_02;
			ces_sp = Ana.cesaret_02;
			kiz_sp = Ana.kizginlik_02;
			break;
		case 3:
			eng_sp = Ana.sprite_en_03;
			ces_sp = Ana.cesaret_03;
			kiz_sp = Ana.kizginlik_03;
			break;
		case 4:
			eng_sp = Ana.sprite_en_04;
			ces_sp = Ana.cesaret_04;
			kiz_sp = Ana.kizginlik_04;
			break;
		case 5:
			eng_sp = Ana.sprite_en_05;
			ces_sp = Ana.cesaret_05;
			kiz_sp = Ana.kizginlik_05;
			break;
		case 6:
			eng_sp = Ana.sprite_en_06;
			ces_sp = Ana.cesaret_06;
			kiz_sp = Ana.kizginlik_06;
			break;
		case 7:
			eng_sp = Ana.sprite_en_07;
			ces_sp = Ana.cesaret_07;
			kiz_sp = Ana.kizginlik_07;
			break;
		case 8:
			eng_sp = Ana.sprite_en_08;
			ces_sp = Ana.cesaret_08;
			kiz_sp = Ana.kizginlik_08;
			break;
		case 9:
			eng_sp = Ana.sprite_en_09;
			ces_sp = Ana.cesaret_09;
			kiz_sp = Ana.kizginlik_09;
			break;
		case 10:
			eng_sp = Ana.sprite_en_10;
			ces_sp = Ana.cesaret_10;
			kiz_sp = Ana.kizginlik_10;
			break;
		case 11:
			eng_sp = Ana.sprite_en_11;
			ces_sp = Ana.cesaret_11;
			kiz_sp = Ana.kizginlik_11;
			break;
		case 12:
			eng_sp = Ana.sprite_en_12;
			ces_sp = Ana.cesaret_12;
			kiz_sp = Ana.kizginlik_12;
			break;
		case 13:
			eng_sp = Ana.sprite_en_13;
			ces_sp = Ana.cesaret_13;
			kiz_sp = Ana.kizginlik_13;
			break;
		case 14:
			eng_sp = Ana.sprite_en_14;
			ces_sp = Ana.cesaret_14;
			kiz_sp = Ana.kizginlik_14;
			break;
		case 15:
			eng_sp = Ana.sprite_en_15;
			ces_sp = Ana.cesaret_15;
			kiz_sp = Ana.kizginlik_15;
			break;
		case 16:
			eng_sp = Ana.sprite_en_16;
			ces_sp = Ana.cesaret_16;
			kiz_sp = Ana.kizginlik_16;
			break;
		case 17:
			eng_sp = Ana.sprite_en_17;
			ces_sp = Ana.cesaret_17;
			kiz_sp = Ana.kizginlik_17;
			break;
		case 18:
			eng_sp = Ana.sprite_en_18;
			ces_sp = Ana.cesaret_18;
			kiz_sp = Ana.kizginlik_18;
			break;
		case 19:
			eng_sp = Ana.sprite_en_19;
			ces_sp = Ana.cesaret_19;
			kiz_sp = Ana.kizginlik_19;
			break;
		case 20:
			eng_sp = Ana.sprite_en_20;
			ces_sp = Ana.cesaret_20;
			kiz_sp = Ana.kizginlik_20;
			break;
		}

		// Full health, so the damage slider starts at 0.
		eng = 1f; 
		eng_sp.GetComponent<UISlider>().value = 0f;
		
		rende.material.mainTexture = tx[Ana.levs[w].avlar[r].renk];
		cldr.enabled = true;
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		float xx,yy;
		// Each tuning value below is the level value times Ana.man_zorluk + 0.5, capped at 1 (yy).
		float zorl = Ana.man_zorluk + 0.5f;
		xx = Ana.levs[w].avlar[r].hiz_p;
		yy = zorl*xx;
		if(yy>1) yy = 1f;
		// Speed re-roll interval: yy 0.5 gives 1.5 to 6 seconds, and yy 1 gives 0.5 to 2.
		hiz_min_t = 0.5f + 2f*(1f-yy);
		hiz_max_t = hiz_min_t*4f;
		hiz_t = 1f;
		xx = Ana.levs[w].avlar[r].hiz_v;
		yy = zorl*xx;
		if(yy>1) yy = 1f;
		// Speed from 0.4 to 1.1 times Ana.speedrun at the minimum, up to 1.5 times that at the
		// maximum.
		hiz_min = 0.4f + 0.7f*yy;
		hiz_min *= Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;

		xx = Ana.levs[w].avlar[r].rot_p;
		yy = zorl*xx;
		if(yy>1) yy = 1f;
		// Wander turn wait ranges from 0.1 to 1.7 seconds at the minimum, and the maximum is 3
		// times that.
		rot_min_t = 0.1f + 1.6f*(1f-yy);
		rot_max_t = rot_min_t*3f;
		rot_t = 1f;
		xx = Ana.levs[w].avlar[r].rot_t;
		yy = zorl*xx;
		if(yy>1) yy = 1f;
		roty_sertlik = 0.1f + 1.9f*(1f-yy);
		roty_sertlik *= 0.1f;
		xx = Ana.levs[w].avlar[r].rot_y;
		yy = zorl*xx;
		if(yy>1) yy = 1f;
		// Wander turn size: yy 1 gives 22 to 88 degrees, and yy 0 gives 5 to 20.
		roty_genis_min = 5f + 17f*yy;
		roty_genis_max = roty_genis_min*4f;
		
		xx = Ana.levs[w].avlar[r].rot_o;
		// Chance of a negative wander turn, 0.1 when rot_o is 1 and 0.9 when it is 0.
		rot_denge_o = 0.1f + 0.8f*(1f-xx);

		transform.rotation = Quaternion.Euler(Vector3.zero);

		// Starts upright with a strong downward speed.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,-20f,GetComponent<Rigidbody>().velocity.z);
		
		// anger is 0.7 when ekA is 1 and rises as ekA falls; courage is ekB directly.
		anger = 0.7f + (1f-Ana.levs[w].avlar[r].ekA)*2f;
		courage = Ana.levs[w].avlar[r].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		// Mass grows with the object's x scale, replacing the value set in Start.
		rb.mass = 2f*transform.lossyScale.x;
	}
	
}
