/*
 * Flies one target bird around the map. While it is alive (mode 2) it makes randomly timed turns
 * and speed changes, stays inside a height band above the terrain and inside the map bounds, and
 * changes its heading and speed by its distance band to Ana.aaaaBas. Each frame Update enters it
 * into the shared Ana.rn list and may freeze it while it is off-screen. It then runs the steering
 * pairs RotKontrol→Rot and MovCtrl→Mov, and picks animation and sound. A trigger hit sets mode 0,
 * so the bird falls, plays a death animation and is parked by Exp. Imp reconfigures it from a
 * packed level/slot number and revives it, using component references cached in Start.
 */
using UnityEngine;

public class duck_sc : MonoBehaviour {
	
	private const float LIM_SU = 9f;
	private const float LIM_SU_RED = 6f;
	private const float LIM_KARADAN = 3f;
	
	/// <summary>
	/// rot_emir_b marks a queued turn order, which Rot takes up only when no turn is running.
	/// rot_sureci_b is true while Rot is applying a turn.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	private float x_max, x_min, y_max, y_min, z_max, z_min ;
	/// <summary>
	/// rot_nihai_x/y are the total degrees of pitch and yaw for the current order, spread over
	/// rot_hedef_t seconds. rot_top_x/y hold how much of that has been applied so far.
	/// </summary>
	private float rot_nihai_x, rot_nihai_y, rot_hedef_t;
	private float rot_dx;
	private float rot_dy;
	private float rot_top_x;
	private float rot_top_y; 
	private int mov_mode; 
	private float idle_o, idle_min_t, idle_max_t, idle_t, idle_c;
	public float hiz;
	public float hiz_c;
	public float hiz_t;
	public float hiz_min;
	public float hiz_max;
	public float hiz_min_t;
	public float hiz_max_t;
	public float hiz_sinirli;
	public float rot_t;
	public float rot_c;
	public float rot_min_t;
	public float rot_max_t;
	public float rot_denge_o;
	public float roty_sertlik;
	public float roty_genis_min;
	public float roty_genis_max;
	public float rot_genis_min;
	public float rot_genis_max;
	private Renderer rende;
	public bool expimp;
	private float bk_c, bk_t;
	private bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	private Collider ates_col;
	private int mode_yilana;
	private Vector3 pos;
	private bool don_b;
	
	/// <summary>
	/// Mode 0 means hit and falling. Imp sets 2, the only mode in which steering and movement run.
	/// Any non-zero mode counts as alive for freezing, sound and the velocity reset.
	/// </summary>
	private int mode;
	private bool carpma;
	private float c_don;
	
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	/// <summary>
	/// denizde is true while outside ±Ana.THLIM on x or z. sonkara_pos keeps the last position
	/// inside that square, which RotSerbest uses to turn back.
	/// </summary>
	private Vector3 sonkara_pos;
	private bool denizde;
	
	private float rotself_c, rotself_t, rotself_z, rotself_dz;
	public float rot_hiz;
	public float animmovehiz;
	public int mod;
	public int rot_cy;
	public float c, rot_i, rot_iy;
	public bool rot_yon;
	
	private Quaternion q;
	
	private float t_x, t_y, t_z, c_x, c_y, c_z, ax, ay, az;
	private float vv, px, py, pz, lx, ly, lz, cl_x, cl_y, cl_z;
	
	private bool carptidon_b;
	private bool beyaz_b;
	private float zor_x;
	
	private bool carpzip;
	
	private AudioSource as_1, as_2, as_3;
	
	private float c_au, t_au;
	
	private float c_dead;
	private float olu_c;
	
	private string an0, an1, an2, an3, an4;
	
	private ParticleSystem alev_ps, patla_ps;
	
	// Use this for initialization
	void Start () 
	{
		// expimp gates all of Update. Exp clears it, and Imp sets it again.
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 0.1f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;
		denizde = false;
		an0 = "inAirDeath";
		an1 = "fly";
		an2 = "glide";
		an3 = "groundedDeath";
		an4 = "swim";
		
		ParticleSystem[] pss;
		pss = gameObject.GetComponentsInChildren<ParticleSystem>();
		// Particle systems and audio sources are taken by index, so the object needs at least two
		// of each. Fewer makes these lines throw.
		alev_ps = pss[0];
		patla_ps = pss[1];
		
		AudioSource[] ass;
		ass = gameObject.GetComponents<AudioSource>();
		as_1 = ass[0];
		as_2 = ass[1];
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!Ana.game_b)return;
		if(!expimp)return;
		Radar();
		
		// hogar - don
		if(don_b)
		{
			// A frozen bird is released once its renderer is visible. A living bird still skips
			// the rest of this frame, while a hit bird is always released and carries on so it can
			// fall.
			if(rende.isVisible)DonCoz();
			if(mode!=0)return;
			DonCoz();
		}
		else if(mode!=0 && !rende.isVisible)
		{
			// The freeze delay depends on mode_yilana: 0 s for bands 0 and 3, 5 s for band 1,
			// Ana.donma2_t for band 2. c_don only counts on frames when the bird is alive,
			// unfrozen and unseen.
			float tt=Ana.donma2_t;
			if(mode_yilana==0 || mode_yilana==3)tt=0;
			if(mode_yilana==1)tt=5f;
			
			c_don+=Time.deltaTime;
			if(c_don>tt)
			{
				c_don=0;
				Don();
				return;
			}
		}
		
		// deniz
		if(pos.x<-Ana.THLIM || pos.z<-Ana.THLIM || pos.x>Ana.THLIM || pos.z>Ana.THLIM)
		{
			denizde=true;
		}
		else
		{
			denizde=false;
			sonkara_pos=transform.position;
		}
		
		// olum tespit veya diger
		pos=transform.position;
		if(mode!=0)
		{
			c_dead=0f;
			
			// Yilana must run first, because RotKontrol, Mov, Anim and Au all read mode_yilana.
			Yilana();
			if(mode==2)
			{
				RotKontrol();
				Rot();
				RotSelf();
				
				// Every hiz_t seconds a new speed is drawn from [hiz_min, hiz_max] and a new
				// interval from [hiz_min_t, hiz_max_t].
				hiz_c+=Time.deltaTime;
				if(hiz_c>hiz_t)
				{
					hiz_c=0;
					hiz_t=Random.Range(hiz_min_t,hiz_max_t);
					hiz=Random.Range(hiz_min,hiz_max);
				}
							
				MovCtrl();
				Mov();
			
				// After a sticking collision the bird gets an upward impulse and is moved half a
				// unit back and half a unit up. rot_t is set so RotSerbest's next free turn comes
				// 0.3 s after the current rot_c.
				if(carpzip)
				{
					GetComponent<Rigidbody>().AddForce((Vector3.up*80) + transform.TransformDirection(Vector3.back*10));
					transform.position+=transform.TransformDirection(Vector3.back*0.5f);
					transform.position+=transform.TransformDirection(Vector3.up*0.5f);
					carpzip=false;
					rot_t=rot_c+0.3f;
				}
			}
		}
		else
		{
			// This timer parks a hit bird after 3 s even when Anim's reward timer cannot fire, as
			// after a poison hit where olu_c starts at float.MinValue.
			c_dead+=Time.deltaTime;
			if(c_dead>3f)Exp();
		}
		
		Anim();
		
		// kus rot kilit
		if(Ana.Aci180(transform.rotation.eulerAngles.z)>35)
		{
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,35);
		}
		else if(Ana.Aci180(transform.rotation.eulerAngles.z)<-35)
		{
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,-35);
		}
		
		
		if(mode!=0)
		{
			// hogar oldu
			GetComponent<Rigidbody>().velocity=Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
		}
		else
		{
			GetComponent<Rigidbody>().velocity=new Vector3(0f,GetComponent<Rigidbody>().velocity.y*0.99f,0f);
		}
		
		if(mode==0)
		{
			// sudan cikartma
			if(transform.position.y<(Ana.su_y+0.2f))
			{
				transform.position=new Vector3(transform.position.x,Ana.su_y+0.1f,transform.position.z);
				GetComponent<Rigidbody>().velocity=new Vector3(2.3f,0f,2.3f);
					
				GetComponent<Rigidbody>().angularVelocity=new Vector3(0,3f,0);
			}
		
		}
		
		Au();
	}
	
	void Radar()
	{
		// The distance goes in before the first of the first ten entries with a larger mes, and
		// the entry pushed to index 10 is removed. For example, with mes 5, 8, 12… and d = 10, it
		// lands at index 2 and the old tenth entry drops out. The list needs at least ten entries.
		float d=Vector3.Distance(transform.position,Ana.aaaa.transform.position);
		
		radarnesne rn=new radarnesne();
		for(int i=0;i<10;i++)
		{
			if(Ana.rn[i].mes>d)
			{
				rn.tur=1;
				rn.mes=d;
				rn.pos=transform.position;
				Ana.rn.Insert(i,rn);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	
	void Yilana()
	{
		// Checked in this order: band 1 under yakin_mesa, 2 under kova_mesa, 3 beyond uzak_mesa,
		// otherwise 0.
		float d=Vector3.Distance(pos,Ana.aaaaBas.transform.position);
		if(d<Ana.yakin_mesa)mode_yilana=1;
		else if(d<Ana.kova_mesa)mode_yilana=2;
		else if(d>Ana.uzak_mesa)mode_yilana=3;
		else mode_yilana=0;
	}
	
	// duzeltmeler ve roter olabilicek seyleri rasgelele yapiyor
	void RotKontrol()
	{
		// After each order, new orders are held back for bk_t seconds so the turn can play out.
		if(bk)
		{
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t)
			{
				bk_c=0;
				bk=false;
			}
			
			// bekleme suresinde
			return;
		}
		
		// cok asagidaysa sagasola don
		y_min=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_min_y;
		y_max=Ana.TerH(transform.position.x,transform.position.z)+Ana.kus_max_y;
		if(y_min<Ana.su_y+1f)y_min=Ana.su_y+1f;
		// Only the first matching case acts, in this priority: too low, too high, a pending
		// bounce, outside ±Ana.TH, then heading toward Ana.aaaaBas while in band 1.
		if(transform.position.y<y_min)
		{
			// A negative x angle points the nose up, and the bird is also snapped back to the
			// floor height.
			float g=Random.Range(-rot_genis_max, -rot_genis_min);
			RotEmirVerEuler(g,transform.rotation.eulerAngles.y,0.4f);
			bk=true;
			bk_c=0;
			bk_t=0.5f;
			
			transform.position=new Vector3(transform.position.x,y_min,transform.position.z);
		}
		else if(transform.position.y>y_max)
		{			
			float g=Random.Range(rot_genis_min, rot_genis_max);
			RotEmirVerEuler(g,transform.rotation.eulerAngles.y,0.4f);
			bk=true;
			bk_c=0;
			bk_t=0.5f;
		}
		else if(carpma)
		{
			carpma=false;
			
			// firlat yukari asagi cok olmasin ama carptima 120-240
			float y=Random.Range(-30, 30);
			float x=Random.Range(120, 240);
			RotEmirVerSagaSolaYukariAsagi(y,x,0.2f);
			bk=true;
			bk_c=0;
			bk_t=0.3f;
		}
		else if(pos.x<-Ana.TH || pos.z<-Ana.TH || pos.x>Ana.TH || pos.z>Ana.TH)
		{
			// cok firlat yukari asagi cok olmasin ama carptima 120-240
			float y=Random.Range(-30, 30);
			float x=Random.Range(120, 240);
			RotEmirVerSagaSolaYukariAsagi(y,x,0.2f);
			bk=true;
			bk_c=0;
			bk_t=0.3f;
		}
		else if(mode_yilana==1)
		{
			// dogru gidiyormu
			Vector3 p=pos+transform.TransformDirection(Vector3.forward*0.1f);
			if( Vector3.Distance(p,Ana.aaaaBas.transform.position) < Vector3.Distance(pos,Ana.aaaaBas.transform.position))
			{
				// dogru gidiyor
				float yy=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				int sag_sol=Random.Range(-75, 75);
				yy+=sag_sol;
				RotEmirVerEuler(0,yy,0.1f);
				bk=true;
				bk_c=0;
				bk_t=0.2f;
			}
			else
			{
				// dogru gitmiyor
				// random
				RotSerbest();
			}
		}
		else
		{
			// random
			RotSerbest();
		}
	}
	
	void RotSerbest()
	{
		// deniz kontrol
		bool deniz_int=false;
		
		// zaman gitti mi
		rot_c+=Time.deltaTime;
		if(pos.x<-Ana.THLIM || pos.z<-Ana.THLIM || pos.x>Ana.THLIM || pos.z>Ana.THLIM)
		{
			rot_t=0.5f;
			deniz_int=true;
		}
		if(rot_c>rot_t)
		{
			rot_c=0;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			
			float y, x, rot_hiz, ra;
			
			// When denizde and Ana.Sans(0.99f) both pass and the bird is more than 3 units from
			// its last land position, it faces back toward that point with up to 60 degrees of
			// random yaw.
			if(denizde && Ana.Sans(0.99f))
			{
				// su icinde
				// geriye dogru baksin
				float z=Vector3.Distance(pos,sonkara_pos);
				if(z>3f)
				{
					Quaternion qqq=Quaternion.LookRotation(sonkara_pos-pos);
					y=qqq.eulerAngles.y+Random.Range(-60,60);
					qqq=Quaternion.Euler(qqq.eulerAngles.x,y,qqq.eulerAngles.z);
					RotEmirVerQuad(qqq,0.2f);
					return;
				}
			}
			
			// This local shadows the public field. The duration is roty_sertlik*10, which for
			// Imp's range of 0.01..0.2 gives turns of 0.1..2 s.
			rot_hiz=roty_sertlik*10;
			
			// y ekseni
			ra=Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o))ra*=-1;
			x=ra;
			
			// x ekseni
			ra=Random.Range(rot_genis_min, rot_genis_max);
			if(Ana.Sans(0.5f))ra*=-1;
			y=ra;
			
			RotEmirVerSagaSolaYukariAsagi(y,x,rot_hiz);
		}
	}
	
	/// <summary>
	/// Queues a relative turn of x degrees of pitch and y degrees of yaw over t seconds. Clearing
	/// rot_sureci_b makes Rot drop any running turn and start this one.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
	{
		rot_sureci_b=false;
		rot_nihai_x=x;
		rot_nihai_y=y;
		rot_hedef_t=t;
		rot_emir_b=true;
		rot_top_x=0;
		rot_top_y=0;
	}
	
	/// <summary>
	/// Turns an absolute target into the remaining difference from the current rotation.
	/// rot_top_x/y are left for Rot to reset when the order starts.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(q.eulerAngles.x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void RotEmirVerEuler(float x, float y, float t)
	{
		rot_sureci_b=false;
		rot_nihai_x=Ana.Aci180(x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	// kendi etrafinda y ekseni du
	void RotSelf()
	{
		// Every 1..6 s a target roll of 0..14 degrees and a per-frame step of 0.05..0.75 are
		// drawn, both mirrored when Ana.Sans(0.5f) passes. The bird then rolls one step per frame
		// until it passes the target.
		rotself_c+=Time.deltaTime;
		if(rotself_c>rotself_t)
		{
			rotself_c=0;
			rotself_t=Random.Range(1,7);
			rotself_dz=Random.Range(0.05f,0.75f);
			rotself_z=Random.Range(0,15);
			
			if(Ana.Sans(0.5f))
			{
				rotself_dz*=-1;
				rotself_z*=-1;
			}
		}
		
		if(rotself_dz<0)
		{
			if(Ana.Aci180(transform.rotation.eulerAngles.z)>rotself_z)
			{
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
		else
		{
			if(Ana.Aci180(transform.rotation.eulerAngles.z)<rotself_z)
			{
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
	}
	
	void Rot()
	{
		// yeni emir var mi
		if(!rot_sureci_b && rot_emir_b)
		{
			rot_emir_b=false;
			rot_sureci_b=true;
			rot_top_x=0;
			rot_top_y=0;
		}
		
		// rot emir surecinde baba rot yap
		if(rot_sureci_b)
		{
			// The step is deltaTime × total / duration, so 40 degrees over 0.2 s at 0.02 s frames
			// gives 4 degrees per frame. The last step is clipped to what remains, and clipping
			// either axis ends the order.
			rot_dx=Time.deltaTime*rot_nihai_x/rot_hedef_t;
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			// hedef x
			float ihedef;
            ihedef=(Mathf.Abs(rot_nihai_x)-Mathf.Abs(rot_top_x));
			if(ihedef<Mathf.Abs(rot_dx))
			{
				rot_dx=Mathf.Sign(rot_dx)*ihedef;
				rot_sureci_b=false;
			}
			
			// hedef y
			ihedef=(Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y));
			if(ihedef<Mathf.Abs(rot_dy))
			{
				rot_dy=Mathf.Sign(rot_dy)*ihedef;
				rot_sureci_b=false;
			}
			
			// Steps are added to the current Euler angles, and roll is kept.
			float x=transform.rotation.eulerAngles.x;
			float y=transform.rotation.eulerAngles.y;
			transform.rotation=Quaternion.Euler(x+rot_dx,y+rot_dy,transform.rotation.eulerAngles.z);

			rot_top_x+=rot_dx;
			rot_top_y+=rot_dy;
		}
	}
	
	void MovCtrl()
	{
		mov_mode=0;
		
		// Beyond ±Ana.THLIMB forward motion stops and x and z are pulled 1% toward the origin each
		// frame.
		if(pos.x<-Ana.THLIMB || pos.z<-Ana.THLIMB || pos.x>Ana.THLIMB || pos.z>Ana.THLIMB)
		{
			// limite min alti kalirsa otomatik geri dondur
			mov_mode=2;
			transform.position=new Vector3(transform.position.x*0.99f,transform.position.y,transform.position.z*0.99f);
		}
		else
		{
			// After a collision the bird moves at hiz_sinirli for 0.5 s.
			if(yavaslatma_b)
			{
				mov_mode=1;
				yavaslatma_c+=Time.deltaTime;
				if(yavaslatma_c>0.5f){yavaslatma_b=false;yavaslatma_c=0;}
			}
		}
	}
	
	void Mov()
	{
		switch(mov_mode)
		{
			case 0:
				
				// Cruise speed is 71% of hiz. In bands 1 and 2, or while Ana.ates_kacismasi_b is
				// set, Ana.speedrun×1.1 is used instead.
				float nn=hiz*0.71f;
				if(mode_yilana==1 || mode_yilana==2 || Ana.ates_kacismasi_b)nn=Ana.speedrun*1.1f;
				transform.position+=transform.TransformDirection(Vector3.forward*nn*Time.deltaTime);
				break;
			case 1:
				transform.position+=transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
				break;
			case 2:
				break;
		}
	}
	
	/// <summary>
	/// Gravity is turned off, the collider becomes a trigger and the body is stopped and put to
	/// sleep. DonCoz restores the collider and gravity.
	/// </summary>
	void Don()
	{
		// havada donduruluyor
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		don_b=true;
	}
	
	void DonCoz()
	{
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		don_b=false;
	}
	
	// animasyonlar
	void Anim()
	{
		if(mode==0)
		{
			// olum
			if((transform.position.y-Ana.TerHLimitsiz(transform.position.x,transform.position.z))<0.3f)
			{
				if(!GetComponent<Animation>().IsPlaying(an3))GetComponent<Animation>().CrossFade(an3,0.05f);
			}
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an0))GetComponent<Animation>().CrossFade(an0,0.05f);
			}
			
			// After 3 s the hit awards 200 points, 5 gold and one mission step, which may complete
			// the level, before Exp.
			olu_c+=Time.deltaTime;
			if(olu_c>3)
			{
				Ana.PuanAdd(200);
				Ana.select_gold=Ana.select_gold+5;
				
				Ana.gorev_c++;
				if(Ana.gorev_c>=Ana.gorev_h)Ana.LevelOk();
				
				Exp();
			}
		}
		else if(transform.rotation.eulerAngles.x>1 && !rot_sureci_b && mode_yilana!=1 && mode_yilana!=2)
		{
			GetComponent<Animation>()[an2].speed=hiz*0.2f;
			if(!GetComponent<Animation>().IsPlaying(an2))GetComponent<Animation>().CrossFade(an2,0.05f);
		}
		else
		{
			if(mode_yilana==1 || mode_yilana==2 ||Ana.ates_kacismasi_b)GetComponent<Animation>()[an1].speed=hiz*0.5f;
			else GetComponent<Animation>()[an1].speed=hiz*0.2f;
			if(!GetComponent<Animation>().IsPlaying(an1))GetComponent<Animation>().CrossFade(an1,0);
		}
	}
	
	void Au()
	{
		// A hit bird silences both sources. A living one plays one of them every 2.1..5.6 s, at
		// full Ana.set_sound in bands 1 and 2 or while ates_kacismasi_b is set, otherwise at 30%.
		if(mode==0)
		{
			if(as_1.isPlaying)as_1.Stop();
			if(as_2.isPlaying)as_2.Stop();
		}
		else
		{
			c_au+=Time.deltaTime;
			if(c_au>t_au)
			{
				if(mode_yilana==1 || mode_yilana==2 || Ana.ates_kacismasi_b)
				{
					as_1.volume=Ana.set_sound;
					as_2.volume=Ana.set_sound;
				}
				else
				{
					as_1.volume=Ana.set_sound*0.3f;
					as_2.volume=Ana.set_sound*0.3f;
				}
				
				c_au=0;
				t_au=Random.Range(2.1f,5.6f);
				if(Ana.Sans(0.5f))
				{
					if(!as_1.isPlaying)as_1.Play();
				}
				else
				{
					if(!as_2.isPlaying)as_2.Play();
				}
			}
		}
	}
	
	//kaya kutu agac tur degerlendirme
	void OnCollisionEnter(Collision co)
	{
		if(co.collider.name[0]=='T')return;
		// ilk 4 karakter model ismi kaya gibi rafine et
		// odun muce mantar
		string a= co.collider.name+"12345";
		char aa=a[4];
		a=a.Substring(0,4);
		// kaya 3-5 and agac set carpma, so RotKontrol turns the bird around. Other kaya, and
		// odun/muce/mant when Ana.Sans(0.6f) passes, knock it back through carpzip. Every case
		// slows the bird for 0.5 s.
		if(a=="kaya")
		{
			if(aa=='3' || aa=='4' || aa=='5')
			{
				// zipla
				carpma=true;
			}
			else
			{
				// takil kal
				carpzip=true;
				yavaslatma_b=true;
			}
		}
		else if(a=="agac")
		{
			carpma=true;
		}
		else if(a=="odun" || a=="muce" || a=="mant")
		{
			if(Ana.Sans(0.6f))
			{
				// takil kal
				carpzip=true;
				yavaslatma_b=true;
			}
			else
			{
				// geri don
				carpma=true;
			}
		}
		if(carpma)
		{
			yavaslatma_b=true;
		}
	}
	
	void OnTriggerEnter(Collider co)
	{
		// A Collider converts to a string beginning with its object name, and the padding keeps
		// Substring(0,5) in range for short names.
		string a=(co + "12345");
		a=a.Substring(0,5);
		
		// An aaaaB hit starts Anim's reward timer. A czehi hit pays through PuanAddZehir and
		// counts the mission step at once.
		if(a=="aaaaB")
		{
			if(mode!=0)
			{
				mode=0;
				olu_c=0;
			}
		}
		else if(a=="czehi")
		{
			if(mode!=0)
			{
				mode=0;
				Ana.PuanAddZehir(100);
				// zehirde olum odulu Anim icinde tekrar verilmez
				olu_c=float.MinValue;
				
				Ana.gorev_c++;
				if(Ana.gorev_c>=Ana.gorev_h)Ana.LevelOk();
			}
		}
	}
	
	/// <summary>
	/// The bird is moved to a fixed far point on y, its collider is disabled and its physics and
	/// animation are stopped. Imp re-enables them.
	/// </summary>
	void Exp()
	{
		expimp=false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position=new Vector3(0,1234567,0);
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled=false;
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
	}
	
	void Imp(uint renk_zorluk)
	{
		// The number packs level×1000 + slot, so 2017 gives level 2, slot 17.
		uint level=renk_zorluk/1000;
		uint avlar=renk_zorluk%1000;
		
		// renk 2 or 3 sets beyaz_b. renk also indexes tx, so tx must have more entries than the
		// largest renk.
		if(Ana.levs[level].avlar[avlar].renk==2 || Ana.levs[level].avlar[avlar].renk==3)
		{
			beyaz_b=true;
		}
		else
		{
			beyaz_b=false;
		}
		
		rende.material.mainTexture=tx[Ana.levs[level].avlar[avlar].renk];
		
		rende.enabled=true;
		cldr.enabled=true;
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		
		expimp=true;
		denizde=false;
		carpma=false;
		don_b=false;
		mode=2;
		hiz_sinirli=1;
		mov_mode=0;
		
		idle_o=0.8f;
		idle_min_t=0.5f;
		idle_max_t=1f;
		
		float je, z;
		// hesapla
		float man_zx=Ana.man_zorluk+0.5f; // 0.5 - 2.0 aralik / ek nitelikler 1.0 - 4.0
		
		// hiz bolme
		je=Ana.levs[level].avlar[avlar].hiz_p;
		z=man_zx*je;
		if(z>1f)z=1f;
		hiz_min_t= 0.5f+2*(1-z);
		hiz_max_t= hiz_min_t*4;
		hiz_t=1;
		
		je=Ana.levs[level].avlar[avlar].hiz_v;
		z=man_zx*je;
		if(z>1f)z=1f;
		// For z from 0 to 1 the minimum speed runs from 0.6 to 1.3 times Ana.speedrun, and the
		// maximum is 1.5 times the minimum.
		hiz_min=(0.6f+(0.7f*z)) * Ana.speedrun;
		hiz_max=hiz_min*1.5f;
		hiz=Ana.speedrun;
		
		je=Ana.levs[level].avlar[avlar].rot_p;
		z=man_zx*je;
		if(z>1f)z=1f;
		rot_min_t=0.1f+0.5f*(1-z);
		rot_max_t=rot_min_t*3;
		rot_t=1;
		
		je=Ana.levs[level].avlar[avlar].rot_t;
		z=man_zx*je;
		if(z>1f)z=1f;
		roty_sertlik=0.1f+1.9f*(1-z);
		roty_sertlik*=0.1f;
		
		je=Ana.levs[level].avlar[avlar].rot_y;
		z=man_zx*je;
		if(z>1f)z=1f;
		roty_genis_min=5+(17*z);
		roty_genis_max=roty_genis_min*4;
		
		je=Ana.levs[level].avlar[avlar].rot_o;
		// rot_denge_o is not capped. rot_o 0 gives 0.9 and rot_o 1 gives 0.1, and RotSerbest uses
		// it as the Ana.Sans argument for flipping the yaw sign.
		rot_denge_o=0.1f+0.8f*(1-je);
		
		je=Ana.levs[level].avlar[avlar].ekA;
		z=man_zx*je;
		if(z>1f)z=1f;
		rot_genis_min=1+(7*z);
		rot_genis_max=rot_genis_min*4;
		
		je=Ana.levs[level].avlar[avlar].ekB;
		z=man_zx*je;
		if(z>1f)z=1f;
		zor_x=z;
		
		// Effects still playing from a previous life are stopped.
		if(alev_ps.isPlaying)alev_ps.Stop();
		if(patla_ps.isPlaying)patla_ps.Stop();
		
	}
}
