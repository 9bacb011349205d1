/*
 * Drives one flying bird each LateUpdate: a steering layer issues timed turn orders, Rot spreads
 * each order over its duration, and Mov pushes the bird forward by moving its transform directly
 * while its Rigidbody velocities are cleared. The distance to Ana.aaaaBas, measured in Yilana,
 * sets mode_yilana, which changes steering, speed, animation and sound. Collisions set the carpma,
 * carpzip and yavaslatma_b flags, which RotKontrol, MovCtrl and LateUpdate use on later frames. A
 * "czehi" trigger sets mode to 0 and starts a timed death that ends in Exp. Imp sets mode to 2 and
 * derives all speed and turn ranges from level data; Exp hides the bird until the next Imp.
 */
using UnityEngine;

public class sparrow_sc : MonoBehaviour {
    //-------------------------------SABTTT
    //SU: X, Z = -170, +170  9
    //IC: X, Z = -130, +130  6
    //KARADAN: X, Z = -100,  +100  3
    private const float LIM_SU     = 9f;
    private const float LIM_SU_RED = 6f;
    private const float LIM_KARADAN  = 3f;
    /// <summary>
    /// Outer square of ±170 on x and z: beyond it MovCtrl stops forward motion and RotKontrol turns
    /// the bird back. The inner ±130 square decides denizde.
    /// </summary>
    private const float XZ_MIN2 = -170f;
    private const float XZ_MAX2 =  170f;
    private const float XZ_MIN = -130f;
    private const float XZ_MAX =  130f;
    //-------------------------------ROT
    private bool rot_sureci_b;
    private bool rot_emir_b;
    private float x_max;
    private float x_min;
    private float y_max;
    private float y_min;
    private float z_max;
    private float z_min;
	private float rot_nihai_x;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dx;
	private float rot_dy;
	private float rot_top_x;
	private float rot_top_y;
	//------------------------------Mov
	private int    mov_mode;
	private float    idle_o;
	private float    idle_min_t;
	private float    idle_max_t;
	private float    idle_t;
	private float    idle_c;
    //------------------------------Hız
	public float     hiz;
	public float     hiz_c;
	public float     hiz_t;
	public float     hiz_min;
	public float     hiz_max;
	public float     hiz_min_t;
	public float     hiz_max_t;
	public float     hiz_sinirli;
	//---------------------------Rot
	public float     rot_t;
	public float     rot_c;
	public float     rot_min_t;
	public float     rot_max_t;
	public float     rot_denge_o;    //her istenen eklTnin kTsa bir yTzdesi eksiye inebilir
	public float     roty_sertlik;   //devam etmeye yatkTnlTk
	public float     roty_genis_min; //Y d<i rotasyon geniLlik
	public float     roty_genis_max;
	public float     rot_genis_min;  //x ekseni rot geniLlik
	public float     rot_genis_max;
	
	private Renderer rende;
	public  bool     expimp;
	/// <summary>
	/// While bk is set, RotKontrol only counts bk_c up to bk_t, so its last order is not replaced
	/// before it can finish.
	/// </summary>
	private float    bk_c;
	private float    bk_t;
	private bool     bk;
	
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	private Collider ates_col;
	

	private int mode_yilana; //0-normal 1-yakTn 2-icline 3-uzan
	private Vector3 pos;
	private bool don_b;
	private int mode; //0-Ollu, 1-cansiz, 2-normal
	private bool carpma;
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	/// <summary>
	/// Last position seen inside the inner square; RotSerbest steers back toward it while denizde
	/// is true.
	/// </summary>
	private Vector3 sonkara_pos;
	private bool denizde;
	private float rotself_c;
	private float rotself_t;
	private float rotself_z;
	private float rotself_dz;

	//GENEL DTS 
	public float rot_hiz;
	public float animmovehiz;
	public int mod; //0-ollu,1-zehirsiz-cansiz,2-normal
	
	////-------------ROT		
	public int     rot_cy; //04022015
	public float   c;
	public float rot_i;
	public float rot_iy;
	public bool rot_yon;
	private Quaternion q;
    float t_x;
	float t_y;
	float t_z;
	float c_x;
	float c_y;
	float c_z;
	float ax;     //asimetry x
	float ay;
	float az;
	float vv;
	float px;
	float py;
	float pz;
	float lx;
	float ly;
	float lz;
	float cl_x;
	float cl_y;
	float cl_z;
	private bool carptidon_b;

	//----------------Rakip	

	//----------------PAth
	
	private bool     beyaz_b;
	
	private float zor_x;
	
	private bool carpzip;

	//Audio
	private AudioSource as_1;
	private AudioSource as_2;
	private AudioSource as_3;
	private float c_au;
	private float t_au;

	//HeltH
	private float c_dead;
	//Animasyon
	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	//ParTTkUl
	private ParticleSystem alev_ps;
	private ParticleSystem patla_ps;

	// Use this for initialization
	void Start () {
		expimp = true;
		// Start needs at least two ParticleSystems among the children (index 0 goes to alev_ps,
		// index 1 to patla_ps) and two AudioSources on this object; the indexing throws with
		// fewer.
		rende = (Renderer)gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 0.1f;
		cldr = (Collider)gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;
		denizde = false;
		an0 ="inAirDeathGoToFall";
		an1 ="fly";
		an2 ="glide";
		an3 ="groundedDeath";
		an4 = "swim";
		ParticleSystem[] pss = (ParticleSystem[])gameObject.GetComponentsInChildren<ParticleSystem>();
		alev_ps = pss[0];
		patla_ps =pss[1];
		AudioSource[] ass = (AudioSource[])gameObject.GetComponents<AudioSource>();
		as_1 = ass[0];
		as_2 = ass[1];
	}
	void LateUpdate() {
		// Nothing runs until Ana.game_b is set, and nothing runs after Exp clears expimp until Imp
		// sets it again.
		if(!Ana.game_b)return;
		if(!expimp)return;

		// A frozen bird unfreezes once its renderer is visible, but a live bird still skips the
		// rest of this frame.
		if(don_b){
			if(rende.isVisible)DonCoz();
			if(mode != 0)return;
			DonCoz(); //kuLlanTyorsa zaten donduUu
		}else{
			// A live bird that stays out of view for more than donb_t seconds (chosen below from
			// mode_yilana and counted in c_don) is frozen by Don.
			if(mode != 0){ if(!rende.isVisible){
					float donb_t;
					if(mode_yilana == 0 || mode_yilana == 3)donb_t = 0;
					if(mode_yilana == 1)donb_t = 5;
					else donb_t = Ana.donma2_t;
					c_don += Time.deltaTime;
					if(c_don > donb_t){ c_don = 0;
						Don();
						return;
					}
				}}
		}
		
		//--
		if(pos.x < XZ_MIN || pos.z < XZ_MIN  || pos.x > XZ_MAX || pos.z > XZ_MAX ){ denizde = true;
		}else{ denizde = false; sonkara_pos = transform.position; }
		pos = transform.position;
		
		if(mode != 0){ c_dead = 0;
			//---
			Yilana();
			// Order matters: RotKontrol posts orders that Rot starts in the same frame, and
			// MovCtrl sets mov_mode before Mov reads it.
			if(mode == 2){
				RotKontrol();
				Rot ();
				RotSelf();
				// Every hiz_t seconds a new speed is drawn from hiz_min..hiz_max and a new
				// interval from hiz_min_t..hiz_max_t.
				hiz_c += Time.deltaTime; if(hiz_c > hiz_t){ hiz_c = 0; hiz_t = Random.Range(hiz_min_t,hiz_max_t);
					hiz = Random.Range(hiz_min, hiz_max);}
				MovCtrl();
				Mov  ();
				//-------CARPZTP
				if(carpzip){ GetComponent<Rigidbody>().AddForce(Vector3.up*80 + transform.TransformDirection(Vector3.back*10)); transform.position += transform.TransformDirection(Vector3.back*0.5f);
					transform.position += transform.TransformDirection(Vector3.up*0.5f);
					carpzip = false; rot_t = rot_c + 0.3f;}
			} //2
		}else{ c_dead +=Time.deltaTime;
			if(c_dead > 3.9f){
				if(alev_ps.isPlaying)alev_ps.Stop(); patla_ps.Stop();
				Exp ();
			}else if(c_dead > 3f){
				if(alev_ps.isPlaying){ alev_ps.Stop();
					rende.enabled = false; patla_ps.Play ();
					if(Ana.Sans(0.5f))Ana.as_hurt2.Play(); else Ana.as_hurt1.Play();
				}
			}else{
				if(!alev_ps.isPlaying){ alev_ps.Play (); Ana.as_puan1.Play();}
			}
		}	
		
		
		//--
		Anim ();
		
		
		//---
		
		if(Ana.Aci180(transform.rotation.eulerAngles.z) > 35){
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,35);
		}else if(Ana.Aci180(transform.rotation.eulerAngles.z) < -35){
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,-35);
		}	
		if(mode != 0){
			//TUMORYLU
			GetComponent<Rigidbody>().velocity = Vector3.zero; GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}else{
			GetComponent<Rigidbody>().velocity = new Vector3(0,GetComponent<Rigidbody>().velocity.y*0.99f,0);
		}
		
		// A dead bird that drops near Ana.su_y is held just above it and given a fixed drift and
		// spin.
		if(mode == 0){ if(transform.position.y < Ana.su_y+0.2f){ transform.position = new Vector3(transform.position.x, Ana.su_y+0.1f, transform.position.z);
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0, 2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0,3,0);}}
		Au();
	}

	/// <summary>
	/// Checks run in order, so a distance under Ana.yakin_mesa gives 1 even though it is also under
	/// Ana.kova_mesa.
	/// </summary>
	void Yilana(){ float mesa = Vector3.Distance(pos, Ana.aaaaBas.transform.position); //0-normal 1-yakTn 2-icline 3-uzan
		if(mesa < Ana.yakin_mesa){ mode_yilana = 1;
		}else if(mesa < Ana.kova_mesa){ mode_yilana = 2;
		}else if(mesa > Ana.uzak_mesa){ mode_yilana = 3;
		}else{ mode_yilana = 0; }
		
	}

	
	void RotKontrol(){
		// While bk is set, no new order is issued and bk is cleared once bk_c exceeds bk_t.
		if(bk){bk_c += Time.deltaTime; if(bk_c > bk_t){ bk_c = 0; bk = false;} return;}
		
		//------------------------------Su
		y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
		y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;
		if(y_min < Ana.su_y+1) y_min = Ana.su_y+1;
		// Below the band the bird gets a negative pitch (nose up in Unity) over 0.4 s and is
		// lifted onto y_min; above it, a positive pitch (nose down) with no position change.
		if(transform.position.y < y_min){ 
			float xx = Random.Range(-rot_genis_max, -rot_genis_min);
			RotEmirVerEuler(xx, transform.rotation.eulerAngles.y,0.4f);
			bk = true; bk_c = 0; bk_t = 0.5f;
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
			return;}
		if(transform.position.y > y_max){
			float xx = Random.Range(rot_genis_min, rot_genis_max);
			RotEmirVerEuler(xx, transform.rotation.eulerAngles.y,0.4f);
			bk = true; bk_c = 0; bk_t = 0.5f;
			return;}
		
		//------------------------------KenarlarBirekimi
		if(carpma){ carpma = false;
			float rz = Random.Range(-30,30);
			float ry = Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(rz, ry, 0.2f);
			bk = true; bk_c = 0; bk_t = 0.3f;
			return;}
		//---
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2  || pos.x > XZ_MAX2 || pos.z > XZ_MAX2 ){ float rz = Random.Range(-30,30);
			float ry = Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(rz, ry, 0.2f);
			bk = true; bk_c = 0; bk_t = 0.3f;
			return;}
		
        // When close, if a small step forward would shorten the distance to Ana.aaaaBas, the bird
        // takes that object's yaw ±75 degrees within 0.1 s.
        if(mode_yilana == 1){
			Vector3 ileri = pos + transform.TransformDirection(Vector3.forward*0.1f);
			if(Vector3.Distance(ileri, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)){
				float ry = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float rot_dg = Random.Range(-75,75);
				ry += rot_dg;
				RotEmirVerEuler(transform.rotation.eulerAngles.x, ry, 0.1f);
				bk = true; bk_c = 0; bk_t = 0.2f;
			return;}
			RotSerbest();
		}else{ //0-normal 1-yakTn 2-icline 3-uzan
			RotSerbest();}
		
	}
	void RotSerbest(){
		bool drift_b = false;
		// rot_c counts toward rot_t; outside the inner square rot_t is forced to 0.5, so a new
		// decision follows within about half a second.
		rot_c += Time.deltaTime;
		if(pos.x < XZ_MIN || pos.z < XZ_MIN  || pos.x > XZ_MAX || pos.z > XZ_MAX ){ //iç alandan dTAarT cTktTTTAE drift yap 
            drift_b = true;
            rot_t = 0.5f;
        }
		//---
		if(rot_c > rot_t){ rot_c = 0;
			rot_t = Random.Range(rot_min_t,rot_max_t); float yy; float xx;float mn; 
			
			//------------------------------Sevilen bir YFne gitmeyi ara
			if(denizde && Ana.Sans(0.99f)){ float dd = Vector3.Distance(pos, sonkara_pos);
				if(dd > 3){
					Quaternion q = Quaternion.LookRotation(sonkara_pos-pos);
					float xdg = q.eulerAngles.y + Random.Range(-60, 60);
					q = Quaternion.Euler(q.eulerAngles.x,xdg, q.eulerAngles.z);
					RotEmirVerQuad(q, 0.2f);
					return;
                }
            }
			// mn is the turn duration: roty_sertlik spans 0.01–0.2 from Imp, so mn spans 0.1–2
			// seconds. Yaw flips sign whenever Ana.Sans(rot_denge_o) returns true.
			mn = roty_sertlik * 10; yy = Random.Range(roty_genis_min, roty_genis_max);
			
			
			
			if(Ana.Sans(rot_denge_o))yy *= -1;
			
			xx = Random.Range(rot_genis_min, rot_genis_max);
			if(Ana.Sans(.5f)) xx *= -1;
			RotEmirVerSagaSolaYukariAsagi(xx, yy, mn);
		}	
		
	}

	/// <summary>
	/// Takes x and y as deltas from the current rotation, not as target angles.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t){ rot_sureci_b = false;
		rot_nihai_x = x; rot_nihai_y = y; rot_hedef_t = t;
		rot_emir_b = true; rot_top_x = 0; rot_top_y = 0;
	}
	void RotEmirVerQuad(Quaternion q, float t){ rot_sureci_b = false;
		// Converts a target rotation into pitch and yaw deltas from the current one, folded by
		// Ana.Aci180.
		rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t; rot_emir_b = true;
	}
	void RotEmirVerEuler(float x, float y, float t){ rot_sureci_b = false;
		rot_nihai_x = Ana.Aci180( x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180( y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t; rot_emir_b = true;
	}
	/// <summary>
	/// Every 1–6 s (integer range) picks a roll target of 0..14 degrees and a per-frame step of
	/// 0.05–0.75, both with a shared random sign, and steps z until the target is passed.
	/// </summary>
	void RotSelf(){ rotself_c += Time.deltaTime; if(rotself_c > rotself_t){ rotself_c = 0; rotself_t = Random.Range(1, 7);
			rotself_dz = Random.Range(0.05f, 0.75f); rotself_z = Random.Range(0, 15);
			if(Ana.Sans(0.5f)){ rotself_dz *= -1; rotself_z *= -1; }
		}
		if(rotself_dz < 0){ if(Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
		}else{ if(Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);}
	}
	void Rot(){
		if(!rot_sureci_b){
			if(rot_emir_b){
					rot_emir_b = false;
					rot_sureci_b = true;
					rot_top_x = 0; rot_top_y = 0;
			}			
		}
		if(rot_sureci_b){
			// Each frame applies delta divided by duration: for rot_nihai_x = 20, rot_hedef_t =
			// 0.4 and a frame of 0.02 s, rot_dx = 1, so the turn takes 20 frames.
			rot_dx = Time.deltaTime*rot_nihai_x/rot_hedef_t;
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			// When the remaining amount is smaller than the step, the step shrinks to the
			// remainder and the order ends, so the total never overshoots; either axis finishing
			// ends both.
			float drM = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
			if(drM < Mathf.Abs(rot_dx)){ rot_dx = Mathf.Sign(rot_dx) * drM; rot_sureci_b = false; }
			drM = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(drM < Mathf.Abs(rot_dy)){ rot_dy = Mathf.Sign(rot_dy) * drM; rot_sureci_b = false; }
			
			float xx = transform.rotation.eulerAngles.x;
			float yy = transform.rotation.eulerAngles.y;
			transform.rotation =  Quaternion.Euler(xx + rot_dx, yy + rot_dy,transform.rotation.eulerAngles.z);
			rot_top_x += rot_dx;
			rot_top_y += rot_dy;
			
			

		}
	}

	private void MovCtrl(){ mov_mode = 0;
		// Past the outer square the bird stops forward motion, sets carpma for the next
		// RotKontrol, and has x and z pulled 1% toward the origin each frame.
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2  || pos.x > XZ_MAX2 || pos.z > XZ_MAX2 ){ mov_mode = 2; carpma = true;
			transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
			return; }
		// After a bump, yavaslatma_b gives 0.5 s of movement at hiz_sinirli.
		if(yavaslatma_b){ mov_mode = 1; yavaslatma_c += Time.deltaTime;if(yavaslatma_c > 0.5f){ yavaslatma_b = false; yavaslatma_c = 0; }}
	}
	private void Mov(){ //mov ctrl
		switch(mov_mode){
		case 0:
			// Normal cruise is 71% of hiz; when near, in mode_yilana 2, or while
			// Ana.ates_kacismasi_b is set, speed becomes Ana.speedrun × 1.1.
			float hiz_x = hiz * 0.71f;
			if(mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b){
				hiz_x = Ana.speedrun * 1.1f;
			}
			var rota_x = transform.position + transform.TransformDirection(Vector3.forward * (hiz_x) * Time.deltaTime);
			transform.position = rota_x; break;
		case 1:
			var rota_y = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = rota_y; break;
		case 2: 
			break;
		}
		
	}

	/// <summary>
	/// Freezing turns off gravity, makes the collider a trigger and puts the Rigidbody to sleep;
	/// DonCoz undoes the first two.
	/// </summary>
	void Don(){
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	void DonCoz(){
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	void Anim(){
		if(mode == 0){ //Heltik
			// A dead bird within 0.3 of Ana.TerHLimitsiz plays groundedDeath, otherwise
			// inAirDeathGoToFall.
			if(transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f){
				if(!GetComponent<Animation>().IsPlaying(an3)){
					GetComponent<Animation>().CrossFade(an3,0.05f);
				}
			}else{
				if(!GetComponent<Animation>().IsPlaying(an0)){
					GetComponent<Animation>().CrossFade(an0,0.05f);
				}
			}
		}else if(transform.rotation.eulerAngles.x > 1 && !rot_sureci_b && mode_yilana !=1 && mode_yilana !=2){
			GetComponent<Animation>()[an2].speed = hiz * 0.2f;
			if(!GetComponent<Animation>().IsPlaying(an2)){
				GetComponent<Animation>().CrossFade(an2,0.05f);
			}
		}else{ if(mode_yilana == 1 || mode_yilana ==2 || Ana.ates_kacismasi_b){
				GetComponent<Animation>()[an1].speed = hiz * 0.5f;
			}else{
				GetComponent<Animation>()[an1].speed = hiz * 0.2f;
			}
			if(!GetComponent<Animation>().IsPlaying(an1)){
				GetComponent<Animation>().CrossFade(an1,0);}
		}

	}
	void Au(){
		if(mode == 0){
			if(as_1.isPlaying)as_1.Stop(); if(as_2.isPlaying)as_2.Stop();
			return;
		}
		// Every 2.5–3.6 s one of the two sources starts; both run at full Ana.set_sound when close
		// or while Ana.ates_kacismasi_b is set, otherwise at 30%.
		c_au += Time.deltaTime;
		if(c_au > t_au){
			if(mode_yilana == 1 || mode_yilana ==2 || Ana.ates_kacismasi_b){ as_1.volume = Ana.set_sound; as_2.volume = Ana.set_sound;
			}else{ as_1.volume = Ana.set_sound * 0.3f; as_2.volume = Ana.set_sound * 0.3f;}
			c_au = 0; t_au = Random.Range(2.5f, 3.6f);
			if(Ana.Sans(0.5f)){ if(!as_1.isPlaying)as_1.Play();
			}else{ if(!as_2.isPlaying)as_2.Play(); }
		}
	}
	/// <summary>
	/// Padding with "12345" lets short names still give a fifth character and a four-character
	/// prefix; "kaya" gives a = '1' and takes the carpzip branch, while "kaya4" sets carpma.
	/// </summary>
	void OnCollisionEnter(Collision co){	if(co.collider.name[0]=='T') return;
        string s = co.collider.name+"12345"; char a = s[4];
        s = s.Substring(0, 4);
        if(s == "kaya"){
			if(a=='3' || a=='4' || a=='5'){ carpma = true;}
			else{ carpzip = true; yavaslatma_b = true; }
		}else if(s == "agac"){ carpma = true;
		}else if(s == "odun" || s == "muce" || s == "mant" ){
			if(Ana.Sans(0.6f)){ carpzip = true; yavaslatma_b = true;
			}else{ carpma = true; }
		}
		if(carpma){ yavaslatma_b = true;}
    }
	void OnTriggerEnter(Collider co){
        // Checks the first five characters of the collider's string form plus padding; a match on
        // a live bird sets mode 0, which starts the death timeline in LateUpdate.
        string s = co + "12345";
        s = s.Substring(0, 5);
		if(s == "czehi" && mode != 0){ mode = 0;
			Ana.PuanAddZehir(100);
			Ana.gorev_c++;
			if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
		}
	}
	/// <summary>
	/// Stops LateUpdate through expimp and moves the bird far above the scene with its collider and
	/// physics off.
	/// </summary>
	void Exp(){ expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0,1234567,0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
	}
	void Imp(uint renk_zorluk){
		// renk_zorluk packs two indexes: 2005 gives ren = 2 and zor = 5.
		uint ren = renk_zorluk /1000;
		uint zor = renk_zorluk % 1000;
		
		if(Ana.levs[ren].avlar[zor].renk == 2 || Ana.levs[ren].avlar[zor].renk == 3){
			beyaz_b = true;
		}else{ beyaz_b = false; }
		rende.material.mainTexture = tx[Ana.levs[ren].avlar[zor].renk];
		rende.enabled = true;
		cldr.enabled = true;
		cldr.isTrigger = false; gameObject.GetComponent<Rigidbody>().useGravity = true;
		expimp = true;
		denizde = false;
		carpma = false;
		don_b = false;
		//--------YaBam Formu
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		float f; //Hften YL
		//--
		float man_h = Ana.man_zorluk + 0.5f; //0.5-1.5
		f = Ana.levs[ren].avlar[zor].hiz_p * man_h;
		if(f > 1) f = 1; //hData hizlari
		// Higher f means shorter speed intervals: f = 0.5 gives hiz_min_t = 1.5 and hiz_max_t = 6.
		hiz_min_t = 0.5f + 2f*(1-f);
		hiz_max_t = hiz_min_t*4;
		hiz_t = 1;
		
		f = Ana.levs[ren].avlar[zor].hiz_v * man_h; //hData hizlari
		if(f > 1) f = 1;
		// f = 1 gives hiz_min = 1.3 × Ana.speedrun and hiz_max = 1.95 × Ana.speedrun.
		hiz_min = (0.6f+0.7f*f) * Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz  = Ana.speedrun;
		//--
		f = Ana.levs[ren].avlar[zor].rot_p * man_h;//Hften YL
		if(f > 1) f = 1; //Hften YL
		// f = 0 gives turn intervals of 0.6–1.8 s; f = 1 gives 0.1–0.3 s.
		rot_min_t = 0.1f + 0.5f*(1-f);
		rot_max_t = rot_min_t*3;
		rot_t = 1;
		f = Ana.levs[ren].avlar[zor].rot_t * man_h;//Hften YL
		if(f > 1) f = 1; //Hften YL
		roty_sertlik = 0.1f + 1.9f*(1-f); roty_sertlik *= 0.1f; //0.1-2.0 rot_daha sert AF devam ededr
		f = Ana.levs[ren].avlar[zor].rot_y * man_h;//Hften YL, Yenzorogeniklik
		if(f > 1) f = 1; //Hften YL
		// Yaw width grows with f: f = 0.5 gives 13.5–54 degrees.
		roty_genis_min = 5 + 17*(f); roty_genis_max = roty_genis_min*4;
		
		f = Ana.levs[ren].avlar[zor].rot_o ;
		// rot_o is used without man_h or a clamp; rot_o = 0.5 gives rot_denge_o = 0.5.
		rot_denge_o = 0.1f + 0.8f*(1-f);
		f = Ana.levs[ren].avlar[zor].ekA*man_h;//Geniklik xekseninde
		if(f > 1) f = 1; //Hften YL
		// Pitch width: f = 1 gives 8–32 degrees.
		rot_genis_min =1 + 7*f;
		rot_genis_max = rot_genis_min*4;
		f = Ana.levs[ren].avlar[zor].ekB*man_h;//Geniklik xekseninde
		if(f > 1) f = 1; //Hften YL
		zor_x = f;
		//--
		if(alev_ps.isPlaying)alev_ps.Stop();
		if(patla_ps.isPlaying)patla_ps.Stop();
	}
}
