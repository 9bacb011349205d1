/*
 * Steers an animated underwater object below Ana.su_y that roams and bites toward Ana.yilannokta.
 * LateUpdate runs a fixed chain each frame: attack decision, heading goal (RotKontrol), heading
 * step (Rot), roll (RotSelf), speed re-pick, movement mode (MovCtrl), move (Mov), animation, then
 * clamping (Duzelt). RotKontrol and RotSerbest post goals through the RotEmirVer methods into
 * rot_nihai_x/y and rot_hedef_t, and Rot plays each goal out over several frames. The bk timer
 * stops new goals from being posted until bk_t elapses. Collisions feed in through carpma, and Imp
 * resets the tuning from Ana.speedrun.
 */
using UnityEngine;

public class shark2_sc : MonoBehaviour {

	private const float LIM_SU = 9f; 
	private const float LIM_SU_RED	= 6; 
	private const float LIM_KARADAN	= 3; 
	/// <summary>
	/// Outside this ±300 square MovCtrl pulls the object back toward the origin. Outside the inner
	/// ±250 square RotSerbest re-picks a heading every 0.5 s.
	/// </summary>
	private const float XZ_MIN2 = -300; 
	private const float XZ_MAX2 = 300; 
	private const float XZ_MIN = -250;
	private const float XZ_MAX = 250;
	/// <summary>
	/// Has three uses: rigidbody mass, the minimum point distance for aiming in RotKontrol, and a
	/// speed factor in Mov case 1.
	/// </summary>
	private const float LIM_DIP = 0.1f;
	
	
	/// <summary>
	/// rot_emir_b marks a posted goal that Rot has not started yet. rot_sureci_b stays true while
	/// Rot is stepping a goal.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	
	private float x_max;
	private float x_min;
	private float y_max;
	private float y_min ;
	private float z_max;
	private float z_min;
	
	/// <summary>
	/// Total pitch and yaw change in degrees for the current goal, spread over rot_hedef_t seconds.
	/// rot_top_x/y add up what has been applied so far.
	/// </summary>
	private float rot_nihai_x;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dx;
	private float rot_dy;
	private float rot_top_x;
	private float rot_top_y;
	
	private int mov_mode;
	/// <summary>
	/// Forward speed in units per second, used by Mov and by the swim animation speed. hiz_c/hiz_t
	/// time its random re-pick.
	/// </summary>
	public float hiz;
	public float hiz_c;
	public float hiz_t;
	public float hiz_min;
	public float hiz_max;
	public float hiz_min_t;
	public float hiz_max_t;
	public float hiz_sinirli;
	private float rot_t;
	private float rot_c;
	private float rot_min_t; 
	private float rot_max_t;
	private float rot_denge_o;

	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;
	private float rot_genis_min;
	private float rot_genis_max;
	private Renderer rende;
	
	public bool expimp;
	/// <summary>
	/// While bk is set, RotKontrol only advances bk_c until it passes bk_t, so a posted turn gets
	/// time to play out.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	private Vector3 pos;
	private bool don_b;
	
	int mode;
	bool carpma;
	float c_don;
	
	bool yavaslatma_b;
	float yavaslatma_c;
	
	float rotself_c;
	float rotself_t;
	float rotself_z;
	float rotself_dz;
	
	public float rot_hiz;
	public float animmovehiz;
	
	public int mod; 
	public int rot_cy;
	
	public float c;
	public float rot_i;
	public float rot_iy;

	public bool rot_yon;

	Quaternion q;

	float t_x;
	float t_y;
	float t_z;

	float c_x;
	float c_y;
	float c_z;

	float ax;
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

	bool carptidon_b;

	bool saldiri_b;

	float saldiri_c;
	float saldiri_t;
	
	Quaternion saldir_q;
	
	bool yilankonum_b;
	
	void Start () {
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = LIM_DIP;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;
		// Imp writes to cldr, so it has to run after the collider lookup above.
		Imp(0);
	}
	
	
	void LateUpdate () {	

		if (!Ana.game_b) return;

		if(!expimp){
			return;
		}

		// A frozen object only thaws once its renderer reports it visible.
		if(don_b){
			if(rende.isVisible){
				DonCoz();
			}
		}else{
			
			// The freeze timer counts only while Ana.aaaaBas is more than 0.2 above Ana.su_y and
			// this object is off-screen. c_don is not reset otherwise, so separate off-screen
			// spells add up.
			if(Ana.aaaaBas.transform.position.y > Ana.su_y+0.2f && !rende.isVisible){
				
				c_don += Time.deltaTime;
				if(c_don > Ana.donma_t){
					c_don = 0;
					Don();
					return;
				}
			}
			
			pos = transform.position;
			
			YilanKonumu();
			
			float saldiri_mesafesi	 = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
			
			// When YilanKonumu flags Ana.aaaa as far out, attack is forced at speed 40. An
			// off-screen object more than 30 away is also placed 40 ahead of Ana.aaaa and 1 below
			// Ana.su_y. The timed speed re-pick below can still overwrite this 40.
			if ( !yilankonum_b){
				SaldiriBelirle();
			}else{
				saldiri_b = true;
				hiz = 40;
				if(   !rende.isVisible && saldiri_mesafesi > 30){
					Vector3 vvccc = (Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.forward * 40) );
	
					transform.position = new Vector3(vvccc.x, Ana.su_y-1,vvccc.z)	;
				}

			}

			// This runs after the branch above, so a close, visible attack slows to 5 even when
			// speed 40 was just forced.
			if(saldiri_b && rende.isVisible && saldiri_mesafesi<5){
				hiz=5;
			}
			
			RotKontrol();
			Rot();
			RotSelf();
			
			// hiz_t starts at 0, so the first frame re-draws both speed and interval straight
			// away.
			hiz_c += Time.deltaTime;
			if(hiz_c>hiz_t){
				hiz_c = 0;
				hiz_t = Random.Range( hiz_min_t, hiz_max_t );
				hiz = Random.Range( hiz_min, hiz_max );
			}
			
			MovCtrl();
			Mov();
			
			Anim();

			// Runs last so its clamps apply after this frame's rotation and movement.
			Duzelt();
		}
	}
	

	private void YilanKonumu(){
		float xx = Ana.aaaa.transform.position.x;
		float zz = Ana.aaaa.transform.position.z;
		
		
		// Either coordinate alone is enough: (170, 0) sets the flag, (150, 150) does not.
		if(Mathf.Abs(xx)>160 || Mathf.Abs(zz)>160){
			yilankonum_b = true;
		}else{
			yilankonum_b = false;
		}
	}
		
	private void Duzelt(){
		// This band (2.5 to 0.11 below Ana.su_y) differs from the 3 to 0.2 band in RotKontrol.
		// Going above it resets to y_max-0.25, slightly under the limit.
		y_min = Ana.su_y -2.5f;
		y_max = Ana.su_y -0.11f;

		if(transform.position.y < y_min){
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
		}else if(transform.position.y > y_max){
			transform.position = new Vector3(transform.position.x, y_max-0.25f , transform.position.z);
		}
		// The roll angle, as returned by Ana.Aci180, is kept within ±35 degrees. RotSelf targets
		// stay inside that.
		if(Ana.Aci180(transform.rotation.eulerAngles.z)>35){
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
		}else if(Ana.Aci180(transform.rotation.eulerAngles.z)<-35){
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);
		}

		// Velocities are zeroed every frame so physics never carries the object. All motion comes
		// from the transform writes.
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
	}
	
	private void RotKontrol(){
		if(bk){
			bk_c += Time.deltaTime;
			if(bk_c>bk_t){
				bk_c = 0;
				bk = false;
			}
		}else{
			// Ground height at this x,z above Ana.su_y-7 is handled like a collision.
			float yy = Ana.TerHLimitsiz(transform.position.x, transform.position.z );
			if(yy>Ana.su_y-7){
				carpma = true;
			}

			if(carpma){
				carpma = false;
				
				float ebb;
				float ff;
				// Integer Random.Range has an exclusive max, so pitch goes to -10..9 and yaw turns
				// by 120..239 degrees within 0.4 s. The turn then keeps a 0.5 s lock.
				ff = Random.Range(-10,10);
				ebb = Random.Range(120,240);
				RotEmirVerEulerSag(ff, ebb, 0.4f);
				bk = true;
				bk_c = 0;
				bk_t = 0.5f;

			}else if(saldiri_b){
				// Aims along the line from Ana.sharknokta to Ana.yilannokta. A turn is posted only
				// when the two points are more than LIM_DIP apart.
				Vector3 hedef = Ana.yilannokta.transform.position - Ana.sharknokta.transform.position;
				saldir_q = Quaternion.LookRotation(hedef);
				
				if(Vector3.Distance(Ana.yilannokta.transform.position, Ana.sharknokta.transform.position) > LIM_DIP){
					RotEmirVerQuad(saldir_q, 0.3f);
					bk = true;
					bk_c = 0;
					bk_t = 0.35f;
				}
				
				y_min = Ana.su_y -3f;
				y_max = Ana.su_y -0.2f;
				if(transform.position.y < y_min){
					transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
				}else if(transform.position.y > y_max){
					transform.position = new Vector3(transform.position.x, y_max-0.25f, transform.position.z);
				}
			}else{
				// Free roaming. Leaving the depth band posts a pitch back into it and snaps the
				// position inside. Below the band the pitch is negative, which tilts the nose up
				// in Unity.
				y_min = Ana.su_y -3f;
				y_max = Ana.su_y -0.2f;
				
				float xx;
				if(transform.position.y < y_min){
					xx = Random.Range(-rot_genis_max, -rot_genis_min);
					RotEmirVerEuler(xx, transform.rotation.eulerAngles.y, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.5f;
					transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
				}else if(transform.position.y > y_max){
					xx = Random.Range(rot_genis_min, rot_genis_max);
					RotEmirVerEuler(xx, transform.rotation.eulerAngles.y, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.5f;
					transform.position = new Vector3(transform.position.x, y_max-0.15f, transform.position.z);
				}else{
					RotSerbest();
				}
			}
		}
	}

	
	//---------------------- SERBEST ----
	
	private void RotSerbest(){
		// Outside ±250, rot_t is forced to 0.5 on every frame, so while out there a new heading
		// comes at most every 0.5 s.
		rot_c += Time.deltaTime;

		if(this.pos.x<XZ_MIN || this.pos.z<XZ_MIN || this.pos.x>XZ_MAX || this.pos.z > XZ_MAX){
			rot_t = 0.5f;
		}
		
		if(rot_c>rot_t){
			rot_c = 0;
			rot_t = Random.Range( rot_min_t, rot_max_t);
			
			float xx, yy;
			
			//ff ne kadar büyük olursa iniş çıkışlarda o kadar temkinli gidiyor.

			float ff = roty_sertlik * 10;

			// roty_genis bounds the relative yaw turn passed as y (5..20 degrees). rot_genis
			// bounds the absolute pitch passed as x (1..5). Both get random signs, and each turn
			// takes roty_sertlik*10, about 3.33 s. A newer goal replaces a running one.
			float ss = Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o)){
				ss *= -1;
			}
			
			xx = ss;
			
			ss = Random.Range(rot_genis_min, rot_genis_max);
			if(Ana.Sans(0.5f)){
				ss *= -1;
			}
			
			yy = ss;
			
			
			RotEmirVerEulerSag(yy,xx, ff );
		}
	}
	
	
	// SAĞA SOLA YUKARI AŞAĞI
	private void RotEmirVerSagaSolaYukariAsagi( float x, float y, float t ){
		rot_sureci_b = false;
		rot_nihai_x = x;
		rot_nihai_y = y; 
		rot_hedef_t = t;
		rot_emir_b = true;
		
		rot_top_x = 0;
		rot_top_y = 0;
	}
	
	
	/// <summary>
	/// Stores the signed difference between q and the current pitch and yaw, wrapped by Ana.Aci180.
	/// Roll is ignored.
	/// </summary>
	private void RotEmirVerQuad( Quaternion q, float t ){
		rot_sureci_b = false;
		
		rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	
	/// <summary>
	/// Same as the quaternion form, but the target pitch and yaw are given as Euler angles.
	/// </summary>
	private void RotEmirVerEuler( float x, float y, float t ){
		rot_sureci_b = false;
		
		rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Pitch is an absolute target, but y is used as a relative yaw change: 180 turns half round
	/// whatever the current heading.
	/// </summary>
	private void RotEmirVerEulerSag( float x, float y, float t ){
		rot_sureci_b = false;
		
		rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
		
		
		rot_nihai_y = y;
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}

	
	/// <summary>
	/// Integer Random.Range gives intervals of 1..6 s and roll targets of 0..14 degrees. Rate and
	/// target are negated together when Ana.Sans(0.5f) is true. The step is per frame, not scaled
	/// by deltaTime.
	/// </summary>
	private void RotSelf(){
		
		
		rotself_c += Time.deltaTime;
		if(rotself_c>rotself_t){
			rotself_c = 0;
			rotself_t = Random.Range( 1,7); //interval
			rotself_dz = Random.Range( 0.05f, 0.75f); //speed
			rotself_z = Random.Range( 0, 15); // angle
			
			
			
			if(Ana.Sans(0.5f)){
				
				//kendi ekseninde dönmesi dağınık cc yöne
				rotself_dz *= -1;
				rotself_z *= -1;
			}
			
		}

		
		// Rolls only while short of the target and never steps back. At 20 degrees with a target
		// of 10 and a positive rate, nothing happens.
		if(rotself_dz<0){
			if(Ana.Aci180(transform.rotation.eulerAngles.z)>rotself_z)
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
		}else{
			
			if(Ana.Aci180(transform.rotation.eulerAngles.z)<rotself_z)
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
		}
		
	}
	
	
	/// <summary>
	/// Steps evenly at goal / rot_hedef_t degrees per second: 90 over 0.4 s is 225 deg/s, about
	/// 3.75 per frame at 60 fps. The last step is trimmed to the remainder, and that ends the run.
	/// </summary>
	private void Rot(){
		if((!rot_sureci_b) && rot_emir_b){
			rot_emir_b = false;
			
			rot_sureci_b = true;
			
			rot_top_x = 0;
			rot_top_y = 0;
		}
		
		if(rot_sureci_b){
			rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t ;
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t ;
			
			float f;
			f = Mathf.Abs(rot_nihai_x)-Mathf.Abs(rot_top_x);
			if(f < Mathf.Abs(rot_dx) ){
				rot_dx = Mathf.Sign(rot_dx) * f;
				rot_sureci_b = false;
			}
			f = Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			if(f < Mathf.Abs(rot_dy) ){
				rot_dy = Mathf.Sign(rot_dy) * f;
				rot_sureci_b = false;
			}
			
			
			float ax, ay;
			ax = transform.rotation.eulerAngles.x;
			ay = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(rot_dx+ax, rot_dy+ay, transform.rotation.eulerAngles.z);

			rot_top_x += rot_dx;
			rot_top_y += rot_dy;
			
		}
	}
	
	/// <summary>
	/// mov_mode 0 moves at hiz, 1 is the slow crawl for 0.5 s after carpma, and 2 holds still.
	/// Outside ±300, x and z shrink by 2% a frame toward the origin (310 becomes 303.8), depth goes
	/// to su_y-1, and the attack check is skipped.
	/// </summary>
	private void MovCtrl(){
		
		mov_mode = 0;
		
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2){
			carpma = true;
			mov_mode = 2;
			transform.position = new Vector3(transform.position.x*0.98f, Ana.su_y-1,transform.position.z*0.98f);
			return;
		}	
		
		if(yavaslatma_b){
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c>0.5f){
				yavaslatma_b = false;
			}
		}
		
		// While attacking, the object holds still when the points are under 0.1 apart, or when
		// stepping 0.01 forward from Ana.sharknokta would increase the distance, meaning the
		// target is behind.
		if(saldiri_b){
			float ccmmm = Vector3.Distance(Ana.yilannokta.transform.position, Ana.sharknokta.transform.position);
			
			if(ccmmm < 0.1f){
				mov_mode = 2;
			}else{
				Vector3 sharknokta2;
				float cm = 0;
				sharknokta2 = Ana.sharknokta.transform.position+Ana.sharknokta.transform.TransformDirection(Vector3.forward * 0.01f);
				cm = Vector3.Distance(Ana.yilannokta.transform.position, sharknokta2);
				
				if(ccmmm<cm){
					mov_mode = 2;
				}
			}
			
		}

	}
	
	
	private void Mov(){
		switch( mov_mode ){
			case 0:
				Vector3 v1 = ( transform.position+transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime) );
				transform.position = v1; 
				break;
			case 1:
				// With Imp's hiz_sinirli of 1, this crawls at 0.1 units per second.
				Vector3 v2 = ( transform.position+transform.TransformDirection(Vector3.forward * hiz_sinirli * LIM_DIP * Time.deltaTime) );
				transform.position = v2; 
				break;
			case 2:
				break;
		}
	}
	
	
	/// <summary>
	/// Freezing turns the collider into a trigger and sleeps the body. LateUpdate then only checks
	/// visibility until DonCoz runs. Gravity stays off either way.
	/// </summary>
	private void Don(){
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		
		GetComponent<Rigidbody>().Sleep();
		
		don_b = true;
	}
	
	private void DonCoz(){
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		don_b = false;
	}
	
	
	/// <summary>
	/// In range, attack toggles on and off. sss is an integer 5..19, attack lasts 60% of it and
	/// rest 40% (sss 10 gives 6 s and 4 s). saldiri_t starts at 0, so the first in-range frame
	/// switches attack on. Out of range, attack ends and the timer resets to 1 s.
	/// </summary>
	private void SaldiriBelirle(){
		if(SaldiriMesafeLim()){
			saldiri_c += Time.deltaTime;
			
			if(saldiri_c>saldiri_t){
				saldiri_c = 0;
				float sss = Random.Range(5,20);
				float lim  = 0.6f;
					
				saldiri_b = !saldiri_b;
				
				if(saldiri_b){
					saldiri_t = sss*lim;
				}else{
					saldiri_t = (1-lim)*sss;
				}
			}
		}else{
			saldiri_b = false;
			saldiri_c = 0;
			saldiri_t = 1;
		}
	}
	
	
	private bool SaldiriMesafeLim(){
		float ccc = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		
		float lim = 0.7f;
		// Range is 3 + 60*0.7 = 45 units from Ana.aaaaBas.
		float f = 3f + 60* lim;
		if(ccc < f){
			return true;
		}
		return false;
	}
	
	
	private void Anim(){
		if(saldiri_b){
			if(!GetComponent<Animation>().IsPlaying("Bite")){    
				GetComponent<Animation>().CrossFade("Bite",0.25f);
			}
			return;
		}
		
		// Playback speed follows hiz: at hiz 10 the clip plays at double speed.
		GetComponent<Animation>()["Quick Swim"].speed = hiz / 5f;
		if(!GetComponent<Animation>().IsPlaying("Quick Swim")){    
			GetComponent<Animation>().CrossFade("Quick Swim",0.25f);
		}
	}
	
	private void OnCollisionEnter( Collision co ){
		// Appending five characters keeps xx[4] and Substring(0,4) in range for short names. Hits
		// on names starting with aaaaB or Caps are not counted. Any other hit sets carpma, which
		// makes RotKontrol turn away and MovCtrl crawl for 0.5 s.
		string xx = co.collider.name+"12345";

		char cc = xx[4];
		xx = xx.Substring(0,4);

		if((xx=="aaaa" && cc=='B') || xx=="Caps"  ){

		}else{
			carpma = true;
		}

		if(carpma){
			yavaslatma_b = true;
			yavaslatma_c = 0;
		}
	}
	
	private void OnTriggerEnter( Collider co ){
		string xx = co.name;
		// Only a trigger named exactly aaaaBas sends SharkYedi to Ana.aaaa.
		if(xx == "aaaaBas"){
			Ana.aaaa.SendMessage("SharkYedi");
		}
	}
	
	
		
	public void Imp(uint renk_zorluk){
		uint ch, zo;
		ch = renk_zorluk/1000;
		zo = renk_zorluk%1000;
		
		#region EXP
		
		// Clears the frozen and collision state and sets the roaming rotation ranges used by
		// RotSerbest.
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		
		expimp = true;
 
		carpma = false;
		
		don_b = false;
		
		mode = 2;
		
		hiz_sinirli = 1;
		
		mov_mode = 0;
		
		hiz = 4.3f;
		
		rot_min_t = 0.65f;
		rot_max_t = 3.5f;
		rot_denge_o = 0.50f;
		roty_sertlik = 0.333f;
		roty_genis_min = 5;
		roty_genis_max = 20;
		rot_genis_min = 1;
		rot_genis_max = 5;
		
		
		// Speed limits follow Ana.speedrun: a value of 5 gives a starting speed just over 5 and
		// random re-picks in 5.3..6.3.
		hiz_max = Ana.speedrun+1.3f;
		hiz_min = Ana.speedrun+0.3f;
		hiz = Ana.speedrun+0.001f;
		#endregion
	}
}
