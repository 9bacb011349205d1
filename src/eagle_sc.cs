/*
 * Drives one flying creature in a Unity scene. While mode is 2 it wanders and turns away from
 * terrain, map bounds and obstacles. It speeds up when Ana.aaaaBas is near, and it moves by
 * setting its transform directly while Rigidbody velocity is zeroed each frame. Collision and
 * trigger callbacks only set flags (carpma, carpzip, yavaslatma_b, mode), which the next Update
 * acts on. Turning has two stages: RotKontrol and RotSerbest issue orders through the RotEmirVer
 * methods, and Rot spreads each order over its duration. After a trigger sets mode to 0 the body
 * falls and plays death animations, then Exp parks it until Imp reloads it with level tuning.
 */
using System;

using UnityEngine;

public class eagle_sc: MonoBehaviour 
{
	const float LIM_SU = 9f;
	const float LIM_SU_RED = 6f;
	const float LIM_KARADAN = 3f;

	
	// rotkontrol icin
	bool rot_sureci_b;
	/// <summary>
	/// rot_emir_b marks an order waiting for Rot to pick up, and rot_sureci_b stays true while Rot
	/// is applying it. Each RotEmirVer method clears rot_sureci_b, so a new order replaces a
	/// running one.
	/// </summary>
	bool rot_emir_b;
	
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
	
	float x_max;
	float x_min;
	float y_max;
	float y_min;
	float z_max;
	float z_min;
	
	float rot_nihai_x;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dx;
	float rot_dy;
	float rot_top_x;
	float rot_top_y;
	
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t;
	float idle_c;
	
	Renderer rende;
	
	public bool expimp;
	
	int mov_mode;
	
	float bk_c;
	float bk_t;
	bool bk;

	public Rigidbody rb;
	
	public Texture[] tx;
	
	Collider cldr;
	Collider ates_col;
	
 	/// <summary>
 	/// Distance band to Ana.aaaaBas, set by Yilana: 1 is within yakin_mesa, 2 is within kova_mesa,
 	/// 3 is beyond uzak_mesa, and 0 is anything else.
 	/// </summary>
 	int mode_yilana;

	/// <summary>
	/// Holds the position from the previous Update until Update refreshes it after the bounds
	/// check, so denizde is judged one frame late.
	/// </summary>
	Vector3 pos;
	
	bool don_b;

	/// <summary>
	/// 2 means alive and steered, 0 means dead; Update tests mode != 0 for the alive physics and
	/// mode == 2 for steering.
	/// </summary>
	int mode;
	
	bool carpma;
	float c_don;
	
	bool yavaslatma_b;
	float yavaslatma_c;
	
	/// <summary>
	/// Last position inside the THLIM square; RotSerbest steers back toward it while denizde is
	/// set.
	/// </summary>
	Vector3 sonkara_pos;
	
	bool denizde;
	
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
	bool beyaz_b;
	
	float zor_x; // denemek için
			
	bool carpzip;
	
	AudioSource as_1;
	AudioSource as_2;
	AudioSource as_3;
	
	float c_au;
	float t_au;
	
	float c_dead;
	
	/// <summary>
	/// Seconds since death, read by Anim for the reward; a poison kill sets it to negative infinity
	/// so it never passes 3.
	/// </summary>
	float olu_c;

	//fx
	string an0;
	string an1;
	string an2;
	string an3;
	string an4;
	
	ParticleSystem alev_ps;
	ParticleSystem patla_ps;
		
	// Start is called once before the first execution of Update after the MonoBehaviour is created
	void Start()
	{
		// Set here so Update runs before any Imp call; Exp clears it, which stops Update entirely.
		expimp = true;
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		
		rb.mass = 0.1f;
		
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;

		denizde = false;
		
		an0 = "deathGoToFallNormal";
		an1 = "flyNormal";
		an2 = "glideNormal";
		an3 = "deathFloor";
		an4 = "flyNormal";
		
		// Takes the first two particle systems and the first two AudioSources found, so the prefab
		// needs at least two of each.
		ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
		alev_ps = pss[0];
		patla_ps = pss[1];

		AudioSource[] ass = gameObject.GetComponents<AudioSource>();
		as_1 = ass[0];
		as_2 = ass[1];
	}
	
	// Update is called once per frame
	void Update()
	{
		if (!Ana.game_b) {return;}
		
		if (!expimp) {return;}
		
		Radar();
		
		// While frozen, being visible thaws the object, but a living one still skips the rest of
		// this frame; a dead one is always thawed so it can keep falling.
		if (don_b)
		{
			if (rende.isVisible)
			{
				DonCoz();
			}
			
			if (mode != 0)
			{
				return;
			}
			else
			{
				DonCoz();
			}
		}
		else
		{
			// A living object that stays off screen is frozen after a delay: 5 seconds when
			// mode_yilana is 1, otherwise Ana.donma2_t.
			if (mode != 0)
			{
				if (!rende.isVisible)
				{
				 	float donma_s;
					
					if (mode_yilana == 0 || mode_yilana == 3)
					{
						donma_s = 0;
					}
					
					if(mode_yilana == 1)
					{
						donma_s = 5;
					}
					else
					{
						donma_s = Ana.donma2_t;
					}
					
					c_don += Time.deltaTime;
					
					if (c_don > donma_s)
					{
						c_don = 0;
						Don();
						return;
					}
				}
			}
		}

		// The bounds test uses pos from the previous frame; sonkara_pos records only positions
		// inside the square.
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM)
		{
			denizde = true;
		}
		else
		{
			denizde = false;
			sonkara_pos = transform.position;
		}
		
		pos = transform.position;
		
		// Steering and movement run only while mode is 2. After death, c_dead counts up and Exp
		// runs once it passes 3 seconds.
		if (mode != 0)
		{
			c_dead = 0;
			Yilana();

			if (mode == 2)
			{
				RotKontrol();
				Rot();
				RotSelf();

				
				hiz_c += Time.deltaTime;
				if (hiz_c > hiz_t)
				{
					hiz_c = 0;
					hiz_t = UnityEngine.Random.Range(hiz_min_t,hiz_max_t);
					hiz = UnityEngine.Random.Range(hiz_min,hiz_max);
				}
				
				MovCtrl();
				Mov();
				
				// Bounce set by OnCollisionEnter: an upward and backward push plus a 0.5-unit
				// nudge each way, then the wander timer is set just over its limit so RotSerbest
				// picks a new heading next frame.
				if (carpzip)
				{
					GetComponent<Rigidbody>().AddForce(Vector3.up*80+transform.TransformDirection(Vector3.back*10));
					transform.position += transform.TransformDirection(Vector3.back*0.5f);
					transform.position += transform.TransformDirection(Vector3.up*0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		else
		{
			c_dead += Time.deltaTime;
			if (c_dead > 3)
			{
				Exp();
			}
		}
		
		Anim();


		// Holds roll within ±35 degrees after RotSelf and Rot have changed the rotation.
		if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35)
		{
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
		}
		else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35)
		{
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);
		}



		// A living body keeps no physics velocity because it moves through the transform. A dead
		// one keeps only vertical speed, damped by 1% per frame.
		if (mode != 0)
		{
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
		else
		{
			GetComponent<Rigidbody>().velocity = new Vector3(0,GetComponent<Rigidbody>().velocity.y*0.99f,0);
		}

		// A dead body that reaches the water is held just above Ana.su_y and given sideways drift
		// and spin.
		if (mode == 0)
		{
			if (transform.position.y < Ana.su_y + 0.2f)
			{
				transform.position = new Vector3(transform.position.x,Ana.su_y + 0.1f,transform.position.z);
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f,0,2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0,3,0);
			}
		}

		Au();
	}

	void Radar()
	{
		// Keeps Ana.rn as a list of the 10 nearest entries in ascending mes order. This object is
		// inserted before the first farther entry, and index 10 is removed to restore the count;
		// Ana.rn must already hold at least 10 entries.
		float m = Vector3.Distance(transform.position,Ana.aaaa.transform.position);
		
		radarnesne rnn = new radarnesne();
		
		for (int i = 0; i < 10; i++)
		{
			if (Ana.rn[i].mes > m)
			{
				rnn.tur = 1;
				rnn.mes = m;
				rnn.pos = transform.position;
				
				Ana.rn.Insert(i,rnn);
				Ana.rn.RemoveAt(10);
				break;
			}
		}
	}
	
	void Yilana()
	{
		float me = Vector3.Distance(pos,Ana.aaaaBas.transform.position);
		
		// Checks run nearest first, so a distance under yakin_mesa gives 1 even though it is also
		// under kova_mesa.
		if (me < Ana.yakin_mesa)
		{ mode_yilana = 1; }
		else if (me < Ana.kova_mesa)
		{ mode_yilana = 2; }
		else if (me > Ana.uzak_mesa)
		{ mode_yilana = 3; }
		else
		{ mode_yilana = 0; }
	}
	
	void RotKontrol()
	{
		// bk is a cooldown: after any order, no new one is issued until bk_t seconds have passed.
		if (bk)
		{
			bk_c += Time.deltaTime;
			if (bk_c > bk_t)
			{
				bk_c = 0;
				bk = false;
			}
			return;
		}
		

		// The allowed height band is terrain height plus kus_min_y and kus_max_y, and the floor is
		// never below one unit above the water.
		y_min = Ana.TerH(transform.position.x,transform.position.z) + Ana.kus_min_y;
		
		y_max = Ana.TerH(transform.position.x,transform.position.z) + Ana.kus_max_y;
		
		if (y_min < Ana.su_y + 1)
		{
			y_min = Ana.su_y + 1;
		}
		
		// Too low: a negative x angle pitches the nose up in Unity, and the height is snapped to
		// y_min. Too high: a positive angle pitches the nose down.
		if (transform.position.y < y_min)
		{
			float yy;
			yy = UnityEngine.Random.Range(-rot_genis_max,-rot_genis_min);
			RotEmirVerEuler(yy,transform.rotation.eulerAngles.y,0.4f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.5f;
			
			transform.position = new Vector3(transform.position.x,y_min,transform.position.z);
			
			return;
		}
		else if (transform.position.y > y_max)
		{
			float yy;
			yy = UnityEngine.Random.Range(rot_genis_min,rot_genis_max);
			RotEmirVerEuler(yy,transform.rotation.eulerAngles.y,0.4f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.5f;
			
			return;
		}
		
		// Random.Range with int arguments excludes the maximum, so this is a pitch of -30 to 29
		// and a turn of 120 to 239 degrees, mostly reversing the heading.
		if (carpma)
		{
			carpma = false;
			
			float aa = UnityEngine.Random.Range(-30,30);
			float bb = UnityEngine.Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(aa,bb,0.2f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.3f;
			
			return;
		}
		
		// Outside the TH square the same reversal is issued every 0.3 s cooldown until the
		// creature is back inside.
		if (pos.x < -Ana.TH || pos.z < -Ana.TH || pos.x > Ana.TH || pos.z > Ana.TH)
		{
			float aa = UnityEngine.Random.Range(-30,30);
			float bb = UnityEngine.Random.Range(120,240);
			RotEmirVerSagaSolaYukariAsagi(aa,bb,0.2f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.3f;
		}
		else if (mode_yilana == 1)
		{
			// Probes 0.1 units ahead. If that brings it closer to Ana.aaaaBas, it takes that
			// object's heading ±75 degrees (int range, up to 74), level, within 0.1 s; otherwise
			// it wanders.
			Vector3 p = pos + transform.TransformDirection(Vector3.forward*0.1f);
			
			if (Vector3.Distance(p,Ana.aaaaBas.transform.position) < Vector3.Distance(pos,Ana.aaaaBas.transform.position))
			{
				float yy = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float ff = UnityEngine.Random.Range(-75,75);
				yy += ff;
				
				RotEmirVerEuler(0,yy,0.1f);
				
				bk = true;
				bk_c = 0;
				bk_t = 0.2f;
			}
			else
			{
				RotSerbest();
			}
		}
		else
		{
			RotSerbest();
		}
	}
	
	void RotSerbest()
	{
		bool kaya_b = false;
				
		rot_c += Time.deltaTime;

		// Beyond THLIM the timer limit is forced to 0.5 s so headings are re-chosen often.
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM)
		{
			rot_t = 0.5f;
			kaya_b = true;
		}
		
		if (rot_c > rot_t)
		{
			rot_c = 0;
			rot_t = UnityEngine.Random.Range(rot_min_t,rot_max_t);
			
			if (denizde)
			{
				// While out at sea and more than 3 units from the last in-bounds position, it
				// heads back toward that position with ±60 degrees (int range) of yaw jitter.
				if (Ana.Sans(0.99f))
				{
					float m = Vector3.Distance(pos,sonkara_pos);
					
					if (m > 3)
					{
						Quaternion q = Quaternion.LookRotation(sonkara_pos - pos);
						float aci = q.eulerAngles.y + UnityEngine.Random.Range(-60,60);
						q = Quaternion.Euler(q.eulerAngles.x,aci,q.eulerAngles.z);
						RotEmirVerQuad(q,0.2f);
						
						return;
					}
				}
			}
			
			// Turn duration is roty_sertlik*10; with Imp's formula that is 0.1 s at f = 1 and 2.0
			// s at f = 0.
			float xx = roty_sertlik * 10;
			
			float y;
			float x;

			y = UnityEngine.Random.Range(roty_genis_min,roty_genis_max);
			// rot_denge_o is the chance the yaw turn goes negative, so values away from 0.5 bias
			// circling to one side.
			if (Ana.Sans(rot_denge_o)) {y *= -1;}
			
			x = UnityEngine.Random.Range(rot_genis_min,rot_genis_max);
			if (Ana.Sans(0.5f)) {x *= -1;}
			
			RotEmirVerSagaSolaYukariAsagi(x,y,xx);
		}
	}
	
	// x yukari asagi açisi
	// y sola saga acisi
	// t zaman saniye
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
	{
		// Takes relative angles. The accumulators are zeroed again when Rot picks up the order.
		rot_sureci_b = false;
		
		rot_nihai_x = x;
		rot_nihai_y = y;
		rot_hedef_t = t;
		
		rot_emir_b = true;
		
		rot_top_x = 0;
		rot_top_y = 0;
	}

	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b = false;
		
		// Turns an absolute target into a signed delta from the current angles through Ana.Aci180,
		// so Rot can apply it as a relative turn.
		rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float x, float y, float t)
	{
		rot_sureci_b = false;

		rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotSelf()
	{
		// Roll wobble: every 1 to 6 seconds (int range) it picks a target roll of 0 to 14 degrees
		// and a per-frame step of 0.05 to 0.75. Half the time both are negated, and roll then
		// moves by the step each frame until it passes the target.
		rotself_c += Time.deltaTime;
		
		if (rotself_c > rotself_t)
		{
			rotself_c = 0;
			rotself_t = UnityEngine.Random.Range(1,7);
			rotself_dz = UnityEngine.Random.Range(0.05f,0.75f);
				
			rotself_z = UnityEngine.Random.Range(0,15);
				
			if (Ana.Sans(0.5f))
			{
				rotself_dz *= -1;
				rotself_z *= -1;
			}
		}
			
		if (rotself_dz < 0)
		{
			if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)
			{
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
		else
		{
			if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
			{
				transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z+rotself_dz);
			}
		}
	}
	
	void Rot()
	{
		// A pending order starts only after the current one has ended or been cleared by a
		// RotEmirVer method.
		if (!rot_sureci_b)
		{
			if (rot_emir_b)
			{
				rot_emir_b = false;
				rot_sureci_b = true;
				
				rot_top_x = 0;
				rot_top_y = 0;
			}
		}
		
		if (rot_sureci_b)
		{
			// Steps are scaled so the full turn takes rot_hedef_t seconds. For example, 90 degrees
			// over 0.2 s at 0.02 s per frame gives 9 degrees a frame for 10 frames.
			rot_dx = Time.deltaTime*rot_nihai_x / rot_hedef_t;
			rot_dy = Time.deltaTime*rot_nihai_y / rot_hedef_t;
			
			float k;
			
			// The last step is trimmed to the remaining amount so the total lands exactly on the
			// target, and finishing either axis ends the order. rot_top keeps the sign of
			// rot_nihai, so comparing magnitudes is valid.
			k = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
			if (k < Mathf.Abs(rot_dx))
			{
				rot_dx = Mathf.Sign(rot_dx)*k;
				
				rot_sureci_b = false;
			}
			
			k = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (k < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy)*k;
				
				rot_sureci_b = false;
			}
			
			float x;						
			
			float y;
			
			x = transform.rotation.eulerAngles.x;
			y = transform.rotation.eulerAngles.y;
			
			transform.rotation = Quaternion.Euler(x+rot_dx,y+rot_dy,transform.rotation.eulerAngles.z);
			
			rot_top_x += rot_dx;
			rot_top_y += rot_dy;
		}
	}
	
	void MovCtrl()
	{
		mov_mode = 0;
		
		// Past THLIMB there is no forward motion; x and z shrink by 1% per frame, pulling the
		// creature toward the world origin.
		if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB || pos.x > Ana.THLIMB || pos.z > Ana.THLIMB)
		{
			mov_mode = 2;
			transform.position = new Vector3(transform.position.x*0.99f,transform.position.y,transform.position.z*0.99f);
			return;
		}

		// A hit sets yavaslatma_b, and movement then uses hiz_sinirli for 0.5 s.
		if (yavaslatma_b)
		{
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f)
			{
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	
	void Mov()
	{
		switch (mov_mode)
		{
			case 0:
				float h = hiz*0.71f;
				
				// When near Ana.aaaaBas or while Ana.ates_kacismasi_b is set, speed is fixed at
				// 1.1 times Ana.speedrun instead of the random cruise speed.
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b ) {h = Ana.speedrun*1.1f;}
				
				Vector3 pa = transform.position + transform.TransformDirection(Vector3.forward*h*Time.deltaTime);
				transform.position = pa;
				break;

			case 1:
				Vector3 pb = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
				transform.position = pb;
				break;
				
			case 2:
				break;
		}
	}

	void Don()
	{
		// Freezing makes the collider a trigger and stops gravity and motion; DonCoz restores
		// gravity and a solid collider.
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		
		cldr.isTrigger = true;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
		
		don_b = true;
	}
	
	void DonCoz()
	{
		cldr.isTrigger = false;
		
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		don_b = false;
	}
	
	void Anim()
	{
		if (mode == 0)
		{
			// Within 0.3 units of the ground it plays the ground death clip, otherwise the falling
			// clip.
			if ((transform.position.y - Ana.TerHLimitsiz(transform.position.x,transform.position.z) < 0.3f))
			{
				if (!GetComponent<Animation>().IsPlaying(an3))
				{
					GetComponent<Animation>().CrossFade(an3,0.05f);
				}
			}
			else
			{
				if (!GetComponent<Animation>().IsPlaying(an0))
				{
					GetComponent<Animation>().CrossFade(an0,0.05f);
				}
			}
			// After 3 seconds dead, an ordinary kill pays 200 points and 5 gold, counts toward the
			// level goal, and parks the object.
			olu_c += Time.deltaTime;
			if (olu_c > 3)
			{
				Ana.PuanAdd(200);
				Ana.select_gold += 5;
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h)
				{Ana.LevelOk();}
				Exp();
			}
		}
		else
		{
			// eulerAngles.x reads 0 to 360, so the glide clip plays for any pitch outside 0 to 1
			// degrees when no turn is running and the creature is not near Ana.aaaaBas. Playback
			// rate follows hiz.
			if (transform.rotation.eulerAngles.x > 1 && (!rot_sureci_b) && mode_yilana != 1 && mode_yilana != 2)
			{
				GetComponent<Animation>()[an2].speed = hiz*0.2f;
				
				if (!GetComponent<Animation>().IsPlaying(an2))
				{
					GetComponent<Animation>().CrossFade(an2,0.05f);
				}
			}
			else
			{
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b )
				{
					GetComponent<Animation>()[an1].speed = hiz*0.5f;
				}
				else
				{
					GetComponent<Animation>()[an1].speed = hiz*0.2f;
				}
				
				if (!GetComponent<Animation>().IsPlaying(an1))
				{
					GetComponent<Animation>().CrossFade(an1,0.0f);
				}
			}
		}
	}
	
	void Au()
	{
		if (mode == 0)
		{
			if (as_1.isPlaying)
			{
				as_1.Stop();
			}
			if (as_2.isPlaying)
			{
				as_2.Stop();
			}
		}
		else
		{
			c_au += Time.deltaTime;
			if (c_au > t_au)
			{
				 // Every 2.1 to 5.6 seconds one of the two sources is chosen at random. Volume is
				 // full Ana.set_sound when near or chased and 30% of it otherwise.
				 if ( mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b ) {
					as_1.volume = Ana.set_sound; 
					as_2.volume = Ana.set_sound; 
				} else {
					as_1.volume = Ana.set_sound * 0.3f; 
					as_2.volume = Ana.set_sound * 0.3f;  
				} 
				
				c_au = 0;
				t_au = UnityEngine.Random.Range(2.1f,5.6f);
				
				if (Ana.Sans(0.5f))
				{
					if (!as_1.isPlaying)
					{
						as_1.Play();
					}
				}
				else
				{
					if (!as_2.isPlaying)
					{
						as_2.Play();
					}
				}
			}
		}
	}
	
	void OnCollisionEnter(Collision co)
	{
		// Colliders whose name starts with 'T' are ignored.
		if (co.collider.name[0] == 'T')
		{
			return;
		}
		
		// Padding lets names shorter than five characters still be split. For example, "kaya"
		// becomes "kaya12345" with cha '1', giving a bounce, while "kaya3" gives cha '3' and a
		// turn-around.
		string st = co.collider.name + "12345";
		
		char cha = st[4];
		
		st = st.Substring(0,4);

		if (st == "kaya")
		{
			if (cha == '3' || cha == '4' || cha == '5')
			{
				carpma = true;
			}
			else
			{
				carpzip = true;
				yavaslatma_b = true;
			}
		}
		else if (st == "agac")
		{
			carpma = true;
		}
		else if (st == "odun" || st == "muce" || st == "mant")
		{
			if (Ana.Sans(0.6f))
			{
				carpzip = true;
				yavaslatma_b = true;
			}
			else
			{
				carpma = true;
			}
		}
		
		
		
		if (carpma)
		{
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter(Collider co)
	{
		// Uses the collider's string form, which for a Unity object starts with its name. The
		// padding keeps Substring(0,5) in range for short strings.
		string st = co + "12345";
		
		st = st.Substring(0,5);
		
		if (st == "aaaaB")
		{
			// An "aaaaB" kill starts the death timer from 0, and Anim pays the reward later.
			if (mode != 0)
			{
				mode = 0;
				olu_c = 0;
			}
		}
		else if (st == "czehi")
		{
			// A "czehi" kill is scored here, and negative infinity keeps Anim from paying a second
			// reward.
			if (mode != 0)
			{
				mode = 0;
				olu_c = float.NegativeInfinity;
				Ana.PuanAddZehir(100);
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h)
				{Ana.LevelOk();}
			}
		}
	}
	
	void Exp()
	{		
		// Parks the object far above the map with its collider disabled and physics asleep.
		// Clearing expimp stops Update until Imp sets it again.
		expimp = false;
		
		GetComponent<Animation>().Stop();
		
		gameObject.transform.position = new Vector3(0,1234567,0);
		
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
	}

	void Imp(uint renk_zorluk)
	{		
		// The argument packs a level index and an entry index, for example 2005 is
		// levs[2].avlar[5].
		uint bbb1 = renk_zorluk / 1000;
		uint bbb2 = renk_zorluk % 1000;
		
		if (Ana.levs[bbb1].avlar[bbb2].renk == 2 || Ana.levs[bbb1].avlar[bbb2].renk == 3) {beyaz_b = true;}
		else {beyaz_b = false;}
		
		// renk indexes both the texture array and the beyaz_b check (2 or 3), so tx needs an entry
		// for every renk value used.
		rende.material.mainTexture = tx[Ana.levs[bbb1].avlar[bbb2].renk];
			
		rende.enabled = true;
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		expimp = true;
		denizde = false;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1;
		mov_mode = 0;
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1.0f;
		
		
		float f;
		float d;
		
		//hiz zorluk
		
		d = Ana.levs[bbb1].avlar[bbb2].hiz_p;
		// Each tuning value is the level parameter times (man_zorluk + 0.5), capped at 1. Here f =
		// 1 gives speed re-rolls every 0.5 to 2 s, and f = 0 every 2.5 to 10 s.
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		hiz_min_t = 0.5f + 2*(1-f);
		hiz_max_t = hiz_min_t*4;
		hiz_t = 1;
		
		d = Ana.levs[bbb1].avlar[bbb2].hiz_v;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		// At f = 1 the cruise speed ranges from 1.3 to 1.95 times Ana.speedrun; at f = 0 it ranges
		// from 0.6 to 0.9 times.
		hiz_min = (0.6f+0.7f*f)*Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;
		
		
		
		//  denge
		
		d = Ana.levs[bbb1].avlar[bbb2].rot_p;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		// Wander turns are re-chosen every 0.1 to 0.3 s at f = 1 and every 0.6 to 1.8 s at f = 0.
		rot_min_t = 0.1f + 0.5f*(1-f);
		rot_max_t = rot_min_t*3;
		rot_t = 1;
		
		d = Ana.levs[bbb1].avlar[bbb2].rot_t;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		roty_sertlik = 0.1f+1.9f*(1-f);
		roty_sertlik *= 0.1f;
		
		d = Ana.levs[bbb1].avlar[bbb2].rot_y;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		// Yaw turn size runs from 5–20 degrees at f = 0 up to 22–88 degrees at f = 1.
		roty_genis_min = 5 + 17*f;
		roty_genis_max = roty_genis_min*4;
		
		d = Ana.levs[bbb1].avlar[bbb2].rot_o;
		// Not scaled by difficulty: rot_o of 0 gives a 0.9 chance of negative yaw, and 1 gives
		// 0.1.
		rot_denge_o = 0.1f + 0.8f*(1-d);
		
		d = Ana.levs[bbb1].avlar[bbb2].ekA;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		// Pitch turn size runs from 1–4 degrees at f = 0 up to 8–32 degrees at f = 1.
		rot_genis_min = 1 + 7*f;
		rot_genis_max = rot_genis_min*4;
		
		d = Ana.levs[bbb1].avlar[bbb2].ekB;
		f = d*(Ana.man_zorluk+0.50f);
		if (f > 1) {f = 1;}
		zor_x = f;

		if (alev_ps.isPlaying)
		{
			alev_ps.Stop();
		}
		
		if (patla_ps.isPlaying)
		{
			patla_ps.Stop();
		}
	}
}
