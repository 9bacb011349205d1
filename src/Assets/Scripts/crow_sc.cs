/*
 * Drives one flying creature: while mode is 2, LateUpdate steers it with rotation orders that Rot
 * spreads over several frames, moves it along its local forward axis at a speed re-rolled at
 * random intervals, and keeps it inside a height band over the terrain and inside a square area.
 * Collision callbacks only set flags (carpma, carpzip, yavaslatma_b), which RotKontrol and MovCtrl
 * act on in later frames. A trigger hit sets mode to 0, which starts a timed flame, explosion and
 * Exp. Imp restores the creature from level data in Ana.levs, and Don and DonCoz switch a frozen,
 * gravity-free trigger state.
 */
using UnityEngine;

public class crow_sc : MonoBehaviour
{
	//------------------------------------------- rotatE
	private const float LIM_SU = 9.0f;
	private const float LIM_SU_RED = 6.0f;
	private const float LIM_KARADAN = 3.0f;
	
	/// <summary>
	/// Outer square: past it, RotKontrol orders a turn-around and MovCtrl stops forward motion.
	/// </summary>
	private const float XZ_MIN2 = -170.0f;
	private const float XZ_MAX2 = 170.0f;

	/// <summary>
	/// Inner square: past it, denizde is set and RotSerbest issues free orders at least every 0.5
	/// s.
	/// </summary>
	private const float XZ_MIN  = -130.0f;
	private const float XZ_MAX  = 130.0f;
	
	/// <summary>
	/// rot_emir_b marks a queued order and rot_sureci_b an order Rot is applying; a new order
	/// clears rot_sureci_b, so it replaces a running one on the next Rot call.
	/// </summary>
	private bool rot_sureci_b = false;
	private bool rot_emir_b   = false;
	
	private float x_max, x_min, y_max, y_min, z_max, z_min;
	
	/// <summary>
	/// rot_nihai_x/y are the signed degrees an order must add, rot_hedef_t its duration in seconds,
	/// and rot_top_x/y the degrees applied so far.
	/// </summary>
	private float rot_nihai_x, rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dx, rot_dy;
	private float rot_top_x, rot_top_y;
	
	private int mov_mode;
	
	private float idle_o;//ilk, rastgele çıkmama olasılığı!
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c = 0f;
	
	/// <summary>
	/// hiz is re-rolled in [hiz_min, hiz_max] each time the timer hiz_c passes hiz_t, and hiz_t is
	/// then re-rolled in [hiz_min_t, hiz_max_t].
	/// </summary>
	public float hiz;
	public float hiz_c     = 0;
	public float hiz_t;
	public float hiz_min;
	public float hiz_max;
	public float hiz_min_t;
	public float hiz_max_t;
	public float hiz_sinirli;
	
	/// <summary>
	/// RotSerbest issues a new free order when rot_c passes rot_t; a carpzip bounce sets rot_t to
	/// rot_c + 0.3 so that order comes about 0.3 s later.
	/// </summary>
	public float rot_t;
	public float rot_c          = 0;
	
	public float rot_min_t;
	public float rot_max_t;
	
	/// <summary>
	/// Passed to Ana.Sans to decide whether a free yaw change gets a negative sign.
	/// </summary>
	public float rot_denge_o;
	
	public float roty_sertlik;
	public float roty_genis_min;
	public float roty_genis_max;
    public float rot_genis_min;
    public float rot_genis_max;
	//-------------------------------------------   expoimp

	private Renderer rende;
	/// <summary>
	/// Exp sets this false, which makes LateUpdate return at once until Imp sets it true again.
	/// </summary>
	public bool expimp;  //normalde true ister disabled ister enabled onu renderer belirler, expimp =  carpma
	/// <summary>
	/// While bk is true RotKontrol issues no order and only counts bk_c up to bk_t, so each forced
	/// turn gets time to run.
	/// </summary>
	private float bk_c, bk_t;
	private bool bk = false;
	
	public Rigidbody rb;
	public	Texture[] tx;

	private	Collider cldr;
	private	Collider ates_col;
	
	/// <summary>
	/// Set by Yilana from the distance to Ana.aaaaBas: 1 below yakin_mesa, 2 below kova_mesa, 3
	/// above uzak_mesa, otherwise 0.
	/// </summary>
	private int mode_yilana;
	
	//-------------------------------------------   don, fly
	private Vector3 pos;
	private bool don_b = false;
	/// <summary>
	/// 2 while flying (set by Imp), 0 once the trigger hit starts the death sequence.
	/// </summary>
	private int mode; 
	private bool carpma;//kurbağa ke layer target.
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	/// <summary>
	/// Last position seen inside the inner square; RotSerbest turns back toward it while denizde is
	/// set.
	/// </summary>
	private Vector3 sonkara_pos;
	
	private bool denizde = false;
	
	private float rotself_c, rotself_t, rotself_z, rotself_dz;
	
	//-------------------------------------------   
	public float rot_hiz;
	public float animmovehiz;
	public int mod = 0;
	public int rot_cy = 0;
	public float c;
	public float rot_i;
	public float rot_iy;
	public bool rot_yon;
	Quaternion q;
	//-------------------------------------------   
	float t_x,t_y,t_z;
	float c_x, c_y, c_z;
	
	float ax, ay, az;
	float vv;
	
	float px,py,pz;
	float lx,ly,lz;
	float cl_x,cl_y,cl_z;
	//-------------------------------------------   
	bool carptidon_b = false;
	
	private bool beyaz_b = false;
	
	private float zor_x;
	
	private bool carpzip = false;
	
	//-------------------------------------------   
	
	private AudioSource as_1, as_2, as_3;
	private float c_au;
	private float t_au;
	
	private float c_dead;
	
	private string an0, an1, an2, an3, an4;
	
	private ParticleSystem alev_ps;
	private ParticleSystem patla_ps;


	//-------------------------------------------   
	// Use this for initialization
	void Start ()
	{
		expimp = true;
		rende = this.gameObject.GetComponentInChildren<Renderer>();
		rb = this.gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 0.1f;
		cldr = this.gameObject.GetComponentInChildren<Collider>();
		//-----------
		pos = transform.position;
		//-----------
		denizde = false;
		
		an0 = "inAirDeathGoToFall";
		an1 = "fly";
		an2 = "glide";
		an3 = "groundedDeath";
		an4 = "swim";
		
		// Child particle systems are taken by index, so at least two must exist and their order
		// decides which is the flame and which the explosion.
		ParticleSystem[] ba = this.gameObject.GetComponentsInChildren<ParticleSystem>();
		alev_ps = ba[0];
		patla_ps = ba[1];
		
		// At least two AudioSource components are needed on this object; Au plays one of them at
		// random.
		AudioSource[] asasa = this.gameObject.GetComponents<AudioSource>();
		as_1 = asasa[0];

		as_2 = asasa[1];
		
	}

	void LateUpdate() 
	{
		if(!Ana.game_b) return; //1111111111111111111
		if(!expimp) return;//1111111111111111

		// A frozen object is thawed as soon as it is visible; while mode is 2 the frame still ends
		// here, but in mode 0 it is always thawed and the frame goes on.
		if(don_b)
		{
			if(rende.isVisible) DonCoz();
			if(mode != 0) return; //2222222222222222222222
			DonCoz();
		}
		else if(mode != 0 && !rende.isVisible) 
		{
			float t;
			if(mode_yilana == 0 || mode_yilana == 3) 	t = 0.0f;
			if(mode_yilana == 1) 						t = 5.0f;
			else 										t = Ana.donma2_t;
			// c_don counts time spent active and off-screen; once it exceeds t, Don freezes the
			// object and the rest of the frame is skipped.
			c_don += Time.deltaTime;
			if(c_don > t)
			{
				c_don = 0.0f;
				Don();
				return;
			}
		}
		//pos last fram denizde kontrolü için
		if(pos.x < XZ_MIN  || pos.z < XZ_MIN  || pos.x > XZ_MAX || pos.z > XZ_MAX)	denizde = true;
		else 		
		{										
			denizde = false;
			sonkara_pos = transform.position;
		}

		
		// pos is refreshed only after the area test, so denizde is judged on the previous frame's
		// position.
		pos = transform.position;
		//-----------kurbağa hasar aldı
		if(mode != 0)
		{
			// Zeroed on every active frame so the death timeline starts from 0 when mode drops to
			// 0.
			c_dead = 0.0f;
			Yilana();
			if(mode == 2)
			{
				// RotKontrol may queue an order that Rot starts applying in the same frame;
				// MovCtrl must run before Mov because it picks mov_mode.
				RotKontrol();
				Rot();
				RotSelf();

				hiz_c += Time.deltaTime;
				if(hiz_c > hiz_t)
				{
					hiz_c = 0;
					hiz_t =  Random.Range(hiz_min_t, hiz_max_t); //random
					hiz   =  Random.Range(hiz_min, hiz_max); //random
				}
				
				MovCtrl();
				Mov();
		
				 
				// Bounce after a glancing hit: an upward and backward force plus a 0.5-unit shift
				// back and up move the body off the obstacle before the next step.
				if(carpzip)//sekme için
				{
					GetComponent<Rigidbody>().AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back*10 ));
					transform.position  += transform.TransformDirection(Vector3.back*0.5f);
					transform.position  += transform.TransformDirection(Vector3.up*0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		else
		{
			// Death timeline: up to 3 s the flame plays; just past 3 s the flame stops, the
			// renderer is hidden and the explosion and one of two sounds start once, guarded by
			// the flame still playing; after 3.9 s Exp removes the object.
			c_dead += Time.deltaTime;
			if(c_dead > 3.9f) //efektin sona ermesi sonrası exp
			{
				if(alev_ps.isPlaying) alev_ps.Stop();
				patla_ps.Stop();
				Exp();
			}
			else if(c_dead > 3.0f)
			{
				if(alev_ps.isPlaying)
				{
					alev_ps.Stop();
					rende.enabled = false;
					patla_ps.Play();
					if(Ana.Sans(0.5f)) Ana.as_hurt2.Play();
					else  			   Ana.as_hurt1.Play();
				}
			}
			else 
			{
				if(!alev_ps.isPlaying) 
				{
					alev_ps.Play();
					Ana.as_puan1.Play();
				}
			}
		}
		
		Anim();


		// The z angle, as given by Ana.Aci180, is clamped to ±35 after every rotation step of the
		// frame.
		if(Ana.Aci180(transform.rotation.eulerAngles.z) > 35)
		{
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
		}
		else if(Ana.Aci180(transform.rotation.eulerAngles.z) < -35)
		{
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);
		}
		
		
		if(mode != 0)
		{
			// While active, physics velocity is wiped every frame, so only the direct transform
			// changes in Mov move the body.
			GetComponent<Rigidbody>().velocity = Vector3.zero;		//fiziğiöldürüyorum  anlamsız geliyor şimdi				
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero; 
		}
		else
		{
			// While dead, horizontal velocity is removed and vertical velocity is scaled by 0.99
			// each frame, so the fall is slightly damped.
			GetComponent<Rigidbody>().velocity = new Vector3(0.0f, GetComponent<Rigidbody>().velocity.y * 0.99f, 0.0f); //düşüşte ve su üstü
		}
		
		
		if(mode == 0) //dibe aktif gideni kaldır
		{
			// A dead body that sinks below su_y + 0.2 is lifted to su_y + 0.1 and given a fixed
			// sideways drift and a spin about y.
			if(transform.position.y < Ana.su_y + 0.2f)
			{
				transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0.0f, 2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 3f, 0f);
			}
		}

		Au();
	}
	

	/// <summary>
	/// Bands are tested nearest first, so a distance below both yakin_mesa and kova_mesa gives 1;
	/// pos already holds this frame's position.
	/// </summary>
	void Yilana()
	{
		float d = Vector3.Distance(pos, Ana.aaaaBas.transform.position);
		                   			
											 
		if(d < Ana.yakin_mesa)          	mode_yilana = 1;
		else if(d < Ana.kova_mesa)          mode_yilana = 2;
		else if(d > Ana.uzak_mesa)          mode_yilana = 3;
		else                                mode_yilana = 0;
	}
	
	
	/// <summary>
	/// Checks run in priority order (lock, height band, collision, outer square, fleeing, free
	/// flight) and each forced turn returns after setting a lock; during a lock rot_c does not
	/// advance because RotSerbest is not reached.
	/// </summary>
	void RotKontrol()
	{
		if(bk)
		{
			bk_c += Time.deltaTime;
			if(bk_c > bk_t)
			{
				bk_c = 0;
				bk = false;
			}
			return;//!!!
		}
							
		//-------------------------boyut kontrol 
		
		y_min =  Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
		// The allowed height band follows the terrain under the creature, and its floor never goes
		// below su_y + 1.
		y_max =  Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;
		
		if(y_min < Ana.su_y + 1.0f) y_min = Ana.su_y + 1.0f;
		
		
		if(transform.position.y < y_min)	
		{
			// Below the band the target pitch is negative, which in Unity tilts the nose up, and
			// the body is snapped back to y_min; above it the pitch is positive and the nose goes
			// down.
			float g =  Random.Range(-rot_genis_max, -rot_genis_min);
			RotEmirVerEuler(g, transform.rotation.eulerAngles.y, 0.4f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.5f;
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z); 
			return;//!!!
		}
		else if(transform.position.y > y_max)	
		{
			float g =  Random.Range(rot_genis_min, rot_genis_max);
			RotEmirVerEuler(g, transform.rotation.eulerAngles.y,0.4f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.5f;
			return;//!!!
		}
		
		
		//---------- carpma
		
		if(carpma)
		{
			carpma = false;		
			// Relative turn: pitch -30..29 and yaw 120..239 degrees (integer ranges exclude the
			// maximum), a near turn-around done in 0.2 s.
			float g =  Random.Range(-30, 30);
			float h =  Random.Range(120, 240);
			RotEmirVerSagaSolaYukariAsagi(g, h,0.2f);	
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.3f;
			return;//!!!
		}
		
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2)
		{							//alanın dışına çıktığında orjinden itibaren euler işlemini kullanarak yönlendirir
			float g =  Random.Range(-30, 30); //-30,30
			float h =  Random.Range(120, 240);//120 240
			RotEmirVerSagaSolaYukariAsagi(g, h,0.2f);	
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.3f;
			return;//!!!
		}
		
		// Only band 1 flees: if a 0.1-unit step forward would bring it closer to Ana.aaaaBas, its
		// yaw is set to that object's yaw ±75 degrees in 0.1 s while pitch is kept.
		if(mode_yilana != 1)
		{
			RotSerbest();
			return;//!!
		}
		//---------------- 1 den küçükmesa aç
		Vector3 a = pos + transform.TransformDirection(Vector3.forward * 0.1f);
		if(Vector3.Distance(a, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
		{
			float y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			
			y += Random.Range(-75,75)	; //kaçacağı açı
			
			RotEmirVerEuler(transform.rotation.eulerAngles.x, y, 0.1f);
			bk = true;
			bk_c = 0.0f;
			bk_t = 0.2f;
		}
		else
		{
			RotSerbest();//!
		}
		
	}
	
	/// <summary>
	/// Free flight: a random relative order every rot_t seconds; outside the inner square rot_t is
	/// forced to 0.5.
	/// </summary>
	void RotSerbest() //kontrolsüz hareket
	{
		bool acil_don_b = false;
		rot_c += Time.deltaTime;
		if(pos.x < XZ_MIN  || pos.z < XZ_MIN  || pos.x > XZ_MAX || pos.z > XZ_MAX)
		{
			rot_t = 0.5f;
			acil_don_b = true;
		}
		if(rot_c > rot_t)
		{
			rot_c = 0.0f;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			// Out over the area edge, with a chance given by Ana.Sans(0.99f), it turns toward
			// sonkara_pos ±60 degrees of yaw, unless it is within 3 units of that point.
			if(denizde && Ana.Sans(0.99f))
			{
				 if(Vector3.Distance(pos, sonkara_pos) > 3.0f)
				 {
				 	Quaternion q = Quaternion.LookRotation(sonkara_pos - pos);
				    float g =  q.eulerAngles.y + Random.Range(-60,60);
				    q = Quaternion.Euler(q.eulerAngles.x, g, q.eulerAngles.z);
				 	RotEmirVerQuad(q,0.2f);
				 	return;
				 }
			}
			// Duration is roty_sertlik × 10; with roty_sertlik between 0.01 and 0.2 from Imp, a
			// free turn takes 0.1 to 2 s.
			float roty_h = roty_sertlik * 10.0f;
			float roty = Random.Range(roty_genis_min,roty_genis_max);
			if(Ana.Sans(rot_denge_o))  roty *= -1;
			float rotx = Random.Range(rot_genis_min,rot_genis_max);
			if(Ana.Sans(0.5f))  rotx *= -1;
			
			RotEmirVerSagaSolaYukariAsagi(rotx, roty,roty_h);	

		}
	}
	
	/// <summary>
	/// x and y are relative degrees here, unlike RotEmirVerEuler and RotEmirVerQuad, which take
	/// absolute angles.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
	{				
		rot_sureci_b = false;
		
		rot_nihai_x = x;//-360 +360
		rot_nihai_y = y;
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
		
		rot_top_x = 0.0f;//her şeyden önce sıfırlıyorum
		rot_top_y = 0.0f;

	}
	
	void RotEmirVerQuad(Quaternion q , float t)
	{				
		rot_sureci_b = false;
		
		// The target is turned into a signed difference from the current angles, so Rot adds it
		// step by step.
		rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);//-360 +360
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float x, float y , float t)
	{				
		rot_sureci_b = false;
		
		rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);//-360 +360
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Every 1–6 s picks a roll target of 0..14 degrees and a per-frame step of 0.05–0.75 with the
	/// same sign, then rolls toward the target each frame until passing it; the step is per frame,
	/// not scaled by time.
	/// </summary>
	void RotSelf() //Z
	{
		rotself_c += Time.deltaTime;
			
		if(rotself_c > rotself_t)
		{
			rotself_c = 0;
			rotself_t = Random.Range(1,7);
			rotself_dz = Random.Range(0.05f,0.75f);
			rotself_z = Random.Range(0,15);
			if(Ana.Sans(0.5f))
			{
				rotself_dz *= -1;
				rotself_z *= -1;
			}
		}
		
		if(rotself_dz < 0)
		{
			if(Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z) 
			{
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);//-360 +360
			}
		}
		else
		{
			if(Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z) 
			{
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);//-360 +360
			}
		}
		
	}
	
	/// <summary>
	/// Spreads an order over rot_hedef_t seconds: for rot_nihai_y = 90 and t = 0.2 at 0.02 s
	/// frames, rot_dy is 9 per frame, and the last step is cut to what remains so the total ends at
	/// exactly 90.
	/// </summary>
	void Rot()
	{			
		if(!rot_sureci_b && rot_emir_b) 
		{
			rot_emir_b = false;
			rot_sureci_b = true;
		
			rot_top_x = 0.0f;
			rot_top_y = 0.0f;
		}
			
		if(rot_sureci_b)
		{	
			rot_dx = Time.deltaTime * rot_nihai_x/rot_hedef_t;
			rot_dy = Time.deltaTime * rot_nihai_y/rot_hedef_t;
			
			
			float kalan; 
				
			kalan = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
				
			// The first axis to reach its total ends the whole order; both axes use the same
			// duration, so they finish together apart from rounding.
			if(kalan < Mathf.Abs(rot_dx))
			{
				rot_dx = Mathf.Sign(rot_dx) * kalan;
					
				rot_sureci_b = false;
			}
				
				
			kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
				
			if(kalan < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy) * kalan;
					
				rot_sureci_b = false;
			}
				
			float x, y;
			x = transform.rotation.eulerAngles.x;
			y = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(x + rot_dx, y + rot_dy, transform.rotation.eulerAngles.z);
				
			rot_top_x += rot_dx;
			rot_top_y += rot_dy;					
		}		
	}
	
	/// <summary>
	/// Outside the outer square forward motion stops and x and z shrink 1% per frame toward the
	/// origin, for example x = 180 becomes 178.2; otherwise yavaslatma_b gives 0.5 s of slow
	/// movement.
	/// </summary>
	void MovCtrl()
	{
		mov_mode = 0;
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2)
		{
			mov_mode = 2; //burası ek
			transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
		}
		else
		{
			if(yavaslatma_b)
			{
				mov_mode = 1;
				yavaslatma_c += Time.deltaTime;
				if(yavaslatma_c > 0.5f)
				{
					yavaslatma_b = false;
					yavaslatma_c = 0;
				}
			}
		}
	}
	
	
	void Mov()
	{			
		switch(mov_mode)
		{
		case 0:
			// Normal speed is hiz × 0.71, but in bands 1 and 2 or while Ana.ates_kacismasi_b is
			// set it becomes Ana.speedrun × 1.1; movement is along local forward and scaled by
			// frame time.
			float h = hiz * 0.71f;
			
			if(mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) h = Ana.speedrun * 1.1f; //speed run
			
			Vector3 a = transform.position + transform.TransformDirection(Vector3.forward * h * Time.deltaTime);
			transform.position = a;
			break;
		case 1:
			Vector3 b = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = b;
			break;
		case 2:
			break;
		}
	}
	
	/// <summary>
	/// Freezes the body: no gravity, trigger-only collider, zero velocity and a sleeping Rigidbody;
	/// DonCoz restores only the collider and gravity.
	/// </summary>
	void Don()
	{
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0); 
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	
	void DonCoz()
	{
		cldr.isTrigger = false;
	 	gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	
	/// <summary>
	/// In mode 0 the clip depends on height above the terrain (below 0.3 grounded, else falling);
	/// eulerAngles.x runs 0–360, so any pitch above 1, including nose-up values such as 350,
	/// selects the glide clip.
	/// </summary>
	void Anim()
	{
		if(mode == 0)
		{
			if(transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f)
			{
				if(!GetComponent<Animation>().IsPlaying(an3))
					GetComponent<Animation>().CrossFade(an3, 0.05f);
			}
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an0)) GetComponent<Animation>().CrossFade(an0, 0.05f);
			}
		}
		else if(transform.rotation.eulerAngles.x > 1  && !rot_sureci_b  && mode_yilana != 1 && mode_yilana != 2) //! küçükmesa
		{
			GetComponent<Animation>()[an2].speed = hiz * 0.2f;
			if(!GetComponent<Animation>().IsPlaying(an2)) GetComponent<Animation>().CrossFade(an2, 0.05f);
		}
		else
		{
			if(mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
				GetComponent<Animation>()[an1].speed = hiz * 0.5f;
			else
				GetComponent<Animation>()[an1].speed = hiz * 0.2f;
			
			if(!GetComponent<Animation>().IsPlaying(an1)) GetComponent<Animation>().CrossFade(an1, 0f);
		}
	}
	
	/// <summary>
	/// Every 2.5–3.6 s one of the two sources starts if idle, at full Ana.set_sound volume while
	/// near or escaping and at 30% otherwise.
	/// </summary>
	void Au()
	{
		if(mode == 0)
		{
			if(as_1.isPlaying) as_1.Stop();
			if(as_2.isPlaying) as_2.Stop();
			return;
		}
		
		c_au += Time.deltaTime;
		if(c_au > t_au)
		{
			if(mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
			{
				as_1.volume = Ana.set_sound;
				as_2.volume = Ana.set_sound;
			}
			else 
			{
				as_1.volume = Ana.set_sound * 0.3f;
				as_2.volume = Ana.set_sound * 0.3f;
			}
			c_au = 0;
			t_au = Random.Range(2.5f, 3.6f);
			if(Ana.Sans(0.5f)) 
			{
				if(!as_1.isPlaying) as_1.Play();
			}
			else			   
			{
				if(!as_2.isPlaying) as_2.Play();
			}
		}
	}
	
	void OnCollisionEnter(Collision co) //collision
	{
		if(co.collider.name[0] == 'T') return; //TExp_sektirmek için terrain den çarpan
		string t;
		// Appending "12345" lets names shorter than five characters pass Substring and t[4]:
		// "kaya3" gives "kaya" and '3' (a hard hit), while "kaya" gives '1' (a bounce).
		t = co.collider.name;
		t += "12345";
		char t1;t1 = t[4];
		t = t.Substring(0,4);
		
		if(t == "kaya") 
		{
			if(t1 == '3' || t1 == '4' || t1 == '5')
			{
				carpma = true;
			} 
			else
			{
               	carpzip = true;
				yavaslatma_b = true;
			}
		}
		else if(t == "agac")
		{
			carpma = true;
		}
		else if(t == "odun" || t == "muce" || t == "mant")
		{
			if(Ana.Sans(0.6f))
			{
				carpzip = true;
                yavaslatma_b = true;
			}
			else
			{
				carpma = true;
			}
		}
		// Every hard hit also starts the 0.5 s slow movement.
		if(carpma) yavaslatma_b = true;
		
		
		//-----------------------------------carpma bitti
	}
	
	void OnTriggerEnter(Collider co) //collision
	{
		string t;
		// Compares the first five characters of the collider's string form; the mode check makes
		// the score and count change only once.
		t = co + "12345";
		t = t.Substring(0,5);
		if(t == "czehi" && mode != 0)
		{
			mode = 0;
			Ana.PuanAddZehir (100);
			Ana.gorev_c++;
			if(Ana.gorev_c >= Ana.gorev_h) 
			{
				Ana.LevelOk();
			}
		}
	}
	
	void Exp()
	{
		expimp = false;
		GetComponent<Animation>().Stop();//yada anim
		// Besides moving the object, gravity, collider and velocity are switched off so it stays
		// put until Imp.
		this.gameObject.transform.position = new Vector3(0,1234567,0);
		this.gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
	}
	
	void Imp(uint renk_zorluk)
	{
		// One number holds two indices: 2015 gives level 2 and entry 15.
		uint a = renk_zorluk / 1000;
		uint b = renk_zorluk % 1000;
				
		if(Ana.levs[a].avlar[b].renk == 2 || Ana.levs[a].avlar[b].renk == 3) beyaz_b = true;
		else 												   beyaz_b = false;

		rende.material.mainTexture = tx[Ana.levs[a].avlar[b].renk];
		rende.enabled = true;
		cldr.enabled = true;
		cldr.isTrigger = false;
		this.gameObject.GetComponent<Rigidbody>().useGravity = true;
	
		expimp = true;//normalde true ister disabled ister enabled onu renderer belirler, expimp =  carpma
		
		denizde = false;
		
		carpma  = false;		
		don_b = false;
		mode = 2;
		hiz_sinirli = 1.0f;
		mov_mode = 0;
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		//----------------------------- İSTATİSTİK AYARLAR
		
		float d = Ana.levs[a].avlar[b].hiz_p; //p açı arttırır
		// Each stat below uses g = (Ana.man_zorluk + 0.5) × stat, capped at 1; hiz_p with g = 0.5
		// gives hiz_min_t 1.5 and hiz_max_t 6.
		float f = Ana.man_zorluk + 0.5f;	//orjinal 0.5
		float g = f * d;
		if(g >= 1) g = 1;		
		
		hiz_min_t = 0.5f + 2.0f * (1.0f - g); //0.5 - 2.5 
		hiz_max_t = hiz_min_t * 4.0f;         //2 - 10
   
   		// With hiz_t and rot_t at 1, the first speed re-roll and the first free turn come after
   		// about 1 s.
   		hiz_t =1.0f; //1 //yazılmasa da önemli değil ileride düşebiliyor zaten
		
		//-------------------------hız
		
		d = Ana.levs[a].avlar[b].hiz_v;
		g = f * d;
		if(g >= 1) g = 1;
		
		// With g = 0.5, hiz_min is 0.95 × speedrun and hiz_max 1.425 × speedrun.
		hiz_min =  (0.6f + 0.7f * g) * Ana.speedrun; //0.3 - 1.0// orjin 0.6 1.3 
		hiz_max = hiz_min * 1.5f; //0.45 - 1.5
		
		hiz = Ana.speedrun; //normalde speedrun idiç di ama iki test için daha hızlı dönsün diye Ana.speedrun yazdım.;
		
		//-------------------------açı delta t
		
		d = Ana.levs[a].avlar[b].rot_p;
		g = f * d;
		if(g >= 1) g = 1;
	
	
		rot_min_t = 0.1f + 0.5f * (1.0f - g);
		rot_max_t = rot_min_t * 3.0f;
		
		rot_t = 1; //1orjinal
		
		//-------------------------açı rastgelelik sertliği
		
		d = Ana.levs[a].avlar[b].rot_t;
		g = f * d;
		if(g >= 1) g = 1;
		
		roty_sertlik =  0.1f + 1.9f * (1.0f - g);// asıl değer
		roty_sertlik *= 0.1f;
		
		//-------------------------y rastgeleliğli delta
		
		d = Ana.levs[a].avlar[b].rot_y;
		g = f * d;
		if(g >= 1) g = 1;
		
		roty_genis_min = 5.0f + 17.0f * g;  // asıl değer
		roty_genis_max = roty_genis_min * 4.0f;
		
		//--------------------------düz uçma delta oran
		
		d = Ana.levs[a].avlar[b].rot_o;// 1 iken kotla doğum noktasının altına gideceğinden eksi şekilde geldiği için
		
		// Uses the stat directly, without f or a cap: rot_o = 0 gives 0.9 and rot_o = 1 gives 0.1.
		rot_denge_o = 0.1f + 0.8f * (1.0f - d);
		
		//--------------------------x açı genişlik
		
		d = Ana.levs[a].avlar[b].ekA;
		
		g = f * d;
		if(g >= 1) g = 1;
		
		rot_genis_min = 1.0f + 7.0f * g;
		rot_genis_max = rot_genis_min * 4.0f;
		//--------------------------zor time // random
		
		d = Ana.levs[a].avlar[b].ekB;
		g = f * d;
		if(g >= 1) g = 1;
		
		zor_x = g;
		
		//------------------------- patladığı anı sil
		if(alev_ps.isPlaying) alev_ps.Stop();
		if(patla_ps.isPlaying) patla_ps.Stop();
	}
}
