/*
 * Drives one flying creature frame by frame: LateUpdate sorts it into a distance band around
 * Ana.aaaaBas, then steers it (RotKontrol and RotSerbest queue a turn that Rot plays out over
 * time) and moves it straight forward by setting the transform while the Rigidbody is held still.
 * When a trigger whose text starts with "czehi" hits it, mode becomes 0 and a timed death runs:
 * flame, then explosion and hiding, then Exp parks and disables it. Imp sets it up again from a
 * packed level/entry index and fills in speed and turning ranges from Ana.levs data. Off-screen
 * creatures may be frozen by Don and thawed by DonCoz once visible.
 */
using UnityEngine;


public class drgfly_sc : MonoBehaviour {

	/// <summary>
	/// Pre-set limits that nothing in this class reads.
	/// </summary>
	const float LIM_SU=9.0f,LIM_SU_RED=6.0f,LIM_KARADAN=3.0f;
	private bool rot_sureci_b,rot_emir_b;
	private float x_max,x_min,y_max,y_min,z_max,z_min;
	private float rot_nihai_x,rot_nihai_y,rot_hedef_t,rot_dx,rot_dy,rot_top_x,rot_top_y;
	private int mov_mode;
	private float idle_o,idle_min_t,idle_max_t,idle_t,idle_c;
	public float hiz,hiz_c,hiz_t,hiz_min,hiz_max,hiz_min_t,hiz_max_t,hiz_sinirli;
	public float rot_t,rot_c,rot_min_t,rot_max_t,rot_denge_o,roty_sertlik,roty_genis_min,roty_genis_max,rot_genis_min,rot_genis_max;
	private Renderer rende;
	public bool expimp;
	private float bk_c,bk_t;
	private bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr,ates_col;
	
	private int mode_yilana;
	private Vector3 pos;
	private bool don_b;
	private int mode;
	private bool carpma;
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	private Vector3 sonkara_pos;
	private bool denizde;
	private float rotself_c,rotself_t,rotself_z,rotself_dz;
	
	/// <summary>
	/// GetComponentsInChildren and GetComponents give their results in hierarchy order, so the
	/// first particle system found becomes the flame and the second the explosion; the object needs
	/// at least two of each of these and two AudioSources, or the indexing throws.
	/// </summary>
	void Start () {
		expimp=true;
		rende=gameObject.GetComponentInChildren<Renderer>();
		rb=gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass=0.1f;
		cldr=gameObject.GetComponentInChildren<Collider>();
		pos=transform.position;
		denizde=false;
		
		an0="death1";
		an1="fly";
		an2="hover";
		an3="death1";
		an4="fly";
		
		ParticleSystem[] pss;
		pss=gameObject.GetComponentsInChildren<ParticleSystem>();
		alev_ps=pss[0];
		patla_ps=pss[1];
		
		AudioSource[] aus;
		aus=gameObject.GetComponents<AudioSource>();
		as_1=aus[0];
		as_2=aus[1];

	}
	
	 private void LateUpdate () {
		// Nothing runs until Ana.game_b is set and while expimp is false, which is the case after
		// Exp until Imp runs again.
		if (Ana.game_b==false) return;
		if (expimp==false) return;
		// DON
		if (don_b==true) {
			if (rende.isVisible==true) DonCoz();
			if (mode!=0) return;
			DonCoz();
		}
		else if ((mode!=0)&&(rende.isVisible==false)) {
			float C_DON;
			if ((mode_yilana==0)||(mode_yilana==3)) C_DON=0.0f;
			if (mode_yilana==1) C_DON=5.0f;
			else C_DON=Ana.donma2_t;
			c_don+=Time.deltaTime;
			if (c_don>C_DON) {
				c_don=0.0f;
				Don();
				return;
			}
		}
		// DENIZDE
		if ((pos.x<-Ana.THLIM)||(pos.z<-Ana.THLIM)||(pos.x>Ana.THLIM)||(pos.z>Ana.THLIM)) denizde=true;
		else {
			denizde=false;
			sonkara_pos=transform.position;
		}
		pos=transform.position;
		// MOD
		if (mode!=0) {
			c_dead=0.0f;
			Yilana();
			if (mode==2) {
				RotKontrol();
				Rot();
				RotSelf();
				// Every hiz_t seconds a new speed is drawn, half of a value in [hiz_min, hiz_max],
				// with a new interval drawn from [hiz_min_t, hiz_max_t].
				hiz_c+=Time.deltaTime;
				if (hiz_c>hiz_t) {
					hiz_c=0.0f;
					hiz_t=Random.Range(hiz_min_t,hiz_max_t);
					hiz=Random.Range(hiz_min,hiz_max)/2.0f;
				}
				MovCtrl();
				Mov();
				// A bump from OnCollisionEnter pushes the body up and back and shifts it 0.5 units
				// both ways. Setting rot_t to rot_c+0.3 lets RotSerbest draw its next turn about
				// 0.3 s later.
				if (carpzip==true) {
					GetComponent<Rigidbody>().AddForce(Vector3.up*80.0f+transform.TransformDirection(Vector3.back*10.0f));
					transform.position+=transform.TransformDirection(Vector3.back*0.5f);
					transform.position+=transform.TransformDirection(Vector3.up*0.5f);
					carpzip=false;
					rot_t=rot_c+0.3f;
					
				}
			}
		}
		else {
			// Death timeline on c_dead: below 3 s the flame plays with one score sound, from 3 s
			// the flame stops, the mesh hides, the explosion and a random hurt sound play once,
			// and past 3.9 s Exp runs.
			c_dead+=Time.deltaTime;
			if (c_dead>3.9f) {
				if (alev_ps.isPlaying==true) alev_ps.Stop();
				patla_ps.Stop();
				Exp();
			}
			else if (c_dead>3.0f) {
				if (alev_ps.isPlaying==true) {
					alev_ps.Stop();
					rende.enabled=false;
					patla_ps.Play();
					if (Ana.Sans(0.5f)) Ana.as_hurt2.Play();
					else Ana.as_hurt1.Play();
				}
			}
			else if (alev_ps.isPlaying==false) {
				alev_ps.Play();
				Ana.as_puan1.Play();
			}
		}
		


		Anim();
		// The roll angle is clamped to ±35 degrees after every other rotation step in the frame.
		if (Ana.Aci180(transform.rotation.eulerAngles.z)>35.0f) transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,35.0f);
		else if (Ana.Aci180(transform.rotation.eulerAngles.z)<-35.0f) transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,-35.0f);
			
		// While alive, Rigidbody velocities are zeroed every frame, so all motion comes from the
		// transform changes above. In death, horizontal velocity is cleared and vertical velocity
		// is damped by 1% a frame, so the body falls under gravity.
		if (mode!=0) {
        	GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
        	GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		}
		else {
        	GetComponent<Rigidbody>().velocity=new Vector3(0,GetComponent<Rigidbody>().velocity.y*0.99f,0);
		}
		if (mode==0) {
        	// A dying body that drops within 0.2 of Ana.su_y is lifted to su_y+0.1 and given a
        	// fixed drift and spin.
        	if (transform.position.y<Ana.su_y+0.2f) {
				transform.position=new Vector3(transform.position.x,Ana.su_y+0.1f,transform.position.z);
				GetComponent<Rigidbody>().velocity=new Vector3(2.3f,0,2.3f);
				GetComponent<Rigidbody>().angularVelocity=new Vector3(0.0f,3.0f,0);
			}
		}
		Au();

	}
	
	/// <summary>
	/// Bands are checked in this order: under Ana.yakin_mesa gives 1, then under Ana.kova_mesa
	/// gives 2, beyond Ana.uzak_mesa gives 3, anything else 0.
	/// </summary>
	private void Yilana() {
		float D;
		D=Vector3.Distance(pos,Ana.aaaaBas.transform.position);
		if (D<Ana.yakin_mesa) mode_yilana=1;
		else if (D<Ana.kova_mesa) mode_yilana=2;
		else if (D>Ana.uzak_mesa) mode_yilana=3;
		else mode_yilana=0;
	}
		
	/// <summary>
	/// Picks at most one steering order per call, by priority: wait out the current bk pause, too
	/// low, too high, collision, outside ±Ana.TH, closing on aaaaBas in band 1, else a free random
	/// turn. Each order sets bk so nothing new is chosen for 0.2–0.5 s.
	/// </summary>
	private void RotKontrol() {
		if (bk==true) {
			bk_c+=Time.deltaTime;
			if (bk_c>bk_t) {
				bk_c=0.0f;
				bk=false;
			}
			return;
		}
		// The allowed height band follows the terrain height under the creature, with its floor
		// kept at least 1 above Ana.su_y.
		y_min=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_min_y;
		y_max=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_max_y;
		if (y_min<Ana.su_y+1.0f) y_min=Ana.su_y+1.0f;
		if (transform.position.y<y_min) {
			float X;
			// A negative Euler x pitches the nose up in Unity, so this turns it upward and snaps
			// it back to the floor height.
			X=Random.Range(-rot_genis_max,-rot_genis_min);
			RotEmirVerEuler(X,transform.rotation.eulerAngles.y,0.4f);
			bk=true;
			bk_c=0.0f;
			bk_t=0.5f;
			transform.position=new Vector3(transform.position.x,y_min,transform.position.z);
			return;
		}
		if (transform.position.y>y_max) {
			float X;
			X=Random.Range(rot_genis_min,rot_genis_max);
			RotEmirVerEuler(X,transform.rotation.eulerAngles.y,0.4f);
			bk=true;
			bk_c=0.0f;
			bk_t=0.5f;
			return;
		}
		if (carpma==true) {
			carpma=false;
			float X,D;
			X=Random.Range(-30,30);
			D=Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(X,D,0.2f);
			bk=true;
			bk_c=0.0f;
			bk_t=0.3f;
			return;
		}
		if ((pos.x<-Ana.TH)||(pos.z<-Ana.TH)||(pos.x>Ana.TH)||(pos.z>Ana.TH)) {
			float X,D;
			X=Random.Range(-30,30);
			D=Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(X,D,0.2f);
			bk=true;
			bk_c=0.0f;
			bk_t=0.3f;
			return;
		}
		if (mode_yilana==1) {
			// It checks whether a step of 0.1 forward would bring it nearer to aaaaBas. If so, its
			// heading is set to aaaaBas's yaw ±75 degrees within 0.1 s.
			Vector3 pos2=pos+transform.TransformDirection(Vector3.forward*0.1f);
			if (Vector3.Distance(pos2,Ana.aaaaBas.transform.position)<Vector3.Distance(pos,Ana.aaaaBas.transform.position)) {
				float D=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float X=Random.Range(-75,75);
				D+=X;
				RotEmirVerEuler(transform.rotation.eulerAngles.x,D,0.1f);
				bk=true;
				bk_c=0.0f;
				bk_t=0.2f;
				return;
			}
		}
		RotSerbest();
	}
	
	/// <summary>
	/// Runs only after every higher-priority case in RotKontrol has passed. Outside ±Ana.THLIM the
	/// interval is forced to 0.5 s so turns come more often.
	/// </summary>
	private void RotSerbest() {
		bool acil=false;
		rot_c+=Time.deltaTime;
		if ((pos.x<-Ana.THLIM)||(pos.z<-Ana.THLIM)||(pos.x>Ana.THLIM)||(pos.z>Ana.THLIM)) {
			rot_t=0.5f;
			acil=true;
		}
		if (rot_c>rot_t) {
			rot_c=0.0f;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			// Past the shore, with 99% chance and more than 3 units from sonkara_pos, the creature
			// heads back toward that point with ±60 degrees of yaw scatter.
			if (denizde==true) {
				if (Ana.Sans(0.99f)==true) {
					float D=Vector3.Distance(pos,sonkara_pos);
					if (D>3.0f) {
						Quaternion Q=Quaternion.LookRotation(sonkara_pos-pos);
						D=Q.eulerAngles.y+Random.Range(-60,60);
						Q=Quaternion.Euler(Q.eulerAngles.x,D,Q.eulerAngles.z);
						RotEmirVerQuad(Q,0.2f);
						return;
					}
				}
			}
			// Free turn: the yaw change comes from [roty_genis_min, roty_genis_max], negated with
			// chance rot_denge_o. The pitch change comes from [rot_genis_min, rot_genis_max] with
			// a random sign. Both play out over roty_sertlik*10 seconds.
			float ROT_T=roty_sertlik*10.0f;
			float RT_YUK;
			RT_YUK=Random.Range(roty_genis_min,roty_genis_max);
			if (Ana.Sans(rot_denge_o)==true) RT_YUK*=-1.0f;
			float RT=RT_YUK;
			float RT_SAG=Random.Range(rot_genis_min,rot_genis_max);
			if (Ana.Sans(0.5f)==true) RT_SAG*=-1.0f;
			float RT_SAG_SOL=RT_SAG;
			RotEmirVerSagaSolaYukariAsagi(RT_SAG_SOL,RT,ROT_T);
		}
	}

	/// <summary>
	/// Queues a relative turn: x is the pitch change and y the yaw change in degrees, t the seconds
	/// to spread it over. Rot starts it on its next call.
	/// </summary>
	private void RotEmirVerSagaSolaYukariAsagi(float x,float y,float t) {
		rot_sureci_b=false;
		rot_nihai_x=x;
		rot_nihai_y=y;
		rot_hedef_t=t;
		rot_emir_b=true;
		rot_top_x=0.0f;
		rot_top_y=0.0f;
	}
	
	private void RotEmirVerQuad(Quaternion q,float t) {
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(q.eulerAngles.x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}

	/// <summary>
	/// Queues the same kind of turn as RotEmirVerSagaSolaYukariAsagi, but to absolute Euler angles,
	/// stored as the difference from the current pitch and yaw.
	/// </summary>
	private void RotEmirVerEuler(float x,float y,float t) {
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	/// <summary>
	/// Every 1–6 s (the int Random.Range excludes 7) it picks a roll target of 0–14 degrees, or its
	/// negative, and a per-frame step of 0.05–0.75. It then rolls by that step each frame until the
	/// target is passed.
	/// </summary>
	private void RotSelf() {
		rotself_c+=Time.deltaTime;
		if (rotself_c>rotself_t) {
			rotself_c=0.0f;
			rotself_t=Random.Range(1,7);
			rotself_dz=Random.Range(0.05f,0.75f);
			rotself_z=Random.Range(0,15);
			if (Ana.Sans(0.5f)==true) {
				rotself_dz*=-1.0f;
				rotself_z*=-1.0f;
			}
		}
		if (rotself_dz<0.0f) {
			if (Ana.Aci180(transform.rotation.eulerAngles.z)>rotself_z) transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
		}
		else {
			if (Ana.Aci180(transform.rotation.eulerAngles.z)<rotself_z) transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
		}
	}
	
	/// <summary>
	/// A queued order only starts when no turn is running; an order given mid-turn stops the
	/// current one and starts on the next call. Each frame adds delta*total/t and clamps the last
	/// step to what remains. Example: total 20, t 0.4 and a 0.02 s frame give 1 degree a frame for
	/// 20 frames.
	/// </summary>
	private void Rot() {
		if ((rot_sureci_b==false)&&(rot_emir_b==true)) {
			rot_emir_b=false;
			rot_sureci_b=true;
			rot_top_x=0.0f;
			rot_top_y=0.0f;
			
		}
		if (rot_sureci_b==true) {
			rot_dx=Time.deltaTime*rot_nihai_x/rot_hedef_t;
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			float z=Mathf.Abs(rot_nihai_x)-Mathf.Abs(rot_top_x);
			if (z<Mathf.Abs(rot_dx)) {
				rot_dx=Mathf.Sign(rot_dx)*z;
				rot_sureci_b=false;
			}
			z=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			if (z<Mathf.Abs(rot_dy)) {
				rot_dy=Mathf.Sign(rot_dy)*z;
				rot_sureci_b=false;
			}
			float BX=transform.rotation.eulerAngles.x,BY=transform.rotation.eulerAngles.y;
			transform.rotation=Quaternion.Euler(BX+rot_dx,BY+rot_dy,transform.rotation.eulerAngles.z);
			rot_top_x+=rot_dx;
			rot_top_y+=rot_dy;
		}
	}


	public float rot_hiz;
	public float animmovehiz;
	public int mod;
	public int rot_cy;
	public float c;
	public float rot_i,rot_iy;
	public bool rot_yon;
	Quaternion q;
	
	float t_x,t_y,t_z;
	float c_x,c_y,c_z;
	float ax,ay,az,vv;
	float px,py,pz;
	float lx,ly,lz;
	float cl_x,cl_y,cl_z;
	

	/// <summary>
	/// Beyond ±Ana.THLIMB forward motion stops, x and z shrink 1% a frame toward the origin, and
	/// carpma is set so RotKontrol turns it away. Inside, a slowdown flagged by a collision lasts
	/// 0.5 s.
	/// </summary>
	private void MovCtrl() {
		mov_mode=0;
		if ((pos.x<-Ana.THLIMB)||(pos.z<-Ana.THLIMB)||(pos.x>Ana.THLIMB)||(pos.z>Ana.THLIMB)) {
			mov_mode=2;
			carpma=true;
			transform.position=new Vector3(transform.position.x*0.99f,transform.position.y,transform.position.z*0.99f);
		}
		else {
			if (yavaslatma_b==true) {
				mov_mode=1;
				yavaslatma_c+=Time.deltaTime;
				if (yavaslatma_c>0.5f) { yavaslatma_b=false; yavaslatma_c=0.0f; }
			}
		}
	}
	
	private void Mov() {
		switch (mov_mode) {
			case 0:	//NORMAL
					// In bands 1 and 2, or while Ana.ates_kacismasi_b is set, speed is fixed at
					// 1.1 × Ana.speedrun instead of the random hiz.
					float sp=hiz*0.71f;
					if ((mode_yilana==1)||(mode_yilana==2)||(Ana.ates_kacismasi_b==true)) sp=Ana.speedrun*1.1f;
					Vector3 posa=transform.position+transform.TransformDirection(Vector3.forward*sp*Time.deltaTime);
					transform.position=posa;
					break;
			case 1:	//YAVAS
					Vector3 posc=transform.position+transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
					transform.position=posc;
					break;
			//KIYI
			case 2:	break;
		}
	}
	

	/// <summary>
	/// Freezes the body: no gravity, trigger collider, zero velocity, Rigidbody put to sleep.
	/// DonCoz undoes the first two and clears don_b.
	/// </summary>
	private void Don() {
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		GetComponent<Rigidbody>().velocity=new Vector3(0.0f,0.0f,0.0f);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0.0f,0.0f,0.0f);
		GetComponent<Rigidbody>().Sleep();
		don_b=true;
	}
	
	private void DonCoz() {
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		don_b=false;
	}
	
	string an0,an1,an2,an3,an4;

	/// <summary>
	/// Dead bodies play an3 within 0.3 of the terrain and an0 otherwise; Start sets both to the
	/// same clip. eulerAngles.x lies in 0–360, so the first branch covers upward pitches near 360
	/// as well as downward ones.
	/// </summary>
	void Anim() {
		if (mode==0) {
			if ((transform.position.y-Ana.TerHLimitsiz(transform.position.x,transform.position.z))<0.3f) {
				if (GetComponent<Animation>().IsPlaying(an3)==false) GetComponent<Animation>().CrossFade(an3,0.05f);
			}
			else {
				if (GetComponent<Animation>().IsPlaying(an0)==false) GetComponent<Animation>().CrossFade(an0,0.05f);
			}
		}
		else {
			if (transform.rotation.eulerAngles.x>1.0f) {
				if ((rot_sureci_b==false)&&(mode_yilana!=1)&&(mode_yilana!=2)) {
					GetComponent<Animation>()[an2].speed=hiz*0.2f;
					if (GetComponent<Animation>().IsPlaying(an2)==false) GetComponent<Animation>().CrossFade(an2,0.05f);
				}
				else {
					if ((mode_yilana==1)||(mode_yilana==2)||(Ana.ates_kacismasi_b==true)) {
						GetComponent<Animation>()[an1].speed=hiz*0.5f;
					}
					else {
						GetComponent<Animation>()[an1].speed=hiz*0.2f;
					}
					if (GetComponent<Animation>().IsPlaying(an1)==false) GetComponent<Animation>().CrossFade(an1,0.0f);
				}
			}
			else {
				if ((mode_yilana==1)||(mode_yilana==2)||(Ana.ates_kacismasi_b==true)) {
					GetComponent<Animation>()[an1].speed=hiz*0.5f;
				}
				else {
					GetComponent<Animation>()[an1].speed=hiz*0.2f;
				}
				if (GetComponent<Animation>().IsPlaying(an1)==false) GetComponent<Animation>().CrossFade(an1,0.0f);
				
			}
		}
	}

	AudioSource as_1,as_2,as_3;
	float c_au,t_au,c_dead;
	
	/// <summary>
	/// Every 2.1–5.6 s one of the two sources is chosen at random and started if idle. Volume is
	/// full Ana.set_sound in bands 1 and 2 or while Ana.ates_kacismasi_b is set, and 93% of it
	/// otherwise.
	/// </summary>
	void Au() {
		if (mode==0) {
			if (as_1.isPlaying==true) as_1.Stop();
			if (as_2.isPlaying==true) as_2.Stop();
			return;
		}
		c_au+=Time.deltaTime;
		if (c_au>t_au) {
			if ((mode_yilana==1)||(mode_yilana==2)||(Ana.ates_kacismasi_b==true)) {
				as_1.volume=Ana.set_sound;
				as_2.volume=Ana.set_sound;
			}
			else {
				as_1.volume=Ana.set_sound*0.93f;
				as_2.volume=Ana.set_sound*0.93f;
			}
			c_au=0.0f;
			t_au=Random.Range(2.1f,5.6f);
			if (Ana.Sans(0.5f)==true) {
				if (as_1.isPlaying==false) as_1.Play();
			}
			else
			if (as_2.isPlaying==false) as_2.Play();
		}
	}
	
	private void OnCollisionEnter (Collision co) {
		// Colliders whose names start with 'T' are ignored.
		if (co.collider.name[0]=='T') return;
		// Appending "12345" keeps s[4] and the four-character prefix in range for short names.
		// Example: "kaya3" gives c='3', so carpma is set; "kaya" gives c='1', so the bump path
		// runs.
		string s=co.collider.name+"12345";
		char c=s[4];
		s=s.Substring(0,4);
		if (s=="kaya") {
			if ((c=='3')||(c=='4')||(c=='5')) carpma=true;
			else {
				carpzip=true;
				yavaslatma_b=true;
			}
			
			
			
			
		}
		else if (s=="agac") carpma=true;
		else if ((s=="odun")||(s=="muce")||(s=="mant")) {
			if (Ana.Sans(0.6f)==true) {
				carpzip=true;
				yavaslatma_b=true;
			}
			else carpma=true;
			
		}
		// Every collision that sets carpma also starts the 0.5 s slowdown.
		if (carpma==true) yavaslatma_b=true;
		
	}
	
	private void OnTriggerEnter(Collider co) {
		// Concatenation uses the Collider's ToString text, and its first five characters are
		// compared. A hit while alive sets mode 0, adds 100 points and bumps Ana.gorev_c, and
		// Ana.LevelOk runs once that count reaches Ana.gorev_h.
		string s=co+"12345";
		s=s.Substring(0,5);
		if (s=="czehi") {
			if (mode!=0) {
				mode=0;
				Ana.PuanAddZehir(100);
				Ana.gorev_c++;
				if (Ana.gorev_c>=Ana.gorev_h) { //ALDIN
					Ana.LevelOk();
				}
				
			}
		}
	}
	ParticleSystem alev_ps,patla_ps;
	/// <summary>
	/// Clearing expimp makes LateUpdate stop all further work. The object is moved far above the
	/// scene with its collider and physics turned off, until Imp runs again.
	/// </summary>
	private void Exp() {
		expimp=false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position=new Vector3(0.0f,1234567.0f,0.0f);
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled=false;
		GetComponent<Rigidbody>().velocity=new Vector3(0.0f,0.0f,0.0f);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0.0f,0.0f,0.0f);
		GetComponent<Rigidbody>().Sleep();
	}
	
	/// <summary>
	/// renk_zorluk packs a level index and an entry index: 2005 gives levs[2].avlar[5]. The entry's
	/// renk picks the texture from tx, and renk 2 or 3 sets beyae_b.
	/// </summary>
	void Imp(uint renk_zorluk) {
		uint i=renk_zorluk/1000,j=renk_zorluk%1000;
		if ((Ana.levs[i].avlar[j].renk==2)||(Ana.levs[i].avlar[j].renk==3)) beyaz_b=true;
		else beyaz_b=false;
		rende.material.mainTexture=tx[Ana.levs[i].avlar[j].renk];
		rende.enabled=true;
		cldr.enabled=true;
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		
		expimp=true;
		denizde=false;
		carpma=false;
		don_b=false;
		mode=2;
		hiz_sinirli=1.0f;
		mov_mode=0;
		
		idle_o=0.8f;
		idle_min_t=0.5f;
		idle_max_t=1.0f;
		

		float a,b,c;
		// Each tuning value b is the entry's parameter times (Ana.man_zorluk+0.5), capped at 1.
		// Example for hiz_p: b=1 gives speed-change intervals of 0.5–2 s, and b=0 gives 2.5–10 s.
		c=Ana.man_zorluk+0.5f;
		a=Ana.levs[i].avlar[j].hiz_p;
		b=c*a;
		if (b>1.0f) b=1.0f;
		hiz_min_t=0.5f+(2.0f*(1.0f-b));
		hiz_max_t=hiz_min_t*4.0f;
		hiz_t=1.0f;

		a=Ana.levs[i].avlar[j].hiz_v;
		b=c*a;
		if (b>1.0f) b=1.0f;
		// Speeds scale with Ana.speedrun: b=0 gives 0.6–0.9 × speedrun and b=1 gives 1.3–1.95 ×
		// speedrun, before the halving in LateUpdate.
		hiz_min=(0.6f+(0.7f*b))*Ana.speedrun;
		hiz_max=hiz_min*1.5f;
		hiz=Ana.speedrun;
		
		a=Ana.levs[i].avlar[j].rot_p;
		b=c*a;
		if (b>1.0f) b=1.0f;
		rot_min_t=0.1f+(0.5f*(1.0f-b));
		rot_max_t=rot_min_t*3.0f;
		rot_t=1.0f;
		
		a=Ana.levs[i].avlar[j].rot_t;
		b=c*a;
		if (b>1.0f) b=1.0f;
		roty_sertlik=0.1f+(1.9f*(1.0f-b));
		roty_sertlik*=0.1f;

		a=Ana.levs[i].avlar[j].rot_y;
		b=c*a;
		if (b>1.0f) b=1.0f;
		roty_genis_min=5.0f+(17.0f*b);
		roty_genis_max=roty_genis_min*4.0f;
		
		a=Ana.levs[i].avlar[j].rot_o;
		// rot_o is used uncapped and without the difficulty factor: 0 gives a 0.9 chance of
		// flipping the yaw sign, and 1 gives 0.1.
		rot_denge_o=0.1f+(0.8f*(1.0f-a));
		
		a=Ana.levs[i].avlar[j].ekA;
		b=c*a;
		if (b>1.0f) b=1.0f;
		rot_genis_min=1.0f+(7.0f*b);
		rot_genis_max=rot_genis_min*4.0f;
		
		a=Ana.levs[i].avlar[j].ekB;
		b=c*a;
		if (b>1.0f) b=1.0f;
		zor_x=b;

		if (alev_ps.isPlaying==true) alev_ps.Stop();
		if (patla_ps.isPlaying==true) patla_ps.Stop();
	}
	
	float zor_x;
	bool carptidon_b;
	bool beyaz_b;
	bool carpzip;

}
