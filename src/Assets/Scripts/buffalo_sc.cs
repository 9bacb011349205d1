/*
 * Drives one animal's behaviour each frame while Ana.game_b and expimp are true. Update runs a
 * fixed pipeline: it refreshes the floating UI bars and the shared radar list, and may freeze or
 * thaw physics when off screen. It then sorts the distance to Ana.yilannokta into a band, decides
 * idle or moving, issues and plays out turn orders, moves, and finally picks an animation and
 * audio clip. Flags set by collisions, hits and Ana's shared attack state steer later frames.
 * Start must run before Imp, which reads the cached renderer and collider and sets every tuning
 * value. HitFromAAAA drains eng until mode 0 plays the death animation, and Exp then parks the
 * object.
 */
using UnityEngine;

public class buffalo_sc : MonoBehaviour {
	
	/// <summary>
	/// Turn state: rot_emir_b marks a pending order, rot_sureci_b a turn being played out,
	/// rot_nihai_y the signed yaw change in degrees, rot_hedef_t its duration in seconds, and
	/// rot_top_y the yaw already applied.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	/// <summary>
	/// How far ahead the water probe in RotKontrol and the edge probe in MovCtrl look.
	/// </summary>
	const float LIM_SU = 7.0f;
	const float LIM_SU_RED = LIM_SU;
	/// <summary>
	/// Probe distance for the boundary search; MovCtrl scales it by 1.5 to 13.5.
	/// </summary>
	const float LIM_SINIR = 9.0f;
	/// <summary>
	/// Raycast length for spotting objects whose names start with "agac".
	/// </summary>
	const float AGAC_MESAFE = 19.0f;
	/// <summary>
	/// 0 runs at hiz, 1 walks at hiz_sinirli, 2 stands still, 3 closes in to attack.
	/// </summary>
	int mov_mode;
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t;
	float idle_c;
	float hiz;
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	float hiz_min_t;
	float hiz_max_t;
	float hiz_sinirli;
	float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	float rot_denge_o;
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;
	Renderer rende;
	public bool expimp=true;
	/// <summary>
	/// While bk is set, RotKontrol takes no new steering decision until bk_c exceeds bk_t.
	/// </summary>
	float bk_c, bk_t;
	bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	/// <summary>
	/// Band from Yilana: 1 is inside yakin_mesa, 2 inside kova_mesa, 3 beyond uzak_mesa, and 0 is
	/// everything in between.
	/// </summary>
	int mode_yilana;
	bool don_b;
	/// <summary>
	/// 0 is dead, 1 idle and 2 moving, matching the branches in Anim.
	/// </summary>
	int mode;
	/// <summary>
	/// carpma is set by collisions and consumed once by RotKontrol; carpzip asks Update for a
	/// one-off push back from a tree.
	/// </summary>
	bool carpma;
	float c_don;
	bool yavaslatma_b;
	float yavaslatma_c;
	bool carpzip;
	public bool sleep;
	//aud sc
	AudioSource as_1;
	AudioSource as_2;
	//** aud variables
	float c_au;
	float t_au;
	//anim'le ilgili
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
	bool ykn_b; //yaklasiyor mu?
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	/// <summary>
	/// Chooses the attack clip: 0 is an6, 1 is an7, 2 is an8.
	/// </summary>
	int saldiri_anim;
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	float eng;
	float anger;
	float courage;

	float olu_c;
	
	/// <summary>
	/// Needs at least two AudioSource components and an Animation holding every clip named below,
	/// or the indexing throws. Imp later overwrites the mass set here.
	/// </summary>
	void Start() {
		expimp = true;
		rende = GetComponentInChildren<Renderer>();
		rb = GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100f;
		cldr = GetComponentInChildren<Collider>();
		AudioSource[] asao = GetComponents<AudioSource>();
		as_1 = asao[0];
		as_2 = asao[1];
			
		an0 = "loop Idle";
		an1 = "Fight Idle";
		an2 = "Walk";
		an3 = "Run";
		an4 = "Death";
		an5 = "Death";
		an6 = "Attack Leg";
		an7 = "Attack";
		an8 = "Run Attack";
		an9 = "Hit Back";
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1.0f;
		GetComponent<Animation>()[an4].speed = 0.9f;
		GetComponent<Animation>()[an5].speed = 0.9f;
		GetComponent<Animation>()[an6].speed = 0.9f;
		GetComponent<Animation>()[an7].speed = 0.9f;
		GetComponent<Animation>()[an8].speed = 0.9f;
		GetComponent<Animation>()[an9].speed = 0.9f;
	}
	
	/// <summary>
	/// Update stops completely after Exp (expimp false), so the death reward in Anim can fire only
	/// once per spawn.
	/// </summary>
	void Update() {
		if(!Ana.game_b) {
			return;
		}
		if(!expimp) {
			return;
		}
		EngBar();
		Radar();
		// A frozen animal skips all behaviour. It thaws once it is visible again, or at once if
		// dead, and resumes on the next frame.
		if(don_b) {
			if(rende.isVisible || mode==0) {
				DonCoz();
			}
			return;
		}
		if(!rende.isVisible) {
			// Off screen, on the ground (within 0.7 of terrain height) and in band 0 or 3, the
			// counter jumps to 10, so the freeze fires this frame if Ana.donma_t is below that. In
			// the air it resets every frame and never freezes. On the ground in bands 1 or 2 it
			// counts up normally.
			if(transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.7f) {
				if(mode_yilana==0 || mode_yilana==3) {
					c_don = 10f;
				}
			}
			else {
				c_don = 0f;
			}
			
			c_don += Time.deltaTime;
			if(c_don > Ana.donma_t) {
				c_don = 0.0f;
				Don();
				return;
			}
		}
		Duzeltme();
		if(mode!=0) {
			Yilana();
			IdleCtrl();
			if(mode==2) {
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// The tree bump moves the transform directly as well as adding force. Setting
				// rot_t to rot_c + 0.3 makes the next random wander turn come 0.3 s later.
				if(carpzip) {
					GetComponent<Rigidbody>().AddForce(Vector3.up*30f + transform.TransformDirection(Vector3.back*200f));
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
	/// The probe point sits 0.1 ahead of the body. Only an animal inside yakin_mesa registers
	/// itself as Ana.saldiran_go, and only while no attack is under way. It clears Ana.zebra_var
	/// when it leaves only if it is the one registered.
	/// </summary>
	void Yilana() {
		Vector3 ao = transform.position;
		ao += transform.TransformDirection(Vector3.forward*0.1f);
		float tut = Vector3.Distance(ao, Ana.yilannokta.transform.position);
		if(tut < Ana.yakin_mesa) {
			if(!Ana.saldiri_var_b) {
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}
		}
		else {
			if(Ana.saldiran_go==gameObject) {
				Ana.zebra_var = false;
			}
		}
		// Bands are tested nearest first. With yakin 5, kova 10 and uzak 30, a distance of 20
		// gives band 0. Zeroing bk_t in band 1 lets RotKontrol drop its current lock on its next
		// call.
		if(tut < Ana.yakin_mesa){
			mode_yilana = 1;
			bk_t = 0.0f;
		}
		else if(tut < Ana.kova_mesa){
			mode_yilana = 2;
		}
		else if(tut > Ana.uzak_mesa){
			mode_yilana = 3;
		}
		else {
			mode_yilana = 0;
		}
	}
	
	/// <summary>
	/// At most one source plays at a time: as_2 in band 1, as_1 in band 2, silence otherwise. The
	/// choice is re-made every t_au seconds, and volume follows Ana.set_sound every frame.
	/// </summary>
	void Au() {
		if(mode==0) {
			if(as_1.isPlaying) {
				as_1.Stop();
			}
			if(as_2.isPlaying) {
				as_2.Stop();
			}
			return;
		}
		
		const float x = 0.9f;
		as_1.volume = x*Ana.set_sound;
		as_2.volume = x*Ana.set_sound;
		
		
		c_au += Time.deltaTime;
		if(c_au > t_au) {
			c_au = 0.0f;
			int tutan = 0;
			if(mode_yilana==0) {
				tutan = 0;
			}
			else if(mode_yilana==1) {
				tutan = 2;
			}
			else if(mode_yilana==2) {
				tutan = 1;
			}
			else if(mode_yilana==3) {
				tutan = 0;
			}
			switch(tutan) {
			case 0:
				if(as_1.isPlaying) {
					as_1.Stop();
				}
				if(as_2.isPlaying) {
					as_2.Stop();
				}
				t_au = Random.Range(0.5f,1.0f);
				break;
			case 1:
				t_au = Random.Range(0.5f,1.5f);
				if(as_2.isPlaying) {
					as_2.Stop();
				}
				if(!as_1.isPlaying) {
					as_1.Play();
				}
				break;
			case 2:
				t_au = Random.Range(0.3f,0.9f);
				if(as_1.isPlaying) {
					as_1.Stop();
				}
				if(!as_2.isPlaying) {
					as_2.Play();
				}
				break;
			}
		}
		
	}
	
	/// <summary>
	/// Steering checks run in priority order, and the first that applies issues one turn and sets a
	/// lock: map edge, water ahead, a collision while not approaching, a collision while
	/// approaching, attack facing, approach heading, tree ahead, then random wander.
	/// </summary>
	void RotKontrol() {
		if(bk) {
			bk_c += Time.deltaTime;
			if(bk_c > bk_t) {
				bk_c = 0.0f;
				bk = false;
			}
			return;
		}
		
		if(mode == 1) {
			return;
		}
		
		bool off = false;
		Vector3 ao;
		float tut;
		float st;
		float tuu;
		float aee;
		float rndy;
		bool til=off;
		bool ykn = off;
		if(Mathf.Abs(transform.position.x) > Ana.TH) {off = true;}
		if(Mathf.Abs(transform.position.z) > Ana.TH) {off = true;}
		
		// Outside ±Ana.TH on x or z. The integer Random.Range gives a start offset of 10–319
		// degrees. The search then steps 30° at most 11 times, covering 330°, until a point 9
		// ahead is back inside. Because "to" is the same transform, the rotation is really changed
		// and then restored before the turn order is issued.
		if(off) {
			rot_t = 3.0f;
			int kor = 0;
			tut = Random.Range(10,320);
			Transform to = transform;
			Quaternion rot_eski = to.rotation;
			to.Rotate(0f,tut,0f);
			ao = transform.position + to.TransformDirection(Vector3.forward*LIM_SINIR);
			while((Mathf.Abs(ao.z) > Ana.TH || Mathf.Abs(ao.x) > Ana.TH) && kor < 11) {
				to.Rotate(0f,30f,0f);
				kor++;
				ao = transform.position + to.TransformDirection(Vector3.forward*LIM_SINIR);
			}
			float hedef_y = to.rotation.eulerAngles.y;
			to.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.9f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 2.0f;
			
			return;
		}
		
		// TerHLimitsiz is sampled 7 units ahead; terrain below Ana.su_y counts as water.
		ao = transform.position + transform.TransformDirection(Vector3.forward*LIM_SU);
		tut = Ana.TerHLimitsiz(ao.x, ao.z);
		if(tut < Ana.su_y) {
			til = true;
		}
		if(mode_yilana==1 || mode_yilana==2) {
			ykn = true;
		}
		if(saldiri_b) {
			ykn = false;
		}
		
		if(til){
			// Multiplying rot_t delays the next wander turn. The search below accepts only
			// headings whose probe is at least 0.1 above su_y.
			rot_t *= 5;
			int kor = 0;
			tut = Random.Range(10,320);
			Transform to = transform;
			Quaternion rot_eski = to.rotation;
			to.Rotate(0f,tut,0f);
			ao = transform.position + to.TransformDirection(Vector3.forward*LIM_SU);
			st = Ana.TerHLimitsiz(ao.x, ao.z);
			while(st < Ana.su_y + 0.1f && kor < 11) {
				to.Rotate(0f,30f,0f);
				kor++;
				ao = transform.position + to.TransformDirection(Vector3.forward*LIM_SU);
				st = Ana.TerHLimitsiz(ao.x, ao.z);
			}
			float hedef_y = to.rotation.eulerAngles.y;
			to.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 2.0f;
			
			return;
		}
		
		// A collision while not approaching turns it around by 150–210 degrees relative to its
		// current heading, within 0.9 s.
		if(!ykn && carpma){
			carpma = false;
		
			rndy = Random.Range(150f, 210f);
			RotEmirVerSagaSola(rndy, 0.9f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 1.0f;
			
			return;
		}
		
		// Two yaw windows are built, each sorted low to high: aaaaBas's heading ±75 and its own
		// heading +100 and +260. The larger low end and the smaller high end form their overlap. A
		// random heading is picked there, or inside its own window if the overlap is empty.
		if(ykn && carpma) {
			carpma = false;
			tut = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			float md_sag;
			float md_sol;
			float md_uc;
			float md_bs;
			st = Ana.Aci180(tut + 75f);
			tuu = Ana.Aci180(tut - 75f);
			if(tuu<st) {
				md_sag = tuu;
				md_sol = st;
			}
			else {
				md_sag = st;
				md_sol = tuu;
			}
			tut = transform.rotation.eulerAngles.y;
			st = Ana.Aci180(tut + 260f);
			tuu = Ana.Aci180(tut + 100f);
			if(tuu<st) {
				md_uc = tuu;
				md_bs = st;
			}
			else {
				md_uc = st;
				md_bs = tuu;
			}
			if(md_sag < md_uc) {
				aee = md_uc;
			}
			else {
				aee = md_sag;
			}
			if(md_sol < md_bs) {
				st = md_sol;
			}
			else {
				st = md_bs;
			}
			if(aee < st) {
				rndy = Random.Range(aee, st);
			}
			else {
				rndy = Random.Range(md_uc, md_bs);
			}
			RotEmirVerEuler(rndy, 0.9f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 1.0f;
			
			return;
		}
				
		
		// Saldiri updates saldiri_b first. An attacking animal turns to face Ana.yilannokta within
		// 0.4 s, and its short 0.45 s lock keeps re-aiming. The forward*0f offsets add nothing.
		Saldiri();
		if(saldiri_b) {
			Vector3 kay = Ana.yilannokta.transform.position;
			kay += Ana.yilannokta.transform.TransformDirection(Vector3.forward*0f);
			Vector3 kak = transform.position;
			kak += transform.TransformDirection(Vector3.forward*0f);
			Quaternion q = Quaternion.LookRotation(kay - kak);
			RotEmirVerQuad(q, 0.4f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.45f;
			return;
		}
		
		// If a 0.2 step forward brings it closer to aaaaBas, it takes aaaaBas's yaw plus an
		// integer offset of -75 to 74. Otherwise it wanders.
		if(ykn) {
			ao = transform.position + transform.TransformDirection(Vector3.forward*0.2f);
			if(Vector3.Distance(ao, Ana.aaaaBas.transform.position) < Vector3.Distance(transform.position, Ana.aaaaBas.transform.position)){
				tut = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				rndy = Random.Range(-75,75);
				tut += rndy;
				RotEmirVerEuler(tut, 0.9f);
				bk = true;
				bk_c = 0.0f;
				bk_t = 1.2f;
				return;
			}
			
			RotSerbest();
			return;
		}
		
		Vector3 po = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		Vector3 to2 = transform.TransformDirection(Vector3.forward);
		Ray ra = new Ray(po, to2);
		Debug.DrawRay(po, to2);
		RaycastHit hit;
		if (Physics.Raycast (ra, out hit,AGAC_MESAFE)) {
			// Padding with "12345" keeps Substring(0,4) in range for names shorter than four
			// characters.
			string aaaa = hit.collider.name+"12345";
			if(aaaa.Substring(0,4) == "agac") {
				rndy = Random.Range(10f, 30f);
				RotEmirVerSagaSola(rndy, 0.9f);
				
				bk = true;
				bk_c = 0.0f;
				bk_t = 1.12f;
				return;
			}
		}
		RotSerbest();
	}
	
	/// <summary>
	/// A new random turn fires every rot_t seconds, drawn between rot_min_t and rot_max_t. Its
	/// duration is roty_sertlik*10, so 0.2 gives 2 s. Its size runs from roty_genis_min to
	/// roty_genis_max, and the sign flips when Ana.Sans(rot_denge_o) holds.
	/// </summary>
	void RotSerbest() {
		rot_c += Time.deltaTime;
		if(rot_c > rot_t) {
			rot_c = 0.0f;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			float tut;
			float range = roty_sertlik*10f;
			float av = Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o)) {
				av *= -1f;
			}
			tut = av;
			RotEmirVerSagaSola(tut, range);
		}
	}
	
	/// <summary>
	/// The angle is relative to the current heading. Clearing rot_sureci_b lets Rot replace any
	/// turn in progress on its next call.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Converts an absolute orientation into a yaw change from the current heading.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Same as RotEmirVerQuad but takes an absolute yaw in degrees.
	/// </summary>
	void RotEmirVerEuler(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	
	/// <summary>
	/// Spreads an order evenly over time, and the last step is trimmed to what remains. For
	/// example, 90° over 0.9 s at 0.02 s frames gives 2° steps over 45 frames. Pitch and roll are
	/// kept.
	/// </summary>
	void Rot() {
		if(!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0.0f;
		}
		
		if(rot_sureci_b) {
			rot_dy = (Time.deltaTime*rot_nihai_y)/rot_hedef_t;
			float tut = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(tut < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy)*tut;
				rot_sureci_b = false;
			}
			float oa = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, oa+rot_dy, transform.rotation.eulerAngles.z); 
			rot_top_y += rot_dy;
		}
	}
	
	/// <summary>
	/// An idle animal in band 1 or 2 starts moving at once. Otherwise, every idle_t seconds it
	/// starts moving when Ana.Sans fails; band 3 uses 0.3 instead of idle_o. While waiting it
	/// returns early, so the speed logic is skipped.
	/// </summary>
	void IdleCtrl() {
		if(mode == 1) {
			if(mode_yilana==1 || mode_yilana==2) {
				mode = 2;
			}
			else {
				idle_c += Time.deltaTime;
				if(idle_c > idle_t) {
					float id_o_l = idle_o;
					if(mode_yilana==3) {
						id_o_l = 0.3f;
					}
					idle_c = 0.0f;
					idle_t = Random.Range(idle_min_t,idle_max_t);
					if(!Ana.Sans(id_o_l)) {
						mode = 2;
					}
				}
				else {
					return;
				}
			}
		}
		
		// Every hiz_t seconds a moving animal may fall idle or draw a new hiz. In bands 1 and 2 it
		// keeps its current speed and stays moving.
		hiz_c += Time.deltaTime;
		if(hiz_c > hiz_t) {
			hiz_c = 0.0f;
			hiz_t = Random.Range(hiz_min_t,hiz_max_t);
			float id_o_l2 = idle_o;
			if(mode_yilana==3) {
				id_o_l2 = 0.3f;
			}
			else if(mode_yilana==1 || mode_yilana==2) {
				return;
			}
			if(Ana.Sans(id_o_l2)) {
				mode = 1;
				return;
			}
			hiz = Random.Range(hiz_min,hiz_max);
		}
	}
	
	/// <summary>
	/// Checks run in priority order, and the first match wins: hit reaction, edge ahead beyond
	/// Ana.THLIM, attacking in band 1, any attack under way (plain run), stop when far ahead lies
	/// nearer aaaaBas, then the 0.5 s slow-down.
	/// </summary>
	void MovCtrl() {
		if(hit_b) {
			mov_mode = 3;
			return;
		}
		mov_mode = 0;
		
		Vector3 ao = transform.position + transform.TransformDirection(Vector3.forward*LIM_SU);
		if(Mathf.Abs(ao.x) > Ana.THLIM || Mathf.Abs(ao.z) > Ana.THLIM) {
			mov_mode = 2;
			// A bk_t of 0.1 lets the steering lock end almost at once, so the edge turn can
			// follow.
			bk_t = 0.1f;
			return;
		}
		
		if(mode_yilana==1 && saldiri_b) {
			mov_mode = 3;
			return;
		}
		
		if(Ana.saldiri_var_b) {
			return;
		}
		
		if(mode_yilana==1 || mode_yilana==1) {
			float tut = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
			ao = transform.position + transform.TransformDirection(Vector3.forward*LIM_SINIR*1.5f);
			float st = Vector3.Distance(Ana.aaaaBas.transform.position, ao);
			if(st<tut) {
				mov_mode = 2;
				return;
			}
		}
		
		if(yavaslatma_b) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0.0f;
			}
		}
		
	}
	
	/// <summary>
	/// Translates the transform directly along its forward axis rather than through the Rigidbody.
	/// </summary>
	void Mov() {
		switch(mov_mode) {
		case 0:
			Vector3 ao = transform.position + transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
			transform.position = ao;
			break;
		case 1:
			Vector3 ys = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
			transform.position = ys;
			break;
		case 2:
			break;
		// Closes in until within Ana.LIM_SALDIRI_MES. While already approaching (ykn_b), the limit
		// is 3 less, so it stops nearer than where it started. It holds still while its own strike
		// is registered and Ana.darbe_c is under 0.35.
		case 3:
			float mmes = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
			float dm = Ana.LIM_SALDIRI_MES;
			if(ykn_b) {
				dm -= 3f;
			}
			if(mmes > dm) {
				if(Ana.saldiri_var_b  && Ana.saldiran_go == gameObject && Ana.darbe_c<0.35f) {
					break;
				}
				Vector3 al = transform.position + transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
				transform.position = al;
				ykn_b = true;
			}
			else {
				ykn_b = false;
			}
			break;
		}
	}
	/// <summary>
	/// Ana.rn is read as ten entries ordered by distance from Ana.aaaa. This animal is inserted
	/// before the first farther entry and the eleventh is removed, so the list keeps ten entries.
	/// </summary>
	void Radar() {
		float mes = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
		radarnesne sin = new radarnesne();
		Vector3 pos;
		for(int qq=0; qq<10; qq++) {
			if(Ana.rn[qq].mes > mes) {
				sin.tur = 0;
				sin.mes = mes;
				pos = transform.position;
				sin.pos = pos;
				Ana.rn.Insert(qq,sin);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	
	/// <summary>
	/// Freezing turns the collider into a trigger and stops gravity, so the sleeping body cannot
	/// fall or collide. DonCoz restores both.
	/// </summary>
	void Don() {
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	
	void DonCoz() {
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	
	/// <summary>
	/// Within twice Ana.uzak_mesa, the attack decision is re-rolled every 2–4 s (integer
	/// Random.Range(2,5)), but not while any attack is under way. Ana.Sans(courage) can start an
	/// attack, and Ana.Sans(1 - courage) can end one. Out of range resets everything.
	/// </summary>
	void Saldiri() {
		if(MesafeLim()) {
			saldiri_c += Time.deltaTime;
			if(Ana.saldiri_var_b) {
				return;
			}
			if(saldiri_c > saldiri_t) {
				saldiri_c = 0.0f;
				saldiri_t = Random.Range(2, 5);
				if(saldiri_b) {
					float mum = 1.0f - courage;
					if(Ana.Sans(mum)) {
						saldiri_b = false;
					}
				}
				else {
					float tsm = courage;
					if(Ana.Sans(tsm)) {
						saldiri_b = true;
					}
				}
			}
		}
		else {
			saldiri_b = false;
			saldiri_c = 0.0f;
			saldiri_t = 1.0f;
		}
	}
	
	bool MesafeLim() {
		float mes = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float tut = Ana.uzak_mesa*2.0f;
		if(mes < tut) {
			return true;
		}
		return false;
	}
	float MesafeKac() {
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	/// <summary>
	/// The bar is shown only when visible and in band 1 or 2. A tiny random amount is added to each
	/// slider value.
	/// </summary>
	void EngBar() {
		if(!rende.isVisible || mode_yilana==3 || mode_yilana==0) {
			if(eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
		}
		else {
			if(eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, true);
			}
		}
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f,0.0010f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f,0.0010f);
		
		// Maps a point 4 units overhead into a 1280×720 reference layout. For 1920×1080, sr is
		// 0.5625, giving 1280×720. For 2560×1080, sr is 0.421875, giving about 1706.7×720. For
		// 1024×768, sr is 0.75, giving 1280×960. The result is then centred on the origin.
		Vector3 pos = transform.position + transform.TransformDirection(Vector3.up*4f);
		Vector3 screen = Ana.play_cam.WorldToViewportPoint(pos);
		float auu = 720.0f;
		float ph = Screen.height;
		float pw = Screen.width;
		float sr = ph/pw;
		
		const float abi = 0.5625f;
		float abo = abi/sr;
		if(sr <= abi) {
			
			pw = 1280f * abo;
			ph = 720;		
		}
		else {
			
			ph = auu * (1.0f/abo);
			pw = 1280;
		}
		screen.x *= pw;
		screen.x -= pw * 0.5f;
		screen.y *= ph;
		screen.y -= ph * 0.5f;
		eng_sp.transform.localPosition = screen;
		
	}
	
	/// <summary>
	/// The hit reaction takes priority for 0.7 s after each hit.
	/// </summary>
	void Anim() {
		if(hit_b) {
			hit_c += Time.deltaTime;
			if(hit_c > 0.7f) {
				hit_b = false;
			}
			else {
				if(!GetComponent<Animation>().IsPlaying(an9)) {
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		
		if(mode == 0) { //olmum
			if(!GetComponent<Animation>().IsPlaying(an4)) {
				GetComponent<Animation>().CrossFade(an4, 0.03f);
				olu_c = 0.0f;
			}
			else {
				// The death clip is held at 0.86 of its length. After 3 s it awards 100 points,
				// counts a task, may finish the level, and calls Exp.
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f) {
					GetComponent<Animation>()[an4].normalizedTime = 0.86f;
				}
				olu_c += Time.deltaTime;
				if(olu_c > 3.0f) {
					Ana.PuanAdd(100);
					Ana.gorev_c += 1;
					if(Ana.gorev_c >= Ana.gorev_h) {
						Ana.LevelOk();
					}
					Exp();
				}
			}
		}
		else if(mode == 2) { //KOS
			if(mov_mode == 0){
				if(!GetComponent<Animation>().IsPlaying(an3)) {
					// Playback speed follows hiz but is set only when the clip starts; hiz 7.5
					// gives about 1.0.
					GetComponent<Animation>()[an3].speed = 0.133f*hiz;
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
			else if(mov_mode == 1) {
				if(!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
			else if(mov_mode == 2) {
				if(rot_sureci_b) {
					if(!GetComponent<Animation>().IsPlaying(an2)) {
						GetComponent<Animation>().CrossFade(an2, 0.1f);
					}
				}
				else {
					if(!GetComponent<Animation>().IsPlaying(an1)) {
						GetComponent<Animation>().CrossFade(an1, 0.1f);
					}
				}
			}
			else if(mov_mode == 3) {
				if(ykn_b) {
					if(!GetComponent<Animation>().IsPlaying(an3)) {
						GetComponent<Animation>().CrossFade(an3, 0.05f);
					}
					return;
				}
				switch(saldiri_anim) {	
				case 0:
					if(!GetComponent<Animation>().IsPlaying(an6)) {
						// A strike starts only when no attack is registered in Ana. It records
						// itself as the attacker, uses anger as Ana.darbe_t, and sets a 150-unit
						// push forward, left or right depending on the clip.
						if(!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.forward*150f);
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an6].normalizedTime > 0.85f) {
						GetComponent<Animation>().Stop(an6);
						if(!GetComponent<Animation>().IsPlaying(an1)) {
							GetComponent<Animation>().CrossFade(an1, 0.05f);
						}
						// The next attack clip is drawn from 0–2, since the integer maximum is
						// exclusive.
						saldiri_anim = Random.Range(0, 3);
					}
					break;
				case 1:
					if(!GetComponent<Animation>().IsPlaying(an7)) {	
						if(!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.left*150f);
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an7].normalizedTime > 0.85f) {
						GetComponent<Animation>().Stop(an7);
						if(!GetComponent<Animation>().IsPlaying(an1)) {
							GetComponent<Animation>().CrossFade(an1, 0.05f);
						}
						saldiri_anim = Random.Range(0, 3);
					}
					break;
				case 2:
					if(!GetComponent<Animation>().IsPlaying(an8)) {
						if(!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f + transform.TransformDirection(Vector3.right*150f);
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an8].normalizedTime > 0.85f) {
						GetComponent<Animation>().Stop(an8);
						if(!GetComponent<Animation>().IsPlaying(an1)) {
							GetComponent<Animation>().CrossFade(an1, 0.05f);
						}
						saldiri_anim = Random.Range(0, 3);
					}
					break;
				}
			}
		}
		else if(mode == 1) { //idle
			if(rot_sureci_b) {
				if(!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.1f);
				}
			}
			else {
				// The idle clip is re-rolled every frame, but a new one starts only when neither
				// idle clip is playing.
				if(Ana.Sans(0.3f)) {
					if(!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1)) {
						GetComponent<Animation>().CrossFade(an1, 0.2f);
					}
				}
				else {
					if(!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0)) {
						GetComponent<Animation>().CrossFade(an0, 0.2f);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Past ±45° of pitch or roll, it rotates back 1° per frame. Past 74° of pitch or 60° of roll,
	/// it also rotates back by that whole limit: pitch 80 becomes 79, then 5.
	/// </summary>
	void Duzeltme() {
		float rx = Ana.Aci180(transform.rotation.eulerAngles.x);
		float rz = Ana.Aci180(transform.rotation.eulerAngles.z);
		float ani;
		float aks;
		ani = 45.0f;
		aks = 1.0f;
		float azx = 74.0f;
		if(rx > ani) {
			transform.Rotate(0f-aks,0f,0f);
		}
		if(rx < -ani) {
			transform.Rotate(0f-(-aks/1.0f),0f,0f);
		}
		if(rx > azx) {
			transform.Rotate(0f-azx,0f,0f);
		}
		if(rx < -azx) {
			transform.Rotate(0f-(-azx/1.0f),0f,0f);
		}
		ani = 45.0f;
		aks = 1.0f;
		azx = 60.0f;
		if(rz > ani) {
			transform.Rotate(0f,0f,0f-aks);
		}
		if(rz < -ani) {
			transform.Rotate(0f,0f,0f-(-aks));
		}
		if(rz > azx) {
			transform.Rotate(0f,0f,0f-azx);
		}
		if(rz < -azx) {
			transform.Rotate(0f,0f,0f-(-azx));
		}
		// Velocity and spin are damped each frame. A falling body has its downward speed
		// multiplied by 1.4, so falls speed up.
		GetComponent<Rigidbody>().angularVelocity *= 0.9f;
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.987f, GetComponent<Rigidbody>().velocity.y*0.998f, GetComponent<Rigidbody>().velocity.z*0.987f);
		if(GetComponent<Rigidbody>().velocity.y < 0f) {
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.97f, GetComponent<Rigidbody>().velocity.y*1.4f, GetComponent<Rigidbody>().velocity.z*0.97f);
		}
	}
	
	/// <summary>
	/// Names starting with 'T' are ignored. The "kaya" and "agac" prefixes queue a collision turn;
	/// "agac" also queues the push back. An "av" prefix, or any pending collision, starts the
	/// slow-down.
	/// </summary>
	void OnCollisionEnter(Collision co){
		if(co.collider.name[0]=='T') {
			return;
		}
		string caa = co.collider.name+"12345";
		caa = caa.Substring(0,4);
		if(caa == "kaya"){
			carpma = true;
		}
		else if(caa == "agac"){
			carpma = true;
			carpzip = true;
		}
		caa = caa.Substring(0,2);
		if(caa == "av"){
			yavaslatma_b = true;
		}
		if(carpma) {
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter(Collider co) {
	}
	
	/// <summary>
	/// Hits on a dead animal are ignored. Each hit scores 10; reaching zero eng clamps it, sets
	/// mode 0 and adds 5 gold. The slider shows damage taken as 1 - eng.
	/// </summary>
	void HitFromAAAA(float a) {
		
		
		Debug.Log ("opo");
		
		
		if(mode == 0) {
			return;
		}
		eng -= a;
		if(mode != 0) {
			Ana.PuanAdd(10);
		}
		if(eng <= 0.0f) {
			eng = 0.0f;
			mode = 0;
			Ana.select_gold += 5;
		}
		eng_sp.GetComponent<UISlider>().value = 1.0f - eng;
		if(mode != 0)  {
			hit_b = true;
			hit_c = 0.0f;
		}
	}
	/// <summary>
	/// Moves the object far away and disables its collider and physics. expimp false stops Update
	/// until Imp runs again.
	/// </summary>
	void Exp() {
		expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0f,1234567f,0f);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0.0f, 0.0f, 0.0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		GetComponent<Rigidbody>().Sleep();
		if(eng_sp != null) {
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
	}
	
	/// <summary>
	/// Thousands select the level in Ana.levs, and the remainder selects the entry in avlar and the
	/// UI slot (remainder % 100, plus 1). For example, 2013 gives level 2, entry 13 and slot 14.
	/// Slots above 20 leave the sprites unassigned.
	/// </summary>
	void Imp(uint renk_zorluk) {
		uint renk = renk_zorluk/1000;
		uint zorluk = renk_zorluk%1000;
		switch((zorluk%100)+1) {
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
		eng_sp.GetComponent<UISlider>().value = 0.0f;
		rende.material.mainTexture = tx[(int)Ana.levs[(int)renk].avlar[(int)zorluk].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2; //% idlemi yoksa kosmami
		hiz_sinirli = 1.0f;
		mov_mode = 0;
		idle_o = 0.8f; // min at idle ola
		idle_min_t = 0.5f; // min idle suresi
		idle_max_t = 1.0f; // max idle suresi
		float alf;
		float magare;
		// Each tuning value below scales the entry's factor by man_zorluk+0.5 and caps it at 1.
		// For hiz_p, a capped 1 gives speed re-rolls every 0.5–2 s, and 0 gives every 2.5–10 s.
		float zf = Ana.man_zorluk+0.5f; // zorluk orani
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].hiz_p;
		magare = zf*alf;	
		if(magare > 1.0f) {
			magare = 1.0f;
		}
		hiz_min_t = 0.5f + 2.0f*(1.0f-magare);
		hiz_max_t = hiz_min_t * 4.0f;
		hiz_t = 1.0f;
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].hiz_v;
		magare = zf*alf;	
		if(magare > 1.0f) {
			magare = 1.0f;
		}
		// For hiz_v at the cap, speeds run from 1.1 to 1.65 times Ana.speedrun.
		hiz_min = (0.4f + 0.7f*magare) * (Ana.speedrun);
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].rot_p;
		magare = zf*alf;	
		if(magare > 1.0f) {
			magare = 1.0f;
		}
		rot_min_t = 0.1f + 1.6f*(1.0f-magare);
		rot_max_t = rot_min_t*(3.0f);
		rot_t = 1.0f;
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].rot_t;
		magare = zf*alf;	
		if(magare > 1.0f) {
			magare = 1.0f;
		}
		roty_sertlik = 0.1f + 1.9f*(1.0f-magare);
		roty_sertlik *= 0.1f;
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].rot_y;
		magare = zf*alf;	
		if(magare > 1.0f) {
			magare = 1.0f;
		}
		// For rot_y at the cap, wander turns are 22–88 degrees; at 0 they are 5–20.
		roty_genis_min = (5f + 17*magare);
		roty_genis_max = roty_genis_min*4.0f;
		alf = Ana.levs[(int)renk].avlar[(int)zorluk].rot_o;
		// Not capped. A rot_o of 1 gives 0.1, and 0 gives 0.9.
		rot_denge_o = 0.1f + 0.8f*(1.0f - alf);
		transform.rotation = Quaternion.Euler(Vector3.zero);
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20.0f, GetComponent<Rigidbody>().velocity.z);
		// An ekA between 0 and 1 gives anger from 2.7 down to 0.7. The anger slider shows 2.6
		// minus that value.
		anger = 0.7f + (1.0f-Ana.levs[(int)renk].avlar[(int)zorluk].ekA)*2.0f;
		courage = Ana.levs[(int)renk].avlar[(int)zorluk].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		// Mass scales with the object's world scale on x.
		rb.mass = 2.0f * transform.lossyScale.x;
	}
	
}
