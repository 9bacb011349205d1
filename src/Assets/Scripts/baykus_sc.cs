/*
 * Simulates one flying creature that wanders inside an altitude band and a square map area, turns
 * toward or away from the objects referenced as Ana.aaaa and Ana.aaaaBas, and dies and is hidden
 * when hit. Imp configures an instance from level data and difficulty, and Update then drives it
 * each frame. The frame runs Radar reporting, off-screen freezing, steering through RotKontrol,
 * the RotEmirVer methods and Rot, forward movement through MovCtrl and Mov, then animation and
 * sound. Collision callbacks set flags that the next frames turn into bounces, slowdowns and
 * turn-backs. Trigger callbacks switch mode to 0, and the dead path awards points and calls Exp,
 * which parks the object until Imp revives it.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

/// <summary>
/// Movement is driven through the transform; while alive, Update zeroes the rigidbody's velocity
/// every frame so physics only matters after death.
/// </summary>
public class baykus_sc : MonoBehaviour {

	private const float LIM_SU = 9f;
	private const float LIM_SU_RED = 6f;
	private const float LIM_KARADAN = 3f;
	/// <summary>
	/// Steering handshake: rot_emir_b marks a command written by a RotEmirVer method that Rot has
	/// not started yet, and rot_sureci_b is true while Rot is applying it.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	
	// Merkez (uçusun merkezi)
	private float x_max, x_min;
	private float y_max, y_min;
	private float z_max, z_min;
	
	// Rot Süreci
	private float rot_nihai_x, rot_nihai_y, rot_hedef_t;
	/// <summary>
	/// rot_nihai_x/y hold the command's total pitch and yaw change in degrees and rot_hedef_t its
	/// duration in seconds; rot_dx/dy are this frame's step and rot_top_x/y the amount applied so
	/// far.
	/// </summary>
	private float rot_dx, rot_dy;
	private float rot_top_x, rot_top_y;

	/// <summary>
	/// Written by MovCtrl each frame and read by Mov: 0 moves at the normal speed, 1 at
	/// hiz_sinirli, and 2 has no case in Mov, so there is no forward move.
	/// </summary>
	int mov_mode;
	 
	// Uçuş

	// idle (swayin)
	float idle_o, idle_min_t, idle_max_t;
	float idle_t, idle_c;
	
	// hız
	public float hiz; // şu anki denli hız
	/// <summary>
	/// hiz_c counts up to hiz_t; then Update draws a new hiz from hiz_min..hiz_max and a new hiz_t
	/// from hiz_min_t..hiz_max_t, all of which Imp fills.
	/// </summary>
	public float hiz_c, hiz_t, hiz_min, hiz_max, hiz_min_t, hiz_max_t;
	public float hiz_sinirli;
	
	// rot
	public float rot_t, rot_c, rot_min_t, rot_max_t;
	public float rot_denge_o;
	public float roty_sertlik;
	public float roty_genis_min, roty_genis_max;
	public float rot_genis_min, rot_genis_max;

	private Renderer rende;
	public bool expimp;
	
	private int mode_yilana; // 0: normal, 1: beni al, 2: kovala, 3: uzak
	
	private Vector3 pos;
	private bool don_b;
	private int mode; // 0: ölü, 2: uçuyor
	
	/// <summary>
	/// Set by OnCollisionEnter and consumed by the next RotKontrol call not blocked by bk, which
	/// then issues a turn-back.
	/// </summary>
	private bool carpma;
	private float c_don;
	
	/// <summary>
	/// While set, MovCtrl selects the slow mode for 0.5 s counted in yavaslatma_c, then clears it.
	/// </summary>
	private bool yavaslatma_b;
	private float yavaslatma_c;

	public Rigidbody rb;
	public Texture[] tx;

	private Collider cldr;
	private Collider ates_col;

	/// <summary>
	/// bk blocks RotKontrol for bk_t seconds after it issues a corrective turn, so the turn can
	/// play out before new checks run.
	/// </summary>
	private bool bk;
	private float bk_c, bk_t;

	/// <summary>
	/// sonkara_pos is refreshed each frame the object is inside Ana.THLIM; outside it denizde is
	/// true and RotSerbest may steer back toward this point.
	/// </summary>
	private Vector3 sonkara_pos;
	private bool denizde;

	// RotSelf
	private float rotself_c, rotself_t, rotself_z, rotself_dz;

	public float rot_hiz;
	public float animmovehiz;
	
	public int mod;
	public int rot_cy;
	public float c;
	public float rot_i;
	public float rot_iy;
	public bool rot_yon;
	
	private Quaternion q;

	float t_x, t_y, t_z;
	float c_x, c_y, c_z;	
	float ax, ay, az; // açı
	float vv;
	float px, py, pz; // pos
	float lx, ly, lz; // last rotation
	float cl_x, cl_y, cl_z; // current lerp
	bool carptidon_b;
	
	bool beyaz_b;	
	float zor_x;

	/// <summary>
	/// Set by some collisions; the next alive Update pushes the object up and back once and clears
	/// it.
	/// </summary>
	bool carpzip;
	
	// sesler
	AudioSource as_1, as_2, as_3;
	float c_au, t_au;
	float c_dead;
	
	float olu_c;

	// anim
	string an0, an1, an2, an3, an4;

	// efektler
	ParticleSystem alev_ps, patla_ps;
	
	/////////////////////////////////////////////
	
	void Start() {
	
		// expimp gates Update; Exp clears it and Imp sets it again.
		expimp = true;
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		
		rb.mass = 0.1f;
		
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;
		
		denizde = false;
		
		an0 = "inAirDeathGoToFall";
		an1 = "flyNormal";
		an2 = "glideNormal";
		an3 = "deathFloor";
		an4 = "glideNormal";
		
		// The order of child particle systems matters: the first found becomes alev_ps and the
		// second patla_ps, so at least two must exist.
		ParticleSystem[] pssay = this.gameObject.GetComponentsInChildren<ParticleSystem>() as ParticleSystem[];
		alev_ps = pssay[0];
		patla_ps = pssay[1];
		
		// At least two AudioSource components are required on this object, or indexing throws.
		AudioSource[] asay = this.gameObject.GetComponents<AudioSource>() as AudioSource[];
		as_1 = asay[0];
		as_2 = asay[1];
		
	}
	
	/////////////////////////////////////////////
	
	void Update () {
	
		// Nothing runs while the global game flag is off or after Exp has parked this object.
		if (!Ana.game_b) {
			return;
		}
	
		if (!expimp) {
			return;
		}
		
		// (bütün zorluk ve level sırasında önemli)
		Radar();
		
		// A frozen object is unfrozen as soon as it becomes visible; while still frozen, alive and
		// unseen, it returns here and skips movement, animation and sound entirely, and a dead
		// frozen object is always unfrozen.
		if (don_b) {
			
			// görünür olduysa donmayı çöz
			if (rende.isVisible) {
				DonCoz();
			}
			
			if (mode != 0) { // kuş ölü değilse
				return;
			}
			DonCoz();
		}
		else {
			if (mode != 0) { // kuş ölü değilse
				if (!rende.isVisible) {
					float donma_zaman2_t;
					
					// Freeze delay depends on the Yilana state: 0 s for states 0 and 3, so the
					// first unseen frame with positive deltaTime freezes; 5 s for state 1;
					// Ana.donma2_t for state 2. c_don only resets when a freeze happens.
					if (mode_yilana == 0 || mode_yilana == 3) { // normal veya uzaktaysa anında dön
						donma_zaman2_t = 0f;
					} else if (mode_yilana == 1) { // beni al
						donma_zaman2_t = 5f;
					} else {
						donma_zaman2_t = Ana.donma2_t;
					}
					c_don += Time.deltaTime;
					if (c_don > donma_zaman2_t) {
						c_don = 0f;
						Don();
						return;
					}
				}
			}
		}
		
		// son bulunulan kara pozisyonu
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM) {
			denizde = true;
		} else {
			denizde = false;
			sonkara_pos = transform.position;
		}
		
		pos = transform.position;
		
		if (mode != 0) {
			
			c_dead = 0f;
			// Yilana runs before RotKontrol, Mov and Anim because all of them read mode_yilana.
			Yilana();
			if (mode == 2) {
			
				// RotKontrol and RotSerbest only write commands; Rot applies them in the same
				// frame. RotSelf then adds the separate roll drift.
				RotKontrol();
				Rot();
				RotSelf();
				
				hiz_c += Time.deltaTime;
				if (hiz_c > hiz_t) {									
					hiz_c = 0f;
					hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
					hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
				}
				
				MovCtrl();
				Mov();
				
				// Bounce: a force plus an immediate 0.5-unit shift backward and 0.5 upward in
				// local space, and rot_t set 0.3 s past rot_c so RotSerbest picks a new free turn
				// about 0.3 s later.
				if (carpzip) {
					GetComponent<Rigidbody>().AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));
					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += transform.TransformDirection(Vector3.up * 0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		} else {
		
			// c_dead is reset on every alive frame, so this counts seconds since death; after 3 s
			// the object is parked by Exp, and Anim still runs once in that frame.
			c_dead += Time.deltaTime;
			if (c_dead > 3f) {
				Exp();
			}
			
		}
		
		Anim();
		
		// Roll is kept within plus or minus 35 degrees, on top of the RotSelf drift.
		if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35f) {
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35f);
		} else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35f) {
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35f);
		}
		
		// Alive: physics motion is cancelled each frame. Dead: horizontal velocity is removed and
		// vertical velocity damped by 1% per frame while gravity pulls it down.
		if (mode != 0) {
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		} else {
			GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y * 0.99f, 0);
		}
		
		// ölü su mantığı
		if (mode == 0) {
			// A dead body reaching the water level is held just above it and given a fixed
			// horizontal drift and a spin about the vertical axis.
			if (transform.position.y < Ana.su_y + 0.2f) {
				transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0, 2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 3f, 0);
			}
		}
		
		Au();
		
	}
	
	//////////////////////////////////////////////////////
	
	void Radar() {
	
		// Each frame a new entry with this distance is inserted before the first of the first ten
		// entries of Ana.rn that is farther away, and index 10 is removed, so a ten-entry list
		// stays at ten. This needs at least ten entries; a distance not smaller than all ten adds
		// nothing.
		float a = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
		
		radarnesne rn = new radarnesne();
		for (int i = 0; i < 10; i++) {
			if (Ana.rn[i].mes > a) {
				rn.tur = 1;
				rn.mes = a;
				rn.pos = transform.position;
				Ana.rn.Insert(i, rn); // en yakına ilk sırayı ver
				Ana.rn.RemoveAt(10);
				break;
			}
		}
		
	}
	
	//////////////////////////////////////////////////////

	void Yilana() {
	
		// States by distance to Ana.aaaaBas: below yakin_mesa gives 1, below kova_mesa gives 2,
		// above uzak_mesa gives 3, and anything else 0. The checks run in this order, so the first
		// match wins.
		float a = Vector3.Distance(pos, Ana.aaaaBas.transform.position);
		if (a < Ana.yakin_mesa) {
			mode_yilana = 1;
		} else if (a < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (a > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else {
			mode_yilana = 0;
		}
		
	}
	
	//////////////////////////////////////////////////////
		
	// sürekli testte
	void RotKontrol() {
	
		// While the cooldown runs, no new corrective or free turns are issued.
		if (bk) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0f;
				bk = false;
			}
			return;
		}
		
		// The allowed altitude band follows the terrain height under the object, and its floor
		// never goes below one unit above the water.
		y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
		y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;
		
		if (y_min < Ana.su_y + 1f) {
			y_min = Ana.su_y + 1f;
		}
		
		// 1) Y eksenini denetle
		if (transform.position.y < y_min) {
			
			// Too low: a negative pitch target, which in Unity tilts the nose up, with heading
			// kept, over 0.4 s; the position is also clamped to y_min so the object cannot stay
			// below the band.
			float hx = UnityEngine.Random.Range(-rot_genis_max, -rot_genis_min);
			float hy = transform.rotation.eulerAngles.y;
			RotEmirVerEuler(hx, hy, 0.4f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.5f;
			
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
			return;
		} else if (transform.position.y > y_max) {
			
			// Too high: a positive pitch target tilts the nose down; no position clamp here.
			float hx = UnityEngine.Random.Range(rot_genis_min, rot_genis_max);
			float hy = transform.rotation.eulerAngles.y;
			RotEmirVerEuler(hx, hy, 0.4f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.5f;
			
			return;
		}
		
		// 2) Çarpmadıysa ve harita içindeyse
		if (carpma) {
			// A pending collision is consumed here and control falls through to the turn-back at
			// the end.
			carpma = false;
		} else if (!(pos.x < -Ana.TH || pos.z < -Ana.TH || pos.x > Ana.TH || pos.z > Ana.TH)) {
			
			// 3) Beni Al'da, karakterle arası mesafe azalıyorsa
			if (mode_yilana == 1) {
				
				// If a 0.1-unit step forward brings it closer to Ana.aaaaBas, it turns to that
				// object's heading plus an integer offset from -75 to 74 degrees, keeping its
				// pitch, over 0.1 s.
				Vector3 miliseconds_later = pos + transform.TransformDirection(Vector3.forward * 0.1f);
				if (Vector3.Distance(miliseconds_later, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) {
					
					float hy = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					
					float hr = UnityEngine.Random.Range(-75, 75);
					
					hy = hy + hr;
					RotEmirVerEuler(transform.rotation.eulerAngles.x, hy, 0.1f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.2f;
					return;
				}
			}
			
			// hiç bir kurala uymuyorsa serbest dönüş
			RotSerbest();
			return;
		}
		
		// 4) Çarptıysa veya harita dışındaysa geri dön
		float x = UnityEngine.Random.Range(-30, 30);
		// Integer Random.Range excludes the max, so the relative pitch is -30..29 and the relative
		// yaw 120..239 degrees, roughly reversing direction within 0.2 s.
		float y = UnityEngine.Random.Range(120, 240);
		RotEmirVerSagaSolaYukariAsagi(x, y, 0.2f);
		bk = true;
		bk_c = 0f;
		bk_t = 0.3f;
		
	} // RotKontrol
	
	//////////////////////////////////////////////////////
	
	void RotSerbest() {
	
		// rot_c times the interval between free turns; outside THLIM the interval is forced to 0.5
		// s so turns come more often near the edge.
		rot_c += Time.deltaTime;
		
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM) {
			rot_t = 0.5f;
		}
		
		if (rot_c > rot_t) {
			
			rot_c = 0f;
			rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);
			
			float hr; // y
			float hr2; // x
			
			// karada değilse ve, %99 olasılıkla
			if (denizde && Ana.Sans(0.99f)) {
				// Only when more than 3 units from the last land point: aim at it with an integer
				// yaw offset from -60 to 59 degrees, turning over 0.2 s.
				float dist = Vector3.Distance(pos, sonkara_pos);
				if (dist > 3f) {
				
					// Son Karaya Dön + -60/60 derece hedefleme
					
					Quaternion rotasyon = Quaternion.LookRotation(sonkara_pos - pos);
					hr = rotasyon.eulerAngles.y + UnityEngine.Random.Range(-60, 60);
					rotasyon = Quaternion.Euler(rotasyon.eulerAngles.x, hr, rotasyon.eulerAngles.z);
					RotEmirVerQuad(rotasyon, 0.2f);
					
					return;
				}
			}
			
			// Serbest dönüş
			
			float hrt = roty_sertlik * 10f;
			
			hr = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			// rot_denge_o sets how often the yaw goes negative, so it biases the creature toward
			// one turning side; the pitch sign is a coin flip.
			if (Ana.Sans(rot_denge_o)) {
				hr = hr * -1;
			}
			
			hr2 = UnityEngine.Random.Range(rot_genis_min, rot_genis_max);
			if (Ana.Sans(0.5f)) {
				hr2 = hr2 * -1;
			}
			
			RotEmirVerSagaSolaYukariAsagi(hr2, hr, hrt);
			
		}
	}	

	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t) {
	
		// Takes relative deltas directly. Clearing rot_sureci_b cancels any turn in progress so
		// Rot starts this one on its next call.
		rot_sureci_b = false;
		rot_nihai_x = x;
		rot_nihai_y = y;
		rot_hedef_t = t;
		rot_emir_b = true;
			
		rot_top_x = 0f;
		rot_top_y = 0f;
		
	}
	
	void RotEmirVerQuad(Quaternion q, float t) {
	
		rot_sureci_b = false;
		
		// The absolute target is turned into a delta from the current rotation through Ana.Aci180;
		// unlike the relative version, rot_top_x/y are reset later by Rot.
		rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		rot_emir_b = true;
		
	}
	
	void RotEmirVerEuler(float x, float y, float t) {
	
		rot_sureci_b = false;
		
		// Same conversion as RotEmirVerQuad but from Euler values; roll is never commanded here.
		rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		rot_emir_b = true;
		
	}

	///////////////////////////
	
	void RotSelf() {
	
		// Every 1 to 6 whole seconds, a new roll target of 0 to 14 degrees and a step of 0.05 to
		// 0.75 per frame are drawn, with one shared random sign.
		rotself_c += Time.deltaTime;
		if (rotself_c > rotself_t) {
			
			rotself_c = 0f;
			rotself_t = UnityEngine.Random.Range(1, 7);
			rotself_dz = UnityEngine.Random.Range(0.05f, 0.75f);
			rotself_z = UnityEngine.Random.Range(0, 15);
			
			// artış/azalış
			if (Ana.Sans(0.5f)) {
				rotself_dz *= -1;
				rotself_z *= -1;
			}
			
		}
		
		// The roll moves one step per frame toward the target and stops once it passes it; this is
		// per frame, not per second.
		if (rotself_dz < 0) {
			if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z) {
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
			}
		} else {
			if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z) {
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
			}
		}
		
	}	
	
	void Rot() {
	
		// A pending command starts only here, so a command issued mid-turn first cancels the old
		// turn, then begins on this call.
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_x = 0f;
			rot_top_y = 0f;
		}
		
		if (rot_sureci_b) {
		
			// The step is proportional to deltaTime, so the turn takes about rot_hedef_t seconds.
			// Example: 90 degrees of yaw over 0.5 s at 0.02 s per frame is 3.6 degrees per frame,
			// about 25 frames.
			rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			float far;
			
			// The last step is clipped to what remains, and whichever axis finishes first ends the
			// whole turn.
			far = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
			if (far < Mathf.Abs(rot_dx)) {
				rot_dx = Mathf.Sign(rot_dx) * far;
				rot_sureci_b = false;
			}
			
			far = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (far < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy) * far;
				rot_sureci_b = false;
			}
			
			float x = transform.rotation.eulerAngles.x;
			float y = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(x + rot_dx, y + rot_dy, transform.rotation.eulerAngles.z);
			
			rot_top_x += rot_dx;
			rot_top_y += rot_dy;
			
		}
		
	}
	
	//////////////////////////////////////////////////////
	
	void MovCtrl() {
	
		// Beyond THLIMB, forward motion stops and x and z shrink by 1% per frame toward the world
		// origin, for example x 200 becomes 198.
		mov_mode = 0; // normal
		
		// MAP dışı
		if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB || pos.x > Ana.THLIMB || pos.z > Ana.THLIMB) {
			mov_mode = 2; // tersle
			
			transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
			
			return;
		} else {
			
			if (yavaslatma_b) {
				mov_mode = 1; // yavaşla
				yavaslatma_c += Time.deltaTime;
				if (yavaslatma_c > 0.5f) {
					yavaslatma_c = 0f;
					yavaslatma_b = false;
				}
			}
		}
		
	}
	
	void Mov() {

		switch (mov_mode) {
		
		case 0: // normal
			
			// While in state 1 or 2, or under Ana.ates_kacismasi_b, the random speed is overridden
			// by a fixed 1.1 times Ana.speedrun.
			float hiz2 = hiz * 0.71f;
			
			// kaçış
			if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {
				hiz2 = Ana.speedrun * 1.1f;
			}
			
			Vector3 limit = transform.position + transform.TransformDirection(Vector3.forward * hiz2 * Time.deltaTime);
			transform.position = limit;
			
			break;
			
		case 1: // yavaşla
			
			// hiz_sinirli is set to 1 by Imp, so a slowed object moves one unit per second.
			Vector3 limit2 = transform.position + transform.TransformDirection(Vector3.forward * (hiz_sinirli) * Time.deltaTime);
			transform.position = limit2;
			
			break;

		}
	}
	
	//////////////////////////////

	void Don() {
		// Freezing makes the collider a trigger and stops and sleeps the rigidbody with gravity
		// off; DonCoz restores the collider and gravity.
		cldr.isTrigger = true;
		
		GetComponent<Rigidbody>().useGravity = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
		
		don_b = true;
	}
	
	/////////////////////////////////////////////
	
	void DonCoz() {
		
		cldr.isTrigger = false;
		
		GetComponent<Rigidbody>().useGravity = true;

		don_b = false;
	}
	
	/////////////////////////////////////////////	
	
	void Anim() {

		if (mode == 0) { // ölüyse

			// Dead animation depends on height above the terrain: within 0.3 units plays the
			// ground clip, otherwise the falling clip.
			if (transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f) {
				if (!GetComponent<Animation>().IsPlaying(an3)) {
					GetComponent<Animation>().CrossFade(an3, 0.05f); // ölüm
				}
			} else {
				if (!GetComponent<Animation>().IsPlaying(an0)) {
					GetComponent<Animation>().CrossFade(an0, 0.05f); // ölüm
				}
			}

			olu_c += Time.deltaTime;
			// After 3 s dead this awards points, gold and one task count, may complete the level,
			// and parks the object; Exp clears expimp, so the award is not repeated. A poison kill
			// sets olu_c to negative infinity, so it never reaches this branch.
			if (olu_c > 3f) {
				Ana.PuanAdd(200);
				
				Ana.select_gold += 5;
				
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h) {
					Ana.LevelOk();
				}
				
				Exp();
			}
			
		} else {

			// şu an manuel bir şekilde dönüyorsa
			if (transform.rotation.eulerAngles.x > 1f && !rot_sureci_b && mode_yilana != 1 && mode_yilana != 2) {
				GetComponent<Animation>()[an2 /* glide */].speed = hiz * 0.2f;
				if (!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			} else {
				
				// kaçmak veya kovalamaksa
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {
					GetComponent<Animation>()[an1 /* fly */].speed = hiz * 0.5f;
				} else {
					GetComponent<Animation>()[an1 /* fly */].speed = hiz * 0.2f;
				}
				
				if (!GetComponent<Animation>().IsPlaying(an1)) {
					// A zero fade switches instantly to the flapping clip.
					GetComponent<Animation>().CrossFade(an1, 0f);
				}
			}
		}
	}
	
	void Au() {
	
		if (mode == 0) { // ölüyse
			if (as_1.isPlaying) {
				as_1.Stop();
			}
			if (as_2.isPlaying) {
				as_2.Stop();
			}
		} else {
		
			// Every 2.1 to 5.6 s, one of the two sources is picked and played at full or 30% of
			// Ana.set_sound, depending on whether it is fleeing; a source already playing is not
			// restarted.
			c_au += Time.deltaTime;
			if (c_au > t_au) {
				
				// kaçıyorsa
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {
					as_1.volume = Ana.set_sound;
					as_2.volume = Ana.set_sound;
				} else {
					as_1.volume = Ana.set_sound * 0.3f;
					as_2.volume = Ana.set_sound * 0.3f;
				}
				
				c_au = 0;
				t_au = UnityEngine.Random.Range(2.1f, 5.6f);
				if (Ana.Sans(0.5f)) {
					if (!as_1.isPlaying) {
						as_1.Play();
					}
				} else {
					if (!as_2.isPlaying) {
						as_2.Play();
					}
				}
			}
		}
		
	}	
	
	/////////////////////////////////////////////
		
	void OnCollisionEnter (Collision co) {
	
		// Colliders whose names start with 'T' are ignored.
		if (co.collider.name[0] == 'T') {
			return;
		}
		
		// Appending "12345" ensures at least five characters, so the indexing and Substring below
		// work for short names. For example "kaya" becomes "kaya1" with c '1', a bounce, while
		// "kaya4" gives c '4', a turn-back.
		string s = co.collider.name + "12345";
		char[] sc = new Char[s.Length];
		sc[0] = s[0];
		sc[1] = s[1];
		sc[2] = s[2];
		sc[3] = s[3];
		sc[4] = s[4];
		
		char c = sc[4];
		
		s = s.Substring(0, 4);
		
		if (s == "kaya") {
			if (c == '3' || c == '4' || c == '5') { // yuvalak dayanıklı	
				carpma = true;
			} else {
				carpzip = true;
				yavaslatma_b = true;
			}
		} else if (s == "agac") { // ağaç dayanıklı
			carpma = true;
		} else if (s == "odun" || s == "muce" || s == "mant") {
			
			// These obstacles bounce with the slowdown when Ana.Sans(0.6f) passes, otherwise they
			// cause a turn-back.
			if (Ana.Sans(0.6f)) {
				carpzip = true;
				yavaslatma_b = true;
			} else {
				carpma = true;
			}
			
		}
		
		// Every turn-back collision also starts the 0.5 s slowdown.
		if (carpma) {
			yavaslatma_b = true;
		}
		
	} // OnCollisionEnter
	
	/////////////////////////////////////////////
	
	void OnTriggerEnter (Collider co) {
		
		// Unity's string form of a collider begins with the object name, so the first five
		// characters identify the other object; the suffix keeps Substring valid for short names.
		string s = co + "12345";
		s = s.Substring(0, 5);
		if (s == "aaaaB") {
			if (mode != 0) {
				
				// olu_c restarts so Anim's 3 s reward timer counts from this hit.
				mode = 0;
				olu_c = 0;
				
			}
		} else if (s == "czehi") { // zehir topu yakalayıcısı
			if (mode != 0) {
				
				mode = 0;
				olu_c = float.NegativeInfinity; // puan ve görev burada sayıldı; patlama Update içindeki c_dead ile
				
				Ana.PuanAddZehir(100);
				
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h) {
					Ana.LevelOk();
				}
				
			}
		}		
	}	
	
	//////////////////////////////////////////////////////
	
	void Exp() {
	
		// Parking: the object is moved far above the scene, its collider is disabled and physics
		// is stopped. expimp false makes Update return early until Imp revives it.
		expimp = false;
		
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0, 1234567, 0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		
		cldr.isTrigger = true;
		cldr.enabled = false;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
	}
	
	//////////////////////////////////////////////////////
	
	// zorluk ile çarpılmış değer, en fazla 1
	float ZorlukUygula(float deger, float man_zorluk) {
	
		// Only the upper bound is clamped, for example 0.8 * 1.5 = 1.2 becomes 1.
		float sonuc = man_zorluk * deger;
		if (sonuc > 1f) {
			sonuc = 1f;
		}
		return sonuc;
		
	}
	
	void Imp(uint renk_zorluk) {
	
		// The argument packs two indices: 3012 selects Ana.levs[3].avlar[12]. renk also indexes
		// tx, so tx must be longer than the largest renk used.
		uint a = renk_zorluk / 1000;
		uint b = renk_zorluk % 1000;
		
		// beyaz mı?
		if (Ana.levs[a].avlar[b].renk == 2 || Ana.levs[a].avlar[b].renk == 3) {
			beyaz_b = true;
		} else {
			beyaz_b = false;
		}
		
		rende.material.mainTexture = tx[Ana.levs[a].avlar[b].renk];
		rende.enabled = true;
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		expimp = true;

		denizde = false;
		
		carpma = false;
		don_b = false;
		
		// Revival resets the state flags and sets mode 2, flying, so Update runs the steering and
		// movement path again.
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		// The global difficulty is shifted by 0.5 before it multiplies each per-entry value.
		float man_zorluk = Ana.man_zorluk + 0.5f;
		float zor;
		
		// HIZ_T
		zor = ZorlukUygula(Ana.levs[a].avlar[b].hiz_p, man_zorluk);
		// Speed change interval: zor 1 gives 0.5 to 2 s, zor 0 gives 2.5 to 10 s; hiz_t = 1 forces
		// the first change after one second.
		hiz_min_t = 0.5f + 2 * (1 - zor);
		hiz_max_t = hiz_min_t * 4;
		hiz_t = 1;
		
		// HIZ_V
		zor = ZorlukUygula(Ana.levs[a].avlar[b].hiz_v, man_zorluk);
		// At zor 1 the speed range is 1.3 to 1.95 times Ana.speedrun; the starting speed is
		// speedrun itself.
		hiz_min = (0.6f + 0.7f * zor) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		
		hiz = Ana.speedrun;
		
		// ROT_P
		zor = ZorlukUygula(Ana.levs[a].avlar[b].rot_p, man_zorluk);
		// Free turn interval: zor 1 gives 0.1 to 0.3 s, zor 0 gives 0.6 to 1.8 s.
		rot_min_t = 0.1f + 0.5f * (1 - zor);
		rot_max_t = rot_min_t * 3;
		rot_t = 1;
		
		// ROT_T
		zor = ZorlukUygula(Ana.levs[a].avlar[b].rot_t, man_zorluk);
		roty_sertlik = 0.1f + 1.9f * (1 - zor);
		roty_sertlik *= 0.1f;
		
		// ROT_Y
		zor = ZorlukUygula(Ana.levs[a].avlar[b].rot_y, man_zorluk);
		// Yaw magnitude ranges from 5..20 degrees at zor 0 to 22..88 at zor 1.
		roty_genis_min = 5f + 17 * zor;
		roty_genis_max = roty_genis_min * 4;
		
		// ROT_O
		float g = Ana.levs[a].avlar[b].rot_o;
		// rot_o is used without the difficulty multiplier; rot_o 0 gives 0.9 and 1 gives 0.1.
		rot_denge_o = 0.1f + 0.8f * (1 - g); // 0.1..0.9
		
		// ekA (ilk x)
		zor = ZorlukUygula(Ana.levs[a].avlar[b].ekA, man_zorluk);
		// Pitch magnitude for free turns ranges from 1..4 degrees at zor 0 to 8..32 at zor 1.
		rot_genis_min = 1f + 7 * zor;
		rot_genis_max = rot_genis_min * 4;

		// ekB (ilk y)
		zor_x = ZorlukUygula(Ana.levs[a].avlar[b].ekB, man_zorluk);
		
		if (alev_ps.isPlaying) {
			alev_ps.Stop();
		}
		if (patla_ps.isPlaying) {
			patla_ps.Stop();
		}
	}
}
