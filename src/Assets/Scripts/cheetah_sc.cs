/*
 * Drives one animal character each frame. Update stops early unless Ana.game_b and expimp are set,
 * then refreshes the floating bar and the shared radar list, and freezes the body after it has
 * been off screen too long; otherwise it runs a state machine keyed on mode. Yilana sorts the
 * distance to Ana.yilannokta into mode_yilana, which IdleCtrl, RotKontrol, MovCtrl, Au and EngBar
 * all read. RotKontrol and RotSerbest only queue turn orders through the RotEmirVer methods, and
 * Rot then spreads each order over later frames. Imp loads all tuning from Ana.levs and sets mode
 * 2, HitFromAAAA drains eng until mode becomes 0, and after the death clip Anim calls Exp, which
 * parks the object and clears expimp.
 */
using UnityEngine;
using System;

public class cheetah_sc : MonoBehaviour {
	
	/// <summary>
	/// Probe distances used by RotKontrol: LIM_SU for the water test ahead, LIM_SINIR for the
	/// map-edge test, AGAC_MESAFE for the forward raycast.
	/// </summary>
	private const float LIM_SU = 7f;
	private const float LIM_SU_RED = 7f;
	private const float LIM_SINIR = 9f;
	private const float AGAC_MESAFE = 19f;
	
	/// <summary>
	/// Turn order state: the RotEmirVer methods set rot_emir_b, Rot consumes it and keeps
	/// rot_sureci_b true while a turn is running, and rot_top_y sums the degrees already applied
	/// toward rot_nihai_y.
	/// </summary>
	private bool rot_sureci_b = false;
	private bool rot_emir_b = false;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy = 0f;
	private float rot_top_y;
    /// <summary>
    /// Movement kind read by Mov and Anim: 0 moves at hiz, 1 at hiz_sinirli, 2 stands still, 3
    /// closes in on Ana.aaaaBas.
    /// </summary>
    private int mov_mode = 0;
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
	private float bk_c;
	private float bk_t;
	private bool bk = false;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// Set by Yilana each frame: 1 within Ana.yakin_mesa, 2 within Ana.kova_mesa, 3 beyond
	/// Ana.uzak_mesa, and 0 for anything in between.
	/// </summary>
	private int mode_yilana = 0;
	
	private Vector3 pos;
	private bool don_b = false;
	/// <summary>
	/// 0 plays the death clip and ends in Exp, 1 stands idle, 2 turns and moves; Imp sets it to 2
	/// and HitFromAAAA sets it to 0 once eng runs out.
	/// </summary>
	private int mode;
	private bool carpma = false;
	private float c_don = 0f;
	private bool yavaslatma_b = false;
	private float yavaslatma_c = 0;
	private bool carpzip = false;
	public bool sleep = false;
	private AudioSource as_1;
	private AudioSource as_2;
	private float c_au = 0f;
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
	private bool saldiri_b = false;
	private float saldiri_c = 0f;
	private float saldiri_t;
	private bool hit_b = false;
	private bool ykn_b = false;
	private float hit_c = 0f;
	private int saldiri_anim;
	
	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;
	private float eng;
	private float anger;
	private float courage;
	private float olu_c = 0f;
	
	/// <summary>
	/// Needs at least two AudioSource components on the object, or aas[1] throws. The run clip
	/// speed set here is later replaced in Anim by a value scaled to hiz.
	/// </summary>
	void Start () {	
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;
        AudioSource[] aas = gameObject.GetComponents<AudioSource>();
		as_1 = aas[0];
		as_2 = aas[1];
		an0 = "Idle";
		an1 = "Fight Idle";
		an2 = "Walk";
		an3 = "Run";
		an4 = "Death";
		an5 = "Death 01";
		an6 = "Attack";
		an7 = "Attack Right Paw";
		an8 = "Attack Left PAw";
		an9 = "Hit Bac";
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

	void Update () {
		if (!Ana.game_b) {
			return;
		}
		if (!expimp) {
			return;
		}
		EngBar();
		Radar();
		// While frozen nothing else runs. It thaws only when visible or in mode 0, so a frozen
		// body off screen stays inert.
		if (don_b) {
			if (rende.isVisible || mode == 0) {
				DonCoz();
			}
			return;
		}
		// Off screen, c_don counts toward Ana.donma_t. When the body is within 0.7 of the terrain
		// and mode_yilana is 0 or 3, c_don jumps to 10, so freezing comes at once whenever donma_t
		// is under 10. In the air, c_don restarts every frame, so a falling body is not frozen.
		if (!rende.isVisible) {
			if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.7f) {
				if (mode_yilana == 0 || mode_yilana == 3) {
					c_don = 10f;
				}
			}
			else {c_don = 0f;}
			c_don += Time.deltaTime;
			if (c_don > Ana.donma_t) {
				c_don = 0f;
				Don();
				return;
			}
		}
		// Runs in every state, including mode 0, so tilt and velocity damping still apply while
		// dying.
		Duzeltme();
		if (mode != 0) {
			Yilana();
			IdleCtrl();
			if (mode == 2) {
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// carpzip is set when the body collides with an object named "agac". The body is
				// pushed back and up, and rot_t = rot_c+0.3 lets the next free turn in RotSerbest
				// come about 0.3 s later.
				if (carpzip) {
				GetComponent<Rigidbody>().AddForce(Vector3.up*30f+transform.TransformDirection(Vector3.back*200f));
				transform.position += transform.TransformDirection(Vector3.back*0.5f);
				transform.position += transform.TransformDirection(Vector3.up*0.3f);
				carpzip = false;
				rot_t = rot_c+0.3f;
				}
			}
		}
		Anim();
		Au();
	}

	/// <summary>
	/// Measures from a point 0.1 ahead of the body. When close and no attack is active on Ana, this
	/// object becomes Ana.saldiran_go; Ana.zebra_var is cleared only by the object recorded there.
	/// Setting bk_t to 0 ends any pending turn lock on the next RotKontrol call.
	/// </summary>
	private void Yilana() {
		Vector3 vec = transform.position;
		vec += transform.TransformDirection(Vector3.forward*0.1f);
		float mes = Vector3.Distance(vec, Ana.yilannokta.transform.position);
		if (mes<Ana.yakin_mesa) {
			if (!Ana.saldiri_var_b) {
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}
		}
		else if (Ana.saldiran_go == gameObject) {Ana.zebra_var = false;}
		if (mes < Ana.yakin_mesa) {
			mode_yilana = 1;
			bk_t = 0f;
		}
		else if (mes<Ana.kova_mesa) {
			mode_yilana = 2;
		}
		else if (mes>Ana.uzak_mesa) {
			mode_yilana = 3;
		}
		else {
			mode_yilana = 0;
		}
	}
	
	/// <summary>
	/// Every t_au seconds (a random interval) it chooses the sound from mode_yilana: as_2 when
	/// close, as_1 within chase range, silence otherwise. Volumes follow Ana.set_sound on every
	/// frame.
	/// </summary>
	private void Au() {
		if (mode == 0) {
			if (as_1.isPlaying) {as_1.Stop();}
			if (as_2.isPlaying) {as_2.Stop();}
			return;
		}
		as_1.volume = 0.9f*Ana.set_sound;
		as_2.volume = 0.9f*Ana.set_sound;
		c_au += Time.deltaTime;
		if (c_au>t_au) {
			c_au = 0f;
			int i = 0;
			if (mode_yilana == 0) {
				i = 0;
			}
			else if (mode_yilana == 1) {
				i = 2;
			}
			else if (mode_yilana == 2) {
				i = 1;
			}
			else if (mode_yilana == 3) {
				i = 0;
			}
			switch (i) {
			case 0:
				if (as_1.isPlaying) {as_1.Stop();}
				if (as_2.isPlaying) {as_2.Stop();}
				t_au = UnityEngine.Random.Range(0.5f,1.0f);
				break;
			case 1:
				t_au = UnityEngine.Random.Range(0.5f,1.5f);
				if (as_2.isPlaying) {as_2.Stop();}
				if (!as_1.isPlaying) {as_1.Play();}
				break;
			case 2:
				t_au = UnityEngine.Random.Range(0.3f,0.9f);
				if (as_1.isPlaying) {as_1.Stop();}
				if (!as_2.isPlaying) {as_2.Play();}
				break;
			}
		}
	}

	/// <summary>
	/// Checks run in priority order: an active bk lock waits bk_t seconds, mode 1 does nothing,
	/// then come the map edge, water ahead, collision escapes, and finally attack, avoidance or
	/// free wandering. Each queued turn sets bk so no new order replaces it until the lock expires.
	/// </summary>
	private void RotKontrol () {
		if (bk) {
			bk_c += Time.deltaTime;
			if (bk_c>bk_t) {
				bk_c = 0f;
				bk = false;
			}
			return;
		}
		if (mode == 1) {
			return;
		}
		bool mod = false;
		//haritadan çıkma
		if (Mathf.Abs(transform.position.x)>Ana.TH) {mod = true;}
		if (Mathf.Abs(transform.position.z)>Ana.TH) {mod = true;}
		// Heading search: tr is the live transform, so it is rotated to test headings and then
		// restored from q_ilk. It tries a random start (integer 10..319) and then up to 11 more
		// 30° steps until the point LIM_SINIR ahead lies inside Ana.TH. If none fits, the last
		// heading tried is used.
		if (mod) {
			// Pushes the next free wander turn back until rot_c passes 3.
			rot_t = 3f;
			int ptsx=0;
			float a = UnityEngine.Random.Range(10, 320);
			Transform tr = transform;
			Quaternion q_ilk = tr.rotation;
			tr.Rotate(0,a,0);
			Vector3 v;
			v = transform.position + tr.TransformDirection(Vector3.forward*LIM_SINIR);
			while ((Mathf.Abs(v.z)>Ana.TH || Mathf.Abs(v.x)>Ana.TH) && ptsx<11) {
				tr.Rotate(0,30,0);
				ptsx++;
				v = transform.position + tr.TransformDirection(Vector3.forward*LIM_SINIR);
			}
			float y_hedef = tr.rotation.eulerAngles.y;
			tr.rotation = q_ilk;
			RotEmirVerEuler(y_hedef, 0.9f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			return;
		}
		Vector3 v1;
		v1 = transform.position;
		v1 += transform.TransformDirection(Vector3.forward*LIM_SU);
		float ter_h = Ana.TerHLimitsiz(v1.x, v1.z);
		//KACMA
		bool agaca_carp_b = false;
		bool sussuz_kaldi = false;
		if (ter_h<Ana.su_y) {
			sussuz_kaldi =true;
		}
		if (mode_yilana == 1 || mode_yilana ==2) {
			agaca_carp_b = true;
		}
		if (saldiri_b) {
			agaca_carp_b = false;
		}
		// Same search as for the map edge, but it needs terrain at least 0.1 above Ana.su_y, and
		// rot_t is stretched fivefold so free wandering pauses longer.
		if (sussuz_kaldi) {
			//EMİR SUYA
			rot_t *= 5.0f;
			int pts = 0;
			float a = UnityEngine.Random.Range(10, 320);
			Transform tr = transform;
			Quaternion q_ilk = tr.rotation;
			tr.Rotate(0,a,0);
			v1 = transform.position + tr.TransformDirection(Vector3.forward*LIM_SU);
			ter_h = Ana.TerHLimitsiz(v1.x, v1.z);
			while (ter_h<Ana.su_y+0.1f && pts<11) {
				tr.Rotate(0,30,0);
				pts++;
				v1 = transform.position + tr.TransformDirection(Vector3.forward*LIM_SU);
				ter_h = Ana.TerHLimitsiz(v1.x, v1.z);
			}
			float y_hedef = tr.rotation.eulerAngles.y;
			tr.rotation = q_ilk;
			RotEmirVerEuler(y_hedef, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
		}
		else if (!agaca_carp_b && carpma) {
			//EMİR SERBEST KAÇ
			carpma = false;
			float x;
			x = UnityEngine.Random.Range(150f, 210f);
			RotEmirVerSagaSola(x, 0.9f);
			bk = true;
			bk_c = 0f;
			bk_t = 1f;
		}
		else if (agaca_carp_b && carpma) {
			//EMİR SERBEST KAÇ
			carpma = false;
			float a;
			a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			float f;
			float g;
			float h;
			float i;
			float aci1;
			float aci2;
			aci1 = Ana.Aci180(a+75f);
			aci2 = Ana.Aci180(a-75f);
			if (aci2 < aci1) {
				f = aci2;
				g = aci1;
			}
			else {
				f = aci1;
				g = aci2;
			}
			a = transform.rotation.eulerAngles.y;
			aci1 = Ana.Aci180(a+260f);
			aci2 = Ana.Aci180(a+100f);
			if (aci2 < aci1) {
				h = aci2;
				i = aci1;
			}
			else {
				h = aci1;
				i = aci2;
			}
			float j;
			float k;
			if (f < h) {
				j = h;
			}
			else {
				j = f;
			}
			if (g < i) {
				k = g;
			}
			else {
				k = i;
			}
			float x;
			if (j < k) {
				x = UnityEngine.Random.Range(j, k);
				RotEmirVerEuler(x, 0.9f);
			}
			else {
				x = UnityEngine.Random.Range(h, i);
				RotEmirVerEuler(x, 0.9f);
			}
			bk = true;
			bk_c = 0f;
			bk_t = 1f;
		}
		else {
			//KOVALAMA
			Saldiri();
			if (saldiri_b) {
				Vector3 w;
				w = Ana.yilannokta.transform.position;
				w += Ana.yilannokta.transform.TransformDirection(Vector3.forward*0f);
				Vector3 w1;
				w1 = transform.position;
				w1 += transform.TransformDirection(Vector3.forward*0f);
				Quaternion q;
				q = Quaternion.LookRotation(w-w1);
				RotEmirVerQuad(q, 0.4f);		
				bk = true;
				bk_c = 0f;
				bk_t = 0.45f;
				return;
			}
			// Close but not attacking: if a 0.2 step forward brings it nearer Ana.aaaaBas, it
			// turns to that object's yaw ±75°; otherwise it wanders freely.
			if (agaca_carp_b) {
				v1 = transform.position;
				v1 += transform.TransformDirection(Vector3.forward*0.2f);
				if (Vector3.Distance(v1, Ana.aaaaBas.transform.position)<Vector3.Distance(transform.position, Ana.aaaaBas.transform.position)) {
					float y;
					y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					y += UnityEngine.Random.Range(-75,75);
					RotEmirVerEuler(y, 0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1.2f;
					return;
				}
				RotSerbest();
				return;
			}
			// Raycast of AGAC_MESAFE straight ahead. Appending "12345" to the hit name guarantees
			// Substring(0, 4) has at least four characters.
			Vector3 o = transform.position;
			Vector3 p = transform.TransformDirection(Vector3.forward*1f);
			Ray ray = new Ray(o, p);
			Debug.DrawRay(o, p);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, AGAC_MESAFE)) {
				string ad = hit.collider.name + "12345";
				if (ad.Substring(0, 4) == "agac") {
					float x;
					x = UnityEngine.Random.Range(10f, 30f);
					RotEmirVerSagaSola(x, 0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1.12f;
					return;
				}
			}
			RotSerbest();
		}
	}
	
	/// <summary>
	/// Every rot_t seconds (redrawn from rot_min_t..rot_max_t) it orders a relative turn of
	/// roty_genis_min..roty_genis_max degrees. The turn is negated when Ana.Sans(rot_denge_o) is
	/// true and lasts roty_sertlik*10 seconds, which is 0.1..2 s for the values Imp sets.
	/// </summary>
	private void RotSerbest() {
		rot_c += Time.deltaTime;
		if (rot_c>rot_t) {
			rot_c = 0f;
			rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);
			float y;
			float roty_t;
			float roty_gen;
			roty_t = roty_sertlik*10f;
			roty_gen = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			if (Ana.Sans(rot_denge_o)) {
				roty_gen *= -1f;
			}
			y = roty_gen;
			RotEmirVerSagaSola(y, roty_t);
		}
	}
	
	/// <summary>
	/// Three ways to queue a turn, all stored as a relative yaw: a relative angle, a target
	/// rotation, or an absolute yaw. Clearing rot_sureci_b lets the new order replace a running
	/// turn on the next Rot call.
	/// </summary>
	private void RotEmirVerSagaSola(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	private void RotEmirVerQuad(Quaternion q, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	private void RotEmirVerEuler(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Each frame it turns by deltaTime*rot_nihai_y/rot_hedef_t and clamps the last step to the
	/// remaining angle. Example: 90° over 0.9 s at deltaTime 0.02 gives 2° per frame, so about 45
	/// frames. Pitch and roll are kept as they are.
	/// </summary>
	private void Rot() {
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}
		if (rot_sureci_b) {
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			float aci = Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			if (aci < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy)*aci;
				rot_sureci_b = false;
			}
			float aci1 = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, aci1+rot_dy, transform.rotation.eulerAngles.z);
			rot_top_y += rot_dy;
		}
	}

	/// <summary>
	/// In mode 1 it switches straight to mode 2 when mode_yilana is 1 or 2; otherwise, every idle_t
	/// seconds it leaves idle unless Ana.Sans returns true (idle_o, or 0.3 when far). The speed
	/// timer below runs only outside idle: every hiz_t seconds, unless close, it either drops to
	/// mode 1 or draws a new hiz.
	/// </summary>
	private void IdleCtrl() {
		if (mode == 1) {
			if (mode_yilana == 1 || mode_yilana ==2) {
				mode = 2;
			}
			else {
				idle_c += Time.deltaTime;
				if (idle_c>idle_t) {
					float aa = idle_o;
					if (mode_yilana == 3) {
						aa = 0.3f;
					}
					idle_c = 0f;
					idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);
					if (!Ana.Sans(aa)) {
						mode = 2;
					}
				}
				else {
					return;
				}	
			}
		}
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t) {
			hiz_c = 0;
			hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
			float aa;
			aa = idle_o;
			if (mode_yilana == 3) {
				aa = 0.3f;
			}
			else if (mode_yilana == 1 || mode_yilana == 2) {
				return;
			}
			if (Ana.Sans(aa)) {
				mode = 1;
			}
			else {
				hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
			}
		}
	}
    /// <summary>
    /// Priority: a hit reaction forces mode 3. A point 7 ahead beyond Ana.THLIM stops the body and
    /// shortens bk_t to 0.1. Attacking while close gives mode 3. Any attack in progress on Ana
    /// leaves mode 0. Close and facing toward Ana.aaaaBas within 13.5 stops it. A recent bump slows
    /// it to hiz_sinirli for 0.5 s.
    /// </summary>
    private void MovCtrl()
    {
		if (hit_b) {
			mov_mode = 3;
			return;
		}
        mov_mode = 0;
		Vector3 vec = transform.position + transform.TransformDirection(Vector3.forward*7);
		if (Mathf.Abs(vec.x) > Ana.THLIM || Mathf.Abs(vec.z) > Ana.THLIM) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		if (mode_yilana == 1 && saldiri_b) {
                    mov_mode = 3;
                    return;
                }
		if (Ana.saldiri_var_b) {
			return;
		}
		if (mode_yilana == 1 || mode_yilana == 1) {
			float ra, rb;
			ra = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
			vec = transform.position + transform.TransformDirection(Vector3.forward*13.5f);
			rb = Vector3.Distance(Ana.aaaaBas.transform.position, vec);
			if (rb < ra) {
				mov_mode = 2;
				return;
			}
		}
		if (yavaslatma_b) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c>0.5f){
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
    }
    /// <summary>
    /// All movement is along local forward and scaled by deltaTime; turning is left to Rot.
    /// </summary>
    private void Mov() {
        switch (mov_mode)
        {
            case 0:	
                Vector3 vec = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
                transform.position = vec;
                break;
            case 1:
                Vector3 vec1 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
                transform.position = vec1;
                break;
            case 2:
                break;
			// Approach with hysteresis: with Ana.LIM_SALDIRI_MES = 5 it starts closing in beyond 5
			// and, once moving (ykn_b), keeps going until 2 or less. During this object's own
			// attack it holds still while Ana.darbe_c < 0.35.
			case 3:
				float mes;
				mes = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
				float lim_saldiri_mes;
				lim_saldiri_mes = Ana.LIM_SALDIRI_MES;
				if (ykn_b) {
					lim_saldiri_mes -= 3f;
				}
				if (mes > lim_saldiri_mes) {
					if (Ana.saldiri_var_b && Ana.saldiran_go == gameObject) {
						if (Ana.darbe_c < 0.35f) {
							break;
						}
					}
					Vector3 vec5 = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
					transform.position = vec5;
					ykn_b = true;
				}
				else {
					ykn_b = false;
				}
                break;
        }
    }
	
	/// <summary>
	/// Inserts this body before the first Ana.rn entry farther than it, then drops index 10. This
	/// keeps the list length and keeps it sorted by mes if it already is. Ana.rn needs at least 10
	/// entries. A new radarnesne is made per call so inserted items are not shared.
	/// </summary>
	private void Radar() {
		float fl;
		fl = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
		radarnesne rdrn;
		rdrn = new radarnesne();
		for (int a=0 ; a<10 ; a++) {
			if (Ana.rn[a].mes>fl) {
				rdrn.tur = 0;
				rdrn.mes = fl;
				rdrn.pos = transform.position;
				Ana.rn.Insert(a, rdrn);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	
	/// <summary>
	/// Freezing turns the collider into a trigger, removes gravity, zeroes both velocities and puts
	/// the rigidbody to sleep. DonCoz restores the collider and gravity.
	/// </summary>
	private void Don() {
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		don_b = true;		
	}
	private void DonCoz() {
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	
	/// <summary>
	/// Beyond twice Ana.uzak_mesa the attack state resets with a 1 s timer. Otherwise, every
	/// saldiri_t seconds (integer 2..4) it stops attacking if Ana.Sans(1-courage) or starts if
	/// Ana.Sans(courage). The timer keeps counting while another attack blocks toggling.
	/// </summary>
	private void Saldiri() {
		if (!MesafeLim()) {
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
			return;
		}
		saldiri_c += Time.deltaTime;
		if (Ana.saldiri_var_b) {
			return;
		}
		if (saldiri_c>saldiri_t) {
			saldiri_c = 0f;
			saldiri_t = UnityEngine.Random.Range(2, 5);
			if (saldiri_b) {
				float x;
				x = 1f-courage;
				if (Ana.Sans(x)) {
					saldiri_b = false;
				}
			}
			else {
				float x;
				x = courage;
				if (Ana.Sans(x)) {
					saldiri_b = true;
				}
			}
		}
	}
	private bool MesafeLim() {
		float mes;
		mes = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float lim;
		lim = Ana.uzak_mesa*2f;
		if (mes < lim) {
			return true;
		}
		return false;
	}
	private float MesafeKac() {
		float mes;
		mes = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		return mes;
	}
	
	/// <summary>
	/// Hidden when off screen or when mode_yilana is 0 or 3; ces_sp and kiz_sp must already be set
	/// by Imp. The viewport point is mapped onto a 1280x720 frame widened along the longer axis.
	/// Example: 1920x1200 gives ekran_oran 0.625 and oran 0.9, so an 1280x800 frame, and the
	/// viewport centre (0.5, 0.5) maps to (0, 0).
	/// </summary>
	private void EngBar() {
		if (!rende.isVisible || mode_yilana == 3 || mode_yilana == 0) {
			if (eng_sp != null) {NGUITools.SetActive(eng_sp.gameObject, false);}
			return;
		}
		else if (eng_sp != null) {NGUITools.SetActive(eng_sp.gameObject, true);}
		ces_sp.GetComponent<UISlider>().value = courage + UnityEngine.Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f-anger + UnityEngine.Random.Range(0.0001f,0.001f);
		Vector3 vec = transform.position + transform.TransformDirection(Vector3.up*4f);
		Vector3 ekran_pos = Ana.play_cam.WorldToViewportPoint(vec);
		float ekran_x, ekran_y;
		ekran_y = Screen.height;
		ekran_x = Screen.width;
		float ekran_oran = ekran_y/ekran_x;
		float ekran_xx = 16f;
		float ekran_yy = 9f;
		float pro_oran = ekran_yy/ekran_xx;
		float oran = pro_oran/ekran_oran;
		if (ekran_oran <= pro_oran) {
			ekran_x = 1280f*oran;
			ekran_y = 720f;
		}
		else {
			ekran_y = 720f*(1/oran);
			ekran_x = 1280f;
		}
		ekran_pos.x*=ekran_x;
		ekran_pos.x -= ekran_x/2f;
		ekran_pos.y*=ekran_y;
		ekran_pos.y-=ekran_y/2f;
		eng_sp.transform.localPosition = ekran_pos;
	}
	
	/// <summary>
	/// A hit reaction plays an9 for 0.7 s before anything else. After that the clip choice follows
	/// mode and mov_mode.
	/// </summary>
	private void Anim () {
		if (hit_b) {
			hit_c += Time.deltaTime;
			if (hit_c>0.7f) {
				hit_b = false;
			}
			else {
				if (!GetComponent<Animation>().IsPlaying(an9)) {
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		// The death clip is held at 0.86 of its length. After 3 s it scores and counts toward
		// Ana.gorev_h, then Exp clears expimp; Update then stops, so this runs once per death.
		if (mode == 0) {
			if (!GetComponent<Animation>().IsPlaying(an4)) {
				GetComponent<Animation>().CrossFade(an4, 0.03f);
				olu_c = 0f;
			}
			else {
				if (GetComponent<Animation>()[an4].normalizedTime > 0.85f) {
					GetComponent<Animation>()[an4].normalizedTime = 0.86f;
				}
				olu_c += Time.deltaTime;
				if (olu_c>3f) {
					Ana.PuanAdd(100);
					Ana.gorev_c++;
					if (Ana.gorev_c>=Ana.gorev_h) {Ana.LevelOk();}
					Exp ();
				}
			}
		}
		else if (mode == 2) {
			if (mov_mode == 0) {
				if (!GetComponent<Animation>().IsPlaying(an3)) {
					// Run clip speed follows movement speed: hiz 7.5 gives 0.133*7.5 ≈ 1.0.
					GetComponent<Animation>()[an3].speed = 0.133f*hiz;
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
			else if (mov_mode == 1) {
				if (!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
			else if (mov_mode == 2) {
				if (rot_sureci_b) {
					if (!GetComponent<Animation>().IsPlaying(an2)) {
						GetComponent<Animation>().CrossFade(an2, 0.1f);
					}	
				}
				else {
					if (!GetComponent<Animation>().IsPlaying(an1)) {
						GetComponent<Animation>().CrossFade(an1, 0.1f);
					}
				}
			}
			else if (mov_mode == 3) {
				if (ykn_b) {
					if (!GetComponent<Animation>().IsPlaying(an3)) {
						GetComponent<Animation>().CrossFade(an3, 0.05f);
					}
				}
				else {
				// Each attack variant starts only if it can take the shared Ana.saldiri_var_b
				// lock. It writes the hit timing (darbe_t = anger) and a 150-unit force forward,
				// left or right. At 85% of the clip it stops, falls back to an1 and draws the next
				// variant from 0..2.
				switch (saldiri_anim) {
				case 0:
					if (!GetComponent<Animation>().IsPlaying(an6)) {
						if (!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.forward*150);
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						}
					}
					else {
						if (GetComponent<Animation>()[an6].normalizedTime>0.85f) {
							GetComponent<Animation>().Stop(an6);
							if (!GetComponent<Animation>().IsPlaying(an1)) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
						}
					}
					break;
				case 1:
					if (!GetComponent<Animation>().IsPlaying(an7)) {
						if (!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.left*150);
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						}
					}
					else {
						if (GetComponent<Animation>()[an7].normalizedTime>0.85f) {
							GetComponent<Animation>().Stop(an7);
							if (!GetComponent<Animation>().IsPlaying(an1)) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
						}
					}
					break;
				case 2:
					if (!GetComponent<Animation>().IsPlaying(an8)) {
						if (!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0 + transform.TransformDirection(Vector3.right*150);
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						}
					}
					else {
						if (GetComponent<Animation>()[an8].normalizedTime>0.85f) {
							GetComponent<Animation>().Stop(an8);
							if (!GetComponent<Animation>().IsPlaying(an1)) {
								GetComponent<Animation>().CrossFade(an1, 0.05f);
							}
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
						}
					}
					break;
				}
				}
			}
		}
		else if (mode == 1) {
			if (rot_sureci_b) {
				if (!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.1f);
				}				
			}
			else {
				// A new idle clip is chosen only when neither an0 nor an1 is playing, so the
				// current one finishes first.
				if (Ana.Sans(0.3f)) {
					if (!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1)) {
						GetComponent<Animation>().CrossFade(an1, 0.2f);
					}
				}
				else {
					if (!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0)) {
						GetComponent<Animation>().CrossFade(an0, 0.2f);
					}				
				}
			}
		}
	}
	
	/// <summary>
	/// Pitch beyond ±45° is nudged back 1° per frame, and beyond ±74° it is rotated 74° toward
	/// level; roll uses limits of 45° and 60°. The damping factors are applied per frame, not per
	/// second. While falling, vertical speed is multiplied by 1.4, which speeds up the fall.
	/// </summary>
	private void Duzeltme() {
		float x = Ana.Aci180(transform.rotation.eulerAngles.x);
		float z = Ana.Aci180(transform.rotation.eulerAngles.z);
		float lim;
		float da;
		float lime;
		lim = 45f;
		da = 1f;
		lime = 74f;
		if (x > lim) {
			transform.Rotate(-da,0,0);	
		}
		if (x < -lim) {
			transform.Rotate(-(-da/1f),0,0);	
		}
		if (x > lime) {
			transform.Rotate(-lime,0,0);	
		}
		if (x < -lime) {
			transform.Rotate(-(-lime/1f),0,0);	
		}
		lim = 45f;
		da = 1f;
		lime = 60f;
		if (z > lim) {
			transform.Rotate(0,0,-da);	
		}
		if (z < -lim) {
			transform.Rotate(0,0,-(-da));	
		}
		if (z > lime) {
			transform.Rotate(0,0,-lime);	
		}
		if (z < -lime) {
			transform.Rotate(0,0,-(-lime));	
		}
		//ivmelenme azaltma fonksiyonu
		GetComponent<Rigidbody>().angularVelocity *= 0.9f;
		
		//ivmelenme azaltma fonksiyonu
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.987f, GetComponent<Rigidbody>().velocity.y*0.998f, GetComponent<Rigidbody>().velocity.z*0.987f);
		if (GetComponent<Rigidbody>().velocity.y < 0) {
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.97f, GetComponent<Rigidbody>().velocity.y*1.4f, GetComponent<Rigidbody>().velocity.z*0.97f);	
		}
	}

	/// <summary>
	/// Names starting with 'T' are ignored. "12345" padding makes Substring(0, 4) safe: "kaya" and
	/// "agac" set carpma ("agac" also sets carpzip for Update's push-back), and a name starting
	/// "av" or any carpma slows movement through yavaslatma_b.
	/// </summary>
	void OnCollisionEnter(Collision co) {
		if (co.collider.name[0] == 'T') {
			return;
		}
		string a = co.collider.name + "12345";
		char b = a[4];
		a = a.Substring(0, 4);
		if (a == "kaya") {
			carpma = true;	
		}
		else if (a == "agac") {
			carpma = true;
			carpzip = true;
		}
		a = a.Substring(0, 2);
		if (a == "av") {
			yavaslatma_b = true;
		}
		if (carpma) {
			yavaslatma_b = true;
		}
	}
	void OnTriggerEnter(Collider co) {
		
	}
	
	/// <summary>
	/// Each hit subtracts ee from eng and scores 10 while alive. Example: eng 1 with three hits of
	/// 0.4 gives 0.6, then 0.2, then 0, which sets mode 0 and adds 5 to Ana.select_gold. The slider
	/// shows the damage taken (1-eng). The hit reaction starts only if the body survives.
	/// </summary>
	private void HitFromAAAA (float ee) {
		Debug.Log("opo");
		if (mode == 0) {
			return;
		}
		eng -= ee;
		if (mode != 0) {Ana.PuanAdd(10);}
		if (eng <= 0f) {
			eng = 0f;
			mode = 0;
			Ana.select_gold += 5;
		}
		eng_sp.GetComponent<UISlider>().value = 1f-eng;
		if (mode != 0) {
			hit_b = true;
			hit_c = 0f;
		}
	}

	/// <summary>
	/// Parks the body far above the map with gravity and collider off and velocities zeroed, and
	/// hides the bar. Clearing expimp stops Update until Imp runs again.
	/// </summary>
	private void Exp() {
		expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0,1234567,0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		if (eng_sp != null) {NGUITools.SetActive(eng_sp.gameObject, false);}
		return;
	}
	/// <summary>
	/// renk_zorluk packs two indices: 2013 gives uintt 2 (the Ana.levs entry) and uinttt 13 (the
	/// avlar entry), and bar set 14 through uinttt%100+1. Only results 1..20 pick sprites; other
	/// values keep whatever eng_sp, ces_sp and kiz_sp already held.
	/// </summary>
	private void Imp (uint renk_zorluk) {
		uint uintt;
		uint uinttt;
		uintt = renk_zorluk/1000;
		uinttt = renk_zorluk%1000;
		string stt;
		stt = uinttt.ToString();
		if (uinttt<10) {
			stt = "0"+stt;
		}
		
		switch (uinttt%100 +1) {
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
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0f;
		// The texture index comes from the level data, so it must lie inside tx.
		rende.material.mainTexture = tx[Ana.levs[uintt].avlar[uinttt].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		expimp = true;
		carpma = false;

		don_b = false;
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;

		float orn;
		float oran;
		float man_zorluk;
		// Each level factor is multiplied by Ana.man_zorluk+0.5 and clamped to at most 1. Example:
		// man_zorluk 0.5 with hiz_p 0.6 gives oran 0.6, so hiz_min_t = 0.5+2*0.4 = 1.3 and
		// hiz_max_t = 5.2.
		man_zorluk = Ana.man_zorluk+0.5f;
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		orn = Ana.levs[uintt].avlar[uinttt].hiz_p;
		oran = man_zorluk*orn;
		if (oran > 1f) {oran = 1f;}
		hiz_min_t = 0.5f + 2f*(1f-oran);
		hiz_max_t = hiz_min_t*4;
		hiz_t = 1;
		
		orn = Ana.levs[uintt].avlar[uinttt].hiz_v;
		oran = man_zorluk*orn;
		if (oran > 1f) {oran = 1f;}
		// For oran 0..1, hiz_min spans 0.4..1.1 times Ana.speedrun. The starting hiz is the full
		// speedrun until IdleCtrl draws a new value.
		hiz_min = (0.4f + 0.7f*oran)*Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;
		
		orn = Ana.levs[uintt].avlar[uinttt].rot_p;
		oran = man_zorluk*orn;
		if (oran > 1f) {oran = 1f;}
		// For oran 0..1, rot_min_t spans 1.7 down to 0.1 s, so a higher factor means more frequent
		// free turns.
		rot_min_t = 0.1f+1.6f*(1f-oran);
		rot_max_t = rot_min_t*3f;
		rot_t = 1;
		
		orn = Ana.levs[uintt].avlar[uinttt].rot_t;
		oran = man_zorluk*orn;
		if (oran > 1f) {oran = 1f;}
		// For oran 0..1, roty_sertlik ends up between 0.2 and 0.01, so RotSerbest turn durations
		// range from 2 s to 0.1 s.
		roty_sertlik = 0.1f+1.9f*(1f-oran);
		roty_sertlik *= 0.1f;
		
		orn = Ana.levs[uintt].avlar[uinttt].rot_y;
		oran = man_zorluk*orn;
		if (oran > 1f) {oran = 1f;}
		// For oran 0..1, free turn sizes start at 5..22° and reach four times that.
		roty_genis_min = 5f+17f*oran;
		roty_genis_max = roty_genis_min*4;
		orn = Ana.levs[uintt].avlar[uinttt].rot_o;
		// Not scaled by difficulty: rot_o 0..1 maps to a negation chance input of 0.9..0.1.
		rot_denge_o = 0.1f+0.8f*(1f-orn);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,-20,GetComponent<Rigidbody>().velocity.z);
		// For ekA 0..1, anger spans 2.7..0.7; it becomes Ana.darbe_t in attacks, and the slider
		// shows 2.6-anger.
		anger = 0.7f+(1f-Ana.levs[uintt].avlar[uinttt].ekA)*2f;
		courage = Ana.levs[uintt].avlar[uinttt].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f-anger;
		// Replaces the mass of 100 set in Start with one proportional to the object's x scale.
		rb.mass = 2*transform.lossyScale.x;
	}
}
