/*
 * Drives one animal per frame: it sorts its distance to Ana.yilannokta into mode_yilana bands,
 * switches between idle and moving, queues timed turns that Rot plays out, moves by writing
 * transform.position, and plays clips and sounds to match. Most inputs and outputs go through
 * static members of Ana: terrain height, map bounds, the shared attack slot (saldiri_var_b,
 * saldiran_go, darbe_*), and the score and task counters. Imp assigns sprites, texture and
 * per-level tuning and activates the object. Exp parks and deactivates it, and Don and DonCoz
 * freeze and unfreeze its physics while it is offscreen. Collisions and triggers set flags or
 * apply damage that the next Update acts on.
 */
using UnityEngine;

public class lion_sc : MonoBehaviour {

	/// <summary>
	/// Distance ahead of the animal, in world units, probed for water in RotKontrol and for the map
	/// limit Ana.THLIM in MovCtrl.
	/// </summary>
	private const	float LIM_SU 		= 7.0f;
	private const	float LIM_SU_RED	= 7.0f;
	private const	float LIM_SINIR 	= 9.0f;
	
	/// <summary>
	/// Length of the forward ray in RotKontrol that looks for colliders whose name starts with
	/// agac.
	/// </summary>
	private const	float AGAC_MESAFE = 19.0f;
	
	/// <summary>
	/// Turn state shared by the RotEmirVer* methods and Rot: rot_emir_b marks a queued order,
	/// rot_sureci_b a turn in progress, rot_nihai_y the signed total turn in degrees, rot_hedef_t
	/// its duration in seconds, and rot_top_y the degrees turned so far.
	/// </summary>
	bool	rot_sureci_b;
	bool	rot_emir_b;
	float	rot_nihai_y;
	float	rot_hedef_t;
	float	rot_dy;
	float	rot_top_y;
	
	/// <summary>
	/// Set by MovCtrl each frame: 0 moves at hiz, 1 at hiz_sinirli, 2 and 3 stand still; Anim maps
	/// 0 to run, 1 to walk, 2 to idleBreathe and 3 to the attack clips.
	/// </summary>
	int		mov_mode;
	
	/// <summary>
	/// idle_o is the value given to Ana.Sans when choosing idle; idle_c counts up to idle_t, which
	/// is redrawn between idle_min_t and idle_max_t.
	/// </summary>
	float	idle_o;
	float	idle_min_t;
	float	idle_max_t;
	float	idle_t;
	float	idle_c;
	
	float	hiz;

	/// <summary>
	/// Timer and ranges for redrawing hiz, all derived from level data in Imp.
	/// </summary>
	float	hiz_c;
	float	hiz_t;
	float	hiz_min;
	float	hiz_max;
	float	hiz_min_t;		
	float	hiz_max_t;		
	float	hiz_sinirli;
	
	/// <summary>
	/// Timer and ranges for wander turns in RotSerbest; roty_sertlik scales the turn duration and
	/// roty_genis_* bound the turn angle.
	/// </summary>
	float	rot_t;
	float	rot_c;
	float	rot_min_t;		
	float	rot_max_t;
	float	rot_denge_o;
	float	roty_sertlik;
	float	roty_genis_min;
	float	roty_genis_max;
	
	Renderer rende;
	public	bool	expimp;


	/// <summary>
	/// Steering cooldown: while bk is true RotKontrol only counts bk_c up to bk_t, so a queued turn
	/// can play out before a new one is chosen.
	/// </summary>
	float	bk_c;
	float	bk_t;
	bool	bk;
	
	public Rigidbody rb;
	
	public Texture[] tx;

	Collider cldr;	
	
	/// <summary>
	/// Band set by Yilana: 1 nearest, 2 next, 3 beyond Ana.uzak_mesa, 0 in between.
	/// </summary>
	int mode_yilana;
	
	Vector3 pos;
	/// <summary>
	/// True while Don has frozen the physics; Update then only waits for the renderer to become
	/// visible.
	/// </summary>
	bool don_b;
	/// <summary>
	/// 0 while dying, 1 idle, 2 moving.
	/// </summary>
	int mode;
	/// <summary>
	/// Set by OnCollisionEnter and consumed by RotKontrol, which turns away and clears it.
	/// </summary>
	bool carpma;
	/// <summary>
	/// Seconds spent invisible, compared with Ana.donma_t.
	/// </summary>
	float c_don;
	
	/// <summary>
	/// When set, MovCtrl uses the slowed speed for 0.5 s counted in yavaslatma_c.
	/// </summary>
	bool yavaslatma_b;
	float yavaslatma_c;
	
	AudioSource as_1;
	AudioSource as_2;
	
	bool	carpzip;	
	
	public bool sleep;
	
	/// <summary>
	/// Au re-evaluates which sound to play every t_au seconds.
	/// </summary>
	float c_au;
	float t_au;
	
	string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;
	
	
	
	/// <summary>
	/// saldiri_b means this animal wants to attack, as decided by Saldiri; hit_b and hit_c hold the
	/// 0.5 s hit reaction.
	/// </summary>
	bool	saldiri_b;
	bool	hit_b;
	float	saldiri_c;
	float	saldiri_t;
	float	hit_c;
	
	/// <summary>
	/// Attack variant Anim plays next: 0 pushes forward, 1 left, 2 right.
	/// </summary>
	int saldiri_anim;
	
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	
	/// <summary>
	/// Health from 1 down to 0, reduced by HitFromAAAA.
	/// </summary>
	float	eng;
	
	/// <summary>
	/// anger becomes Ana.darbe_t when an attack starts; courage is the chance value for starting or
	/// stopping an attack in Saldiri.
	/// </summary>
	float	anger;
	float	courage;
	
	

	/// <summary>
	/// Caches components and sets clip speeds; the object needs at least two AudioSource
	/// components, since a[1] is read directly.
	/// </summary>
	void Start () {
		
		expimp = true;
		
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		// Imp later replaces this mass with one derived from the object's scale.
		rb.mass = 100;
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		
		pos = transform.position;

		AudioSource[] a = gameObject.GetComponents<AudioSource>();
		as_1 = a[0];
		as_2 = a[1];
		
		an0 = "idleEat";
		an1 = "idleBreathe";	
		an2 = "walk";	
		an3 = "run";	
		an4 = "death";	
		// an4 and an5 name the same clip, as do an6 to an8; the attack variants differ only in the
		// push direction set in Anim.
		an5 = "death";	
		an6 = "ramAttack";	
		an7 = "ramAttack";	
		an8 = "ramAttack";	
		an9 = "getHit";	
		
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1;
		GetComponent<Animation>()[an4].speed = 0.5f;
		GetComponent<Animation>()[an5].speed = 0.5f;
		GetComponent<Animation>()[an6].speed = 0.5f;
		GetComponent<Animation>()[an7].speed = 0.5f;
		GetComponent<Animation>()[an8].speed = 0.5f;
		GetComponent<Animation>()[an9].speed = 0.5f;
		
	}
	
	/// <summary>
	/// Order matters: Duzeltme damps physics first, Yilana updates mode_yilana before IdleCtrl and
	/// RotKontrol read it, RotKontrol queues turns before Rot applies them, and MovCtrl picks
	/// mov_mode before Mov and Anim use it.
	/// </summary>
	void Update () {
		
		// Nothing runs while Ana.game_b is false or after Exp has cleared expimp.
		if(!Ana.game_b) return;
		
		if(!expimp) return;
		
		EngBar();
		
		// A frozen animal skips all logic; it unfreezes on the first frame its renderer is visible
		// and resumes on the next.
		if(don_b)		{
			if(rende.isVisible)		DonCoz();
			return;
		}
		
		if(!rende.isVisible)		{
			// In bands 0 and 3 the counter jumps to 10, so the freeze follows at once whenever
			// Ana.donma_t is below 10; in bands 1 and 2 it accumulates frame by frame.
			if(mode_yilana == 0 || mode_yilana == 3)		c_don = 10.0f;
			c_don+= Time.deltaTime;
			if(c_don > Ana.donma_t)			{
				c_don = 0;
				Don();
				return;
			}
		}
		
		
		// Cached for RotKontrol, which rotates the transform while probing and measures from this
		// position.
		pos = transform.position;
		
		
		Duzeltme();
		
		if(mode != 0)		{
			
			Yilana();
				
			IdleCtrl();
		
			if(mode == 2)		{
				
				RotKontrol();
				Rot();
				
				MovCtrl();
				Mov();
			}
		
		}
		
		
		
		Anim();
		
		Au();

	}
	
	
	/// <summary>
	/// Measures from a point 0.1 ahead of the animal. The band checks run in order, so a distance
	/// under Ana.yakin_mesa yields 1 even if it is also under Ana.kova_mesa.
	/// </summary>
	void Yilana () {
		
		Vector3 pnt1 = transform.position;
		pnt1+= transform.TransformDirection(Vector3.forward * 0.1f);
		
		float mesafe = Vector3.Distance(pnt1, Ana.yilannokta.transform.position);
		
		// Within 4 units, with no attack registered in Ana and this animal not wanting to attack,
		// it records itself in Ana.saldiran_go and sets Ana.zebra_var.
		if(mesafe < 4 && !Ana.saldiri_var_b && !saldiri_b)		{
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
		}
		
		if(mesafe < Ana.yakin_mesa )		{
			mode_yilana = 1;
			// Zeroing bk_t makes a running steering cooldown end on the next RotKontrol call.
			bk_t = 0;
		}
		else if(mesafe < Ana.kova_mesa )		{
			mode_yilana = 2;
		}
		else if(mesafe > Ana.uzak_mesa )		{
			mode_yilana = 3;
		}
		else		{
			mode_yilana = 0;
		}
		
		// the output of it is --->   mode_yilana
		
		
	}
	
	/// <summary>
	/// Band 1 plays as_2, band 2 plays as_1, bands 0 and 3 are silent; each case stops the other
	/// source first so only one plays.
	/// </summary>
	void Au()		{
		
		if(mode == 0)		{
			if(as_1.isPlaying) as_1.Stop();
			if(as_2.isPlaying) as_2.Stop();
			return;
		}
		
		// Volume follows Ana.set_sound every frame, even between re-evaluations.
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au+= Time.deltaTime;
		
		if(c_au > t_au)		{
			c_au = 0;
			int k = 0;
			if(mode_yilana == 0)			k=0;
			else if(mode_yilana == 1)			k=2;
			else if(mode_yilana == 2)			k=1;
			else if(mode_yilana == 3)			k=0;
			
			
			switch(k)			{
				case 0 :
					if(as_1.isPlaying) as_1.Stop();
					if(as_2.isPlaying) as_2.Stop();
					t_au = Random.Range(0.5f,1);
				break;
				
				case 1 :
					t_au = Random.Range(0.5f,1.5f);
					if(as_2.isPlaying) as_2.Stop();
					if(!as_1.isPlaying) as_1.Play();
				break;
				
				case 2 :
					t_au = Random.Range(0.3f,0.9f);
					if(as_1.isPlaying) as_1.Stop();
					if(!as_2.isPlaying) as_2.Play();
				break;
			}
		}
		
		
	}
	
	/// <summary>
	/// Chooses at most one steering order per call, in priority: map edge, water ahead, collision,
	/// then attack, tree avoidance, approach handling or free wandering. Every order except
	/// wandering also starts a bk cooldown.
	/// </summary>
	void RotKontrol()		{
		
		
		
		if(bk)		{
			bk_c+= Time.deltaTime;
			if(bk_c > bk_t)		{
				bk_c = 0;
				bk =  false;
			}
			return;
		}
		
		
		
		
		bool b = false;
		bool b1=b,b2=b,b3=b;
		
		// b1 means the animal is outside the square of half-width Ana.TH.
		if(Mathf.Abs(transform.position.x) > Ana.TH) b1 = true;
		if(Mathf.Abs(transform.position.z) > Ana.TH) b1 = true;
		
		if(b1)		{
			
			
			rot_t = 3;
			
			int cnt = 0;
			
			float ang;
			
			// With int arguments Random.Range returns an int from 10 to 319.
			ang = Random.Range(10,320);
			
			// The search rotates the real transform to probe headings and restores rot_eski
			// afterward, so the probe leaves no lasting rotation.
			Transform t = transform;
			Quaternion rot_eski = t.rotation;
			
				t.Rotate(0,ang,0);
				
				Vector3 pnt = pos;
				pnt+= t.TransformDirection(Vector3.forward * 9.0f);
				
				// Each retry adds 30 degrees; 11 retries cover 330 degrees, and if all fail the
				// last tried heading is used anyway.
				while((Mathf.Abs(pnt.z) > Ana.TH || Mathf.Abs(pnt.x) > Ana.TH) && cnt < 11)
				{
					t.Rotate(0,30,0);
					cnt++;
					pnt = pos;
					pnt+= t.TransformDirection(Vector3.forward * 9.0f);
				}
	
			float hedef_y = t.rotation.eulerAngles.y;
			t.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk =  true;
			bk_c = 0;
			bk_t = 2;
			
			
			return;
		}
		
		
		float deh = LIM_SU;
		
		
		
		Vector3 pnt1 = pos;
		pnt1+= transform.TransformDirection(Vector3.forward * deh);
		
		// Terrain below Ana.su_y at LIM_SU ahead counts as water.
		float h = Ana.TerHLimitsiz(pnt1.x, pnt1.z);
		if(h < Ana.su_y)		{
			b2 = true;
		}
		
		
		if(mode_yilana == 1 || mode_yilana == 2)		{
			b3 = true;
		}
		
		// An animal that wants to attack ignores the near bands and any pending collision.
		if(saldiri_b)		{
			b3 = false;
			carpma = false;
		}		
		
		
		
		if(b2)			{
			
			// Lengthens the current wander interval fivefold, delaying the next RotSerbest turn.
			rot_t*= 5;
			
			int cnt = 0;
			
			float ang = Random.Range(10,320);
			
			Transform t = transform;
			Quaternion rot_eski = t.rotation;
			
				t.Rotate(0,ang,0);
				
				Vector3 pnt = pos;
				pnt+= t.TransformDirection(Vector3.forward * deh);
				float hh = Ana.TerHLimitsiz(pnt.x, pnt.z);
				
				// Requiring 0.1 above water level keeps a small margin from the shore.
				while(hh < Ana.su_y + 0.1f && cnt < 11)
				{
					t.Rotate(0,30,0);
					cnt++;
					pnt = pos;
					pnt+= t.TransformDirection(Vector3.forward * deh);
					hh = Ana.TerHLimitsiz(pnt.x, pnt.z);
				}
			
			float hedef_y = t.rotation.eulerAngles.y;
			t.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk =  true;
			bk_c = 0;
			bk_t = 2;
			
		}		else		{
			
			// Collision while not near: turn 150 to 210 degrees relative to the current heading,
			// in 0.3 s.
			if(!b3 && carpma)		{
				carpma = false;
					float ang = Random.Range(150.0f,210.0f);
					RotEmirVerSagaSola(ang, 0.3f);
					bk =  true;
					bk_c = 0;
					bk_t = 0.4f;
			}		else		if(b3 && carpma)		{
				carpma = false;
					
					// Collision while near: one window is Ana.aaaaBas's heading plus or minus 75
					// degrees, the other the animal's own heading plus 100 to 260, the arc behind
					// it; both pass through Ana.Aci180 and are sorted into low and high bounds.
					float mn = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
					float mn1 = Ana.Aci180(mn + 75);
					float mn2 = Ana.Aci180(mn - 75);
				
					float alt1, ust1;
				
					if(mn2 < mn1)			{
						alt1 = mn2;
						ust1 = mn1;
					}		else		{
						alt1 = mn1;
						ust1 = mn2;
					}
				
					mn = transform.rotation.eulerAngles.y;
					mn1 = Ana.Aci180(mn + 260);
					mn2 = Ana.Aci180(mn + 100);
					
					float alt2, ust2;
					
					if(mn2 < mn1)			{
						alt2 = mn2;
						ust2 = mn1;
					}		else		{
						alt2 = mn1;
						ust2 = mn2;
					}
				
					// The two windows are intersected; if they do not overlap, any heading from
					// the rear window is used.
					float min = alt1;
					float max = ust1;
				
					if(alt2 > min)				min = alt2;
					if(ust2 < max)				max = ust2;
				
					float ang;
					if(min < max)				ang = Random.Range(min,max);
					else						ang = Random.Range(alt2,ust2);
				
					RotEmirVerEuler(ang, 0.3f);
					bk =  true;
					bk_c = 0;
					bk_t = 1;
			}		else		{
				
				
				// Saldiri may change saldiri_b before it is read below.
				Saldiri();
				
				
				if(saldiri_b)		{
					
					
					// Attacking in band 1: if own heading and Ana.aaaaBas's heading differ by
					// under 90 degrees, the animal swings 120 to 155 degrees toward the side given
					// by the sign of the difference and returns without facing the target.
					if(mode_yilana == 1)		{
					
						float zaviye_top = Ana.Aci180(transform.rotation.eulerAngles.y);
						float zaviye_kendi = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
						
						float fark = zaviye_top - zaviye_kendi;
						fark = Ana.Aci180(fark);
						
						
							if(Mathf.Abs(fark) < 90)						{
									
									float aa = Mathf.Sign(fark) * Random.Range(120.0f,155.0f);
									
								
									RotEmirVerSagaSola(aa, 0.4f);
									bk =  true;
									bk_c = 0;
									bk_t = 0.45f;
									
									
									return;
								}
						
					}
					
					
					// Otherwise face Ana.yilannokta directly; the zero forward offsets leave both
					// positions unchanged.
					Vector3 pp1 = Ana.yilannokta.transform.position;
						pp1 += Ana.yilannokta.transform.TransformDirection(Vector3.forward * 0);
					
					
					Vector3 pp = transform.position;
						pp+= transform.TransformDirection(Vector3.forward * 0);
					
					Quaternion q = Quaternion.LookRotation(pp1 - pp);
					
					RotEmirVerQuad(q, 0.4f);
					
					bk =  true;
					bk_c = 0;
					bk_t = 0.45f;
					
				}				
				else if(!b3)		{
				
				
					// Not near and not attacking: cast a ray AGAC_MESAFE long straight ahead.
					Vector3 origin = new Vector3(transform.position.x, transform.position.y, transform.position.z);
					Vector3 dirx = transform.TransformDirection(Vector3.forward * 1);
					
					Ray ray = new Ray(origin, dirx);
					RaycastHit hit;
					Debug.DrawRay(origin, dirx);
					
					
					if(Physics.Raycast(ray,out hit, AGAC_MESAFE))			{
						
						
						
						// Appending five characters gives Substring(0,4) enough length even for
						// short collider names.
						string s1 = hit.collider.name + "12345";
						
						if(s1.Substring(0,4) == "agac")		{
							
							Debug.Log("dondondon");
							
							Debug.Log("donus4");
							// A tree ahead causes a nudge of 10 to 30 degrees in 0.1 s with a 0.12
							// s cooldown, repeated while the ray still hits it.
							float ang = Random.Range(10.0f,30.0f);
							RotEmirVerSagaSola(ang, 0.1f);
							bk =  true;
							bk_c = 0;
							bk_t = 0.12f;
							
							return;
							
						}
						
					}
					
					
					RotSerbest();
					
				}		else		{
					
					
					// Near but not attacking: if a 0.2 step forward would close in on Ana.aaaaBas,
					// turn to its heading plus an int offset from -75 to 74.
					Vector3 aa = pos + transform.TransformDirection(Vector3.forward * 0.2f);
					
					if(Vector3.Distance(aa, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))			{
						float ang = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						
						ang+= Random.Range(-75,75);
						
						RotEmirVerEuler(ang, 0.3f);
						bk =  true;
						bk_c = 0;
						bk_t = 0.2f;
					}		else		{
						
						RotSerbest();
						
					}
					
				}
				
			}
			
		}
	
	
	}
	
	/// <summary>
	/// Every rot_t seconds issues a relative turn of roty_genis_min to roty_genis_max degrees,
	/// negated when Ana.Sans(rot_denge_o) is true, lasting roty_sertlik times 10 seconds;
	/// roty_sertlik 0.105 gives a 1.05 s turn.
	/// </summary>
	void RotSerbest()		{
			
			
			rot_c+= Time.deltaTime;
			if(rot_c > rot_t)			{
			rot_c = 0;
			rot_t = Random.Range(rot_min_t, rot_max_t);

				float ang;
				
				
				float	deg = roty_sertlik * 10.0f;
				
					
				float	srft = Random.Range(roty_genis_min, roty_genis_max);
				
				if(Ana.Sans(rot_denge_o))			{
					srft*= -1.0f;
				}
				ang = srft;
				
				
				RotEmirVerSagaSola(ang, deg);
			
			}
		
		
	}

	

	/// <summary>
	/// Queues a turn relative to the current heading. Clearing rot_sureci_b abandons any turn in
	/// progress, so the latest order wins; Rot starts it on its next call.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)		{
		
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Queues the signed difference between the quaternion's yaw and the current yaw.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t)		{
		
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Like RotEmirVerQuad but takes an absolute yaw in degrees.
	/// </summary>
	void RotEmirVerEuler(float y, float t)		{
		
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Plays the queued turn linearly over rot_hedef_t seconds: 90 degrees over 0.3 s at 0.02 s
	/// frames turns 6 degrees per frame for 15 frames, the last step clamped so rot_top_y lands on
	/// rot_nihai_y.
	/// </summary>
	void Rot()		{

		if(!rot_sureci_b && rot_emir_b)		{
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;

		}


		if(rot_sureci_b)		{
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

			float fark = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(fark < Mathf.Abs(rot_dy))		{
				rot_dy = Mathf.Sign(rot_dy) * fark;
				rot_sureci_b = false;
			}
			
			float ang = transform.rotation.eulerAngles.y;
			ang+= rot_dy;
			
			// Rebuilding the rotation from yaw alone resets pitch and roll to zero on every
			// turning frame.
			transform.rotation = Quaternion.Euler(0,ang,0);
			

			rot_top_y+= rot_dy;
			
		}

	}
	
	/// <summary>
	/// An idle animal in band 1 or 2 starts moving at once; otherwise when idle_t expires it starts
	/// moving if Ana.Sans returns false, with 0.95 replacing idle_o in band 3. While the idle timer
	/// runs the speed section below is skipped.
	/// </summary>
	void IdleCtrl()	{

		if(mode == 1)		{
			if(mode_yilana == 1 ||  mode_yilana == 2)		{
				mode = 2;
			}
			else		{
			
				idle_c+= Time.deltaTime;
				if(idle_c > idle_t)		{
					
					float ido = idle_o;
					
					if(mode_yilana == 3)		ido = 0.95f;
					
					
					idle_c = 0;
					
					idle_t = Random.Range(idle_min_t, idle_max_t);
					if(!Ana.Sans(ido))			{
						mode = 2;
					}
				}
				else {
					return;
				}
			}

		}
		
		

		// On expiry, bands 1 and 2 keep the old speed and never go idle; otherwise Ana.Sans
		// decides between going idle and drawing a new hiz from hiz_min to hiz_max.
		hiz_c+= Time.deltaTime;
		if(hiz_c > hiz_t)		{

			hiz_c = 0;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			
			float ido = idle_o;
			
				if(mode_yilana == 3)		ido = 0.95f;
			
				if(mode_yilana == 1 || mode_yilana == 2)		{
					return;
				}
			
			if(Ana.Sans(ido))	{
				mode = 1;
				return;
			}
			
			hiz = Random.Range(hiz_min, hiz_max);
		}

	}
	
	/// <summary>
	/// Early returns make earlier checks win: nearing Ana.THLIM stops the animal, attacking in band
	/// 1 selects the attack stance, an attack registered in Ana keeps full speed, and in band 1
	/// moving toward Ana.aaaaBas stops it. The collision slowdown applies only when none returned.
	/// </summary>
	void MovCtrl()		{
		
		mov_mode = 0;
		
		
			Vector3 pnt = transform.position;
			pnt+= transform.TransformDirection(Vector3.forward * LIM_SU);
			
			
			if(Mathf.Abs(pnt.x) > Ana.THLIM || Mathf.Abs(pnt.z) > Ana.THLIM)		{
				mov_mode = 2;
				
				// If a steering cooldown is running, it now ends after 0.1 s, so RotKontrol soon
				// picks a heading away from the edge.
				bk_t = 0.1f;
				
				return;
			}
		
		
		if(mode_yilana == 1 && saldiri_b)		{
			mov_mode = 3;
			return;
		}
		
		if(Ana.saldiri_var_b)		return;
		
		
		// Both halves test band 1.
		if(mode_yilana == 1 ||  mode_yilana == 1)		{
			
			float fark1 = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			
				Vector3 pos1 = transform.position;
				pos1+= transform.TransformDirection(Vector3.forward * 0.1f);
			
			float fark2 = Vector3.Distance(Ana.aaaaBas.transform.position, pos1);
			
			if(fark2 < fark1)		{
				mov_mode = 2;
				return;
			}
			
		}
		
		
		// The 0.5 s slowdown only counts on frames that reach this point.
		if(yavaslatma_b)		{
			mov_mode = 1;
			
			yavaslatma_c+= Time.deltaTime;
			if(yavaslatma_c > 0.5f)			{
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}

	}
	
	/// <summary>
	/// Moves the transform along its forward axis by hiz or hiz_sinirli times deltaTime; modes 2
	/// and 3 leave the position alone.
	/// </summary>
	void Mov()		{

		switch(mov_mode)		{
			case 0	:
				Vector3 pos = transform.position;
				pos+= transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
				transform.position = (pos);
			break;
			
			case 1	:
				Vector3 pos2 = transform.position;
				pos2+= transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				transform.position = (pos2);		
			break;
			
			
			case 2	:
			
			break;
			
			case 3	:
			
			break;
		}

	}
	
	
	/// <summary>
	/// Zeroes velocities and sleeps the rigidbody; DonCoz undoes only the gravity and trigger
	/// changes.
	/// </summary>
	void Don()		{
		
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
		
	}
	
	void DonCoz()		{
		
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
		
	}	


	/// <summary>
	/// Within 150 units of Ana.aaaaBas, every saldiri_t seconds (an int 2, 3 or 4) saldiri_b may
	/// flip: an attacker stops when Ana.Sans(1 - courage) is true, a non-attacker starts when
	/// Ana.Sans(courage) is true. The timer keeps counting while Ana.saldiri_var_b is set, so a
	/// flip can follow right after it clears.
	/// </summary>
	void Saldiri()		{
		
		
		if(MesafeLim())		
		{
			
			saldiri_c+= Time.deltaTime;
			
			if(Ana.saldiri_var_b)		return;
			
			if(saldiri_c > saldiri_t)		{
				saldiri_c = 0;
				
				saldiri_t = Random.Range(2,5);
				
				if(saldiri_b)			{
					float c = 1.0f - courage;
					if(Ana.Sans(c))
					{
						saldiri_b = false;
						
					}
					
				}		else		{
					
					float c = courage;
					if(Ana.Sans(c))
					{
						saldiri_b = true;
						
					}
					
				}
				
			}
		}		else		{
			// Out of range the state resets, with a 1 s first interval.
			saldiri_b = false;
			saldiri_c = 0;
			saldiri_t = 1;
		}
		
		
	}

	
	bool MesafeLim()		{
		
		float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		
		float lim = 150;
		
		if(mesafe < lim)			return true;
		
		
		return false;
		
	}
	
	float MesafeKac()		{
		
		float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		
		
		return mesafe;
		
	}
	
	/// <summary>
	/// Hides the bar when invisible or in band 3, refreshes the courage and anger sliders, and
	/// places eng_sp 3.5 units above the animal in UI coordinates. ces_sp, kiz_sp and eng_sp are
	/// assigned only in Imp, which has to have run before these lines are reached.
	/// </summary>
	void EngBar()		{
		
		if(!rende.isVisible || mode_yilana == 3)		{
			if(eng_sp != null)
			{
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
			
		}
		else if(eng_sp != null)
		{
			NGUITools.SetActive(eng_sp.gameObject, true);
		}
		
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		// The anger slider shows 2.6 minus anger, the same mapping Imp uses.
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger) + Random.Range(0.0001f, 0.001f);
		
		Vector3 pnt = transform.position;
		pnt+= transform.TransformDirection(Vector3.up * 3.5f);
		Vector3 pnt1 = Ana.play_cam.WorldToViewportPoint(pnt);
		
		
		// Fits a 1280 by 720 reference to the screen aspect: at 2560 by 1080, r1 is 0.421875 and
		// r2 1.333, giving width about 1707 and height 720; at 1024 by 768, r2 is 0.75, giving
		// height 960 and width 1280.
		float szh1 = Screen.height;
		float szw1 = Screen.width;
		float r1 = szh1 / szw1;
		
		float r = 9.0f / 16.0f;
		
		
		float r2 = r/r1;
		
		
		if(r1 <= r)
		{
			szw1 = 1280 * r2;
			szh1 = 720;
		}
		else
		{
			szh1 = 720 * (1f/r2);
			szw1 = 1280;
		}
		
		// Subtracting half the size puts the origin at the screen centre, so viewport 0.5 maps to
		// 0.
		pnt1.x*= szw1;
		pnt1.x-= szw1/2.0f;
		
		pnt1.y*= szh1;
		pnt1.y-= szh1/2.0f;
		eng_sp.transform.localPosition = pnt1;
		
		
	}
	
	
	/// <summary>
	/// A cross-fade starts only when the wanted clip is not already playing. A running hit reaction
	/// overrides everything for 0.5 s.
	/// </summary>
	void Anim () {
		
		/*
		anim
		
		run
		walk
		idle
		death
		
		*/
		
		
		if(hit_b)		{
			hit_c+= Time.deltaTime;
			if(hit_c > 0.5f)		{
				hit_b =  false;
			}		else		{
				if(!GetComponent<Animation>().IsPlaying(an9))			GetComponent<Animation>().CrossFade(an9, 0.03f);
				return;
			}
		}
		
		
		if(mode == 0)		{
			if(!GetComponent<Animation>().IsPlaying(an4))			GetComponent<Animation>().CrossFade(an4, 0.03f);
			else {
				
				// Exp clears expimp, so Update stops and the 100 points are added only once.
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f)				{
					Ana.PuanAdd(100);
					Exp();
				}
			}
			
		}		
		else if(mode == 2)		{
			
			if(mov_mode == 0)		{
				
				if(!GetComponent<Animation>().IsPlaying(an3))
				{
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
				
			}
			else if(mov_mode == 1)		{
				
				if(!GetComponent<Animation>().IsPlaying(an2))
				{
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
				
			}
			else if(mov_mode == 2)		{
				
				if(!GetComponent<Animation>().IsPlaying(an1))
				{
					GetComponent<Animation>().CrossFade(an1, 0.1f);
				}
				
			}
			else if(mov_mode == 3)		{
				
				// Starting an attack claims Ana's shared attack slot: only when none is registered
				// does the animal record itself, set darbe_t to its anger and a push of 500 along
				// its world forward, left or right, then start the clip. Near a clip's end the
				// next variant is drawn from 0 to 2.
				switch(saldiri_anim)			{
					
					
					case 0	:
						if(!GetComponent<Animation>().IsPlaying(an6))
						{
							
							if(!Ana.saldiri_var_b)			{
								
								Ana.saldiran_go = gameObject;
							
								Ana.saldiri_var_b = true;
							
								Ana.darbe_direk_b = true;
						
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet =  Vector3.up * 0 + transform.TransformDirection(Vector3.forward * 500);
								
								GetComponent<Animation>().CrossFade(an6, 0.1f);
							}
							
						}		else		{
							
							
							if(GetComponent<Animation>()[an6].normalizedTime > 0.85f)				{
								
								saldiri_anim = Random.RandomRange(0,3);
								Debug.Log(saldiri_anim.ToString());
							}
						}		
					break;				
					
					case 1	:
						if(!GetComponent<Animation>().IsPlaying(an7))
						{
							
							
							if(!Ana.saldiri_var_b)			{
								Ana.saldiran_go = gameObject;
							
								Ana.saldiri_var_b = true;
							
								Ana.darbe_direk_b = true;
						
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet =  Vector3.up * 0 + transform.TransformDirection(Vector3.left * 500);
								
								GetComponent<Animation>().CrossFade(an7, 0.1f);
							}
							
							
						}		else		{
							
							
							if(GetComponent<Animation>()[an7].normalizedTime > 0.85f)				{
								
								saldiri_anim = Random.RandomRange(0,3);
								Debug.Log(saldiri_anim.ToString());
							}
						}		
					break;				
					
					case 2	:
						if(!GetComponent<Animation>().IsPlaying(an8))
						{
							
							
							if(!Ana.saldiri_var_b)			{
								Ana.saldiran_go = gameObject;
							
								Ana.saldiri_var_b = true;
							
								Ana.darbe_direk_b = true;
						
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet =  Vector3.up * 0 + transform.TransformDirection(Vector3.right * 500);
								
								GetComponent<Animation>().CrossFade(an8, 0.1f);
							}
							
						}		else		{
							
							
							if(GetComponent<Animation>()[an8].normalizedTime > 0.85f)				{
								
								saldiri_anim = Random.RandomRange(0,3);
								Debug.Log(saldiri_anim.ToString());
							}
						}	
					
					break;	
				}
				
			}
		}		
		else if(mode == 1)		{
			
			
			// Ana.Sans(0.3f) picks the idle clip, and one starts only when neither idle clip is
			// playing, so a running one is never cut off.
			if(Ana.Sans(0.3f))			{
				if(!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1))	
				{
					GetComponent<Animation>().CrossFade(an1, 0.2f);
				}
				
			}
			else 			{
				if(!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0))	
				{
					GetComponent<Animation>().CrossFade(an0, 0.2f);
				}
				
			}
			
			
		}
		
		
		
	}
	
	
	/// <summary>
	/// Roll beyond 60 degrees is pushed back 3 degrees per frame and pitch 0.5; while idle a
	/// further 60-degree push is applied and rigidbody rotation is frozen.
	/// </summary>
	void Duzeltme()		{
		
		float zx = Ana.Aci180(transform.rotation.eulerAngles.x);
		float zz = Ana.Aci180(transform.rotation.eulerAngles.z);
		
		
			float lim2 = 3;
			float lim3 = 60;
			float lim4 = 0.5f;

			if(zz > lim3)			{
				transform.Rotate(0		,	0, -lim2);
			}
			if(zz < -lim3)			{
				transform.Rotate(0		,	0, 			 lim2);
			}
			if(zx > lim3)			{
				transform.Rotate(-lim4	,	0,  	0	);
			}
			if(zx < -lim3)			{
				transform.Rotate(lim4	/ 1.0f	,	    	0,      0	);
			}
		
		
		if(mode == 1)		{
			
			
			if(zz > lim3)			{
				transform.Rotate(0		,	0,  -lim3);
			}
			if(zz < -lim3)			{
				transform.Rotate(0		,	0, 			 lim3);
			}
			if(zx > lim3)			{
				transform.Rotate(-lim3	,	0,  	0	);
			}
			if(zx < -lim3)			{
				transform.Rotate( lim3	,	    	0,      0	);
			}
			
			
			GetComponent<Rigidbody>().freezeRotation = true;
		}		else		{
			GetComponent<Rigidbody>().freezeRotation = false;
		}
		
		
		// While dying, horizontal drift is removed.
		if(mode == 0)		{
			GetComponent<Rigidbody>().velocity = new Vector3(0,GetComponent<Rigidbody>().velocity.y * 0.98f,0);
		}

			GetComponent<Rigidbody>().angularVelocity = GetComponent<Rigidbody>().angularVelocity * 0.97f;
			
			
			
			// Upward velocity is halved each frame; otherwise all components decay by 2 percent.
			if(GetComponent<Rigidbody>().velocity.y > 0)		{
			GetComponent<Rigidbody>().velocity = 
			new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f,GetComponent<Rigidbody>().velocity.y * 0.5f,GetComponent<Rigidbody>().velocity.z * 0.98f);
			}		else {
				
			GetComponent<Rigidbody>().velocity = 
			new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f,GetComponent<Rigidbody>().velocity.y * 0.98f,GetComponent<Rigidbody>().velocity.z * 0.98f);
			}
			
			
			// More than 1.3 above Ana.TerH the vertical speed is multiplied by 1.5: a fall at -4
			// becomes about -5.9, and an upward 2, halved to 1 above, ends at 1.5.
			if(transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 1.3f)			{
			GetComponent<Rigidbody>().velocity = 
			new Vector3(GetComponent<Rigidbody>().velocity.x * 1f,GetComponent<Rigidbody>().velocity.y * 1.5f,GetComponent<Rigidbody>().velocity.z * 1f);
			}
			
	}
	
	
	
	
	/// <summary>
	/// Names starting with T are ignored. Rocks and trees set carpma; names starting odun, muce or
	/// mant either only slow the animal or set carpma, chosen by Ana.Sans(0.6f). Any set carpma,
	/// even one pending from an earlier hit, also starts the slowdown.
	/// </summary>
	void OnCollisionEnter(Collision co) {
		
		if(co.collider.name[0] == 'T')		return;
		
		string s = co.collider.name + "12345";
		s = s.Substring(0,4);
		if(s == "kaya")		{
			
			carpma = true;
			
		}
		else if(s == "agac")		{
			
			carpma = true;
			
		}
		else if(s == "odun" || s == "muce" || s == "mant")		{
			
			if(Ana.Sans(0.6f))		{
				
				carpzip = true;
				yavaslatma_b = true;
			}		else		{
				carpma = true;
			}
			
		}
		
		
		if(carpma)		{
			
			yavaslatma_b = true;
			
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Matches on the first five characters of the collider converted to a string, padded so
	/// Substring cannot run short. czehi kills the animal once and advances Ana.gorev_c, calling
	/// Ana.LevelOk when it reaches Ana.gorev_h; aaaaB deals 0.1 or 0.2 damage only when Ana.m_aaaa
	/// is 100 or 2.
	/// </summary>
	void OnTriggerEnter(Collider co) {
		
		
		string s2 = co + "12345";
		s2 = s2.Substring(0,5);
		if(s2 == "czehi")		{
			if(mode == 0)		return;
			Ana.PuanAddZehir(10);
			mode = 0;
			
			
			Ana.gorev_c++;
			
			if(Ana.gorev_c >= Ana.gorev_h)		{
				Ana.LevelOk();
			}

		}		else if(s2 == "aaaaB")		{
			
			if(Ana.m_aaaa == 100)		{
				
				
				Ana.PuanAdd(10);
				
				
				HitFromAAAA(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				
				if(!Ana.bloodEff_ps.isPlaying)
				{
					Ana.bloodEff_ps.Play();
				}
				
			}
			else if(Ana.m_aaaa == 2)		{
				
				
				Ana.PuanAdd(20);
				
				HitFromAAAA(0.2f);
				Debug.Log("carptinilk!!!!!!!!!!");
				
				
				if(!Ana.bloodEff_ps.isPlaying)
				{
					Ana.bloodEff_ps.Play();
				}
				
			}
			
		}		
		
	}
	
	
	/// <summary>
	/// Adds 10 points on top of the caller's. At zero or below the animal dies and counts toward
	/// Ana.gorev_c. The slider shows damage taken: a first 0.2 hit leaves eng 0.8 and the slider at
	/// 0.2.
	/// </summary>
	void HitFromAAAA(float a)		{
		if(mode == 0)		return;
		
		eng-= a;
		
		if(mode != 0) Ana.PuanAdd(10);
		
		if(eng <= 0)		{
			eng = 0;
			mode = 0;
			
			Ana.gorev_c++;
			
			if(Ana.gorev_c >= Ana.gorev_h)		{
				Ana.LevelOk();
			}
		}
		
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		
		// Only a surviving animal plays the hit reaction.
		if(mode != 0)		{
			hit_b =  true;
			hit_c = 0;
		}
		
		
	}
	
	/// <summary>
	/// Parks the object far above the map with physics and collider off and hides the bar; Imp
	/// reverses these steps.
	/// </summary>
	void Exp()		{
		
		
		expimp = false;
		
		GetComponent<Animation>().Stop();
		
		
		gameObject.transform.position = new Vector3(0,1234567,0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled  = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		
		if(eng_sp != null)
		{
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
		
		
	}
	
	/// <summary>
	/// The thousands give levz and the rest avid, so 2013 gives levz 2, avid 13 and sprite set 14
	/// via avid % 100 + 1. It then resets state and derives timings and speeds from level data
	/// scaled by Ana.man_zorluk + 0.5.
	/// </summary>
	void Imp(uint renk_zorluk)		{
		
		
		
		uint	levz = renk_zorluk / 1000;
		uint	avid = renk_zorluk % 1000;
		
		// Only results 1 to 20 have a case; other values leave the sprite fields as they were.
		switch(avid % 100 + 1)		{
			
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

		
		eng = 1.0f;
		// Health starts full, so the damage slider starts at 0.
		eng_sp.GetComponent<UISlider>().value = 0;
		
		rende.material.mainTexture = tx[Ana.levs[levz].avlar[avid].renk];
		
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		
		expimp = true;

		carpma = false;

		don_b = false;

		mode = 2;
		
		
		hiz_sinirli = 1.0f;
		
		mov_mode = 0;
		
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1;		
		
		
		float oran;
		
		float asd = Ana.man_zorluk + 0.5f;
		

		/// HIZ

			oran = Ana.levs[levz].avlar[avid].hiz_p;
			
			// Each factor is the level value times asd, clamped only from above at 1; dusukhiz 0.5
			// gives hiz_min_t 1.5 s and hiz_max_t 6 s.
			float dusukhiz = 0;
			
			dusukhiz = asd * oran;
			
			if(dusukhiz > 1)		dusukhiz = 1;

			hiz_min_t = 0.5f + 2.0f * (1 - dusukhiz);
			hiz_max_t = hiz_min_t * 4;
			hiz_t = 1;
		
		
		
			oran = Ana.levs[levz].avlar[avid].hiz_v;
		
			float yuksekhiz = 0;
			
			yuksekhiz = asd * oran;
		
			if(yuksekhiz > 1)		yuksekhiz = 1;
			
			// With yuksekhiz 1 and Ana.speedrun 10, hiz_min is 11 and hiz_max 16.5; hiz starts at
			// Ana.speedrun until the first redraw.
			hiz_min = 0.4f + 0.7f * yuksekhiz;
			
			hiz_min*= Ana.speedrun;
			hiz_max = hiz_min * 1.5f;
			hiz = Ana.speedrun;
			
			
			
		/// ROT

			oran = Ana.levs[levz].avlar[avid].rot_p;
			float dusukrot = 0;
			
			dusukrot = asd * oran;
			if(dusukrot > 1)		dusukrot = 1;
			
			// dusukrot 1 gives a wander interval of 0.1 to 0.3 s, dusukrot 0 gives 1.7 to 5.1 s.
			rot_min_t = 0.1f + 1.6f * (1 - dusukrot);
			
			rot_max_t = rot_min_t * 3;
			
			rot_t = 1;
		
			
		
			oran = Ana.levs[levz].avlar[avid].rot_t;
		
			float yuksekrot = 0;
			
			yuksekrot = asd * oran;
		
			if(yuksekrot > 1)		yuksekrot = 1;
			
			// yuksekrot 0.5 gives 0.105, a 1.05 s turn in RotSerbest.
			roty_sertlik = 0.1f + 1.9f * (1 - yuksekrot);
			roty_sertlik*= 0.1f;
			
			
			oran = Ana.levs[levz].avlar[avid].rot_y;
		
			float genis = 0;
			
			genis = asd * oran;
			
			if(genis > 1)		genis = 1;
			
			// genis 1 gives wander turns of 22 to 88 degrees.
			roty_genis_min = 5 + 17 * genis;
			roty_genis_max = roty_genis_min * 4;
			
			
		/// ROT DENGE
			
			oran = Ana.levs[levz].avlar[avid].rot_o;
			// Goes from 0.9 at rot_o 0 to 0.1 at rot_o 1.
			rot_denge_o = 0.1f + 0.8f * (1 - oran);
			

		
		transform.rotation = Quaternion.Euler(Vector3.zero);

		// Sets the vertical velocity to -20, sending the freshly placed animal downward.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,-20,GetComponent<Rigidbody>().velocity.z);
		
		
		// ekA 1 gives anger 0.7 and ekA 0 gives 2.7.
		anger = 0.7f + (1 - Ana.levs[levz].avlar[avid].ekA) * 2;
		
		courage = Ana.levs[levz].avlar[avid].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		
		// Replaces the mass of 100 set in Start with half the x scale.
		rb.mass = 0.5f * transform.lossyScale.x;
		
	}
	
}
