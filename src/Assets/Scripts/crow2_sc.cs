/*
 * Drives one flying enemy each frame while the game is running. Update ranks it into the shared
 * Ana.rn radar list and classifies its distance to Ana.aaaaBas. While mode is 2, it picks turn
 * targets (RotKontrol, RotSerbest), eases toward them (Rot), rolls randomly (RotSelf), and moves
 * forward (MovCtrl then Mov). The RotEmirVer methods only store a target that Rot consumes on
 * later calls, so a turn ordered in RotKontrol starts stepping in the same frame's Rot. Collisions
 * set flags that later frames read and clear, and triggers set mode to 0, after which the body
 * falls and Exp removes it. Imp resets the state from the level table; Exp halts it until Imp runs
 * again.
 */
using UnityEngine;

public class crow2_sc : MonoBehaviour {

	//hiz
	public float hiz; public float hiz_c; public float hiz_t; public float hiz_min; public float hiz_max; public float hiz_min_t; public float hiz_max_t;
	/// <summary>
	/// Forward speed used while mov_mode is 1, right after a hit; Imp sets it to 1.
	/// </summary>
	public float hiz_sinirli;
	
	//rot
	public float rot_t; public float rot_c; public float rot_min_t; public float rot_max_t;

	//limg
	private const float LIM_SU = 9f; 
	private const float LIM_SU_RED = 6f;
	/// <summary>
	/// Distance from sonkara_pos beyond which RotSerbest, while over water, may steer back toward
	/// it.
	/// </summary>
	private const float LIM_KARADAN = 3f;

	//rotkontrol
	private bool rot_sureci_b;
	/// <summary>
	/// Set by the RotEmirVer methods to request a turn; Rot clears it and sets rot_sureci_b when it
	/// starts stepping.
	/// </summary>
	private bool rot_emir_b;
	private float x_max;
	private float x_min;
	private float y_max;
	private float y_min;
	private float z_max;
	private float z_min;
	/// <summary>
	/// Signed pitch change for the whole turn in degrees, a delta added on top of the current
	/// angle, not an absolute heading.
	/// </summary>
	private float rot_nihai_x;
	private float rot_nihai_y;
	/// <summary>
	/// Seconds the turn should take; Rot divides by it, so it must not be zero.
	/// </summary>
	private float rot_hedef_t;
	private float rot_dx;
	private float rot_dy;
	/// <summary>
	/// Pitch already applied in the running turn; Rot compares it against rot_nihai_x to finish
	/// exactly.
	/// </summary>
	private float rot_top_x;
	private float rot_top_y;

	//mov
	private int mov_mode; //0:normal hiza gore gidecek 1:sinirli hiz 2:dur
	
	//idle
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;
	
	//roty
	public float roty_sertlik;
	public float roty_genis_min;
	public float roty_genis_max;
	
	//rot
	public float rot_genis_min;
	public float rot_genis_max;
	public float rot_denge_o;

	private Renderer rende;
	/// <summary>
	/// False after Exp, which makes Update return at once until Imp sets it back to true.
	/// </summary>
	public bool expimp;
	
	//bk
	private float bk_c;
	private float bk_t;
	/// <summary>
	/// While true, RotKontrol only counts bk_c up to bk_t and orders nothing, so the turn it just
	/// ordered can play out.
	/// </summary>
	private bool bk;
	
	//comps
	public Rigidbody rb;
	/// <summary>
	/// Indexed by the level table's renk value in Imp.
	/// </summary>
	public Texture[] tx;
	private Collider cldr;
	private Collider ates_col;
	
	//var
	private int mode_yilana;
	/// <summary>
	/// Holds the position from the previous frame until Update refreshes it after the water check.
	/// </summary>
	private Vector3 pos;
	private bool don_b;
	/// <summary>
	/// 2 while flying and 0 once a trigger has killed it; Imp sets 2.
	/// </summary>
	private int mode;
	private bool carpma;
	private float c_don; //don kontrol
	
	//yavaslatr
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	//sonkara
	private Vector3 sonkara_pos;
	private bool denizde;
	
	//rot self
	private float rotself_c;
	private float rotself_t;
	private float rotself_z;
	private float rotself_dz;
	
	//mov
	public float rot_hiz;
	
	//anim speed
	public float animmovehiz;
	
	//mode carpti don
	public int mod;
	
	public int rot_cy;
	
	//c
	public float c; public float rot_i; public float rot_iy; 
	
	//rot yon
	public bool rot_yon;
	
	private Quaternion q;
	private float t_x; private float t_y; private float t_z;
	private float c_x; private float c_y; private float c_z;
	private float ax; private float ay; private float az;
	private float vv;
	private float px; private float py; private float pz;
	private float lx; private float ly; private float lz;
	private float cl_x; private float cl_y; private float cl_z;
	
	//carptidon
	private bool carptidon_b;
	
	private bool beyaz_b;
	
	//for_zor
	private float zor_x;
	
	//carpzip
	private bool carpzip;
	
	//audio
	private AudioSource as_1;
	private AudioSource as_2;
	private AudioSource as_3;
	private float c_au;
	private float t_au;
	
	//dead
	private float c_dead;
	
	//olu
	private float olu_c;
	
	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	
	private ParticleSystem alev_ps;
	private ParticleSystem patla_ps;

	// Use this for initialization
	void Start () {
		
		expimp=true;
		
		//comps
		rende=(Renderer)gameObject.GetComponentInChildren<Renderer>();
		rb=gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass=0.1f;
		cldr=(Collider)gameObject.GetComponentInChildren<Collider>();
		
		pos=transform.position;

		denizde=false;
		
		//anim
		an0="inAirDeathGoToFall";
		an1="fly";
		an2="glide";
		an3="groundedDeath";
		an4="glide";
		
		//parts
		ParticleSystem[] ps_=gameObject.GetComponentsInChildren<ParticleSystem>();
		// Needs at least two child particle systems, taken in GetComponentsInChildren order.
		alev_ps=ps_[0];
		patla_ps=ps_[1];
		
		//audio
		AudioSource[] as_p=gameObject.GetComponents<AudioSource>();
		// Needs two AudioSource components on this object; as_3 is not assigned here.
		as_1=as_p[0];
		as_2=as_p[1];
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Ana.game_b==false){
			return;
		}
		
		if(expimp==false){
			return;
		}
		
		Radar();
		
		//donu
		if(don_b){
			// A frozen object is released once it is on screen. While alive it still skips the
			// rest of this frame; once dead (mode 0) it is released and the frame goes on.
			if(rende.isVisible){
				DonCoz();
			}
			if(mode!=0){
				return;
			}
			DonCoz();
		}
		else if(mode!=0 && rende.isVisible==false){
			
			// While alive and off screen, c_don grows each frame. Past f_ (5 when mode_yilana is
			// 1, otherwise Ana.donma2_t), Don freezes the body.
			float f_=0;
			if(mode_yilana==0 || mode_yilana==3){
				f_=0;
			}
			if(mode_yilana==1){
				f_=5;
			}
			else{
				f_=Ana.donma2_t;
			}
			
			c_don+=Time.deltaTime;
			if(c_don>f_){
				c_don=0;
				Don();
				return;
			}
		}
		
		
		//son kara
		if(pos.x<-Ana.THLIM || pos.z<-Ana.THLIM || pos.x>Ana.THLIM || pos.z>Ana.THLIM){
			// Uses pos from the previous frame. Outside the THLIM square it counts as over water;
			// inside, sonkara_pos keeps the latest land position for RotSerbest.
			denizde=true;
		}
		else{
			//kara
			denizde=false;
			sonkara_pos=transform.position;
		}
		pos=transform.position;
		
		if(mode!=0){
			// Kept at 0 while alive, so Exp here fires only after mode has been 0 for more than 3
			// seconds.
			c_dead=0;
			Yilana();
			if(mode==2){
				// Order matters: RotKontrol may order a turn, Rot applies this frame's step of it,
				// and RotSelf adds roll before speed and movement.
				RotKontrol();
				Rot();
				RotSelf();
				// Every hiz_t seconds, a new speed is drawn from [hiz_min, hiz_max] and a new
				// interval from [hiz_min_t, hiz_max_t].
				hiz_c+=Time.deltaTime;
				if(hiz_c>hiz_t){
					hiz_c=0;
					hiz_t=Random.Range(hiz_min_t,hiz_max_t);
					hiz=Random.Range(hiz_min,hiz_max);
				}
				MovCtrl();
				Mov();
				
				//carpzip
				if(carpzip==true){
					// A bounce hit pushes the body up and back once and shifts it 0.5 back and 0.5
					// up in local space. rot_t is set 0.3 past rot_c, so RotSerbest's next free
					// turn comes 0.3 of its own timer later.
					GetComponent<Rigidbody>().AddForce(new Vector3(0f,5f,0f)*16+transform.TransformDirection(new Vector3(0f,0f,-1f)*10));
					transform.position+=transform.TransformDirection(new Vector3(0f,0f,-1f)*0.5f);
					transform.position+=transform.TransformDirection(new Vector3(0f,1f,0f)*0.5f);
					carpzip=false;
					rot_t=rot_c+0.3f;
				}

			}
		}
		else{
			c_dead+=Time.deltaTime;
			if(c_dead>3){
				Exp();
			}
		}
		
		Anim();
		
		// Roll is clamped to between -35 and 35 by comparing Ana.Aci180 of the Euler z against
		// those bounds.
		if(Ana.Aci180( transform.rotation.eulerAngles.z)>35){
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,35);
		}
		else if(Ana.Aci180(transform.rotation.eulerAngles.z)<-35){
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,-35);
		}
		// While alive, motion comes only from transform changes, so physics velocity is zeroed
		// every frame. Once dead, horizontal velocity is dropped and vertical velocity loses 1%
		// per frame.
		if(mode!=0){
			GetComponent<Rigidbody>().velocity=Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
		}
		else{
			GetComponent<Rigidbody>().velocity=new Vector3(0,GetComponent<Rigidbody>().velocity.y*0.99f,0);
		}
		
		if(mode==0){
			
			// A dead body below Ana.su_y+0.2 is lifted to su_y+0.1 and given a fixed sideways
			// drift and spin.
			if(transform.position.y<Ana.su_y+0.2f){
				transform.position=new Vector3(transform.position.x,Ana.su_y+0.1f,transform.position.z);
				GetComponent<Rigidbody>().velocity=new Vector3(2.3f,0,2.3f);
				GetComponent<Rigidbody>().angularVelocity=new Vector3(0,3,0);
			}
		}
		
		Au();
	}
	
	/// <summary>
	/// Ana.rn acts as a 10-entry list sorted by mes, ascending. This object is inserted before the
	/// first entry farther than its distance to Ana.aaaa, and RemoveAt(10) keeps the count at 10.
	/// With mes 1, 4, 9… and a distance of 5, it goes in at index 2; if all entries are closer,
	/// nothing changes.
	/// </summary>
	void Radar(){
		
		float f_0=Vector3.Distance(transform.position,Ana.aaaa.transform.position);
		radarnesne rn_;
		
		for(int i=0;i<10;i++){
			if(Ana.rn[i].mes>f_0){
				
				//radarnesne.cs
				rn_=new radarnesne();
				rn_.tur=1;
				rn_.mes=f_0;
				rn_.pos=transform.position;
				Ana.rn.Insert(i,rn_);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	
	/// <summary>
	/// Distance checks run in order: below yakin_mesa gives 1, below kova_mesa gives 2, beyond
	/// uzak_mesa gives 3, anything else 0.
	/// </summary>
	void Yilana(){
		float f_=Vector3.Distance(pos,Ana.aaaaBas.transform.position);
		if(f_<Ana.yakin_mesa){
			mode_yilana=1;
		}
		else if(f_<Ana.kova_mesa){
			mode_yilana=2;
		}
		else if(f_>Ana.uzak_mesa){
			mode_yilana=3;
		}
		else{
			mode_yilana=0;
		}
	}
	
	//ROT_KONTROL
	void RotKontrol(){
		
		//bekleme
		if(bk){
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t){
				bk_c=0;
				bk=false;
			}
			return;
		}
		
		// The allowed altitude band runs from terrain height plus Ana.kus_min_y to terrain height
		// plus Ana.kus_max_y. The floor is raised to at least one unit above Ana.su_y.
		y_min=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_min_y;
		y_max=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_max_y;
		if(y_min<Ana.su_y+1){
			y_min=Ana.su_y+1;
		}
		if(transform.position.y<y_min){
			
			// Below the floor, a negative Euler x is targeted, which in Unity tilts the nose up.
			// The object is snapped to the floor and waits 0.5 s.
			float f_3f_=Random.Range(-rot_genis_max,-rot_genis_min);
			RotEmirVerEuler(f_3f_,transform.rotation.eulerAngles.y,0.4f);
			
			bk=true;
			bk_c=0;
			bk_t=0.5f;
			
			transform.position=new Vector3(transform.position.x,y_min,transform.position.z);
			return;
		}
		else if(transform.position.y>y_max){
			
			// Above the ceiling, a positive Euler x tilts the nose down.
			float f_3f_=Random.Range(rot_genis_min,rot_genis_max);
			RotEmirVerEuler(f_3f_,transform.rotation.eulerAngles.y,0.4f);
			
			bk=true;
			bk_c=0;
			bk_t=0.5f;
			return;
		}
		
		if(carpma==true){
			carpma=false;
			// The integer Random.Range excludes its max, so the pitch delta is -30 to 29 and the
			// yaw delta 120 to 239 degrees: a turn-around over 0.2 s, then a 0.3 s wait.
			float f_3f_=Random.Range(-30,30);
			float f_4f_=Random.Range(120,240);
			
			RotEmirVerSagaSolaYukariAsagi(f_3f_,f_4f_,0.2f);
			
			bk=true;
			bk_c=0;
			bk_t=0.3f;
			return;
		}
		
		// Beyond the TH square, the same turn-around is ordered, but only after the altitude and
		// collision cases.
		if(pos.x<-Ana.TH || pos.z<-Ana.TH || pos.x>Ana.TH || pos.z>Ana.TH){
			
			float f_3f_=Random.Range(-30,30);
			float f_4f_=Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(f_3f_,f_4f_,0.2f);
			
			bk=true;
			bk_c=0;
			bk_t=0.3f;
			return;
		}
		
		if(mode_yilana==1){
			
			// When near aaaaBas and a 0.1 step forward would bring it closer, it turns over 0.1 s
			// to aaaaBas's yaw plus -75 to 74 degrees, keeping its pitch.
			Vector3 v_=pos+transform.TransformDirection(Vector3.forward*0.1f);
			if(Vector3.Distance(v_,Ana.aaaaBas.transform.position)<Vector3.Distance(pos,Ana.aaaaBas.transform.position)){
				
				float f_=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float f_3f_=Random.Range(-75,75);
				f_+=f_3f_;
				
				RotEmirVerEuler(transform.rotation.eulerAngles.x,f_,0.1f);
				
				bk=true;
				bk_c=0;
				bk_t=0.2f;
				return;
			}
			else{
				
				RotSerbest();
			}
		}
		else{
			RotSerbest();
		}
	}
	
	void RotSerbest(){
		
		bool b_=false;
		rot_c+=Time.deltaTime;
		// Beyond THLIM, rot_t is forced to 0.5, so free turns come at least every half second of
		// rot_c.
		if(pos.x<-Ana.THLIM || pos.z<-Ana.THLIM || pos.x>Ana.THLIM || pos.z>Ana.THLIM){
			rot_t=0.5f;
			b_=true;
		}
		if(rot_c>rot_t){
			rot_c=0;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			
			float f_=0;
			float f_6f_0f_;
			float f_2f_=0;
			float f_3f_=0;
			float f_4f_=0;
			
			// Over water, when Ana.Sans(0.99f) holds and it is more than LIM_KARADAN from
			// sonkara_pos, it heads there with a yaw spread of -60 to 59 over 0.2 s.
			if(denizde==true && Ana.Sans(0.99f)){
				
				//sonkara_pos
				f_6f_0f_=Vector3.Distance(pos,sonkara_pos);
				if(f_6f_0f_>LIM_KARADAN){
					
						Quaternion q_=Quaternion.LookRotation(sonkara_pos-pos);
						f_=q_.eulerAngles.y+Random.Range(-60,60);
						q_=Quaternion.Euler(q_.eulerAngles.x,f_,q_.eulerAngles.z);
						RotEmirVerQuad(q_,0.2f);
					
					return;
				}
			}
			
			// The turn lasts roty_sertlik*10 seconds, so 0.01 to 0.2 from Imp gives 0.1 to 2 s.
			// Yaw is negated when Ana.Sans(rot_denge_o) holds, and pitch when Ana.Sans(0.5f)
			// holds.
			f_=roty_sertlik*10f;
			f_2f_=Random.Range(roty_genis_min,roty_genis_max);
			if(Ana.Sans(rot_denge_o)){
				f_2f_*=-1;
			}
			f_3f_=f_2f_;
			f_2f_=Random.Range(rot_genis_min,rot_genis_max);
			if(Ana.Sans(0.5f)==true){
				f_2f_*=-1;
			}
			f_4f_=f_2f_;
			
			RotEmirVerSagaSolaYukariAsagi(f_4f_,f_3f_,f_);
		}
	}
	
	
	/// <summary>
	/// Takes relative deltas directly. Clearing rot_sureci_b cancels any running turn, so the new
	/// one starts at the next Rot call.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x,float y,float t){
		rot_sureci_b=false;
		rot_nihai_x=x;
		rot_nihai_y=y;
		rot_hedef_t=t;
		rot_emir_b=true;
		rot_top_x=0;
		rot_top_y=0;
	}
	
	/// <summary>
	/// Turns an absolute target into deltas from the current Euler angles through Ana.Aci180; Rot
	/// resets rot_top when it starts.
	/// </summary>
	void RotEmirVerQuad(Quaternion q,float t){
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(q.eulerAngles.x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void RotEmirVerEuler(float x,float y,float t){
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void RotSelf(){
		
		rotself_c+=Time.deltaTime;
		if(rotself_c>rotself_t){
			
			rotself_c=0;
			// Integer ranges: the next change comes after 1 to 6 s, the roll target is 0 to 14
			// degrees, and the per-frame step is 0.05 to 0.75. Target and step are negated
			// together half the time.
			rotself_t=Random.Range(1,7);
			rotself_dz=Random.Range(0.05f,0.75f);
			rotself_z=Random.Range(0,15);
			
			if(Ana.Sans(0.5f)==true){
				rotself_dz*=-1;
				rotself_z*=-1;
			}
		}
		
		// Steps roll toward rotself_z each frame until it passes it; the step is not scaled by
		// Time.deltaTime.
		if(rotself_dz<0){
			if(Ana.Aci180(transform.rotation.eulerAngles.z)>rotself_z){
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
		else{
			if(Ana.Aci180(transform.rotation.eulerAngles.z)<rotself_z){
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
	}
	
	void Rot(){
		
		// A pending order starts only when no turn is running, resetting the accumulated pitch and
		// yaw.
		if(rot_sureci_b==false && rot_emir_b==true){
			rot_emir_b=false;
			rot_sureci_b=true;
			rot_top_x=0;
			rot_top_y=0;
		}
		
		if(rot_sureci_b==true){
			
			// Example: rot_nihai_y 90, rot_hedef_t 0.5 and deltaTime 0.02 give 3.6 degrees a
			// frame, so the turn takes 25 frames.
			rot_dx=Time.deltaTime*rot_nihai_x/rot_hedef_t;
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			// The remaining angle is |rot_nihai| minus |rot_top|. When the step would overshoot,
			// it is clipped to the remainder, and clearing rot_sureci_b ends the turn for both
			// axes.
			float f_=Mathf.Abs(rot_nihai_x)-Mathf.Abs(rot_top_x);
			if(f_<Mathf.Abs(rot_dx)){
				rot_dx=Mathf.Sign(rot_dx)*f_;
				rot_sureci_b=false;
			}
			f_=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			if(f_<Mathf.Abs(rot_dy)){
				rot_dy=Mathf.Sign(rot_dy)*f_;
				rot_sureci_b=false;
			}

			float f_sablon_x=transform.rotation.eulerAngles.x;
			float f_sablon_y=transform.rotation.eulerAngles.y;
			transform.rotation=Quaternion.Euler(f_sablon_x+rot_dx,f_sablon_y+rot_dy,transform.rotation.eulerAngles.z);
			
			rot_top_x+=rot_dx;
			rot_top_y+=rot_dy;
		}
	}
	
	void MovCtrl(){
		
		// Recomputed every frame. Outside THLIMB, mode 2 stops forward motion and pulls x and z 1%
		// toward the origin each frame. For 0.5 s after a hit flag, mode is 1.
		mov_mode=0;
		
		if(pos.x<-Ana.THLIMB || pos.z<-Ana.THLIMB || pos.x>Ana.THLIMB || pos.z>Ana.THLIMB){
			
			mov_mode=2; //don
			
			transform.position=new Vector3(transform.position.x*0.99f,transform.position.y,transform.position.z*0.99f);
			
		}
		else if(yavaslatma_b==true){
			
			mov_mode=1;
			
			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>0.5f){
				
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
	}
	
	void Mov(){
		
		Vector3 v_;
		
		switch(mov_mode){
			case 0:
				
				// Near aaaaBas (mode_yilana 1 or 2) or while Ana.ates_kacismasi_b is set, speed is
				// Ana.speedrun*1.1 instead of hiz*0.71.
				float f_=hiz*0.71f;
				if(mode_yilana==1 || mode_yilana==2 || Ana.ates_kacismasi_b==true){
					f_=Ana.speedrun*1.1f;
				}
			
				v_=transform.position+transform.TransformDirection(Vector3.forward*f_*Time.deltaTime);
				transform.position=v_;
				break;
			
			case 1:
				
				v_=transform.position+transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
				transform.position=v_;
				break;
			
			case 2:
				
				//null
				break;
		}
	}
	
	void Don(){

		// Freezes the body with no gravity, a trigger collider and a sleeping rigidbody; don_b
		// makes Update call DonCoz later.
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();

		don_b=true;
	}
	
	void DonCoz(){
		
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;

		don_b=false;

	}
	
	void Anim(){
		
		//anim if
		if(mode==0){
			// Dead: the an3 clip plays within 0.3 of terrain height, the an0 clip otherwise.
			if(transform.position.y-Ana.TerHLimitsiz(transform.position.x,transform.position.z)<0.3f){
				if(GetComponent<Animation>().IsPlaying(an3)==false){GetComponent<Animation>().CrossFade(an3,0.05f);}
			}
			else{
				if(GetComponent<Animation>().IsPlaying(an0)==false){GetComponent<Animation>().CrossFade(an0,0.05f);}
			}
			
			olu_c+=Time.deltaTime;
			// After 3 s it awards 200 points and 5 gold, counts a gorev, and calls LevelOk once
			// gorev_c reaches gorev_h. The czehi trigger sets olu_c to float.MinValue, so that
			// death never passes 3 here and is scored in OnTriggerEnter instead.
			if(olu_c>3){
				Ana.PuanAdd(200);
				Ana.select_gold+=5;
				Ana.gorev_c++;
				if(Ana.gorev_c>=Ana.gorev_h){
					Ana.LevelOk();
				}
				Exp();
			}
		}
		
		else if(transform.rotation.eulerAngles.x>1 && rot_sureci_b==false && (mode_yilana!=1  && mode_yilana!=2)){
			
			// The glide clip plays when Euler x is above 1, no turn is running and it is not near
			// aaaaBas; its speed follows hiz.
			GetComponent<Animation>()[an2].speed=hiz*0.2f;
			if(GetComponent<Animation>().IsPlaying(an2)==false){GetComponent<Animation>().CrossFade(an2,0.05f);}
		}
		
		else{
			
			if(mode_yilana==1 || mode_yilana==2 || Ana.ates_kacismasi_b==true){
				GetComponent<Animation>()[an1].speed=hiz*0.5f;
			}
			else{
				GetComponent<Animation>()[an1].speed=hiz*0.2f;
			}
			if(GetComponent<Animation>().IsPlaying(an1)==false){GetComponent<Animation>().CrossFade(an1,0);}
		}
	}

	void Au(){
		
		// Dead: both sources stop. Alive: every 2.1 to 5.6 s, it sets volume (full, or 30% when
		// calm) and starts one source at random if it is idle.
		if(mode==0){
			if(as_1.isPlaying==true){as_1.Stop();}
			if(as_2.isPlaying==true){as_2.Stop();}
		}
		else{
			c_au+=Time.deltaTime;
			if(c_au>t_au){
				
				//vol
				if(mode_yilana==1 || mode_yilana==2 || Ana.ates_kacismasi_b==true){
					as_1.volume=Ana.set_sound;
					as_2.volume=Ana.set_sound;
				}
				else{
					as_1.volume=Ana.set_sound*0.3f;
					as_2.volume=Ana.set_sound*0.3f;
				}
				
				c_au=0;
				t_au=Random.Range(2.1f,5.6f);
				if(Ana.Sans(0.5f)==true){
					if(as_1.isPlaying==false){as_1.Play();}
				}
				else{
					if(as_2.isPlaying==false){as_2.Play();}
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision co){
		
		if(co.collider.name[0]=='T'){
			return;
		}
		
		// Padding with "12345" keeps [4] and Substring(0,4) in range. "kaya3" gives ch_1 '3' and a
		// turn-around, while "kaya" becomes "kaya12345", giving ch_1 '1' and a bounce.
		string s_=co.collider.name+"12345";
		char ch_1=s_[4];
		s_=s_.Substring(0,4);
		if(s_=="kaya"){
			if(ch_1=='3' || ch_1=='4' || ch_1=='5'){
				carpma=true;
			}
			else{
				carpzip=true;
				yavaslatma_b=true;
			}
		}
		else if(s_=="agac"){
			carpma=true;
		}
		else if(s_=="odun" || s_=="muce" || s_=="mant"){
			// A bounce happens with the chance Ana.Sans(0.6f) gives, otherwise a turn-around.
			if(Ana.Sans(0.6f)){
				carpzip=true;
				yavaslatma_b=true;
			}
			else{
				carpma=true;
			}
		}
		
		// A turn-around also slows it for 0.5 s through MovCtrl.
		if(carpma==true){
			yavaslatma_b=true;
		}
	}
	
	void OnTriggerEnter(Collider co){
		
		switch(co.name){
			
			default:
				
				// Only a live object reacts, so each death counts once. aaaaB sets olu_c to 0 so
				// Anim scores it. czehi scores it here with PuanAddZehir(100) and the gorev
				// counter.
				string s_=co+"12345";
				s_=s_.Substring(0,5);
				if(s_=="aaaaB"){
					if(mode!=0){
						mode=0;
						olu_c=0;
					}
				}
				else if(s_=="czehi"){
					if(mode!=0){
						mode=0;
						olu_c=float.MinValue;
						Ana.PuanAddZehir(100);
						
						Ana.gorev_c++;
						if(Ana.gorev_c>=Ana.gorev_h){
							Ana.LevelOk();
						}
					}
				}
				break;
		}
	}
	
	void Exp(){
		
		// Update stops on expimp false. Gravity and the collider are disabled and the body sleeps
		// until Imp.
		expimp=false;
		GetComponent<Animation>().Stop();
		
		gameObject.transform.position=new Vector3(0f,1234567f,0f);
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled=false;
		
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
	}
	
	void Imp(uint renk_zorluk){
		
		//20000
		uint renk_=renk_zorluk/1000;
		uint zorluk_=renk_zorluk%1000;
		
		if(Ana.levs[renk_].avlar[zorluk_].renk==2 || Ana.levs[renk_].avlar[zorluk_].renk==3){
			beyaz_b=true;
		}
		else{
			beyaz_b=false;
		}
		
		//imp
		rende.material.mainTexture=tx[Ana.levs[renk_].avlar[zorluk_].renk];
		rende.enabled=true;
		cldr.enabled=true;
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		
		//cs
		expimp=true;
		denizde=false;
		
		carpma=false;
		don_b=false;
		// Mode 2 puts Update into the flying branch.
		mode=2;
		
		hiz_sinirli=1;
		mov_mode=0;
		
		idle_o=0.8f;
		idle_min_t=0.5f;
		idle_max_t=1f;
		
		float f_=0f;
		float f_2f_=0f;
		// Each table factor is multiplied by this and capped at 1; larger products move the values
		// below toward the quicker end.
		float f_3f_=Ana.man_zorluk+0.5f;
		
		//hiz
		f_=Ana.levs[renk_].avlar[zorluk_].hiz_p;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// At a product of 1, the re-roll interval is 0.5 to 2 s; at 0, it is 2.5 to 10 s.
		hiz_min_t=0.5f+2f*(1f-f_2f_);
		hiz_max_t=hiz_min_t*4f;
		hiz_t=1f;
		
		f_=Ana.levs[renk_].avlar[zorluk_].hiz_v;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// hiz_min spans 0.6 to 1.3 times Ana.speedrun, and hiz_max is 1.5 times hiz_min.
		hiz_min=(0.6f+0.7f*f_2f_)*Ana.speedrun;
		hiz_max=hiz_min*1.5f;
		hiz=Ana.speedrun;

		//rot istekliligi
		f_=Ana.levs[renk_].avlar[zorluk_].rot_p;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// rot_min_t falls from 0.6 to 0.1, and rot_max_t is three times it.
		rot_min_t=0.1f+0.5f*(1f-f_2f_);
		rot_max_t=rot_min_t*3f;
		rot_t=1f;
		
		//roty_sertlik
		f_=Ana.levs[renk_].avlar[zorluk_].rot_t;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// The result runs from 0.2 at a product of 0 down to 0.01 at 1.
		roty_sertlik=0.1f+1.9f*(1f-f_2f_);
		roty_sertlik*=0.1f;
		f_=Ana.levs[renk_].avlar[zorluk_].rot_y;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// The minimum yaw spread is 5 to 22 degrees, and the maximum four times that.
		roty_genis_min=5f+17f*f_2f_;
		roty_genis_max=roty_genis_min*4f;
		f_=Ana.levs[renk_].avlar[zorluk_].rot_o;
		// rot_o is neither scaled nor capped; 0 gives a 0.9 chance of negated yaw, and 1 gives
		// 0.1.
		rot_denge_o=0.1f+0.8f*(1f-f_);
		
		//rot
		f_=Ana.levs[renk_].avlar[zorluk_].ekA;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		// The minimum pitch spread is 1 to 8 degrees, and the maximum four times that.
		rot_genis_min=1f+7f*f_2f_;
		rot_genis_max=rot_genis_min*4f;
		f_=Ana.levs[renk_].avlar[zorluk_].ekB;
		f_2f_=f_3f_*f_;
		if(f_2f_>1f){
			f_2f_=1f;
		}
		zor_x=f_2f_;
		
		// Particles left playing from a previous use are stopped.
		if(alev_ps.isPlaying==true){
			alev_ps.Stop();
		}
		
		if(patla_ps.isPlaying==true){
			patla_ps.Stop();
		}

	}
}
