/*
 * Drives one wandering animal in a Unity scene: each frame it wanders with timed random turns and
 * speed changes, steers away from the map edge, water, trees and rocks, and reacts to how far it
 * is from Ana.yilannokta. That distance sets mode_yilana, which in turn drives the speed choice,
 * audio, the energy bar and the attack approach. Attacks and the radar list go through static
 * state on Ana (saldiri_var_b, saldiran_go, darbe_*, rn), which other animals share. Update runs
 * sensing first, then turn decisions (RotKontrol sets an order, Rot carries it out), then movement
 * (MovCtrl picks mov_mode, Mov applies it), then Anim and Au. Imp loads per-animal tuning, sprites
 * and texture from Ana.levs, HitFromAAAA deals damage, and Exp hides the animal after its death
 * animal has held for three seconds.
 */
using UnityEngine;

public class giraffe_sc : MonoBehaviour
{
	/// <summary>
	/// True while Rot is spreading a yaw turn over rot_hedef_t seconds.
	/// </summary>
	private bool rot_sureci_b;
	/// <summary>
	/// Set by the RotEmirVer methods; Rot consumes it on its next call to start the turn.
	/// </summary>
	private bool rot_emir_b;
	/// <summary>
	/// Total yaw change for the current turn, relative to the heading when it was ordered.
	/// </summary>
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	/// <summary>
	/// Yaw applied so far in the current turn; Rot stops once its size reaches the size of
	/// rot_nihai_y.
	/// </summary>
	private float rot_top_y;
	/// <summary>
	/// 0 moves at hiz, 1 at hiz_sinirli, 2 stands still, 3 runs the attack approach in Mov.
	/// </summary>
	private int mov_mode;
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;
	private float hiz;
	private float hiz_c;
	private float hiz_t;
	private float hiz_min;
	private float hiz_max;
	private float hiz_min_t;
	private float hiz_max_t;
	private float hiz_sinirli;
	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;
	private Renderer rende;
	public bool expimp;
	/// <summary>
	/// bk, bk_c and bk_t form a lock: while bk is true, RotKontrol only counts bk_c up to bk_t, so
	/// a turn can play out before a new decision is made.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// Distance band to Ana.yilannokta, set by Yilana: 1 nearest, 2 near, 3 far, 0 between.
	/// </summary>
	private int mode_yilana;
	private Vector3 pos;
	private bool don_b;
	/// <summary>
	/// 0 means dead (death animation and hiding), 1 idle, 2 moving; Imp starts it at 2.
	/// </summary>
	private int mode;
	private bool carpma;
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	private bool carpzip;
	public bool sleep;
	private AudioSource as_1;
	private AudioSource as_2;
	private float c_au;
	private float t_au;
	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	private string an5;
	private string an6;
	private string an7;
	private string an8;
	private string an9;
	private bool saldiri_b;
	private bool hit_b;
	private bool ykn_b;
	private float saldiri_c;
	private float saldiri_t;
	private float hit_c;
	private int saldiri_anim;
	/// <summary>
	/// Look-ahead distances: the water probe, the edge probe used when turning away, and the tree
	/// raycast length.
	/// </summary>
	private const float LIM_SU = 7.0f;
	private const float LIM_SU_RED = 7.0f;
	private const float LIM_SINIR = 9.0f;
	private const float AGAC_MESAFE = 19.0f;
	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;
	private float eng;
	private float anger;
	private float courage;
	private float olu_c;

	private void Start ()
	{
		// Update runs only while expimp is true; Exp clears it and Imp sets it again.
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer> ();
		// Imp later replaces this mass with one based on the object's scale.
		rb = gameObject.GetComponent ("Rigidbody") as Rigidbody;
		rb.mass = 100.0f;
		cldr = gameObject.GetComponentInChildren<Collider> (); 
		pos = this.transform.position;
		
		// The object needs at least two AudioSources: Au plays as_1 in band 2 and as_2 in band 1.
		AudioSource[] asl;
		asl = gameObject.GetComponents<AudioSource> ();
		as_1 = asl [0];
		as_2 = asl [1];
		
		an0 = "Rest";
		an1 = "fight Idle";
		an2 = "Walk";
		an3 = "Run";
		an4 = "Death";
		an5 = "Death";
		an6 = "Attack Legs Front"; //onAyaklarla tekme
		an7 = "Attack Head"; //başla saldırı
		an8 = "Attack Legs Front"; //onAyaklarla tekme
		an9 = "Hit Back"; //arkadan darbe
		
		// Each name must exist as a clip in the Animation component, or the indexer fails.
		GetComponent <Animation> () [an0].speed = 0.9f;
		GetComponent <Animation> () [an1].speed = 0.9f;
		GetComponent <Animation> () [an2].speed = 0.5f;
		GetComponent <Animation> () [an3].speed = 1.0f;
		GetComponent <Animation> () [an4].speed = 0.5f;
		GetComponent <Animation> () [an5].speed = 0.5f;
		GetComponent <Animation> () [an6].speed = 1.0f;
		GetComponent <Animation> () [an7].speed = 1.0f;
		GetComponent <Animation> () [an8].speed = 1.0f;
		GetComponent <Animation> () [an9].speed = 0.5f;
	}
	
	private void Update ()
	{
		if (Ana.game_b == false)
			return;
		
		if (expimp == false)
			return;
		
		EngBar ();
		Radar ();
		
		//Baştan Döngüsü
		if (don_b == true) {
			if (rende.isVisible == true || mode == 0)
				DonCoz ();
			return;	
		} else if (rende.isVisible == false) {
			// When the animal stands within 0.7 above the terrain in band 0 or 3, c_don jumps to
			// 10 so it passes Ana.donma_t at once whenever that limit is under 10; when it is
			// higher it resets to 0, so an airborne animal is never frozen.
			if (transform.position.y - Ana.TerH (transform.position.x, transform.position.z) < 0.7f) {
				if (mode_yilana == 0 || mode_yilana == 3)
					c_don = 10.0f;
			} else {
				c_don = 0.0f;	
			}
			
			c_don += Time.deltaTime;
			if (c_don > Ana.donma_t) {
				c_don = 0.0f;
				Don ();
				return;	
			}	
		}
		
		Duzeltme ();
				
		if (mode != 0) {
			Yilana ();
			IdleCtrl ();
			if (mode == 2) {
				RotKontrol ();
				Rot ();
				MovCtrl ();
				Mov ();
				
				// Tree knockback set by OnCollisionEnter: pushes back and up and moves 0.5 back
				// and 0.3 up, then sets rot_t so the next free turn comes 0.3 s after the current
				// rot_c.
				if (carpzip == true) {
					GetComponent<Rigidbody>().AddForce (Vector3.up * 30.0f + transform.TransformDirection (Vector3.back * 200.0f));
					transform.position += transform.TransformDirection(Vector3.back*0.5f);
					transform.position += transform.TransformDirection(Vector3.up*0.3f);
					carpzip = false;
					
					rot_t = rot_c + 0.3f;
				}
			}
		}
		Anim ();
		Au ();
	}
	
	private void Yilana ()
	{
		// Measured from a point 0.1 ahead of the body, not from its pivot.
		Vector3 p = transform.position;
		p += transform.TransformDirection (Vector3.forward * 0.1f);
		
		float d = Vector3.Distance (p, Ana.yilannokta.transform.position);
		
		if (d < Ana.yakin_mesa) {

		}
		
		// Claims Ana.saldiran_go only while no attack is running; leaving the near band clears
		// Ana.zebra_var only if this object is the one recorded.
		if (d < Ana.yakin_mesa) {
			if (Ana.saldiri_var_b == false) {
				Ana.saldiran_go = gameObject;	
				Ana.zebra_var = true;
			}
		} else {
			if (Ana.saldiran_go == gameObject) 
				Ana.zebra_var = false;
		}
		
		// Bands are tested nearest first; bk_t = 0 in band 1 makes any turn lock end on the next
		// RotKontrol call.
		if (d < Ana.yakin_mesa) {
			mode_yilana = 1;
			bk_t = 0.0f;
		} else if (d < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (d > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else {
			mode_yilana = 0;	
		}
	}
	
	private void Au ()
	{
		if (mode == 0) {
			if (as_1.isPlaying)
				as_1.Stop ();
			if (as_2.isPlaying)
				as_2.Stop ();
			return;	
		}
		
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		// Every t_au seconds the sound is chosen again from the band, with a new random interval:
		// band 0 or 3 is silent, band 2 plays as_1, band 1 plays as_2.
		c_au += Time.deltaTime;
		
		if (c_au > t_au) {
			c_au = 0.0f;
			
			int rda = 0;
			if (mode_yilana == 0) {
				rda = 0;
			} else if (mode_yilana == 1) {
				rda = 2;
			} else if (mode_yilana == 2) {
				rda = 1;
			} else if (mode_yilana == 3) {
				rda = 0;	
			}
			
			switch (rda) {
			case 0:
				if (as_1.isPlaying)
					as_1.Stop ();
				if (as_2.isPlaying)
					as_2.Stop ();
				t_au = Random.Range (0.5f, 1.0f);
				break;
			case 1:
				t_au = Random.Range (0.5f, 1.5f);
				if (as_2.isPlaying)
					as_2.Stop ();
				if (as_1.isPlaying == false)
					as_1.Play ();
				break;
			case 2:
				t_au = Random.Range (0.3f, 0.9f);
				if (as_1.isPlaying)
					as_1.Stop ();
				if (as_2.isPlaying == false)
					as_2.Play ();
				break;	
			}
		}
	}
	
	private void RotKontrol ()
	{
		// While locked no other check runs, not even the map edge check.
		if (bk == true) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0.0f;
				bk = false;
			}
			return;
		}
		
		if (mode == 1)
			return;
		
		bool acil_donus_b = false;
		
		bool su_var = false;
		
		//Limit Kontrol
		if (Mathf.Abs (transform.position.x) > Ana.TH) {
			acil_donus_b = true;
		}
		if (Mathf.Abs (transform.position.z) > Ana.TH) {
			acil_donus_b = true;
		}
		
		if (acil_donus_b == true) {
			rot_t = 3.0f; //Rot Sure
			int say = 0;
			float a = Random.Range (10, 320);
			// tt refers to the live transform, so the trial rotations really turn the object;
			// rot_eski restores it, and the found yaw is then reached smoothly through
			// RotEmirVerEuler.
			Transform tt = transform;
			Quaternion rot_eski = tt.rotation;
			tt.Rotate (0, a, 0);
			while (true) {
				Vector3 p = transform.position + tt.TransformDirection (Vector3.forward * LIM_SINIR);
				if (Mathf.Abs (p.z) > Ana.TH || Mathf.Abs (p.x) > Ana.TH) {
					if (say < 11) {
						tt.Rotate (0, 30, 0);
						say++;
						continue;
					}
				}
				break;
			}
			float hedef_y = tt.rotation.eulerAngles.y;
			tt.rotation = rot_eski;
			RotEmirVerEuler (hedef_y, 0.9f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 2.0f;
			return;
		}
		
		//Su Kontrol
		Vector3 ap = transform.position + transform.TransformDirection (Vector3.forward * LIM_SU);
		float ay = Ana.TerHLimitsiz (ap.x, ap.z);
		if (ay < Ana.su_y) {
			su_var = true;
		}
		
		//Avlanan Kontrol
		bool y;
		y = false;
		if (mode_yilana == 1 || mode_yilana == 2)
			y = true;
		if (saldiri_b == true)
			y = false;
		
		if (su_var == true) {
			// Multiplying rot_t pushes back the next free wander turn.
			rot_t *= 5.0f;
			int say = 0;
			float a = Random.Range (10, 320);
			Transform tt = transform;
			Quaternion rot_eski = tt.rotation;
			tt.Rotate (0, a, 0);
			while (true) {
				Vector3 p = transform.position + tt.TransformDirection (Vector3.forward * LIM_SU);
				ay = Ana.TerHLimitsiz (p.x, p.z);
				if (ay < Ana.su_y + 0.1f && say < 11) {
					tt.Rotate (0, 30, 0);
					say++;
					continue;
				}
				break;
			}
			float hedef_y = tt.rotation.eulerAngles.y;
			tt.rotation = rot_eski;
			RotEmirVerEuler (hedef_y, 0.3f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 2.0f;
			return;			
		} else if (carpma == true) {
			carpma = false;
			if (y == false) {
				float f = Random.Range (150.0f, 210.0f);
				RotEmirVerSagaSola (f, 0.9f);
				bk = true;
				bk_c = 0.0f;
				bk_t = 1.0f;
				return;
			} else {
				// When hit while in band 1 or 2, it takes the overlap of two sorted, normalised
				// yaw ranges: the Ana.aaaaBas heading within 75 degrees, and its own heading plus
				// 100 to 260. It picks a random yaw in that overlap, or in the second range when
				// they do not overlap.
				float b = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
				float v;
				float r0 = Ana.Aci180 (b + 75.0f);
				float r1 = Ana.Aci180 (b - 75.0f);
				float r2, r3;
				if (r1 < r0) {
					r2 = r1;
					r3 = r0;
				} else {
					r2 = r0;
					r3 = r1;
				}
				
				b = transform.rotation.eulerAngles.y;
				r0 = Ana.Aci180 (b + 260.0f);
				r1 = Ana.Aci180 (b + 100.0f);
				float r4, r5;
				if (r1 < r0) {
					r4 = r1;
					r5 = r0;
				} else {
					r4 = r0;
					r5 = r1;
				}
								
				float r6, r7;
				if (r2 < r4) {
					r6 = r4;
				} else {
					r6 = r2;	
				}
				if (r3 < r5) {
					r7 = r3;
				} else {
					r7 = r5;	
				}
				
				if (r6 < r7) {
					v = Random.Range (r6, r7);
				} else {
					v = Random.Range (r4, r5);
				}
				
				RotEmirVerEuler (v, 0.9f);
				bk = true;
				bk_c = 0.0f;
				bk_t = 1.0f;
				return;
			}
		} else {
			// Saldiri resets saldiri_b to false before it is read here.
			Saldiri ();
			if (saldiri_b == true) {
				//Saldırı Kameraya
				Vector3 lp = Ana.yilannokta.transform.position;
				lp += Ana.yilannokta.transform.TransformDirection (Vector3.forward * -0.0f);
				Vector3 mp = transform.position;
				mp += transform.TransformDirection (Vector3.forward * -0.0f);
				Quaternion look = Quaternion.LookRotation (lp - mp);
				RotEmirVerQuad (look, 0.4f);
				bk = true;
				bk_c = 0.0f;
				bk_t = 0.45f;
				return;
			} else {
				//Ana Berk Kontrol
				if (y == true) {
					Vector3 pxr = transform.position + transform.TransformDirection (Vector3.forward * 0.2f);
					if (Vector3.Distance (pxr, Ana.aaaaBas.transform.position) < Vector3.Distance (transform.position, Ana.aaaaBas.transform.position)) {
						float wr = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						float vr = Random.Range (-75, 75);
						wr += vr;
						RotEmirVerEuler (wr, 0.9f);
						bk = true;
						bk_c = 0.0f;
						bk_t = 1.2f;
						return;
					}
					RotSerbest ();
					return;
				}
				
				Vector3 p = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				Vector3 g = transform.TransformDirection (Vector3.forward * 1.0f);
				Ray ray = new Ray (p, g);
				RaycastHit hit;
				Debug.DrawRay (p, g);
				if (Physics.Raycast (ray, out hit, AGAC_MESAFE)) {
					// The padding keeps Substring(0, 4) from throwing on collider names shorter
					// than four characters; names starting with agac cause a small 10 to 30 degree
					// turn.
					string s = hit.collider.name + "12345";
					if (s.Substring (0, 4) == "agac") {
						
						float a = Random.Range (10.0f, 30.0f);
						RotEmirVerSagaSola (a, 0.9f);
						bk = true;
						bk_c = 0.0f;
						bk_t = 1.12f;
						return;	
					}
				}
				
				RotSerbest ();
			}
		}
	}
	
	private void RotSerbest ()
	{
		// When rot_t runs out, it starts a turn of roty_genis_min to roty_genis_max degrees over
		// roty_sertlik * 10 seconds, flipped left when Ana.Sans(rot_denge_o) is true. Example: q =
		// 0.5 in Imp gives 13.5 to 54 degrees over 1.05 s.
		rot_c += Time.deltaTime;
		if (rot_c > rot_t) {
			rot_c = 0.0f;
			rot_t = Random.Range (rot_min_t, rot_max_t);
			//Rot
			float y, rt;
			rt = roty_sertlik * 10.0f;
			float d = Random.Range (roty_genis_min, roty_genis_max);
			if (Ana.Sans (rot_denge_o) == true)
				d *= -1;
			y = d;
			RotEmirVerSagaSola (y, rt);
		}
	}
	
	/// <summary>
	/// Each RotEmirVer method clears rot_sureci_b, so a new order cuts off a turn in progress and
	/// Rot restarts from zero. This one takes a relative yaw; the Quad and Euler forms turn an
	/// absolute yaw into a change from the current heading.
	/// </summary>
	private void RotEmirVerSagaSola (float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	private void RotEmirVerQuad (Quaternion q, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	private void RotEmirVerEuler (float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	private void Rot ()
	{
		if (rot_sureci_b == false && rot_emir_b == true) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0.0f;
		}
		
		if (rot_sureci_b == true) {
			// The constant step rate is the total divided by the duration. Example: 90 degrees
			// over 0.9 s is 100 degrees per second. The last step is cut to the remaining f, so
			// the total matches exactly.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			float f = Mathf.Abs (rot_nihai_y) - Mathf.Abs (rot_top_y);
			if (f < Mathf.Abs (rot_dy)) {
				rot_dy = Mathf.Sign (rot_dy) * f;
				rot_sureci_b = false;
			}
			
			float euler_y = transform.rotation.eulerAngles.y;
			// Only yaw changes; pitch and roll are carried over from the current rotation.
			transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, euler_y + rot_dy, transform.rotation.eulerAngles.z);
			rot_top_y += rot_dy;
		}
	}
	
	private void IdleCtrl ()
	{
		//Hareket - Idle Çek
		if (mode == 1) {
			// Being near the point ends idling at once. Otherwise it stays idle until idle_t
			// passes, then resumes moving when Ana.Sans(o) is false, with o at 0.3 in the far
			// band.
			if (mode_yilana == 1 || mode_yilana == 2) {
				mode = 2;		
			} else {
				idle_c += Time.deltaTime;
				if (idle_c > idle_t) {
					float o = idle_o;
					if (mode_yilana == 3)
						o = 0.3f;
					idle_c = 0.0f;
					idle_t = Random.Range (idle_min_t, idle_max_t);
					if (Ana.Sans (o) == false)
						mode = 2;
				} else {
					return;	
				}	
			}
		}
		
		// The speed timer also runs during the frame in which idle ends. In bands 1 and 2 it keeps
		// the current speed and does not go idle.
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t) {
			hiz_c = 0.0f;
			hiz_t = Random.Range (hiz_min_t, hiz_max_t);
			//Şans Ayarla
			float o = idle_o;
			if (mode_yilana == 3)
				o = 0.3f;
			if (mode_yilana == 1 || mode_yilana == 2)
				return;
			
			if (Ana.Sans (o) == true) {
				mode = 1;
			} else {
				hiz = Random.Range (hiz_min, hiz_max);
			}
		}
	}
	
	private void MovCtrl ()
	{
		//Hit
		if (hit_b == true) {
			mov_mode = 3;
			return;
		}
		
		mov_mode = 0;
		Vector3 p = transform.position + transform.TransformDirection (Vector3.forward * LIM_SU);
		// Stands still when the point LIM_SU ahead is past Ana.THLIM, and shortens any turn lock
		// to 0.1 s so the edge turn comes soon.
		if (Mathf.Abs (p.x) > Ana.THLIM || Mathf.Abs (p.z) > Ana.THLIM) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		} else if (mode_yilana == 1 && saldiri_b == true) {
			mov_mode = 3;
			return;
		} else if (Ana.saldiri_var_b == true) {
			return;
		} else if (mode_yilana == 1 || mode_yilana == 1) {
			float o = Vector3.Distance (Ana.aaaaBas.transform.position, transform.position);
			// In band 1 it stops when moving 13.5 forward would bring it closer to Ana.aaaaBas.
			p = transform.position + transform.TransformDirection (Vector3.forward * 13.5f);
			float n = Vector3.Distance (Ana.aaaaBas.transform.position, p);
			if (n < o) {
				mov_mode = 2;
				return;
			}
		}
		
		// A collision sets yavaslatma_b, which gives 0.5 s at hiz_sinirli.
		if (yavaslatma_b == true) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0.0f;
			}
		}
	}
	
	private void Mov ()
	{
		switch (mov_mode) {
		case 0:
			Vector3 pos = transform.position + transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);	
			transform.position = pos;
			break;
		case 1:
			Vector3 pox = transform.position + transform.TransformDirection (Vector3.forward * hiz_sinirli * Time.deltaTime);	
			transform.position = pox;
			break;
		case 2:
			break;
		case 3:
			//Saldırı Hareket
			float _as = Vector3.Distance (Ana.aaaaBas.transform.position, transform.position);
			float _ds = Ana.LIM_SALDIRI_MES;
			if (ykn_b)
				_ds -= 3.0f;
			if (_as > _ds) {
				// The current attacker holds still during the first 0.35 s of Ana.darbe_c.
				if (Ana.saldiri_var_b == true && Ana.saldiran_go == gameObject && Ana.darbe_c < 0.35f) {
					break;
				} else {
					Vector3 posxx = transform.position + transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);	
					transform.position = posxx;
					ykn_b = true;
				}
			} else {
				ykn_b = false;
			}

			break;
		}
	}
	
	private void Radar ()
	{
		// Ana.rn is treated as a list kept in rising order of mes: this animal's entry goes before
		// the first farther one among the first ten, and index 10 is removed so the count stays
		// the same. The list needs at least 11 entries.
		float d = Vector3.Distance (transform.position, Ana.aaaa.transform.position);
		
		radarnesne m = new radarnesne ();
		for (int i = 0; i < 10; i++) {
			if (Ana.rn [i].mes > d) {
				m.tur = 0;
				m.mes = d;
				m.pos = transform.position;
				Ana.rn.Insert (i, m);
				Ana.rn.RemoveAt (10);
				break;
			}
		}
	}
	
	private void Don ()
	{
		// Freezing turns off gravity, makes the collider a trigger and puts the body to sleep with
		// zero velocity, so an unseen animal neither falls nor collides; DonCoz restores gravity
		// and the solid collider.
		gameObject.GetComponent<Rigidbody> ().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().Sleep ();
		don_b = true;
	}
	
	private void DonCoz ()
	{
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody> ().useGravity = true;
		don_b = false;	
	}
	
	private void Saldiri ()
	{
		saldiri_b = false;
	}
	
	private bool MesafeLim ()
	{
		float d = Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
		float b = Ana.uzak_mesa * 2.0f;
		if (d < b) {
			return true;
		}
		return false;	
	}
	
	private float MesafeKac ()
	{
		float d = Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
		return d;
	}
	
	private void EngBar ()
	{
		// The bar is shown only when rendered and in band 1 or 2; the hidden case returns before
		// the sliders are touched.
		if (rende.isVisible == false || mode_yilana == 3 || mode_yilana == 0) {
			if (eng_sp != null)
				NGUITools.SetActive (eng_sp.gameObject, false);
			return;	
		} else {
			if (eng_sp != null)
				NGUITools.SetActive (eng_sp.gameObject, true);
		}
		
		// A random offset of 0.0001 to 0.001 is added to each slider value every frame.
		ces_sp.GetComponent <UISlider> ().value = courage + Random.Range (0.0001f, 0.001f);
		kiz_sp.GetComponent <UISlider> ().value = 2.6f - anger + Random.Range (0.0001f, 0.001f);
		
		// Projects a point 4 units above the animal into a centred 1280x720 UI space stretched to
		// the screen aspect. At 1920x1080 the aspect is 0.5625, so the space is 1280x720 and
		// viewport (0.5, 0.5) maps to (0, 0); at 1024x768 it becomes 1280x960.
		Vector3 p = transform.position + transform.TransformDirection (Vector3.up * 4.0f);
		Vector3 _p = Ana.play_cam.WorldToViewportPoint (p);
		float _x, _y;
		_y = Screen.height;
		_x = Screen.width;
		float _r = _y / _x;
		float _dx = 1280.0f, _dy = 720.0f;
		float _gr = 0.5625f;
		float _rea = _gr / _r;
		if (_r <= _gr) {
			_x = 1280.0f * _rea;
			_y = 720.0f;
		} else {
			_y = 720.0f * (1.0f / _rea);
			_x = 1280.0f;
		}
		
		_p.x *= _x;
		_p.x -= _x / 2.0f;
		_p.y *= _y;
		_p.y -= _y / 2.0f;
		
		eng_sp.transform.localPosition = _p;
	}
	
	private void Anim ()
	{
		//Saldırı
		if (hit_b == true) {
			hit_c += Time.deltaTime;
			if (hit_c > 0.7f)
				hit_b = false;
			else {
				if (GetComponent<Animation> ().IsPlaying (an9) == false) {
					GetComponent<Animation> ().CrossFade (an9, 0.03f);
				}
				return;
			}	
		}
		
		if (mode == 0) {
			//Ölü
			if (GetComponent<Animation> ().IsPlaying (an4) == false) {
				GetComponent<Animation> ().CrossFade (an4, 0.03f);
				olu_c = 0.0f;
			} else {
				// The death clip is held at 0.86. After 3 s the kill is scored and Exp runs;
				// because Exp clears expimp, Update stops and the reward cannot repeat.
				if (GetComponent<Animation> () [an4].normalizedTime > 0.85f) {
					GetComponent<Animation> () [an4].normalizedTime = 0.86f;
				}
				olu_c += Time.deltaTime;
				if (olu_c > 3.0f) {
					Ana.PuanAdd (100);
					Ana.gorev_c++;
					if (Ana.gorev_c >= Ana.gorev_h) 
						Ana.LevelOk ();
					Exp ();
				}
			}
			return;
		} else if (mode == 2) {
			//Hareket
			if (mov_mode == 0) {
				//Koş
				if (GetComponent<Animation> ().IsPlaying (an3) == false) {
					// The run clip speed follows movement speed: hiz 7.5 gives about 1.0.
					GetComponent<Animation> () [an3].speed = 0.133f * hiz;
					GetComponent<Animation> ().CrossFade (an3, 0.05f);
				}
			} else if (mov_mode == 1) {
				//Yürü
				if (GetComponent<Animation> ().IsPlaying (an2) == false) {
					GetComponent<Animation> ().CrossFade (an2, 0.05f);
				}
			} else if (mov_mode == 2) {
				//Rot - Idle
				if (rot_sureci_b == true) {
					if (GetComponent<Animation> ().IsPlaying (an2) == false) {
						GetComponent<Animation> ().CrossFade (an2, 0.1f);
					}
				} else {
					if (GetComponent<Animation> ().IsPlaying (an1) == false) {
						GetComponent<Animation> ().CrossFade (an1, 0.1f);
					}
				}
			} else if (mov_mode == 3) {
				//Ykn
				if (ykn_b == true) {
					if (GetComponent<Animation> ().IsPlaying (an3) == false) {
						GetComponent<Animation> ().CrossFade (an3, 0.05f);
					}
					return;
				}
				// Each attack variant starts only when no attack is recorded on Ana. It then
				// claims the slot and sets the blow force 150 forward, left or right. At 85
				// percent the clip stops and the next variant is drawn from 0 to 2.
				switch (saldiri_anim) {
				case 0:
					if (GetComponent<Animation> ().IsPlaying (an6) == false) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0.0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection (Vector3.forward * 150.0f);
							GetComponent<Animation> ().CrossFade (an6, 0.1f);
						}
					} else {
						if (GetComponent<Animation> () [an6].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an6);
							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}
							saldiri_anim = Random.RandomRange (0, 3);
						}
					}
					break;
				case 1:
					if (GetComponent<Animation> ().IsPlaying (an7) == false) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0.0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection (Vector3.left * 150.0f);
							GetComponent<Animation> ().CrossFade (an7, 0.1f);
						}
					} else {
						if (GetComponent<Animation> () [an7].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an7);
							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}
							saldiri_anim = Random.RandomRange (0, 3);
						}
					}
					break;
				case 2:
					if (GetComponent<Animation> ().IsPlaying (an8) == false) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0.0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection (Vector3.right * 150.0f);
							GetComponent<Animation> ().CrossFade (an8, 0.1f);
						}
					} else {
						if (GetComponent<Animation> () [an8].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an8);
							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}
							saldiri_anim = Random.RandomRange (0, 3);
						}
					}

					break;
				}
			}
		} else if (mode == 1) {
			//Idle
			if (rot_sureci_b == true) {
				if (GetComponent<Animation> ().IsPlaying (an2) == false) {
					GetComponent<Animation> ().CrossFade (an2, 0.1f);
				}
				return;
			}
			// Chooses between fight idle and rest at random each frame, but starts one only when
			// neither is playing, so a clip is not cut off.
			if (Ana.Sans (0.3f) == true) {
				if (GetComponent<Animation> ().IsPlaying (an0) == false && GetComponent<Animation> ().IsPlaying (an1) == false) {
					GetComponent<Animation> ().CrossFade (an1, 0.2f);
				}
			} else {
				if (GetComponent<Animation> ().IsPlaying (an1) == false && GetComponent<Animation> ().IsPlaying (an0) == false) {
					GetComponent<Animation> ().CrossFade (an0, 0.2f);
				}
			}
		}
	}
	
	private void Duzeltme ()
	{
		//X Duzeltme
		float r = Ana.Aci180 (transform.rotation.eulerAngles.x);
		//Z Duzeltme
		float z = Ana.Aci180 (transform.rotation.eulerAngles.z);
	
		float c;
		float d;
		float f;
		
		
		c = 45.0f;
		f = 1.0f;
		d = 74.0f;
		// Beyond 45 degrees of pitch or roll it nudges back 1 degree per frame. Beyond 74 degrees
		// of pitch or 60 of roll it also subtracts that whole angle. Example: pitch 80 becomes 80
		// - 1 - 74 = 5.
		if (r > c) {
			transform.Rotate (-f, 0, 0);
		}
		if (r < -c) {
			transform.Rotate (-(-f / 1.0f), 0, 0);
		}
		
		if (r > d) {
			transform.Rotate (-d, 0, 0);
		}
		if (r < -d) {
			transform.Rotate (-(-d / 1.0f), 0, 0);
		}
		
		
		
		
		c = 45.0f;
		f = 1.0f;
		d = 60.0f;
		if (z > c) {
			transform.Rotate (0, 0, -f);
		}
		if (z < -c) {
			transform.Rotate (0, 0, -(-f));
		}
		
		if (z > d) {
			transform.Rotate (0, 0, -d);
		}
		if (z < -d) {
			transform.Rotate (0, 0, -(-d));
		}
		
		
		
		
		//Gerginleştirme
		GetComponent<Rigidbody> ().angularVelocity *= 0.9f;
		GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.987f, GetComponent<Rigidbody> ().velocity.y * 0.998f, GetComponent<Rigidbody> ().velocity.z * 0.987f);

		if (GetComponent<Rigidbody> ().velocity.y < 0.0f) {
			GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.97f, GetComponent<Rigidbody> ().velocity.y * 1.4f, GetComponent<Rigidbody> ().velocity.z * 0.97f);
		}
	}
	
	private void OnCollisionEnter (Collision co)
	{
		// Collider names starting with T are ignored. The padding keeps the four- and
		// two-character prefix checks from throwing on short names.
		if (co.collider.name [0] == 'T')
			return;
				
		string str = co.collider.name + "12345";
		char c = str [4];
		str = str.Substring (0, 4);
		if (str == "kaya") {
			carpma = true;
		} else if (str == "agac") {
			carpma = true;	
			carpzip = true;
		}
		
		str = str.Substring (0, 2);
		if (str == "av")
			yavaslatma_b = true;
		
		if (carpma == true)
			yavaslatma_b = true;
	}
	
	private void OnTriggerEnter (Collider co)
	{
	}

	private void HitFromAAAA (float _gh)
	{
		Debug.Log ("opo");
		if (mode == 0)
			return;
		
		if (mode == 0)
			return;
		// Energy starts at 1.0 from Imp. Example: a hit of 0.3 leaves 0.7 and the slider shows
		// 0.3. Each hit on a living animal scores 10; reaching zero sets mode 0 and adds 5 gold.
		eng -= _gh;
		if (mode != 0)
			Ana.PuanAdd (10);
		if (eng <= 0.0f) {
			eng = 0.0f;
			mode = 0;
			Ana.select_gold += 5;
		}
		eng_sp.GetComponent<UISlider> ().value = 1.0f - eng;
		if (mode != 0) {
			hit_b = true;
			hit_c = 0.0f;
		}
	}
	
	//Hide
	private void Exp ()
	{
		expimp = false;
		GetComponent<Animation> ().Stop ();
		// Parks the object far above the scene with no collider, gravity or motion until Imp shows
		// it again.
		gameObject.transform.position = new Vector3 (0.0f, 1234567.0f, 0.0f);
		gameObject.GetComponent<Rigidbody> ().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().Sleep ();
		if (eng_sp != null)
			NGUITools.SetActive (eng_sp.gameObject, false);
	}
	
	//Show
	private void Imp (uint renk_zorluk)
	{
		// The argument packs level * 1000 + animal index. Example: 2013 gives level 2, index 13,
		// and case 14. Only index values 0 to 19 (mod 100) match a sprite set; any other keeps the
		// sprites that were set before.
		uint leves = renk_zorluk / 1000;
		uint avys = renk_zorluk % 1000;
		
		string az;
		az = avys.ToString ();
		if (avys < 10)
			az = "0" + az;
		
		switch (((avys%100) + 1) % 100) {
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
		eng_sp.GetComponent<UISlider> ().value = 0.0f;
		
		rende.material.mainTexture = tx [Ana.levs [leves].avlar [avys].renk];
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody> ().useGravity = true;
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1.0f;

		mov_mode = 0;
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1.0f;

		float o, q;
	
		// Each tuning value uses q = min(1, (Ana.man_zorluk + 0.5) * the level parameter). Example
		// with hiz_p: q = 1 gives speed-change intervals of 0.5 to 2 s, and q = 0 gives 2.5 to 10
		// s.
		float qg = Ana.man_zorluk + 0.5f;
		o = Ana.levs [leves].avlar [avys].hiz_p;
		q = qg * o;
		if (q > 1.0f)
			q = 1.0f;
		hiz_min_t = 0.5f + 2.0f * (1.0f - q);
		hiz_max_t = hiz_min_t * 4.0f;
		hiz_t = 1.0f;
		o = Ana.levs [leves].avlar [avys].hiz_v;
		q = qg * o;
		if (q > 1.0f)
			q = 1.0f;
		hiz_min = (0.4f + 0.7f * q) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;

		o = Ana.levs [leves].avlar [avys].rot_p;
		q = qg * o;
		if (q > 1.0f)
			q = 1.0f;
		rot_min_t = 0.1f + 1.6f * (1.0f - q);
		rot_max_t = rot_min_t * 3.0f;
		rot_t = 1.0f;
		o = Ana.levs [leves].avlar [avys].rot_t;
		q = qg * o;
		if (q > 1.0f)
			q = 1.0f;
		roty_sertlik = 0.1f + 1.9f * (1.0f - q);
		roty_sertlik *= 0.1f;
		o = Ana.levs [leves].avlar [avys].rot_y;
		q = qg * o;
		if (q > 1.0f)
			q = 1.0f;
		roty_genis_min = 5.0f + 17.0f * q;
		roty_genis_max = roty_genis_min * 4.0f;
		o = Ana.levs [leves].avlar [avys].rot_o;
		// Unlike the other parameters, rot_o is used without the difficulty factor or clamping.
		rot_denge_o = 0.1f + 0.8f * (1.0f - o);
		
		transform.rotation = Quaternion.Euler (Vector3.zero);
		// Starts with an upright rotation and a downward speed of 20, so the animal drops onto the
		// terrain.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20.0f, GetComponent<Rigidbody>().velocity.z);
		
		anger = 0.7f + (1.0f - Ana.levs [leves].avlar [avys].ekA) * 2.0f;
		courage = Ana.levs [leves].avlar [avys].ekB;
		anger = 0.0f;
		courage = 0.0f;
		
		ces_sp.GetComponent <UISlider> ().value = courage;
		kiz_sp.GetComponent <UISlider> ().value = 2.6f - anger;
		
		rb.mass = 2.0f * transform.lossyScale.x;
	}
}
