/*
 * Drives one flying creature each frame from LateUpdate, but only while Ana.game_b and expimp are
 * true. Steering works as an order and playback pair: RotKontrol or RotSerbest picks a heading
 * change and records it as an order, and Rot then plays it out over time, while MovCtrl and Mov
 * push the creature forward. Collision callbacks only set flags (carpma, carpzip, yavaslatma_b),
 * which the next frame acts on. A matching trigger sets mode to 0, which starts a timed death
 * sequence ending in Exp. Imp reloads every tuning value from Ana.levs and sets mode 2; until it
 * runs, mode stays at its default of 0 and the death path applies.
 */
using UnityEngine;

//AI4_2

public class bat2_sc : MonoBehaviour 
{
	private const float LIM_SU     = 9f;
	private const float LIM_SU_RED = 6f;
	private const float LIM_KARADAN = 3f;


	/// <summary>
	/// rot_emir_b marks an order written by a RotEmirVer method and not yet started; Rot turns it
	/// into the running process flagged by rot_sureci_b on its next call.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;

	private float x_max;
	private float x_min;
	private float y_max;
	private float y_min;
	private float z_max;
	private float z_min;
	/// <summary>
	/// Total turn in degrees for the current order, relative to the rotation when the order was
	/// given, spread over rot_hedef_t seconds.
	/// </summary>
	private float rot_nihai_x;
	private float rot_nihai_y;
	private float rot_hedef_t;

	/// <summary>
	/// rot_dx and rot_dy are this frame's steps; rot_top_x and rot_top_y add up the steps applied
	/// so far, so Rot can stop exactly at the total.
	/// </summary>
	private float rot_dx;
	private float rot_dy;
	private float rot_top_x;
	private float rot_top_y;

	/// <summary>
	/// Rewritten by MovCtrl every frame: 0 moves at full speed, 1 at hiz_sinirli, 2 not at all.
	/// </summary>
	private int mov_mode;

	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;

	/// <summary>
	/// hiz is redrawn from hiz_min to hiz_max every hiz_t seconds; Imp sets the ranges.
	/// </summary>
	public float hiz;       //public olamaz
	public float hiz_c;
	public float hiz_t;       //public olamaz
	public float hiz_min;     //public olamaz
	public float hiz_max;     //public olamaz
	public float hiz_min_t;   //public olamaz
	public float hiz_max_t;	//public olamaz
	public float hiz_sinirli; //public olamaz

	public float rot_t;		//public olamaz
	public float rot_c;		//public olamaz
	public float rot_min_t;	//public olamaz
	public float rot_max_t;	//public olamaz
	public float rot_denge_o;
	public float roty_sertlik;		//public olamaz
	public float roty_genis_min;	//public olamaz
	public float roty_genis_max;	//public olamaz
	public float rot_genis_min;		//public olamaz
	public float rot_genis_max;		//public olamaz

	private Renderer rende;

	public bool expimp;

	/// <summary>
	/// Hold timer: while bk is set, RotKontrol only counts bk_c up to bk_t and gives no new order,
	/// so the last order has time to play.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool  bk;

	public Rigidbody rb;

	public Texture[] tx;

	Collider cldr;
	Collider ates_col;


	/// <summary>
	/// Set by Yilana every frame: 1 near, 2 within kova_mesa, 3 beyond uzak_mesa, 0 otherwise.
	/// </summary>
	int mode_yilana;

	Vector3 pos;
	
	bool don_b;

	int mode;

	/// <summary>
	/// c_don counts seconds spent off-screen toward freezing and is reset only when Don runs, so
	/// separate off-screen spells add up.
	/// </summary>
	bool carpma;
	float c_don;

	bool yavaslatma_b;
	float yavaslatma_c;

	/// <summary>
	/// Last position seen inside ±Ana.THLIM; RotSerbest steers back toward it while denizde is set.
	/// </summary>
	Vector3 sonkara_pos;
	bool denizde;

	float rotself_c;
	float rotself_t;	//başka değerden atamasın diye holder var
	float rotself_z;
	float rotself_dz;

	public float rot_hiz;	//public olamaz
	public float animmovehiz;	//animasyon hareket hızı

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

	float zor_x;

	bool carpzip;

	AudioSource as_1;
	AudioSource as_2;
	AudioSource as_3;

	float c_au;
	float t_au;

	float c_dead;

	string an0;
	string an1;
	string an2;
	string an3;
	string an4;

	ParticleSystem alev_ps;
	ParticleSystem patla_ps;

	/// <summary>
	/// Expects at least two ParticleSystems in the children (first flame, second explosion), two
	/// AudioSources on this object and all five named clips on its Animation; if any is missing,
	/// Start throws.
	/// </summary>
	void Start() 
	{
		expimp = true;

		rende  = (Renderer)gameObject.GetComponentInChildren<Renderer>();

		rb     = (Rigidbody)gameObject.GetComponent("Rigidbody");
		rb.mass = 0.1f;	//animasyonlar arası etkileşimi azaltsın diye 

		cldr   = (Collider)gameObject.GetComponentInChildren<Collider>();

		pos = transform.position;

		denizde = false;

		an0 = "death";	//ölüm mod0
		an1 = "fly";	//ok gibi mod2
		an2 = "hover";
		an3 = "death";	//düşme olayları için
		an4 = "fly";	//tane tane hareket için animasyon oynatılacak, sadece animasyon sistemleri için, pozisyon için değil

		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1f;
		GetComponent<Animation>()[an4].speed = 0.5f;

		ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();	//0alev 1patla
		alev_ps = pss[0];
		patla_ps = pss[1];

		AudioSource[] ass = gameObject.GetComponents<AudioSource>();
		as_1 = ass[0];
		as_2 = ass[1];
	}

	void LateUpdate () 
	{
		if (!Ana.game_b)
		    return;

		if (!expimp)	//bu kuş yok edilmiş
		    return;

        // While frozen, the creature unfreezes as soon as it is visible. When it is alive the
        // frame still ends here, so movement resumes one frame later. A frozen dead body always
        // unfreezes so it can fall.
        if (don_b)
        {
            if (rende.isVisible)
                DonCoz();

            if (mode != 0)
                return;

            DonCoz();
        }
        else if (mode != 0 && !rende.isVisible)
        {
			// How long the creature must be off-screen before it freezes. In modes 0 and 3 the
			// limit is 0, so the first off-screen frame with a positive deltaTime freezes it; near
			// creatures wait 5 seconds.
			float donma_t = 0;

			if (mode_yilana == 0 || mode_yilana == 3)	//keyfi ve uzak
				donma_t = 0;
			else if (mode_yilana == 1)	//yakın
				donma_t = 5;
			else	//2b kova
				donma_t = Ana.donma2_t;

            c_don += Time.deltaTime;
            if (c_don > donma_t)
            {
                c_don = 0;
                Don();
                return;
            }
        }

		// This test uses pos from the previous frame, because pos is refreshed only below it.
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM ||	//denizden tekrar geri geliyorsa
		    pos.x > Ana.THLIM  || pos.z > Ana.THLIM)
		      denizde = true;
		else
		{
		      denizde = false;
			  //sadece karada iken son kara pos guncelle
			  sonkara_pos = transform.position;
		}

		pos = transform.position;

		if (mode != 0)	//öldürülmüş değilse, 0 mod başlangıçta ölümden doğma
		{
			c_dead = 0;

			Yilana();

			if (mode == 2)
			{
				RotKontrol();
				Rot();
				RotSelf();
				// Every hiz_t seconds a new speed and a new interval are drawn, so speed changes
				// in steps rather than smoothly.
				hiz_c += Time.deltaTime;
				if (hiz_c > hiz_t)
				{
					hiz_c = 0;
					hiz_t = Random.Range(hiz_min_t, hiz_max_t);
					hiz = Random.Range(hiz_min, hiz_max);
				}
				MovCtrl();
				Mov();

				//zıpla
				if (carpzip)
				{
					// Jump after a soft hit: an upward and backward force, plus a direct 0.5-unit
					// nudge back and up, so the creature clears the obstacle even before physics
					// reacts.
					GetComponent<Rigidbody>().AddForce(Vector3.up * 80f + transform.TransformDirection(Vector3.back * 10f));

					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += transform.TransformDirection(Vector3.up * 0.5f);

					carpzip = false;

					rot_t = rot_c + 0.3f;	//kesin bir zıplamadan sonra bir karara varsın diye
				}
			}
		}
		else
		{
			// Death timeline in seconds: from 0 to 3 the flame plays, started once together with
			// the score sound; from 3 to 3.9 the flame stops, the mesh is hidden and the explosion
			// and a random hurt sound start once; after 3.9 Exp runs.
			c_dead += Time.deltaTime;
			if (c_dead > 3.9f)
			{
				if (alev_ps.isPlaying)
					alev_ps.Stop();

				patla_ps.Stop();

				Exp();
			}
			else if (c_dead > 3f)//Yanarken
			{
				// Checking alev_ps.isPlaying makes this block run on a single frame, because the
				// flame is stopped inside it.
				if (alev_ps.isPlaying)
				{
					alev_ps.Stop();
					rende.enabled = false;
					patla_ps.Play();

					if (Ana.Sans(0.5f))
						Ana.as_hurt2.Play();
					else
						Ana.as_hurt1.Play();
				}
			}
			else
			{
				if (!alev_ps.isPlaying)
				{
					alev_ps.Play();
					Ana.as_puan1.Play();
				}
			}
		}

		// Anim runs after this frame's mode is final. After it, roll as given by Ana.Aci180 is
		// clamped to ±35 degrees.
		Anim();

		//çok yatarsa düzelt
		if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35f)
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
		else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35f)
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);


		if (mode != 0)	//hareketsiz ve dönme kesilmiş
		{
			// While alive, physics velocity is cleared every frame, so the creature moves only
			// through the transform changes above.
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
		else
		{
			// A dead body keeps only vertical velocity, damped by 1% per frame, so it drops
			// straight down.
			GetComponent<Rigidbody>().velocity = new Vector3(0f, GetComponent<Rigidbody>().velocity.y * 0.99f, 0f);
		}

		//su yüzünden aşağıya düşüyorsa zorla yukarı çıkart

		if (mode == 0)
		{
			// A body that reaches the water line is held 0.1 above Ana.su_y and given a fixed
			// drift and spin.
			if (transform.position.y < Ana.su_y + 0.2f)
			{
				transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0f, 2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 3f, 0f);
			}
		}

		Au();
	}
		
	void Yilana()	//şu an hangi modda olduğunu bulur, mode 2nin görevi
	{
		// The thresholds are tested in order, so near wins over kova. For example, with yakin 5,
		// kova 15 and uzak 40, a distance of 10 gives 2, 30 gives 0 and 50 gives 3.
		float mesa = Vector3.Distance(pos, Ana.aaaaBas.transform.position);

		if (mesa < Ana.yakin_mesa)
			mode_yilana = 1;	//yakın
		else if (mesa < Ana.kova_mesa)
			mode_yilana = 2;
		else if (mesa > Ana.uzak_mesa)
			mode_yilana = 3;	//uzak
		else
			mode_yilana = 0;	//keyfi
	}

	void RotKontrol()//normal de hiç dönmesin diye bunu en başa koydum
	{
		// Priority order: hold, altitude band, collision turn, TH boundary, chasing, then free
		// flight. Every branch that gives an order also starts a hold and returns.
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

		//yükseklik
		y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
		// The allowed height band sits above the terrain at the current x,z; the lower edge is
		// never below 1 above the water line.
		y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;
		if (y_min < Ana.su_y + 1)
            y_min = Ana.su_y + 1;

        //y toleransını aşarsa farklı manevralar yapacak
        if (transform.position.y < y_min)
		{
			// Too low: a negative x angle pitches the nose up. The position is also snapped to
			// y_min so the creature cannot sink further during the 0.5 s hold.
			float zz = Random.Range(-rot_genis_max, -rot_genis_min); //yukarı kalkmak için
			RotEmirVerEuler(zz, transform.rotation.eulerAngles.y, 0.4f);	//aşağı gidiyorsa daha hızlı y değiştircek
			
			bk = true;
			bk_c = 0;
			bk_t = 0.5f;	//yukarı kuvvet uygulansın da aşağı gitmesin diye birazcık bekleme
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
			return;
		}
		else if (transform.position.y > y_max)
		{
			// Too high: a positive x angle pitches the nose down, with no snap.
			float zz = Random.Range(rot_genis_min, rot_genis_max);
			RotEmirVerEuler(zz, transform.rotation.eulerAngles.y, 0.4f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.5f;

			return;
		}

		//duvardan dönüyorsa diğer tüm dönüşleri görmezden gel
		if (carpma)
		{
			carpma = false;

			// These are relative values with integer Range, so pitch changes by -30 to 29 and yaw
			// by 120 to 239 degrees, roughly turning the creature around within 0.2 s.
			float day = Random.Range(-30, 30);
			float dax = Random.Range(120, 240);
			RotEmirVerSagaSolaYukariAsagi(day, dax, 0.2f);

			bk = true;
			bk_c = 0;
			bk_t = 0.3f;	//duvardan as gibi düzelmiş olsun
			return;
		}

		//DUVARDAN DONDURME
		
		if (pos.x < -Ana.TH || pos.z < -Ana.TH ||
		    pos.x > Ana.TH  || pos.z > Ana.TH)
		{
			float da,dx;
			da = Random.Range(-30, 30);
			dx = Random.Range(120, 240);
			RotEmirVerSagaSolaYukariAsagi(da, dx, 0.2f);
			bk = true;
			bk_c = 0;
			bk_t = 0.3f;

			return;
		}

		//YAKINSA KOVALAMAYA DEVAM ETSİN, hiç rotasyona karışma
		if (mode_yilana == 1)
		{
			// Probes 0.1 ahead. If that point is nearer to Ana.aaaaBas, the creature is heading
			// toward it.
			Vector3 xx = pos + transform.TransformDirection(Vector3.forward * 0.1f); //hemen önüni kontrol et

			if (Vector3.Distance(xx, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
			{
				//çarpışmayacak
				float dxdx = Ana.aaaaBas.transform.rotation.eulerAngles.y;

				// Targets the target's own yaw plus -75 to 74 degrees, with pitch 0, as absolute
				// angles that RotEmirVerEuler turns into relative ones.
				int ddd = Random.Range(-75,75);	//tam aracın arkasına gitmesin diye - 75 +75
				dxdx += ddd;

				RotEmirVerEuler(0,dxdx,0.1f);

				bk = true;
				bk_c = 0;
				bk_t = 0.2f;	//tek vurmasın diye beklemesi lazım

				return;
			}
			else
				RotSerbest();
		}
		else //YAKIN DEĞİLSE KENDİ UÇUSUNA DEVAM ETSİN
		{
			RotSerbest();
		}
	}

	void RotSerbest()
	{
		bool zorla = false;

		rot_c += Time.deltaTime;

		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM ||
		    pos.x > Ana.THLIM  || pos.z > Ana.THLIM)
		{
			// Beyond THLIM the interval is forced to 0.5 every frame, so a new heading is chosen
			// at least every half second.
			rot_t = 0.5f;
			zorla = true;
		}

		if (rot_c > rot_t)
		{
			rot_c = 0;
			rot_t = Random.Range(rot_min_t, rot_max_t);

			//DENİZDEYSE SONKARA_POS KULLANILACAK
			if (denizde && Ana.Sans(0.99f))
			{
				// In 99% of cases at sea, and when more than 3 units away, the creature turns
				// toward its last land position with ±60 degrees of yaw jitter.
				float mesa = Vector3.Distance(pos, sonkara_pos);

				if (mesa > 3)
				{
					Quaternion a = Quaternion.LookRotation(sonkara_pos - pos);
					float zzz = a.eulerAngles.y + Random.Range(-60, 60);
					a = Quaternion.Euler(a.eulerAngles.x, zzz, a.eulerAngles.z);
					
					RotEmirVerQuad(a,0.2f);

					return;
				}
			}
			//DENİZDE DEĞİLSE DENGE BAKIMI
			
			//x,z ekseni rotalarını ayarla
			float t_t, x_u;

			// Turn duration: Imp keeps roty_sertlik between 0.01 and 0.2, so t_t lies between 0.1
			// and 2 seconds.
			t_t = roty_sertlik * 10;

			float z;

			// The yaw change x_u comes from the roty_genis range and is made negative with
			// probability rot_denge_o; the pitch change z comes from rot_genis with a 50/50 sign.
			z = Random.Range(roty_genis_min, roty_genis_max);
			if (Ana.Sans(rot_denge_o))
			 z *= -1;
			x_u = z;

			z = Random.Range(rot_genis_min, rot_genis_max);
			if (Ana.Sans(0.5f))
			 z *= -1;

			RotEmirVerSagaSolaYukariAsagi(z, x_u, t_t);
		}
	}

	/// <summary>
	/// Takes relative angles, x for pitch and y for yaw, and overwrites any running turn; Rot
	/// restarts from the current rotation.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
	{
		//daha önceki emirlere bakmsızınnn üstüne yaz, yeni rotasyon başlat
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
		// Converts an absolute target into the difference from the current angles, wrapped by
		// Ana.Aci180, so the turn takes the short way; roll is left alone.
		rot_nihai_x = Ana.Aci180( q.eulerAngles.x - transform.rotation.eulerAngles.x );
		rot_nihai_y = Ana.Aci180( q.eulerAngles.y - transform.rotation.eulerAngles.y );
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	void RotEmirVerEuler(float x, float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_x = Ana.Aci180( x - transform.rotation.eulerAngles.x );
		rot_nihai_y = Ana.Aci180( y - transform.rotation.eulerAngles.y );
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	void RotSelf()	//kendi z ekseni etrafında tuhaf tuhaf dönerse...
	{
		// Every 1 to 6 seconds (integer Range) it picks a roll limit from 0 to 14 degrees and a
		// per-frame step from 0.05 to 0.75 degrees with the same sign. It then rolls toward the
		// limit and stops there. The step is per frame, not per second.
		rotself_c += Time.deltaTime;
		if (rotself_c > rotself_t)
		{
			rotself_c = 0;
			rotself_t = Random.Range(1,7);

			rotself_dz = Random.Range(0.05f, 0.75f);
			rotself_z = Random.Range(0, 15);

			if(Ana.Sans(0.5f))
			{
				rotself_dz *= -1;
				rotself_z *= -1;
			}
		}

		if (rotself_dz < 0)	//eksiyse
		{
			if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)	//dönme sınırı aşağıya ulaşmadıysa
				transform.rotation = Quaternion.Euler( transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz );
		}
		else//pozitifse
		{
			if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
				transform.rotation = Quaternion.Euler( transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz );
		}
	}

	void Rot()	//rotasyon sürecini hesaplar
	{
		// A new order starts only here, so an order given in one frame begins turning on the next
		// Rot call.
		if( !rot_sureci_b && rot_emir_b ) //daha önce emir var mı,
		{
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_x = 0;
			rot_top_y = 0;
		}

		if (rot_sureci_b)
		{
			// Linear playback: for a 90-degree yaw over 0.5 s at deltaTime 0.02, each step is 3.6
			// degrees, so 25 frames finish it.
			rot_dx = Time.deltaTime * rot_nihai_x/rot_hedef_t;
			rot_dy = Time.deltaTime * rot_nihai_y/rot_hedef_t;

			//aşırı dönmesini engelliyor, en sonda millimetrelik fazlalığı engelliyor
			float gap = 0;
			// The last step is cut to the remaining gap, which ends the process without
			// overshooting. Both axes step by the same fraction, so they normally finish on the
			// same frame.
			gap = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
			if (gap < Mathf.Abs(rot_dx))
			{
				rot_dx = Mathf.Sign (rot_dx) * gap;
				rot_sureci_b = false;
			}
			
			gap = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (gap < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy) * gap;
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

	void MovCtrl()
	{
		mov_mode = 0;	//düz git
		//boyutsal kontrol
		if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB ||
		    pos.x > Ana.THLIMB  || pos.z > Ana.THLIMB)
		{
			// Past THLIMB, forward motion stops and x and z are pulled 1% toward the origin each
			// frame.
			mov_mode = 2;	//dur
			transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
		}
		else //gidiyorsa yavaşlasın
		{
			// After a hit, speed is capped for 0.5 s.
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
	}

	void Mov()
	{
		switch (mov_mode)
		{
			case 0:	//düz git
				// Normal cruise is 0.71 of hiz, for example 7.1 units per second at hiz 10. Near,
				// kova or ates_kacismasi_b switch to a fixed 1.1 × Ana.speedrun instead.
				float zz = hiz * 0.71f;

				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
				    zz = Ana.speedrun * 1.1f;

				Vector3 ps = transform.position + transform.TransformDirection(Vector3.forward * zz * Time.deltaTime);
				transform.position = ps;
				break;

			case 1://yavaşlatılmış
				Vector3 ps1 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				transform.position = ps1;
				break;

			case 2: //hareketsiz
				break;
		}
	}

	void Don()
	{
		// Freezes the body: no gravity, a trigger collider, zero velocity and a sleeping
		// Rigidbody. DonCoz undoes only the gravity and trigger settings.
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
		// Dead: the an3 clip plays within 0.3 of the ground and an0 plays higher up.
		if (mode == 0)
		{
			//yere düşmüş
			if (transform.position.y - Ana.TerHLimitsiz(transform.position.x,transform.position.z) < 0.3f)
			{
				if (!GetComponent<Animation>().IsPlaying(an3))
					GetComponent<Animation>().CrossFade(an3, 0.05f);
			}
			else
			{
				if (!GetComponent<Animation>().IsPlaying(an0))
					GetComponent<Animation>().CrossFade(an0, 0.05f);
			}
		}
		else
		{

			// eulerAngles.x lies between 0 and 360, so this holds for any pitch outside 0 to 1
			// degree, nose-up included, when no turn is running and the creature is not near or in
			// kova range.
			if(transform.rotation.eulerAngles.x > 1 && !rot_sureci_b && mode_yilana != 1 && mode_yilana != 2)	//hareketsiz
			{
				GetComponent<Animation>()[an2].speed = hiz * 0.05f;
				if (!GetComponent<Animation>().IsPlaying(an2))
					GetComponent<Animation>().CrossFade(an2, 0.05f);
			}
			else
			{
				// Clip speed follows hiz, twice as fast while chasing or fleeing.
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
					GetComponent<Animation>()[an1].speed = hiz * 0.1f;
				else
					GetComponent<Animation>()[an1].speed = hiz * 0.05f;

				if (!GetComponent<Animation>().IsPlaying(an1))
					GetComponent<Animation>().CrossFade(an1, 0f);
			}
		}
	}

	void Au()
	{
		if (mode == 0)
		{
			if (as_1.isPlaying)
			    as_1.Stop();

			if (as_2.isPlaying)
			    as_2.Stop();
		}
		else
		{
			// Alive: every 2.1 to 5.6 seconds it sets the volume and starts one of the two sources
			// at random, unless that source is already playing.
			c_au += Time.deltaTime;
			if (c_au > t_au)
			{
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
				{
				    as_1.volume = Ana.set_sound;
				    as_2.volume = Ana.set_sound;
				}
				else
				{
					as_1.volume = Ana.set_sound * 0.9f;
					as_2.volume = Ana.set_sound * 0.9f;
				}

				c_au = 0;
				t_au = Random.Range(2.1f, 5.6f);

				if (Ana.Sans(0.5f))
				{
					if (!as_1.isPlaying)
					    as_1.Play();
				}
				else
				{
					if (!as_2.isPlaying)
					    as_2.Play();
				}
			}
		}
	}

	void OnCollisionEnter(Collision co)//engel var rotasyonu dene
	{
		// Contacts whose name starts with 'T' are ignored entirely.
		if (co.collider.name[0] == 'T') //toprak yüzeyi => ve altı
			return;

		// The padding guarantees a fifth character and a four-character prefix. For example,
		// "kaya3" gives prefix "kaya" and '3', a turn; "kaya1" gives a jump; "kaya" becomes
		// "kaya12345", so '1' also gives a jump.
		string zz = co.collider.name + "12345";
		char xx = zz.ToCharArray()[4];
		zz = zz.Substring(0,4);
	
		if (zz == "kaya")
		{
			//az sert çarpışmalar
			if (xx == '3' || xx == '4' || xx == '5')
			{
				carpma = true;
			}
			else
			{
				carpzip = true;
				yavaslatma_b = true;
			}
		}
		else if (zz == "agac")
		    carpma = true;
		else if (zz == "odun" || zz == "muce" || zz == "mant")
		{
			if (Ana.Sans(0.6f))
			{
				carpzip = true;
				yavaslatma_b = true;
			}
			else
			    carpma = true;
		}

		//eğer bitkiye çarpıyorsa yavaşlayarak yoluna kaybetmeden devam etsin
		if (carpma)
		    yavaslatma_b = true;
	}

	void OnTriggerEnter(Collider co)
	{
		// A Collider's string form starts with its object name, so only the first five characters
		// of that name are compared.
		string zz = co + "12345";
		zz = zz.Substring(0,5);

		if (zz == "czehi" && mode != 0)	//zehir çarpışması ve uçuyorsa öldür menasında
		{
			// The mode != 0 check keeps one creature from being counted twice; reaching
			// Ana.gorev_h kills calls Ana.LevelOk.
			mode = 0;
			Ana.PuanAddZehir(100);

			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h)
				Ana.LevelOk();
		}
	}

	void Exp()
	{
		// Clearing expimp makes LateUpdate return at once from now on, so Exp runs a single time
		// per life.
		expimp = false;

		GetComponent<Animation>().Stop();
		// Moves the object to a fixed, distant position and disables its collider, so it neither
		// shows nor collides until Imp runs.
		gameObject.transform.position = new Vector3(0,1234567f,0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().Sleep();
	}

	void Imp(uint renk_zorluk)
	{
		// The argument packs two indices: for example, 2015 selects Ana.levs[2].avlar[15].
		uint ses = renk_zorluk / 1000;
		uint zorluk = renk_zorluk % 1000;

		// Entries with renk 2 or 3 set beyaz_b; renk also picks the texture from tx.
		if (Ana.levs[ses].avlar[zorluk].renk == 2 ||
		    Ana.levs[ses].avlar[zorluk].renk == 3)	//siyah ya da beyazsa
		    beyaz_b = true;
		else
		    beyaz_b = false;

		rende.material.mainTexture = tx[Ana.levs[ses].avlar[zorluk].renk];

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
		idle_max_t = 1f;

		float x;
		// Each level factor is scaled by Ana.man_zorluk + 0.5 and capped at 1. Here a factor of 1
		// gives speed intervals of 0.5 to 2 s, and a factor of 0 gives 2.5 to 10 s.
		x = Ana.levs[ses].avlar[zorluk].hiz_p;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		hiz_min_t = 0.5f + (2f * (1-x));
		hiz_max_t = hiz_min_t * 4;
		// Setting hiz_t and rot_t to 1 makes the first speed change and the first free heading
		// come about a second after spawning.
		hiz_t = 1f;

		x = Ana.levs[ses].avlar[zorluk].hiz_v;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		// Speed ranges from 0.6 to 1.3 × speedrun at the low end, with the top 1.5 times that.
		hiz_min = (0.6f + (0.7f * x)) * Ana.speedrun;	//minimum 0.6 maksimum 1.3 speedrun
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;

		x = Ana.levs[ses].avlar[zorluk].rot_p;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		// Heading changes come every 0.1 to 0.6 seconds at minimum, up to three times that.
		rot_min_t = 0.1f + (0.5f * (1-x));
		rot_max_t = rot_min_t * 3;
		rot_t = 1f;

		x = Ana.levs[ses].avlar[zorluk].rot_t;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		roty_sertlik = 0.1f + (1.9f * (1-x));
		roty_sertlik *= 0.1f;

		x = Ana.levs[ses].avlar[zorluk].rot_y;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		// Yaw swing is 5 to 22 degrees at minimum, up to four times that.
		roty_genis_min = 5 + (17f * x);
		roty_genis_max = roty_genis_min * 4;


		x = Ana.levs[ses].avlar[zorluk].rot_o;
		// Unlike the others, this factor is not scaled by difficulty; it gives a reversal
		// probability between 0.1 and 0.9.
		rot_denge_o = 0.1f + (0.8f * (1-x));

		x = Ana.levs[ses].avlar[zorluk].ekA;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		// Pitch swing is 1 to 8 degrees at minimum, up to four times that.
		rot_genis_min = 1f + (7f * x);
		rot_genis_max = rot_genis_min * 4;


		x = Ana.levs[ses].avlar[zorluk].ekB;
		x *= (Ana.man_zorluk + 0.5f);
		if (x > 1)
			x = 1;
		zor_x = x;

		if (alev_ps.isPlaying)
			alev_ps.Stop();

		if (patla_ps.isPlaying)
			patla_ps.Stop();
	}
}
