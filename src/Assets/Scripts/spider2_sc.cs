/*
 * Drives one creature frame by frame. It reads tuning and shared game state from the static Ana
 * class and writes attack and score data back to it. Update freezes the body while it stays
 * off-screen. For a live creature it sorts the distance to Ana.yilannokta into mode_yilana and
 * runs the idle and speed timers. In mode 2 it also lets RotKontrol pick a turn that Rot spreads
 * over several frames, while MovCtrl picks a mov_mode that Mov applies. Anim, Duzeltme and Au then
 * play clips, damp tilt and velocity, and choose a sound. Collision and trigger callbacks only set
 * flags or lower eng, and the next Update reads them. Imp fills the bar sprites, sets mode to 2
 * and sets every tuning value, and until it runs mode stays 0.
 */
using UnityEngine;

public class spider2_sc : MonoBehaviour {
	const float LIM_SU = 20f;
	const float LIM_SU_RED = 15f;
	const float LIM_SINIR = 9f;
	const float AGAC_MESAFE = 19f;
	/// <summary>
	/// rot_emir_b marks a pending turn order from a RotEmirVer method, and rot_sureci_b is true
	/// while Rot carries one out. Each new order clears rot_sureci_b, so it replaces the running
	/// turn on the next Rot call.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	/// <summary>
	/// rot_nihai_y is the signed yaw change of the current order in degrees, rot_hedef_t is its
	/// duration in seconds, and rot_top_y is the part already applied.
	/// </summary>
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	/// <summary>
	/// MovCtrl rebuilds this every frame. 0 moves at hiz and 1 at hiz_sinirli. 2 and 3 stand still,
	/// and 3 also makes Anim play the attack clips.
	/// </summary>
	int mov_mode;
	float idle_o;
	float idle_min_t, idle_max_t;
	float idle_t, idle_c;
	float hiz, hiz_t, hiz_c, hiz_min, hiz_max, hiz_min_t, hiz_max_t, hiz_sinirli;
	float rot_t, rot_c, rot_min_t, rot_max_t, rot_denge_o, roty_sertlik, roty_genis_min, roty_genis_max;
	Renderer rende;
	public bool expimp;
	float bk_c, bk_t;
	/// <summary>
	/// While bk is set, RotKontrol makes no new decision until bk_c passes bk_t, which gives the
	/// ordered turn time to run.
	/// </summary>
	bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	/// <summary>
	/// Yilana sets this: 1, 2 and 3 come from its distance limits, and 0 is the band left between
	/// them.
	/// </summary>
	int mode_yilana;
	Vector3 pos;
	bool don_b;
	/// <summary>
	/// Mode 0 plays the death clip and silences both sources, 1 idles, and 2 moves and turns.
	/// </summary>
	int mode;
	bool carpma;
	float c_don;
	bool yavaslatma_b;
	float yavaslatma_c;
	bool carpzip;
	public bool sleep;
	AudioSource as_1, as_2;
	float c_au, t_au;
	string an0, an1, an2, an3, an4, an5, an6, an7, an8, an9;
	bool saldiri_b,
	hit_b;
	float saldiri_c, saldiri_t, hit_c;
	int saldiri_anim;
	UISprite eng_sp, ces_sp, kiz_sp;
	float eng, anger, courage;
	void Start () {
		expimp = true;
		
		rende = gameObject.GetComponentInChildren<Renderer> ();
		rb = gameObject.GetComponent<Rigidbody>() as Rigidbody;
		// Imp later replaces this mass with one derived from the object's scale.
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;

		// Indexes 0 and 1 are read, so the object needs at least two AudioSource components.
		AudioSource[] aud = gameObject.GetComponents<AudioSource>();
		as_1 = aud[0];
		as_2 = aud[1];

		an0 = "idle";
		an1 = "idle";
		an2 = "walk";
		an3 = "walk";
		an4 = "death";
		an5 = "death";
		an6 = "attack";
		an7 = "attack";
		an8 = "attack";
		an9 = "idle";

		GetComponent<Animation>() [an0].speed = 1;
		GetComponent<Animation>() [an1].speed = 1;
		GetComponent<Animation>() [an2].speed = 1;
		GetComponent<Animation>() [an3].speed = 1;
		GetComponent<Animation>() [an4].speed = 1;
		GetComponent<Animation>() [an5].speed = 1;
		GetComponent<Animation>() [an6].speed = 1;
		GetComponent<Animation>() [an7].speed = 1;
		GetComponent<Animation>() [an8].speed = 1;
		GetComponent<Animation>() [an9].speed = 1;

		// an2 and an3 both name "walk", so this sets that single animation state to speed 2, and
		// both walking mov_modes then play it at that speed.
		GetComponent<Animation>() [an3].speed = GetComponent<Animation>() [an2].speed * 2f;

	}
	void Update () {
		if(!Ana.game_b)return;
		if(!expimp)return;
		EngBar ();
		// While frozen, only the bar is updated. The body thaws once its renderer is visible again
		// and resumes normal work on the next frame.
		if(don_b){
			if(rende.isVisible){
				DonCoz();
			}
			return;
		}
		// Off-screen time builds up in c_don. mode_yilana still holds last frame's band here. In
		// bands 0 and 3, c_don is first set to 10, so the freeze comes at once whenever
		// Ana.donma_t is below 10 plus the frame time.
		if(!rende.isVisible){
			if(mode_yilana == 0 || mode_yilana == 3){
				c_don = 10f;
			}
			c_don += Time.deltaTime;
			if(c_don > Ana.donma_t){
				c_don = 0f;
				Don();
				return;
			}
		}
		// RotKontrol and MovCtrl measure their probes from this snapshot taken before any turning
		// or moving.
		pos = transform.position;
		if(mode != 0){
	
		Yilana();
		IdleCtrl();
			if(mode == 2){
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// OnCollisionEnter sets carpzip. The body is pushed up and back and shifted half a
				// unit each way. Setting rot_t to rot_c + 0.3 makes RotSerbest wait another 0.3 s
				// of its own timer before its next free turn.
				if(carpzip == true){
					GetComponent<Rigidbody>().AddForce(Vector3.up * 80f + transform.TransformDirection(Vector3.back * 10f));
					transform.position += transform.TransformDirection(Vector3.back * 0.5f		);
					transform.position += transform.TransformDirection(Vector3.up * 0.5f		);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		Anim();
		Duzeltme();
		Au();
	}
	
	/// <summary>
	/// The distance is measured from a point 0.1 ahead of the body. Limits are tested in order and
	/// the first match wins. In band 1, bk_t is set to 0, which ends any RotKontrol cooldown on its
	/// next call.
	/// </summary>
	void Yilana(){
		Vector3 nokta = transform.position;
		nokta += transform.TransformDirection(Vector3.forward*0.1f);
		float mesafe = Vector3.Distance(nokta, Ana.yilannokta.transform.position);
		// A creature within 4 units registers itself through Ana.saldiran_go and Ana.zebra_var,
		// but only while no attack is running and it is not attacking.
		if(mesafe < 4f && !Ana.saldiri_var_b && !saldiri_b){
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
		}
		if(mesafe < Ana.yakin_mesa){
			mode_yilana = 1;
			bk_t = 0f;
		}
		else if(mesafe < Ana.kova_mesa){
			mode_yilana = 2;
		}
		else if(mesafe > Ana.uzak_mesa){
			mode_yilana = 3;
		}
		else mode_yilana = 0;
	}
	/// <summary>
	/// Band 1 plays as_2, band 2 plays as_1, and bands 0 and 3 stop both. The choice is made again
	/// only after a random t_au, so a source keeps playing between checks.
	/// </summary>
	void Au(){
		if(mode == 0){
			if(as_1.isPlaying)as_1.Stop();
			if(as_2.isPlaying)as_2.Stop();
			return;
		}
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		c_au += Time.deltaTime;
		if(c_au > t_au){
			c_au = 0f;
			int au_mode = 0;
			if(mode_yilana == 0)
				au_mode = 0;
			else if(mode_yilana == 1)
				au_mode = 2;
			else if(mode_yilana == 2)
				au_mode = 1;
			else if(mode_yilana == 3)
				au_mode = 0;
			switch(au_mode){
			case 0:
				if(as_1.isPlaying)as_1.Stop();
				if(as_2.isPlaying)as_2.Stop();
				t_au = Random.Range (0.5f, 1.0f);
				break;
			case 1:
				t_au = Random.Range (0.5f, 1.5f);
				if(as_2.isPlaying)as_2.Stop();
				if(!as_1.isPlaying)as_1.Play();
				break;
			case 2:
				t_au = Random.Range (0.3f, 0.9f);
				if(as_1.isPlaying)as_1.Stop();
				if(!as_2.isPlaying)as_2.Play();
				break;
			}
		}
	}
	/// <summary>
	/// Picks at most one turn per call, in priority order: cooldown, map border, water ahead,
	/// obstacle hit away from the snake, hit near it, attack facing, steering near it, tree ray,
	/// and free wandering. Every branch that orders a turn also starts a bk cooldown.
	/// </summary>
	void RotKontrol(){
		if(bk){
			bk_c += Time.deltaTime;
			if(bk_c > bk_t){
				bk_c = 0f;
				bk = false;
			}
			return;
		}
		bool sinir_b = false;
		bool su_b = false;
		bool yilan_b = false;
		if(Mathf.Abs(transform.position.x) > Ana.TH){
			sinir_b = true;
		}
		if(Mathf.Abs(transform.position.z) > Ana.TH){
			sinir_b = true;
		}
		if(sinir_b){
			rot_t = 3f;
			int deneme = 0;
			// With int arguments, Random.Range gives 10 to 319 degrees. Each retry adds 30
			// degrees, up to 11 times, and the last heading is kept even if its point 9 units
			// ahead is still outside Ana.TH.
			float rot_fark = Random.Range (10, 320);
			Transform spitr = transform;
			Quaternion rot_eski = spitr.rotation;
			spitr.Rotate(0f,rot_fark,0f);
			Vector3 sokak;
			sokak = pos + spitr.TransformDirection(Vector3.forward*9f);
			while(Mathf.Abs(sokak.z) > Ana.TH || Mathf.Abs(sokak.x) > Ana.TH){
				if(deneme < 11){
					spitr.Rotate(0f, 30f, 0f);
					deneme ++;
				}
				else break;
				sokak = pos + spitr.TransformDirection(Vector3.forward*9f);
			}
			float hedef_y = spitr.rotation.eulerAngles.y;
			// spitr is the creature's own transform, so its rotation must be restored before
			// RotEmirVerEuler. That method measures the order against the current yaw.
			spitr.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			return;
		}
		// The water probe looks LIM_SU (20) ahead, further than MovCtrl's LIM_SU_RED (15), so
		// turning away starts before movement stops.
		Vector3 ileri = pos + transform.TransformDirection(Vector3.forward*LIM_SU);
		float ileri_y = Ana.TerHLimitsiz(ileri.x, ileri.z);
		if(ileri_y < Ana.su_y){
			su_b = true;
		}
		if(mode_yilana == 1 || mode_yilana == 2){
			yilan_b = true;
		}
		if(saldiri_b){
			yilan_b = false;
			carpma = false;
		}
		if(su_b){
			rot_t *= 5f;
			int deneme = 0;
			float rot_fark = Random.Range (10, 320);
			Transform spitr = transform;
			Quaternion rot_eski = spitr.rotation;
			spitr.Rotate(0f,rot_fark,0f);
			Vector3 sokak = pos + spitr.TransformDirection(Vector3.forward*LIM_SU);
			float sokak_y = Ana.TerHLimitsiz(sokak.x, sokak.z);
			while(sokak_y < Ana.su_y + 0.1f && deneme < 11){
				spitr.Rotate(0f, 30f, 0f);
				deneme ++;
				sokak = pos + spitr.TransformDirection(Vector3.forward*LIM_SU);
				sokak_y = Ana.TerHLimitsiz(sokak.x, sokak.z);
			}
			float hedef_y = spitr.rotation.eulerAngles.y;
			spitr.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			return;
		}
		if(!yilan_b && carpma == true){
			carpma = false;
			float donfark = Random.Range(150f, 210f);
			RotEmirVerSagaSola(donfark, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.4f;
			return;
		}
		// Near the snake, the new heading comes from two ranges: the snake head's yaw ±75 and the
		// own yaw +100 to +260. Each pair is sorted, and bak_y11 and bak_y22 are their overlap,
		// taking the larger low and the smaller high. If the overlap is empty, the second range
		// alone is used.
		if(yilan_b && carpma == true){
			carpma = false;
			float bas_y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			float[] bak_y = new float[4];
			bak_y[0] = Ana.Aci180(bas_y + 75f);
			bak_y[1] = Ana.Aci180(bas_y - 75f);
			bak_y[2] = Ana.Aci180(transform.rotation.eulerAngles.y + 260f);
			bak_y[3] = Ana.Aci180(transform.rotation.eulerAngles.y + 100f);
			float[] bak_y1 = new float[4];
			float[] bak_y2 = new float[4];
			for(int k=0;k<2;k++){
				if(bak_y[k * 2] < bak_y[k * 2 + 1]){
					bak_y1[k] = bak_y[k * 2];
					bak_y2[k] = bak_y[k * 2 + 1];
				}else{
					bak_y1[k] = bak_y[k * 2 + 1];
					bak_y2[k] = bak_y[k * 2];
				}
			}
			float bak_y11,bak_y22;
			if(bak_y1[0] < bak_y1[1])bak_y11 = bak_y1[1];else bak_y11 = bak_y1[0];
			if(bak_y2[0] < bak_y2[1])bak_y22 = bak_y2[0];else bak_y22 = bak_y2[1];
			if(bak_y11 < bak_y22){
				RotEmirVerEuler(Random.Range(bak_y11, bak_y22), 0.3f);
			}else{
				RotEmirVerEuler(Random.Range(bak_y1[1], bak_y2[1]), 0.3f);
			}
			bk = true;
			bk_c = 0f;
			bk_t = 1f;
			return;
		}
		
		// Saldiri may switch saldiri_b on or off before the attack branch below reads it.
		Saldiri();
		
		if(saldiri_b == true){
			if(mode_yilana == 1){
				float t_teta1 = Ana.Aci180(transform.rotation.eulerAngles.y);
				float t_teta2 = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
				float teta = t_teta1 - t_teta2;
				teta = Ana.Aci180(teta);
				// When the creature in band 1 points within 90 degrees of the head's yaw, it turns
				// 120 to 155 degrees in the sign of teta. Otherwise it faces Ana.yilannokta
				// through LookRotation.
				if(Mathf.Abs(teta) < 90f){
					teta = Mathf.Sign(teta) * Random.Range(120f, 155f);
					RotEmirVerSagaSola(teta, 0.4f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.45f;
					return;
				}
			}
			Vector3 hedefel = Ana.yilannokta.transform.position;
			hedefel += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0f);
			Vector3 eidek = transform.position;
			eidek += transform.TransformDirection(Vector3.forward * -0f);
			Quaternion rotv = Quaternion.LookRotation(hedefel - eidek);
			RotEmirVerQuad(rotv, 0.4f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.45f;
			return;
		}
		if(yilan_b){
			Vector3 nokta = pos + transform.TransformDirection(Vector3.forward*0.2f);
			// If 0.2 units of forward travel would bring it closer to Ana.aaaaBas, it takes the
			// head's yaw plus an int offset from -75 to 74.
			if(Vector3.Distance(nokta, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)){
				float bas_y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float fark = Random.Range(-75, 75);
				bas_y += fark;
				RotEmirVerEuler(bas_y, 0.3f);
				bk = true;
				bk_c = 0f;
				bk_t = 0.2f;
				return;
			}
			RotSerbest();
			return;
		}
		Vector3 ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		Vector3 ray_yon = transform.TransformDirection(Vector3.forward * 1f);
		Ray ray = new Ray(ray_bas, ray_yon);
		Debug.DrawRay(ray_bas, ray_yon);
		RaycastHit hit;
		// The collider name is padded with "12345" so Substring(0, 4) works for short names. For
		// example, "ag" becomes "ag12" and does not match "agac".
		if(Physics.Raycast(ray, out hit, AGAC_MESAFE)){
			string hitname = hit.collider.name + "12345";
			if(hitname.Substring(0, 4) == "agac"){
				Debug.Log("dondondon");
				Debug.Log("donus4");
				float donfark = Random.Range(10f, 30f);
				RotEmirVerSagaSola(donfark, 0.1f);
				bk = true;
				bk_c = 0f;
				bk_t = 0.12f;
				return;
			}
		}
		RotSerbest();
	}
	/// <summary>
	/// Each time rot_c passes rot_t, it draws a new interval and a turn of roty_genis_min to
	/// roty_genis_max degrees. The turn is negated when Ana.Sans(rot_denge_o) is true, and it lasts
	/// roty_sertlik*10 seconds.
	/// </summary>
	void RotSerbest(){
		rot_c += Time.deltaTime;
			if(rot_c > rot_t){
				rot_c = 0f;
				rot_t = Random.Range(rot_min_t, rot_max_t);
				float krot = roty_sertlik * 10f;
				float fark = Random.Range(roty_genis_min, roty_genis_max);
				if(Ana.Sans(rot_denge_o) == true){
					fark *= -1f;
				}
				RotEmirVerSagaSola(fark, krot);
			}
	}
	/// <summary>
	/// The value is taken as a relative yaw change. RotEmirVerQuad and RotEmirVerEuler instead turn
	/// an absolute yaw into a change by subtracting the current yaw.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void RotEmirVerQuad(Quaternion q, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void RotEmirVerEuler(float y, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void Rot(){
		if(rot_sureci_b == false && rot_emir_b == true){
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
		if(rot_sureci_b == true){
			// Each frame adds deltaTime times the total divided by the duration, and the last step
			// is clamped to what remains. For example, 90 degrees over 0.3 s at 0.02 s per frame
			// gives 6 degrees a frame for 15 frames.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(kalan < Mathf.Abs(rot_dy)){
				rot_dy = Mathf.Sign(rot_dy) * kalan;
				rot_sureci_b = false;
			}
			float y = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(0f, y + rot_dy, 0f);
			rot_top_y += rot_dy;
		}
	}
	/// <summary>
	/// In mode 1, being in band 1 or 2 wakes the creature at once. Otherwise it stays idle until
	/// idle_t expires and Ana.Sans returns false, with gg raised to 0.95 when far. The speed timer
	/// below runs only outside idle. In bands 1 and 2 it never re-enters idle and keeps its current
	/// hiz.
	/// </summary>
	void IdleCtrl(){
		if(mode == 1){
			if(mode_yilana == 1 || mode_yilana == 2){
				mode = 2;
			}
			else{
				idle_c += Time.deltaTime;
			if(idle_c > idle_t){
				float gg = idle_o;
				if(mode_yilana == 3)gg = 0.95f;
				idle_c = 0f;
				idle_t = Random.Range(idle_min_t, idle_max_t);
				if(Ana.Sans(gg) == false){
					mode = 2;
				}
		}
		else return;
			}
		}
		hiz_c += Time.deltaTime;
		if(hiz_c > hiz_t){
			hiz_c = 0f;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			float hhg = idle_o;
			if(mode_yilana == 3)hhg = 0.95f;
			else if(mode_yilana == 1 || mode_yilana == 2)return;
			if(Ana.Sans(hhg) == true){
				mode = 1;
			}
			else hiz = Random.Range(hiz_min, hiz_max);
		}
	}
	/// <summary>
	/// Checks run in priority: border or water 15 ahead stops movement, then an attack in band 1
	/// gives mode 3. A running global attack keeps mode 0. In band 1, stopping applies when the
	/// next 0.1 units would approach the head. Otherwise, after a hit, mode 1 is used for 0.5 s.
	/// </summary>
	void MovCtrl(){
		mov_mode = 0;
		Vector3 nokta = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
		if(Mathf.Abs(nokta.x) > Ana.THLIM ||  Mathf.Abs(nokta.z) > Ana.THLIM){
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		nokta = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
		float y = Ana.TerHLimitsiz(nokta.x, nokta.z);
		if(y < Ana.su_y){
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		if(mode_yilana == 1 && saldiri_b == true){
			mov_mode = 3;
			return;
		}
		if(Ana.saldiri_var_b == true){
			return;
		}
		if(mode_yilana == 1 || mode_yilana == 1){
			y = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			nokta = pos + transform.TransformDirection(Vector3.forward*0.1f);
			float y2 = Vector3.Distance(Ana.aaaaBas.transform.position, nokta);
			if(y2 < y){
				mov_mode = 2;
				return;
			}
		}
		if(yavaslatma_b == true){
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c > 0.5f){
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
	}
	void Mov(){
		switch (mov_mode){
		case 0:
			// Movement is a direct position change along the facing, scaled by deltaTime. The
			// Rigidbody is used only for vertical push and damping.
			Vector3 nokta = transform.position + transform.TransformDirection(Vector3.forward*hiz * Time.deltaTime);
			transform.position = nokta;
			break;
		case 1:
			Vector3 nokta1 = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli * Time.deltaTime);
			transform.position = nokta1;
			break;
		case 2:
			break;
		case 3:
			break;
		}
	}
	/// <summary>
	/// Freezing turns the collider into a trigger, clears both velocities and turns off gravity, so
	/// the body neither falls nor collides while unseen.
	/// </summary>
	void Don(){
		GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
				GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	void DonCoz(){
		cldr.isTrigger = false;
		GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	/// <summary>
	/// Only within 150 units of Ana.aaaaBas can saldiri_b change. While a global attack runs, the
	/// timer still grows but no draw happens. Out of range, attacking stops and the next draw comes
	/// 1 s after re-entering.
	/// </summary>
	void Saldiri(){
		if(MesafeLim()){
			saldiri_c += Time.deltaTime;
			if(Ana.saldiri_var_b == true)return;
			if(saldiri_c > saldiri_t){
				saldiri_c = 0;
				// Int arguments give 2, 3 or 4 seconds. An attacking creature keeps attacking
				// unless Ana.Sans(1 - courage) is true, and an idle one starts on
				// Ana.Sans(courage).
				saldiri_t = Random.Range(2, 5);
				if(saldiri_b == true){
					float cesaret = 1 - courage;
					if(Ana.Sans(cesaret) == true){
						saldiri_b = false;
					}
				}
				else{
					float cesaret = courage;
					if(Ana.Sans(cesaret) == true){
						saldiri_b = true;
					}
				}
			}
		}
		else{
			saldiri_b = false;
			saldiri_c = 0;
			saldiri_t = 1;
		}
	}
	bool MesafeLim(){
		float mesa = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float lim_mesa = 150f;
		if(mesa < lim_mesa) return true;
		return false;
	}
	float MesafeKac(){
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	void EngBar(){
		if(!rende.isVisible){
			if(eng_sp != null){
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
		}
		if(eng_sp != null){
			NGUITools.SetActive(eng_sp.gameObject, true);
		}
		// The tiny random offset changes the slider value on every frame.
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f, 0.001f);
		Vector3 trpos = transform.position + transform.TransformDirection(Vector3.up * 3.5f);
		Vector3 posvp = Ana.play_cam.WorldToViewportPoint(trpos);
		float h, w;
		h = Screen.height;
		w = Screen.width;
		// The viewport point is mapped to a 1280x720 reference fitted to the screen's aspect. For
		// 1920x1080, o = 0.5625 gives w 1280 and h 720. For 1024x768, o = 0.75 gives v 0.75, so h
		// is 960 and w is 1280. A point at viewport x 0.5 lands at 0.
		float o = h / w;
		float MinWidth = 1f;
		float Minheight = 9f/16f;
		float Minoran = Minheight/MinWidth;
		float v = Minoran / o;
		if(o <= Minoran){
			w = 1280f * v;
			h = 720f;
		}else{
			h = 720f * (1f/v);
			w = 1280f;
		}
		posvp.x *= w;
		posvp.x -= w/2;
		posvp.y *= h;
		posvp.y -= h/2;
		eng_sp.transform.localPosition = posvp;
	}
	void Anim(){
		// For 0.5 s after a hit, the an9 clip overrides every other clip choice.
		if(hit_b == true){
			hit_c += Time.deltaTime;
			if(hit_c > 0.5f){
				hit_b = false;
			}
			else{
				if(!GetComponent<Animation>().IsPlaying(an9)){
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		if(mode == 0){
			if(!GetComponent<Animation>().IsPlaying(an4)){
				GetComponent<Animation>().CrossFade(an4, 0.03f);
			}
			else if(GetComponent<Animation>()[an4].normalizedTime > 0.85f){
				Ana.PuanAdd(100);
				Exp();
			}
		}
		else if(mode == 2){
			if(mov_mode == 0){
				if(!GetComponent<Animation>().IsPlaying(an3)){
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
			else if(mov_mode == 1){
				if(!GetComponent<Animation>().IsPlaying(an2)){
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
			else if(mov_mode == 2){
				if(!GetComponent<Animation>().IsPlaying(an1)){
					GetComponent<Animation>().CrossFade(an1, 0.1f);
				}
			}
			else if(mov_mode == 3){
				switch(saldiri_anim){
				case 0:
					if(!GetComponent<Animation>().IsPlaying(an6)){
						// An attack clip starts only when no other creature holds
						// Ana.saldiri_var_b. The creature claims it and sets Ana's hit timer to
						// anger and the push to 500 along its local forward, left or right.
						if(Ana.saldiri_var_b == false){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 500f);
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an6].normalizedTime > 0.85f){
					// RandomRange(0, 3) with ints picks the next attack clip from 0 to 2.
					saldiri_anim = Random.RandomRange(0,3);
					Debug.Log(saldiri_anim.ToString());
					}
					break;
				case 1:
					if(!GetComponent<Animation>().IsPlaying(an7)){
						if(Ana.saldiri_var_b == false){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 500f);
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an7].normalizedTime > 0.85f){
					saldiri_anim = Random.RandomRange(0,3);
					Debug.Log(saldiri_anim.ToString());
					}
					break;
				case 2:
					if(!GetComponent<Animation>().IsPlaying(an8)){
						if(Ana.saldiri_var_b == false){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 500f);
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						}
					}
					else if(GetComponent<Animation>()[an8].normalizedTime > 0.85f){
					saldiri_anim = Random.RandomRange(0,3);
					Debug.Log(saldiri_anim.ToString());
					}
					break;
				}
			}
		}
		else if(mode == 1){
			// an0 and an1 both name "idle", so either branch plays the same clip.
			if(Ana.Sans(0.3f) == true){
				if(!GetComponent<Animation>().IsPlaying(an0)&&
				!GetComponent<Animation>().IsPlaying(an1)){
					GetComponent<Animation>().CrossFade(an1, 0.2f);
				}
			}
			else if(!GetComponent<Animation>().IsPlaying(an1)&&
			!GetComponent<Animation>().IsPlaying(an0)){
				GetComponent<Animation>().CrossFade(an0, 0.2f);
			}
		}
	}
	void Duzeltme(){
		float x = transform.rotation.eulerAngles.x;
		float z = transform.rotation.eulerAngles.z;
		// Angles over 180 become negative, so 350 becomes -10, and the checks below see a signed
		// tilt.
		if(x > 180)x -= 360;
		if(z > 180)z -= 360;
		float madd = 3f;
		float mass = 60f;
		float ef = 0.5f;
		// Tilt past 3 degrees is undone by 3 degrees a frame on z and 0.5 on x. Past 60 degrees, a
		// further 60-degree step is added in the same frame.
		if(z > madd){
			transform.Rotate(0f, 0f, -madd);
		}
		if(z < -madd){
			transform.Rotate(0f, 0f, -(-madd));
		}
		if(x > madd){
			transform.Rotate(-ef, 0f, 0f);
		}
		if(x < -madd){
			transform.Rotate(-(-ef/1), 0f, 0f);
		}
		if(z > mass){
			transform.Rotate(0f, 0f, -mass);
		}
		if(z < -mass){
			transform.Rotate(0f, 0f, -(-mass));
		}
		if(x > mass){
			transform.Rotate(-mass, 0f, 0f);
		}
		if(x  < -mass){
			transform.Rotate(-(-mass/1), 0f, 0f);
		}
		// In mode 0 horizontal velocity is cleared. Rising speed is cut to 30 % each frame and
		// falling speed is nearly kept.
		if(mode == 0)GetComponent<Rigidbody>().velocity = new Vector3(0f, GetComponent<Rigidbody>().velocity.y * 0.98f,0f);
		GetComponent<Rigidbody>().angularVelocity = GetComponent<Rigidbody>().angularVelocity * 0.9f;
		if(GetComponent<Rigidbody>().velocity.y > 0){
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.3f, GetComponent<Rigidbody>().velocity.z * 0.98f);
		}else{
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.998f, GetComponent<Rigidbody>().velocity.z * 0.98f);
		}
		// When more than 0.3 units above Ana.TerH, vertical speed is multiplied by 1.5, so -2
		// becomes -3.
		float fark = transform.position.y - Ana.TerH(transform.position.x, transform.position.z);
		if(fark > 0.3f){
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 1f, GetComponent<Rigidbody>().velocity.y * 1.5f, GetComponent<Rigidbody>().velocity.z * 1f);
		}
	}
	void OnCollisionEnter(Collision co){
		// Names starting with 'T' are ignored. The others are padded with "12345" before their
		// first four characters are compared.
		if(co.collider.name[0] == 'T')return;
		string carpkszm = co.collider.name + "12345";
		char cw = carpkszm[4];
		carpkszm = carpkszm.Substring(0, 4);
		if(carpkszm == "kaya"){
			carpma = true;
		}
		else if(carpkszm == "agac"){
			carpma = true;
		}
		else if(carpkszm == "odun" || carpkszm == "muce" || carpkszm == "mant"){
			if(Ana.Sans(0.6f)){
				carpzip = true;
				yavaslatma_b = true;
			}
			else{
				carpma = true;
			}
		}
		if(carpma == true){
			yavaslatma_b = true;
		}
	}
	void OnTriggerEnter(Collider co){
		// Collider.ToString starts with the object name, and only its first five characters after
		// padding are compared.
		string coname = co.ToString() + "12345";
		coname = coname.Substring(0, 5);
		// Both trigger paths that end the creature return early in mode 0, so Ana.gorev_c grows
		// once per creature.
		if(coname == "czehi"){
			if(mode == 0) return;
			if(mode != 0){
				Ana.PuanAddZehir(10);
			}
			mode = 0;
			Ana.gorev_c ++;
			if(Ana.gorev_c >= Ana.gorev_h){
			Ana.LevelOk();
			}
		}
		else if(coname == "aaaaB"){
			if(Ana.m_aaaa == 100){
				Ana.PuanAdd(10);
				HitFromAAAA(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
			}
			else if (Ana.m_aaaa == 2){
				Ana.PuanAdd(20);
				HitFromAAAA(0.2f);
				Debug.Log ("carptinilk!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
			}
		}
	}
	/// <summary>
	/// eng starts at 1 in Imp. With 0.2 per hit, five hits bring it to about 0, which sets mode 0
	/// and counts toward Ana.gorev_h.
	/// </summary>
	void HitFromAAAA(float a){
		if(mode == 0)return;
		eng -= a;
		if(mode != 0)Ana.PuanAdd(10);
		if(eng <= 0f){
			eng = 0f;
			mode = 0;
			Ana.gorev_c ++;
			if(Ana.gorev_c >= Ana.gorev_h){
			Ana.LevelOk();
			}
		}
		// The bar shows damage taken, so eng 0.8 shows 0.2.
		eng_sp.GetComponent<UISlider>().value = 1f - eng;
		if(mode != 0){
			hit_b = true;
			hit_c = 0f;
		}
	}
	void Exp(){
		
		expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0f, 1234567f, 0f);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0f,0f,0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f,0f,0f);
				GetComponent<Rigidbody>().Sleep();
		if(eng_sp != null){
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
	}
	void Imp(uint renk_zorluk){
		// For example, 2015 gives kat 2 and sav 15. sav % 100 + 1 then picks set 16, and only sets
		// 1 to 20 exist.
		uint kat = renk_zorluk / 1000;
		uint sav = renk_zorluk % 1000;
		string xcxc = sav.ToString();
		if(sav < 10)xcxc = "0" + xcxc;
		switch(sav % 100 + 1){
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
		rende.material.mainTexture = tx[Ana.levs[kat].avlar[sav].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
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
		// These locals hide the fields hiz_c and hiz_carp, so the hiz_c timer field is not touched
		// here.
		float hiz_carp, hiz_c;
		// Each level factor is multiplied by moran and capped at 1 before use.
		float moran = Ana.man_zorluk + 0.5f;
		hiz_c = Ana.levs[kat].avlar[sav].hiz_p;
		hiz_carp = moran * hiz_c;
		if(hiz_carp > 1f){
			hiz_carp = 1f;
		}
		// A capped factor of 1 gives speed changes every 0.5 to 2 s. A factor of 0 gives 2.5 to 10
		// s.
		hiz_min_t = 0.5f + 2f * (1f - hiz_carp);
		hiz_max_t = hiz_min_t * 4;
		hiz_t = 1f;
		hiz_c = Ana.levs[kat].avlar[sav].hiz_v;
		hiz_carp = moran * hiz_c;
		if(hiz_carp > 1f){
			hiz_carp = 1f;
		}
		// The walking speed range runs from 0.4 up to 1.1 times Ana.speedrun, and its upper end is
		// 1.5 times the lower.
		hiz_min = (0.4f + 0.7f * hiz_carp) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;

		hiz_c = Ana.levs[kat].avlar[sav].rot_p;
		hiz_carp = moran * hiz_c;
		if(hiz_carp > 1f){
			hiz_carp = 1f;
		}
		rot_min_t = 0.1f + 1.6f * (1f - hiz_carp);
		rot_max_t = rot_min_t * 3;
		rot_t = 1f;

		hiz_c = Ana.levs[kat].avlar[sav].rot_t;
		hiz_carp = moran * hiz_c;
		if(hiz_carp > 1f){
			hiz_carp = 1f;
		}
		// After the 0.1 scale, RotSerbest's turn duration, which is ten times this value, runs
		// from 0.1 s at factor 1 to 2 s at factor 0.
		roty_sertlik = 0.1f + 1.9f * (1f - hiz_carp);
		roty_sertlik *= 0.1f;
		hiz_c = Ana.levs[kat].avlar[sav].rot_y;
		hiz_carp = moran * hiz_c;
		if(hiz_carp > 1f){
			hiz_carp = 1f;
		}
		
		// At factor 1, free turns span 22 to 88 degrees, and at factor 0 they span 5 to 20.
		roty_genis_min = 5f + 17f * hiz_carp;
		roty_genis_max = roty_genis_min * 4f;
		

		hiz_carp = Ana.levs[kat].avlar[sav].rot_o;
		// This value is not multiplied by moran. rot_o = 0 gives 0.9 and rot_o = 1 gives 0.1.
		rot_denge_o = 0.1f + 0.8f * (1f-hiz_carp);

		transform.rotation = Quaternion.Euler(Vector3.zero);

		// The vertical velocity is set to -20 while the horizontal velocity is kept, so the body
		// starts falling at once.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20, GetComponent<Rigidbody>().velocity.z);
		// For example, ekA 0.5 gives anger 1.7, which becomes Ana's hit timer and shows as 0.9 on
		// the bar.
		anger = 0.7f + (1f - Ana.levs[kat].avlar[sav].ekA) * 2f;
		courage = Ana.levs[kat].avlar[sav].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		// The mass scales with the x scale, so a scale of 2 gives 20.
		rb.mass = 10f * transform.lossyScale.x;
	}
}
