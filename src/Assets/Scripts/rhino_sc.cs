/*
 * Runs one roaming animal in a Unity scene as a per-frame state machine. It keys on mode (0 dead,
 * 1 idle, 2 active) and on a distance band, mode_yilana, measured to Ana.yilannokta. Imp sets it
 * up from a packed level/entry code and difficulty data. HitFromAAAA drains its energy until it
 * dies, and three seconds into the death clip Anim scores it and Exp parks it. Each active frame,
 * RotKontrol queues a heading that Rot spreads over time, and MovCtrl picks a movement mode that
 * Mov applies; collision flags are read later. Attacks coordinate through static Ana fields, so an
 * instance starts one only while Ana.saldiri_var_b is clear.
 */
using UnityEngine;

/// <summary>
/// Start assigns rb; tx must hold an entry for every renk value Imp can read from level data. Most
/// private state is reset by Imp each time the object comes back into play.
/// </summary>
public class rhino_sc : MonoBehaviour {
	
	// MODE
	// Ölü: 0, Yaşıyor: 1, Kâra girdi: 2
	// var
	
	public bool	expimp;// export,import durumu
	Renderer	rende;
	
	/// <summary>
	/// Decision hold for RotKontrol: while bk is set, bk_c counts up to bk_t and no new heading is
	/// chosen. Yilana lowers bk_t to 0 and MovCtrl to 0.1, so the hold ends almost at once.
	/// </summary>
	float	bk_c = 0;
	float	bk_t = 0;
	bool	bk;
	
	public Rigidbody rb;
	public Texture[] tx;
	
	Collider cldr;
	
	/// <summary>
	/// Yilana recomputes this each active frame. EngBar runs before Yilana, so it sees the previous
	/// frame's band.
	/// </summary>
	int mode_yilana = 0; // mesafe moduna göre hareket
							// 0: orta mesafe, bekle
							// 1: yakın
							// 2: oyun mesafesi
							// 3: uzak
	
	
	Vector3 pos;
	
	/// <summary>
	/// True while Don has frozen the body; Update returns early until DonCoz clears it.
	/// </summary>
	bool	don_b;
	
	/// <summary>
	/// As the code uses it: 0 dead (set only by HitFromAAAA), 1 idle and 2 active (switched by
	/// IdleCtrl), with Imp starting at 2.
	/// </summary>
	int         mode;
	
	/// <summary>
	/// Set by OnCollisionEnter on kaya or agac hits. RotKontrol clears it when it handles the
	/// collision.
	/// </summary>
	bool carpma;
	
	/// <summary>
	/// Seconds spent unseen, compared with Ana.donma_t to decide when to freeze.
	/// </summary>
	float c_don;
	
	/// <summary>
	/// Slow-down flag from collisions; MovCtrl keeps mov_mode 1 for 0.5 s, then clears it.
	/// </summary>
	bool 		yavaslatma_b;
	float		yavaslatma_c;
	
	/// <summary>
	/// Set on agac collisions; Update applies the recoil once and clears it.
	/// </summary>
	bool carpzip;
	
	public	bool sleep;
	
	// Sesler
	AudioSource	as_1;
	AudioSource	as_2;
	/// <summary>
	/// Sound timer. t_au starts at 0, so the first active frame already picks a sound state.
	/// </summary>
	float		c_au = 0;
	float		t_au;
	
	/// <summary>
	/// Clip names looked up on the Animation component; Start sets a speed for each and Anim
	/// cross-fades between them.
	/// </summary>
	string an0 = "idleBreathe";
	string an1 = "idleBreathe";
	string an2 = "walk";
	string an3 = "run";
	string an4 = "death";
	string an5 = "death";
	string an6 = "simpleAttack";
	string an7 = "walk2HitAttack";
	string an8 = "2HitAttack";
	string an9 = "getHit";
	
	
	// sabit
	
	const float LIM_SU		= 7f;
	const float LIM_SU_RED	= 7f;
	const float LIM_SINIR	= 9f;
	
	/// <summary>
	/// Raycast reach when looking for agac colliders ahead.
	/// </summary>
	const float AGAC_MESAFE = 19f;
	
	
	// değişken
	
	//Rotation kontrol
	private	bool	rot_sureci_b;
	private	bool	rot_emir_b;
	
	/// <summary>
	/// Yaw change of the current order, relative to the heading when it was issued, spread over
	/// rot_hedef_t.
	/// </summary>
	private	float	rot_nihai_y;
	
	private	float	rot_hedef_t;
	
	private	float	rot_dy;
	private	float	rot_top_y;
	
	// mov kontrol
	private	int		mov_mode;
	
	// idle
	private	float	idle_o;
	private	float	idle_min_t;
	private	float	idle_max_t;
	
	private	float	idle_t;
	private	float	idle_c;
	
	// hız ayarı
	private	float	hiz;
	
	private	float	hiz_c;
	private	float	hiz_t;
	
	private	float	hiz_min;
	private	float	hiz_max;
	
	private	float	hiz_min_t;
	private	float	hiz_max_t;
	
	private	float	hiz_sinirli;
	
	// rotation
	private	float	rot_t;
	private	float	rot_c;
	
	private	float	rot_min_t;
	private	float	rot_max_t;
	
	private	float	rot_denge_o;
	
	private	float	roty_sertlik;
	private	float	roty_genis_min;
	private	float	roty_genis_max;
	
	// saldırı
	
	private	bool	saldiri_b;
	private bool	hit_b;
	private	bool	ykn_b;
	
	private	float	saldiri_c;
	private	float	saldiri_t;
	
	private	float	hit_c;
	
	private	int 	saldiri_anim;
	
	/// <summary>
	/// The bar set comes from Imp. eng_sp is moved over the body; ces_sp and kiz_sp show courage
	/// and anger.
	/// </summary>
	private	UISprite	eng_sp;
	private	UISprite	ces_sp;
	private	UISprite	kiz_sp;
	
	/// <summary>
	/// eng runs from 1 (fresh) to 0 (dead). courage feeds Ana.Sans in Saldiri, and anger becomes
	/// Ana.darbe_t when an attack clip starts.
	/// </summary>
	private	float eng;
	private	float anger;
	private	float courage;
	
	private	float	olu_c;
	
	/// <summary>
	/// Caches components once. The object needs at least two AudioSource components, because the
	/// first two are indexed directly and Au uses both. Imp later replaces the mass set here.
	/// </summary>
	void Start(){
		expimp = true;
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;
		
		AudioSource[] tm3 = gameObject.GetComponents<AudioSource>();
		as_1 = tm3[0];
		as_2 = tm3[1];

		an0 = "idleBreathe";
		an1 = "idleBreathe";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "simpleAttack";
		an7 = "walk2HitAttack";
		an8 = "2HitAttack";
		an9 = "getHit";
		
		// The run clip's speed is rewritten later in Anim from hiz.
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1f;
		GetComponent<Animation>()[an4].speed = 0.5f;
		GetComponent<Animation>()[an5].speed = 0.5f;
		GetComponent<Animation>()[an6].speed = 1f;
		GetComponent<Animation>()[an7].speed = 1f;
		GetComponent<Animation>()[an8].speed = 1f;
		GetComponent<Animation>()[an9].speed = 0.5f;
		
	}
	
	// zaman takibi
	
	void Update () {
		
		// Both checks come before any state change, so paused or parked frames leave every timer
		// untouched.
		if(Ana.game_b == false)
		{
			return;
		}
		
		if ( expimp == false ) {
			return;
		}
		
		// EngBar and Radar also run while frozen, before the frozen check returns.
		EngBar();
		
		Radar();
		
		// A frozen body stays still until it is seen again or is dead. The frame that unfreezes it
		// does nothing else.
		if ( don_b ) {
			
			if ( rende.isVisible || mode == 0 ) {
				
				DonCoz();
				
			}
			
			return;
			
		} else {
			
			// Only unseen frames count toward freezing. When grounded (under 0.7 above Ana.TerH)
			// in band 0 or 3, c_don jumps to 10, so the freeze happens this frame when Ana.donma_t
			// is below that. When airborne, the count resets, so a falling body is not frozen.
			// Grounded in band 1 or 2, time just accumulates.
			if ( rende.isVisible == false ) {
				
				if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.7f ) {
					
					if ( mode_yilana == 0 || mode_yilana == 3 ) {
						
						c_don = 10f;
						
					}
					
				} else {
					
					c_don = 0;
					
				}
				
				c_don += Time.deltaTime;
				
				if ( c_don > Ana.donma_t ) {
					
					c_don = 0;
					
					Don ();
					
					return;
					
				}
				
			}
			
		}
		
		// Tilt correction and damping run on every unfrozen frame, dead or alive, before any
		// movement.
		Duzeltme();
		
		
		// Dead bodies skip behaviour but still animate and silence their audio below. If IdleCtrl
		// switches mode to 1, the mode 2 block is skipped in this same frame.
		if ( mode != 0 ) {
			
			Yilana();
			
			IdleCtrl();
			
			if ( mode == 2 ) {
				
				// Order matters here: RotKontrol queues turns that Rot applies this frame, and
				// MovCtrl sets mov_mode, which Mov then uses.
				RotKontrol();
				
				Rot(); // rotation kontrolü
				
				MovCtrl(); // hareketin kontrolü
				
				Mov(); // hareket
				
				// One-shot recoil after an agac hit: a force backward and up, a direct shift of
				// 0.5 back and 0.3 up, and rot_t set to 0.3 s past rot_c so RotSerbest issues a
				// fresh turn shortly.
				if ( carpzip ) {
					
					GetComponent<Rigidbody>().AddForce( Vector3.up*30 + transform.TransformDirection(Vector3.back*200) );
					
					// pozisyonu düzenle
					
					transform.position += transform.TransformDirection( Vector3.back * 0.5f );
					transform.position += transform.TransformDirection( Vector3.up * 0.3f );
					
					carpzip = false;
					
					
					rot_t = rot_c + 0.3f;
					
				}
				
				
			}
			
		}
		
		Anim();
		
		Au();
		
	}
	
	void Yilana () {
		
		// Measures from a point 0.1 ahead of the body. Inside Ana.yakin_mesa it claims
		// Ana.saldiran_go and sets Ana.zebra_var, unless an attack is already flagged. Outside
		// that radius it clears zebra_var only if this object holds the claim.
		Vector3 hi = transform.position;
		hi += transform.TransformDirection(Vector3.forward * 0.1f);
		
		float mes = Vector3.Distance(hi, Ana.yilannokta.transform.position);
		
		if ( mes < Ana.yakin_mesa ) {
			
		}
		
		if ( mes < Ana.yakin_mesa ) {
			
			if ( Ana.saldiri_var_b == false ) {
				
				Ana.saldiran_go = this.gameObject;
				
				Ana.zebra_var = true;
				
			}
			
		} else {
			
			if ( Ana.saldiran_go == this.gameObject ) {
				
				Ana.zebra_var = false;
				
			}
			
		}
		
		// The bands are tested in order, so the first match wins: under yakin_mesa gives 1, under
		// kova_mesa gives 2, over uzak_mesa gives 3, and anything between gives 0. Zeroing bk_t
		// makes each RotKontrol hold last a single frame while this close.
		if ( mes < Ana.yakin_mesa ) {
			
			mode_yilana = 1; // çalış!
			bk_t = 0; // tekrar bir rotation ayarı zorla ( yılanana yönelme amaçlı    )
			
		} else  if ( mes < Ana.kova_mesa )	{
			
			mode_yilana = 2;	// asıl oyun 7.5 -> 15m		stendart mod
			
		} else if ( mes > Ana.uzak_mesa ) {
			
			mode_yilana = 3;	// metekareden bak! 15m->	gevşek mod
			
		} else {
			
			mode_yilana = 0;	// durk!
			
		}
		
	}
	
	void Au () {
		
		// A dead body stops both sources every frame without using the timer.
		if ( mode == 0 ) {
			
			if ( as_1.isPlaying ) {
				as_1.Stop();
			}
			
			if ( as_2.isPlaying ) {
				as_2.Stop();
			}
			
			return;
		}
		
		// Volume follows Ana.set_sound every frame. The sound state changes only when the random
		// timer expires.
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		
		if ( c_au > t_au ) {
			
			c_au = 0;
			
			int he = 0;
			
			if ( mode_yilana == 0 ) {
				he = 0; // sahibin sesi
			} else if ( mode_yilana == 1 ) {
				he = 2; // rhino kızgın
			} else if ( mode_yilana == 2 ) {
				he = 1;	// rhino rahat
			} else if ( mode_yilana == 3 ) {
				he = 0; // sahibin sesi
			}
			
			// Bands 0 and 3 silence both sources, band 2 plays the first and band 1 the second.
			// Play is called only when the source is idle, so a running clip is not restarted.
			switch (he) {
			case 0: // sahibin sesi
			
				if ( as_1.isPlaying ) {
					as_1.Stop();
				}
				
				if ( as_2.isPlaying ) {
					as_2.Stop();
				}
				
				t_au = Random.Range(0.5f, 1f);
				
				break;
			case 1: // rhino rahat
			
				t_au = Random.Range(0.5f, 1.5f);
				
				if ( as_2.isPlaying ) {
					as_2.Stop();
				}
				
				if ( as_1.isPlaying == false ) {
					as_1.Play();
				}
				
				break;
			case 2: // rhino kızgın
			
				t_au = Random.Range(0.3f, 0.9f);
				
				if ( as_1.isPlaying ) {
					as_1.Stop();
				}
				
				if ( as_2.isPlaying == false ) {
					as_2.Play();
				}
				
				break;
			
			}
			
		}
		
	}
	
	// mod 2, rotation kontrolü, Yılana gibi
	
	void RotKontrol () {
		
		// Chooses the next heading, hands it to a RotEmirVer method, and sets a hold. Priority
		// runs: outside the TH square, water ahead, collision, wanted attack, band 1/2 avoidance,
		// agac ahead, then RotSerbest. Saldiri is called only further down, so its timer pauses
		// during holds.
		if ( bk ) {
			
			bk_c += Time.deltaTime;
			
			if ( bk_c > bk_t ) {
				
				bk_c = 0;
				
				bk = false;
				
			}
			
			return;
			
		}
		
		if ( mode == 1 ) {
			
			return;
			
		}
		
		bool messs = false;
		
		Vector3 hi;
		
		float mesa;
		
		// limimt kontrolü
		if ( Mathf.Abs(transform.position.x) > Ana.TH) {
			
			messs = true;
			
		}
		
		if ( Mathf.Abs(transform.position.z) > Ana.TH ) {
			
			messs = true;
			
		}
		
		float cv;	// cevap
		
		float tr;
		
		bool lim;	// limit durumu
		bool yil;	// metrekare durumu
		
		int sayac;	// dönüş denemesi
		
		
		// Inward search: start at a random offset of 10 to 319 degrees (integer overload), then
		// step 30 degrees until a point LIM_SINIR ahead lies inside TH or 11 steps are used. The
		// body is turned only to probe and is restored in the same frame. The found yaw becomes a
		// 0.9 s turn, or the last tried yaw if none fits.
		if ( messs ) {
			
			// sınırın dışında, içeri bakan bir yön bul
			
			rot_t = 3f;
			
			sayac = 0;
			
			cv = Random.Range( 10, 320 );
			
			Quaternion rot_eski = transform.rotation;
			transform.Rotate(0, cv, 0);
			
			while ( true ) {
				
				hi = transform.position + transform.TransformDirection(Vector3.forward * LIM_SINIR);
				
				if ( !( ( Mathf.Abs(hi.z) > Ana.TH || Mathf.Abs(hi.x) > Ana.TH ) && sayac < 11 ) ) {
					break;
				}
				
				transform.Rotate(0, 30, 0);
				sayac ++;
				
			}
			
			float hedef_y = transform.rotation.eulerAngles.y;
			transform.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.9f);
			
			bk = true;	// kararlı mod ağız sular
			bk_c = 0;
			bk_t = 2f;
			
			return;
			
		} else {
		
			// Limit Kontrolü
		
			yil = false; // metrekare
		
			// Water test: a terrain height from Ana.TerHLimitsiz below Ana.su_y at LIM_SU ahead
			// means water ahead.
			hi = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);		// sınır kontrol noktası
		
			mesa = Ana.TerHLimitsiz(hi.x, hi.z);
		
			lim = false;
		
			if ( mesa < Ana.su_y ) {
			
				lim = true;
			
			}
		
			// metrekare özelliği
		
			yil = false;
		
			// yil selects avoidance in bands 1 and 2; a wanted attack overrides it.
			if ( mode_yilana == 1 || mode_yilana == 2 ) { // yilanana yakınsabir metrekaredir

				yil = true;
			
			}
		
			// saldırı kontrolü
		
			if ( saldiri_b ) {
			
				yil = false;
			
			}
		
			// LIMIT ÇARPTIYSA
		
			if ( lim ) {
			
			} else {
		
				// çarpılmamıştır, metrekareye saldırı halinde değilse
			
				if ( yil == false && carpma ) { // çarpma, metrekarece bölünemediği için rastgele bir yön seçilsin
				
					carpma = false;
				
					cv = Random.Range( 150f, 210f ); // çıkılacak yönü bul
				
					RotEmirVerSagaSola(cv, 0.9f);		// rotation'a selam çak,  sonraki rotation bu emirden sonra yapılsın
				
					bk = true;	// kararlı mod ağız sular - false 5.24
				
					bk_c = 0;
					bk_t = 1f;
				
					return;
				
				}
			
				// çarpıldıysa ve metrekareye saldırı halindeyse
			
				if ( yil && carpma ) {
				
					carpma = false;
					
					// A collision during avoidance intersects two ranges, each normalized by
					// Ana.Aci180 and ordered min/max: Ana.aaaaBas heading ±75, and 100 to 260 off
					// the current heading. A random yaw comes from the overlap, or from the second
					// range if they do not overlap. Example: [-75, 75] and [-100, 100] overlap in
					// [-75, 75].
					float ar = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					
					float ar0 = Ana.Aci180( ar + 75 );
					float ar1 = Ana.Aci180( ar - 75 );
					
					float mna, mxa, mnb, mxb, mn, mx;
					
					if ( ar1 < ar0 ) {
						mna = ar1;
						mxa = ar0;
					} else {
						mna = ar0;
						mxa = ar1;
					}
					
					ar = transform.rotation.eulerAngles.y;
					ar0 = Ana.Aci180( ar + 260 );
					ar1 = Ana.Aci180( ar + 100 );
					
					if ( ar1 < ar0 ) {
						mnb = ar1;
						mxb = ar0;
					} else {
						mnb = ar0;
						mxb = ar1;
					}
					
					if ( mna < mnb ) {
						mn = mnb;
					} else {
						mn = mna;
					}
					
					if ( mxa < mxb ) {
						mx = mxa;
					} else {
						mx = mxb;
					}
					
					if ( mn < mx ) {
						tr = Random.Range(mn, mx);
					} else {
						tr = Random.Range(mnb, mxb);
					}
				
					RotEmirVerEuler(tr, 0.9f);
				
					bk = true;
					bk_c = 0;
					bk_t = 1f;
				
					return;
				
				}
			
				// metrekareye saldırı
			
				Saldiri();
			
				// While attacking, it faces Ana.yilannokta over 0.4 s and decides again after 0.45
				// s, so the aim keeps following it.
				if ( saldiri_b ) {
				
					// metrekareye git kardaw
				
					hi = (Ana.yilannokta.transform.position + Ana.yilannokta.transform.TransformDirection(Vector3.forward*0));
				
					Vector3 hi0 = (transform.position +transform.TransformDirection(Vector3.forward*0));
				
					Quaternion qu = Quaternion.LookRotation(hi-hi0);
				
					RotEmirVerQuad(qu, 0.4f);
				
					bk = true;	// kararlı mod ağız sular
					bk_c = 0;
					bk_t = 0.45f;
				
					return;
				
				}
				
				// When avoiding, if a step 0.2 ahead gets closer to Ana.aaaaBas, it turns to that
				// object's heading plus -75 to 74 degrees and holds 1.2 s; otherwise it wanders.
				if ( yil ) {
					
					// metrekareye doğru gidiyorsa ondan uzaklaşan bir yön seç
					
					hi = transform.position + transform.TransformDirection(Vector3.forward * 0.2f);
					
					if ( Vector3.Distance(hi, Ana.aaaaBas.transform.position) < Vector3.Distance(transform.position, Ana.aaaaBas.transform.position) ) {
						
						tr = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						
						cv = Random.Range(-75, 75);
						
						tr += cv;
						
						RotEmirVerEuler(tr, 0.9f);
						
						bk = true;
						bk_c = 0;
						bk_t = 1.2f;
						
						return;
						
					}
					
					RotSerbest();
					
					return;
					
				}
				
				// ön ağaç var mı
			
				Vector3 hi4 	= new Vector3(transform.position.x, transform.position.y, transform.position.z);
				Vector3 hi4nom 	= transform.TransformDirection(Vector3.forward*1);
				Ray ray 		= new Ray(hi4, hi4nom);
				Debug.DrawRay(hi4,hi4nom);
			
				RaycastHit hit;
				string str;
			
				// The collider name is padded with five characters, so Substring(0, 4) stays in
				// range for short names. An agac hit within AGAC_MESAFE gives a 10 to 30 degree
				// relative turn and a 1.12 s hold.
				if(Physics.Raycast(ray, out hit, AGAC_MESAFE)) {
				
					str = hit.collider.name + "12345";
				
					if ( str.Substring(0,4) == "agac" ) {
					
						// önünde bir ağaç bloğu var
					
						tr = Random.Range(10f, 30f); // çıkılacak yönü bul
						
						RotEmirVerSagaSola(tr, 0.9f);
					
						bk = true;	// kararlı mod ağız sular - false 5.24
						bk_c = 0;
						bk_t = 1.12f;
					
						return;
					
					}
				
				}
				
				// ağaç değil
			
				RotSerbest();
			
				return;
			
			}
			
			// Water ahead stretches the wander timer fivefold, and repeated water hits multiply it
			// again. The probe-and-restore search then runs with LIM_SU and a 0.1 margin over
			// Ana.su_y, issuing a quick 0.3 s turn and a 2 s hold.
			rot_t *= 5; // sınıra vurup dönerken gitme
			
			// limite çarpıldığı için sınıra paralel yönünü bul
			
			sayac = 0;

			cv = Random.Range( 10, 320 ); // çıkılacak yönü bul
			
			Quaternion rot_eski = transform.rotation;
			transform.Rotate(0, cv, 0);
			
			while ( true ) {
				
				hi = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);		// öndeki nokta
				
				mesa = Ana.TerHLimitsiz(hi.x, hi.z);
				
				if ( !( mesa < Ana.su_y+0.1f && sayac < 11 ) ) {
					break;
				}
				
				transform.Rotate(0, 30, 0);
				sayac ++;
				
			}
			
			float hedef_y = transform.rotation.eulerAngles.y;
			transform.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);

			bk = true;	// kararlı mod ağız sular
			bk_c = 0;
			bk_t = 2f;
			
		}
		
	}
	
	/// <summary>
	/// Wandering: when rot_c passes rot_t, it rolls a new interval in [rot_min_t, rot_max_t). It
	/// then issues a relative turn of roty_genis_min to roty_genis_max degrees, mirrored when
	/// Ana.Sans(rot_denge_o) is true, over roty_sertlik*10 seconds. The timer advances only on
	/// calls.
	/// </summary>
	void RotSerbest () {
		
		rot_c += Time.deltaTime;
			
		if ( rot_c > rot_t ) {
			
			rot_c = 0;
			
			rot_t = Random.Range(rot_min_t, rot_max_t);
			
			float cv;
			
			float mesa = roty_sertlik * 10;
			
			float sat = Random.Range(roty_genis_min, roty_genis_max);
			
			if ( Ana.Sans(rot_denge_o) ) {
				sat *= -1f;
			}
			
			cv = sat;
			
			RotEmirVerSagaSola(cv, mesa);
			
		}
		
	}
	
	
	/// <summary>
	/// Each RotEmirVer method stores a yaw change relative to the current heading, normalized by
	/// Ana.Aci180, plus a duration. Clearing rot_sureci_b drops any running turn, so the newest
	/// order replaces it. This one takes the change as given.
	/// </summary>
	void RotEmirVerSagaSola ( float y, float t ) {
		
		rot_sureci_b = false;
		
		rot_nihai_y = Ana.Aci180( y );
		
		rot_hedef_t = t;
		
		rot_emir_b = true;	// emir konuldu
		
	}
	
	void RotEmirVerQuad ( Quaternion q, float t ) {
		
		rot_sureci_b = false;
		
		// The difference is fixed now, so later changes in the target are not followed until a new
		// order arrives.
		rot_nihai_y = Ana.Aci180( q.eulerAngles.y - transform.rotation.eulerAngles.y );
		
		rot_hedef_t = t;
		
		rot_emir_b = true; // emir konuldu
		
	}
	
	
	void RotEmirVerEuler ( float y, float t ) {
		
		rot_sureci_b = false;
		
		// Takes an absolute yaw: current 30 and y 120 give a change of 90.
		rot_nihai_y = Ana.Aci180( y - transform.rotation.eulerAngles.y );
		
		rot_hedef_t = t;

		rot_emir_b = true;	// emir konuldu
		
	}
	
	
	void Rot () {
		
		// A new order starts only on this call, with the accumulated yaw reset to 0.
		if  ( rot_sureci_b == false && rot_emir_b ) {	// sadece emir verilmiş ise geldiği anda hazırlansın
			
			rot_emir_b = false; // emir işlemde
			
			rot_sureci_b = true; // süreç işlemde
			
			rot_top_y = 0;
			
		}
		
		if ( rot_sureci_b ) {
			
			// Equal steps scaled by this frame's deltaTime. The last step is cut to the remainder,
			// so the total matches the order: 90 degrees over 0.9 s at 0.02 s frames is 2 per
			// frame, a final 2 after 88 completes it, and the next frame clamps to 0 and ends the
			// turn.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			// taşmaları gider
			
			float kalik = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			
			if ( kalik < Mathf.Abs(rot_dy) ) {  // kalık dönüşten fazla ise zaten son kareye gelindi demektir
				
				rot_dy = Mathf.Sign(rot_dy) * kalik;
				
				rot_sureci_b = false;
				
			}
			
			
			float ym = transform.rotation.eulerAngles.y;
				
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ym + rot_dy, transform.rotation.eulerAngles.z);
			
			rot_top_y += rot_dy;
			
			
		}
		
	}
	
	
	void IdleCtrl () {
		
		// In bands 1 and 2 an idle body wakes at once. Otherwise idle lasts idle_t, after which a
		// false Ana.Sans(idle_o) wakes it (0.3 is used in band 3). While idle_t is still running,
		// the speed logic below is skipped.
		if ( mode == 1 ) { // idle halindeyse
			
			if ( mode_yilana == 1 || mode_yilana == 2 ) {
				
				mode = 2; // harkete başla
				
			} else {
				
				idle_c += Time.deltaTime;
				
				if ( idle_c > idle_t ) {
					
					float th = idle_o;
					
					if ( mode_yilana == 3 ) {
						
						th = 0.3f;
						
					}
					
					idle_c = 0;
				
					idle_t = Random.Range( idle_min_t, idle_max_t );
					
					if ( Ana.Sans(th) == false ) {
						
						// harekete geç
						
						mode = 2;
						
					}
				
				} else {
				
					return;
				
				}
				
			}
			
		}
		
		// When the speed timer expires in band 0 or 3, the body may go idle (idle_o, or 0.3 in
		// band 3) or else gets a new hiz. In bands 1 and 2 the timer resets but the speed is kept.
		hiz_c += Time.deltaTime;
		
		if ( hiz_c > hiz_t ) {
			
			hiz_c = 0;
			
			hiz_t = Random.Range ( hiz_min_t, hiz_max_t );
			
			float to = idle_o;
			
			if ( mode_yilana == 3 ) {
				
				to = 0.3f;  // metrekareden bakıyor
				
			} else if ( mode_yilana == 1 || mode_yilana == 2 ) {
				
				return;
				
			}
			
			if ( Ana.Sans(to) ) {
				
				mode = 1;
				
				return;
				
			} else {
				
				hiz = Random.Range( hiz_min, hiz_max );
				
			}
			
		}
		
		
	}
	
	void MovCtrl () {
		
		// Priority order: hit reaction, Ana.THLIM edge ahead, charge, flagged attack, approaching
		// Ana.aaaaBas in band 1, then slow-down. The early returns keep a later check from
		// overriding an earlier one.
		if ( hit_b ) {
			
			mov_mode = 3;
			
			return;
			
		}
		
		mov_mode = 0;
		
		Vector3 hi = transform.position + transform.TransformDirection( Vector3.forward * 7 );
		
		// A probe 7 ahead beyond THLIM stops forward motion. bk_t = 0.1 ends the current hold
		// within about 0.1 s so RotKontrol can turn away.
		if ( Mathf.Abs(hi.x) > Ana.THLIM || Mathf.Abs(hi.z) > Ana.THLIM ) {
			
			mov_mode = 2;  // yavaşla
			
			bk_t = 0.1f;  // dönmesi lazım yoksa yamuluyor. ani karar verilmeli.
			
			return;
			
		}
		
		if ( mode_yilana == 1 && saldiri_b ) {
			
			mov_mode = 3; // fırla! tren gibi.. fırla! trenden fırla!
			
			return;
			
		}
		
		// While any attack is flagged, mov_mode stays 0 and the checks below are skipped.
		if ( Ana.saldiri_var_b ) {
			return;
		}
		
		// eğer sizde geri dönüyorsanız geri gitin
		
		if ( mode_yilana == 1 ||  mode_yilana == 1 ) {
			
			float mn0;		// şu anki mesafem
			float mn1;		// bir sonraki mesafinin mesafen..
			
			// Compares the current distance with the distance from a point 13.5 ahead. If that
			// point is closer, the body stands instead of walking toward Ana.aaaaBas.
			mn0 = Vector3.Distance( Ana.aaaaBas.transform.position, transform.position);
			
			hi = transform.position + transform.TransformDirection( Vector3.forward * 13.5f );
			mn1 = Vector3.Distance( Ana.aaaaBas.transform.position, hi);
			
			if ( mn1 < mn0 ) {
				
				mov_mode = 2;
				
				return;
				
			}
			
		}
		
		// The half second is counted only on frames that reach this check.
		if ( yavaslatma_b ) {
			
			mov_mode = 1;
			
			yavaslatma_c += Time.deltaTime;
			
			if ( yavaslatma_c > 0.5f ) {
				
				yavaslatma_b = false;
				yavaslatma_c = 0;
				
			}
			
		}
		
	}
	
	void Mov () {
		
		// Moves by writing transform.position along the facing rather than through the rigidbody.
		// Mode 2 leaves the position unchanged.
		switch ( mov_mode ) {
		
		case	0: // serbest
			
			Vector3 nh = transform.position + transform.TransformDirection( Vector3.forward * hiz * Time.deltaTime );
		
			transform.position =  nh;
			
			break;
		
		case	1: // yavaş
		
			Vector3 nh0 =  transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				
			transform.position = nh0;
			
			break;
		
		case	2: // limit
		
			break;
			
		case	3: // saldırı - birisine vurmaya git
			
			// Charge with hysteresis: with Ana.LIM_SALDIRI_MES at 10, the body starts moving
			// beyond 10 and keeps going (ykn_b) until within 7. It then waits until the distance
			// exceeds 10 again. As the current attacker with Ana.darbe_c under 0.35, it holds
			// position.
			float va = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position); // al baklayı, kustur kabağı
			float lm = Ana.LIM_SALDIRI_MES;
			
			if ( ykn_b ) {
				lm -= 3;
			}
			
			if ( va > lm ) {
				
				if ( Ana.saldiri_var_b && Ana.saldiran_go == this.gameObject && Ana.darbe_c < 0.35f ) {
					// eski hali
					break;
				}
				
				Vector3 ns = transform.position + transform.TransformDirection( Vector3.forward * hiz * Time.deltaTime ); // bam aaa baaa ba baam
		
				transform.position =  ns;	// buyurun efendim.
				
				ykn_b = true;
				
			} else {
				
				ykn_b = false;
				
			}
			
			break;
		
		
		}
		
	}
	
	// radar
	
	void Radar() {

		// Ana.rn is treated as a list ordered by mes. The new entry goes before the first of the
		// first ten entries that is farther than this object from Ana.aaaa, and index 10 is
		// removed so the count is unchanged. The list must already hold at least ten entries.
		float mes = Vector3.Distance( transform.position, Ana.aaaa.transform.position );
		
		radarnesne rd = new radarnesne();
		
		for ( int i=0;i<10;i++) {
			
			if ( Ana.rn[i].mes > mes ) {
					
				rd.tur = 0; // kiz
				rd.mes = mes; // mes
				rd.pos = transform.position;
				
				Ana.rn.Insert(i, rd);
				Ana.rn.RemoveAt(10);
				
				break;
				
			}
			
		}
		
	}
	
	// dönme
	
	void Don() {
		
		// Freezes the body: no gravity, a trigger collider, zero velocities and a sleeping
		// rigidbody.
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().Sleep();
		
		don_b = true; //	dönmeyi başlat
		
	}
	
	void DonCoz() {
		
		// Restores the solid collider and gravity; the velocities stay at the zero Don left.
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		don_b = false;  // dönmez ol
	}
	
	
	// saldırı - yılana
	
	void Saldiri () {
		
		if ( mode_yilana == 1 ) {
			
		}
		
		// Within range, it decides every saldiri_t seconds (2, 3 or 4 from the integer overload).
		// It starts an attack when Ana.Sans(courage) is true and cancels one when Ana.Sans(1 -
		// courage) is. While an attack is flagged the timer keeps counting, so a decision follows
		// on the first unflagged frame. Out of range, everything resets with a 1 s first delay.
		if ( MesafeLim() ) {
			
			saldiri_c += Time.deltaTime;
			
			// saldırı varsa bu işi atla
			
			if ( Ana.saldiri_var_b ) {
				return;
			}
			
			if ( saldiri_c > saldiri_t ) {
			
				saldiri_c = 0;
			
				saldiri_t = Random.Range(2, 5); // saldırı var mı yok mu
			
				if ( saldiri_b ) {
				
					float pr = 1-courage; // saldırıyı iptal etme oranı
				
					if ( Ana.Sans(pr) ) {
						saldiri_b = false;
					}
				
				} else {
				
					float pr2 = courage; // saldırı başlatma oranı
				
				
					if ( Ana.Sans(pr2) ) {
						saldiri_b = true;
					}
				
				}
			
			}
			
		} else {
			
			saldiri_b = false;
			saldiri_c = 0;
			saldiri_t = 1;
			
		}
		
	}
	
	// YILANANA YAKINMI, MESAFE
	
	bool MesafeLim() {
		
		// Strictly closer than twice Ana.uzak_mesa; for example, uzak_mesa 15 gives 30.
		float mes = Vector3.Distance( transform.position, Ana.aaaaBas.transform.position );
		
		float dt = Ana.uzak_mesa*2;
		
		if ( mes < dt ) {
			return true;
		}
		
		return false;
		
	}
	
	float MesafeKac () {
		
		return Vector3.Distance( transform.position, Ana.aaaaBas.transform.position );
		
	}
	
	// ENGERLİ
	
	// slider
	
	void EngBar () {
		
		// Hides the bar when unseen or in band 0 or 3. Each frame the sliders get 0.0001 to 0.001
		// added, and the anger slider shows 2.6 - anger.
		if ( rende.isVisible == false || mode_yilana == 3 || mode_yilana == 0 ) {
			
			if ( eng_sp != null ) {
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			
			return;
			
		} 
		
		if ( eng_sp != null ) {
			NGUITools.SetActive(eng_sp.gameObject, true);
		}
		
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		
		kiz_sp.GetComponent<UISlider>().value = (2.6f-anger) + Random.Range(0.0001f, 0.001f);
		
		// Takes a point 4 above the body as a viewport point (0 to 1) and maps it onto a virtual
		// canvas centered at 0. The height is 720 on screens 16:9 or wider, and the width is 1280
		// on narrower ones. At 1920x1080 the canvas is 1280x720; at 1024x768 the ratio is 0.75,
		// giving 1280x960.
		Vector3 hi0 = transform.position + transform.TransformDirection( Vector3.up * 4 );
		
		Vector3 hi = Ana.play_cam.WorldToViewportPoint(hi0);
		
		// 16/9 modunda değilse büyü
		
		float yu, gn;
		
		yu = Screen.height;
		gn = Screen.width;
		
		float or = yu/gn;
		
		float mr = 9f/16f;
		
		float mrr = mr / or; // 1280 x 720
		
		if ( or <= mr ) { // yükseklik gençliye göre değerli ise
			
			gn = (1280 * mrr);
			yu = 720;
			
		} else { // genişlik yükseklikten fazla ise
			
			yu = 720 * (1/mrr);
			gn = 1280;
			
		}
		
		// The viewport center (0.5, 0.5) maps to local 0,0; z keeps the viewport depth.
		hi.x = hi.x * gn;
		hi.x = hi.x - gn/2;
		hi.y = hi.y * yu;
		hi.y = hi.y - yu/2;
		
		eng_sp.transform.localPosition = hi;
		
	}
	
	
	void Anim () {
		
		// hit
		
		if ( hit_b ) {
			// CrossFade is called only when the wanted clip is not already playing. The hit
			// reaction preempts every other clip for 0.7 s.
			hit_c += Time.deltaTime;
			
			if ( hit_c > 0.7f ) {
				hit_b = false;
			} else {
				
				if ( GetComponent<Animation>().IsPlaying(an9) == false ) {
					
					GetComponent<Animation>().CrossFade(an9, 0.03f);
					
				}
				
				return;
			}
		}
		
		if ( mode == 0 ) { // oldm and gold
			
			
			// On first entry olu_c resets. After that, the clip is pinned at 0.86 once past 0.85,
			// holding its final pose. After 3 s it scores 100, counts toward Ana.gorev_h and calls
			// Exp; the cleared expimp stops Update, so this fires only once.
			if ( GetComponent<Animation>().IsPlaying(an4) == false ) {
				
				GetComponent<Animation>().CrossFade(an4, 0.03f);
				
				olu_c = 0;
				
			} else {

				
				if ( GetComponent<Animation>()[an4].normalizedTime > 0.85f ) {
					
					GetComponent<Animation>()[an4].normalizedTime = 0.86f;
					
				}
				
				olu_c += Time.deltaTime;
				
				if ( olu_c > 3 ) {
					
					Ana.PuanAdd(100);
					
					Ana.gorev_c++;
					
					if ( Ana.gorev_c >= Ana.gorev_h ) {
						
						// LEVEL OK
						
						Ana.LevelOk();
						
					}
					
					
					Exp();	// export
					
				}
				
				
			}
			
		
		
		
		} else if ( mode == 2 ) { // playin 
			
			if ( mov_mode == 0 ) { // serbest
				
				if ( GetComponent<Animation>().IsPlaying(an3) == false ) {
					
					// The run speed follows hiz (0.133 per unit) but is set only when the clip
					// starts, so a speed change shows at the next start.
					GetComponent<Animation>()[an3].speed = 0.133f * hiz; // hız değerine göre
					GetComponent<Animation>().CrossFade(an3, 0.05f);
					
				}
				
			} else if ( mov_mode == 1 ) { // yavaş
				
				if ( GetComponent<Animation>().IsPlaying(an2) == false ) {
					
					GetComponent<Animation>().CrossFade(an2, 0.05f);
					
				}
				
			} else if ( mov_mode == 2 ) { // limit
				
				if ( rot_sureci_b ) { // dönerken
					
					if ( GetComponent<Animation>().IsPlaying(an2) == false ) {
					
						GetComponent<Animation>().CrossFade(an2, 0.1f);
					
					}
					
				} else {	// bakıyor endi..
					
					if ( GetComponent<Animation>().IsPlaying(an1) == false ) {
					
						GetComponent<Animation>().CrossFade(an1, 0.1f);
					
					}
					
				}
				
			} else if ( mov_mode == 3 ) { // hücum
			
				// While still closing distance it runs; in reach it plays the attack clip chosen
				// by saldiri_anim.
				if ( ykn_b ) {
					
					if ( GetComponent<Animation>().IsPlaying(an3) == false ) {
					
						GetComponent<Animation>().CrossFade(an3, 0.05f);
					
					}
					
					return;
					
				}
				
				// hra
				
				switch(saldiri_anim) {
				// Each attack clip starts only while no attack is flagged. Starting one claims
				// Ana.saldiran_go, flags the attack, sets Ana.darbe_t to anger and a force of 150
				// (forward here, left or right in the other cases). Past 0.85 the clip stops, idle
				// fades in, and the next clip index is 0, 1 or 2.
				case 0:
					
					
					if ( GetComponent<Animation>().IsPlaying(an6) == false ) {
					
						if ( Ana.saldiri_var_b == false ) {
						
							Ana.saldiran_go = this.gameObject;
						
							Ana.saldiri_var_b = true;
						
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.forward*150f);
						
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						
						}
					
					} else {
					
						if ( GetComponent<Animation>()[an6].normalizedTime > 0.85f ) {
						
							GetComponent<Animation>().Stop(an6);
							
							if ( GetComponent<Animation>().IsPlaying(an1) == false ) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
						
							saldiri_anim = Random.RandomRange(0, 3);
						
						}
					
					}
					
					
					break;
				case 1:
					
					
					if ( GetComponent<Animation>().IsPlaying(an7) == false ) {
					
						if ( Ana.saldiri_var_b == false ) {
							
							Ana.saldiran_go = this.gameObject;
							
							Ana.saldiri_var_b = true;
						
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.left*150f);
						
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						
						}
					
					} else {
					
						if ( GetComponent<Animation>()[an7].normalizedTime > 0.85f ) {
						
							GetComponent<Animation>().Stop(an7);
							
							if ( GetComponent<Animation>().IsPlaying(an1) == false ) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
						
							saldiri_anim = Random.RandomRange(0, 3);
						
						}
					
					}
					
					
					break;
				case 2:
					
					if ( GetComponent<Animation>().IsPlaying(an8) == false ) {
					
						if ( Ana.saldiri_var_b == false ) {
						
							Ana.saldiran_go = this.gameObject;
						
							Ana.saldiri_var_b = true;
						
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.right*150f);
						
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						
						}
					
					} else {
					
						if ( GetComponent<Animation>()[an8].normalizedTime > 0.85f ) {
						
							GetComponent<Animation>().Stop(an8);
						
							if ( GetComponent<Animation>().IsPlaying(an1) == false ) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
						
							saldiri_anim = Random.RandomRange(0, 3);
						
						}
					
					}
					
					break;
				}
				
				
			} 
			
		} else if ( mode == 1 ) { // idle, orylanıyo
			
			// While turning it walks. Otherwise Ana.Sans(0.3) picks one of the two idle names each
			// frame, but a clip starts only when neither is playing, so the pick matters only as a
			// clip ends.
			if ( rot_sureci_b ) {
				
				if ( GetComponent<Animation>().IsPlaying(an2) == false ) {
					
					GetComponent<Animation>().CrossFade(an2, 0.1f);
					
				}
				
				return;
			}
			
			if ( Ana.Sans(0.3f) ) {
				
				if ( GetComponent<Animation>().IsPlaying(an0) == false && GetComponent<Animation>().IsPlaying(an1) == false ) {
					
					GetComponent<Animation>().CrossFade(an1, 0.2f);
					
				}
				
			} else {
				
				if ( GetComponent<Animation>().IsPlaying(an1) == false && GetComponent<Animation>().IsPlaying(an0) == false ) {
					
					GetComponent<Animation>().CrossFade(an0, 0.2f);
					
				}
				
			}
			
		}
		
	}
	
	// dengeleme
	
	void Duzeltme() {
		
		// Uses pitch and roll normalized by Ana.Aci180. Past 45 degrees it tips back 1 degree per
		// frame; past 74 pitch or 60 roll it also rotates back by the whole limit. For example,
		// pitch 80 loses 1 and then 74, ending at 5.
		float rotsssx = Ana.Aci180( transform.rotation.eulerAngles.x );
		float rotsssz = Ana.Aci180( transform.rotation.eulerAngles.z );
		
		float acl;
		float amt;
		float mks;
		
		acl = 45f;
		amt = 1.0f;
		mks = 74;
		
		if ( rotsssx > acl ) {
			transform.Rotate(-amt, 0, 0);
		}
		
		if ( rotsssx < -acl ) {
			transform.Rotate(-amt/-1f, 0, 0);
		}
		
		if ( rotsssx > mks ) {
			transform.Rotate(-mks, 0, 0);
		}
		
		if ( rotsssx < -mks ) {
			transform.Rotate(-mks/-1f, 0, 0);
		}
		
		acl = 45f;
		amt = 1.0f;
		mks = 60;
		
		if ( rotsssz > acl  ) {
			transform.Rotate(0, 0, -amt);
		}
		
		if ( rotsssz < -acl  ) {
			transform.Rotate(0, 0, -amt/-1);
		}
		
		if ( rotsssz > mks ) {
			transform.Rotate(0, 0, -mks);
		}
		
		if ( rotsssz < -mks ) {
			transform.Rotate(0, 0, -mks/-1);
		}
		
		// Damping is per frame, so its strength depends on frame rate. While descending, vertical
		// speed grows by 1.4 per frame and horizontal speed is cut further.
		GetComponent<Rigidbody>().angularVelocity *= 0.9f;
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.987f, GetComponent<Rigidbody>().velocity.y * 0.998f, GetComponent<Rigidbody>().velocity.z * 0.987f);
		
		if ( GetComponent<Rigidbody>().velocity.y < 0 ) {
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.97f, GetComponent<Rigidbody>().velocity.y * 1.4f, GetComponent<Rigidbody>().velocity.z * 0.97f);
		}
		
	}
	
	void OnCollisionEnter ( Collision co ) {
		
		// Names starting with T are ignored. Padding keeps index 4 and Substring(0, 4) in range.
		// kaya sets carpma, and agac sets carpma and carpzip. A name starting with av, or a set
		// carpma, also sets the slow-down flag.
		if ( co.collider.name[0] == 'T' ) {
			return;
		}
		
		string tm = co.collider.name +"12345";
		char tm2 = tm[4];
		tm = tm.Substring(0, 4);
		
		if ( tm == "kaya" ) {

			carpma = true;
			
			
		} else if ( tm == "agac" ) {
			
			
			carpma = true;
			
			carpzip = true;
			
		}
		
		tm = tm.Substring(0, 2);
		
		if ( tm == "av" ) {
			
			yavaslatma_b = true;
			
		}
		
		if ( carpma ) {
			
			yavaslatma_b = true;
			
		}
		
	}
	
	void OnTriggerEnter ( Collider co ) {
		
		
		
	}
	
	// dışardan yemek
	
	void HitFromAAAA(float i) {
		
		Debug.Log("opo");
		
		if ( mode == 0 ) {
			return;
		}
		
		// en azalsın
		
		if ( mode == 0 ) {
			return;
		}
		
		
		// Each hit while alive scores 10. At 0 or below, eng is clamped, the body dies and
		// Ana.select_gold gains 5.
		eng -= i;
		
		if ( mode != 0 ) {
			Ana.PuanAdd( 10 );
		}
		
		if ( eng <= 0 ) { // ya patlasın yada ölsün, yada patlıyan ölsün
			
			eng = 0;
			
			mode = 0;
			
			Ana.select_gold += 5;
		
		}
		
		// The bar shows damage taken: 0.25 damage from full shows 0.25.
		eng_sp.GetComponent<UISlider>().value = (1f-eng);
		
		// anim
		
		if ( mode != 0 ) {
			hit_b = true;
			hit_c = 0;
		}
		
	}
	
	// Sahnenin dışına çıkarma - draw power
	
	void Exp() {
		
		// Parks the object. expimp false stops Update; the body moves to a fixed position with
		// physics and collider off and the bar hidden, until Imp restores it.
		expimp = false;
		
		GetComponent<Animation>().Stop();
		
		gameObject.transform.position = new Vector3(0f, 1234567f, 0f);
		
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().Sleep();
		
		if ( eng_sp != null ) {
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
		 
	}
	
	void Imp( uint renk_zorluk ) {
		
		uint lev, av;
		
		// Thousands give the level index and the remainder the entry in Ana.levs[lev].avlar: 2015
		// gives lev 2 and av 15.
		lev = renk_zorluk / 1000;
		av = renk_zorluk - lev*1000;
		
		string on = av.ToString();
		
		if ( av < 10 ) {
			on = "0" + on;
		}
		
		// The bar set index is av % 100 + 1, so av 15 uses the _16 sprites. Results outside 1 to
		// 20 leave the previous sprites in place.
		switch ( av%100+1 ) {
		case 1:		// sa bunu yap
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
		
		eng_sp.GetComponent<UISlider>().value = 0f;
		
		// The texture comes from tx at the entry's renk.
		rende.material.mainTexture = tx[Ana.levs[lev].avlar[av].renk];
		
		// import kısmı
		
		cldr.enabled = true;
		
		cldr.isTrigger = false;
		
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		expimp = true;
		
		carpma = false;
		
		don_b = false;
		
		mode = 2;
		
		hiz_sinirli = 1f;  // hızlı! böyle yavaşı nerde görülmüş...
		
		mov_mode = 0;
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1;
		
		// Each tuning value fr is zorr times a parameter, capped at 1. With man_zorluk 0.5 and
		// hiz_p 0.6, fr is 0.6, so speed changes come every 1.3 to 5.2 s.
		float zorr = Ana.man_zorluk + 0.5f;
		
		float decc;
		
		float fr;
		
		decc = Ana.levs[lev].avlar[av].hiz_p;
		fr = zorr * decc;
		if ( fr > 1) { fr = 1; }
		
		hiz_min_t	= 0.5f + 2 * (1f-fr);
		hiz_max_t	= hiz_min_t * 4;
		
		hiz_t		= 1f;
		
		decc = Ana.levs[lev].avlar[av].hiz_v;
		fr = zorr * decc;
		if ( fr > 1) { fr = 1; }
		
		// The speed range starts at (0.4 + 0.7 fr) times Ana.speedrun and its upper bound is 1.5
		// times that. The start speed is Ana.speedrun itself.
		hiz_min		= (0.4f+(0.7f*fr)) * Ana.speedrun;
		hiz_max		= hiz_min * 1.5f;
		
		hiz	= Ana.speedrun;
		
		decc = Ana.levs[lev].avlar[av].rot_p;
		fr = zorr * decc;
		if ( fr > 1) { fr = 1; }
		
		// A higher fr shortens the gaps between wander turns and speeds them up: roty_sertlik*10
		// runs from 2.0 s at fr 0 to 0.1 s at fr 1.
		rot_min_t	= 0.1f + 1.6f * (1f-fr);
		rot_max_t	= rot_min_t * 3;
		
		rot_t		= 1f;
		
		decc = Ana.levs[lev].avlar[av].rot_t;
		fr = zorr * decc;
		if ( fr > 1) { fr = 1; }
		
		roty_sertlik = 0.1f + 1.9f * (1f-fr);
		roty_sertlik *= 0.1f;
		
		decc = Ana.levs[lev].avlar[av].rot_y;
		fr = zorr * decc;
		if ( fr > 1) { fr = 1; }
		
		// The wander angle ranges from 5 + 17 fr degrees to four times that. rot_denge_o does not
		// depend on difficulty.
		roty_genis_min = 5 + 17f*fr;
		roty_genis_max = roty_genis_min * 4;
		
		decc = Ana.levs[lev].avlar[av].rot_o;
		
		rot_denge_o = 0.1f + 0.8f * (1f-decc);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		// Starts with heading reset and a downward speed of 20.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20f, GetComponent<Rigidbody>().velocity.z);
		
		// ekA 1 gives anger 0.7 (slider 1.9), and ekA 0 gives 2.7 (slider -0.1). courage is ekB
		// unchanged.
		anger		= 0.7f + ((1f-Ana.levs[lev].avlar[av].ekA)*2);
		courage		= Ana.levs[lev].avlar[av].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		// Mass follows the x scale, replacing the 100 from Start.
		rb.mass = 2*transform.lossyScale.x;
		
	}
	
}
