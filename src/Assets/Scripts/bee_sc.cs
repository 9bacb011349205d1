/*
 * Drives one flying bee: while alive (mode 2), LateUpdate picks a distance band to Ana.aaaaBas,
 * steers through timed rotation orders, wobbles the roll and moves the transform forward at a
 * randomly retimed speed. Collisions set flags that the steering and movement steps read on later
 * frames. A poison trigger switches mode to 0, after which a flame, an explosion and Exp run on a
 * timer. Live bees that stay off-screen are frozen by Don until they are seen again. Imp re-arms a
 * bee from level data and derives its speed and turn parameters from difficulty.
 */
using UnityEngine;

public class bee_sc : MonoBehaviour
{
	const float LIM_SU = 9f;
	const float LIM_SU_RED = 6f;
	const float LIM_KARADAN = 3f;
	private bool rot_sureci_b, rot_emir_b;
	/// <summary>
	/// rot_nihai_* is the relative turn in degrees that is spread over rot_hedef_t seconds, and
	/// rot_top_* is how much of that turn Rot has applied so far.
	/// </summary>
	private float x_max, x_min, y_max, y_min, z_max, z_min, rot_nihai_x, rot_nihai_y, rot_hedef_t, rot_dx, rot_dy, rot_top_x, rot_top_y;
	private int mov_mode;
	private float idle_o, idle_min_t, idle_max_t, idle_t, idle_c;
	public float hiz, hiz_c, hiz_t, hiz_min, hiz_max, hiz_min_t, hiz_max_t, hiz_sinirli;
	public float rot_t, rot_c, rot_min_t, rot_max_t, rot_denge_o;
	public float roty_sertlik, roty_genis_min, roty_genis_max;
	public float rot_genis_min, rot_genis_max;  
	private Renderer rende;
	public bool expimp;
	private float bk_c, bk_t;
	private bool bk;//bolune kalinsin
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	private Collider ates_col;
	private int mode_yilana; 
	private Vector3 pos;
	private bool don_b;
	private int mode;// 0 yok, 2 normal
	private bool carpma;
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	private Vector3 sonkara_pos;
	private bool denizde;
	private float rotself_c, rotself_t, rotself_z, rotself_dz;
	public float rot_hiz, animmovehiz;
	public int mod;
	public int rot_cy;//rotatinon cycle
	public float c, rot_i, rot_iy;
	public bool rot_yon;
	Quaternion q;
	private float t_x, t_y, t_z;
	private float c_x, c_y, c_z;// mevcut - current
	private float ax, ay, az;
	private float vv;
	private float px, py, pz;//poz
	private float lx, ly, lz;
	private float cl_x, cl_y, cl_z;//collider x,y,z
	private bool carptidon_b, beyaz_b;
	private float zor_x;
	private bool carpzip;
	private AudioSource as_1, as_2, as_3;
	private float c_au, t_au;
	private float c_dead;
	string an0, an1, an2, an3, an4;
	ParticleSystem alev_ps, patla_ps;
	
	void Start()
	{
	expimp = true;
	rende = gameObject.GetComponentInChildren<Renderer>();

	rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
	rb.mass = 0.1f;
	cldr = gameObject.GetComponentInChildren<Collider>();
	pos = transform.position;
	denizde = false;

	an0 = "death1";
	an1 = "fly";
	an2 = "hover";
	an3 = "death1";
	an4 = "fly";

	// Relies on the child particle systems coming back in the order flame, then explosion.
	ParticleSystem[] psc = gameObject.GetComponentsInChildren<ParticleSystem>();
	alev_ps = psc[0];
	patla_ps = psc[1];

	// The first two AudioSources on this object are the pair that Au alternates between.
	AudioSource[] aus = gameObject.GetComponents<AudioSource>();
	as_1 = aus[0];
	as_2 = aus[1];
	}

	void LateUpdate()
	{
	if (!Ana.game_b)
	{
		return;
	}
	if (!expimp)
	{
		return;
	}
	// A frozen bee thaws once it is rendered. A frozen live bee skips the rest of the frame, while
	// a dead one thaws and keeps falling.
	if (don_b)
		{
		if (rende.isVisible)
			{
			DonCoz();
			}
		if (mode != 0)
			return;
		DonCoz();
		}
	else if (mode != 0 && !rende.isVisible)
		{
		float kz;
		if (mode_yilana == 0 || mode_yilana == 3)
		{
			kz = 0f;
		}
		if (mode_yilana == 1)
		{
			kz = 5f;
		}
		else
		{
			kz = Ana.donma2_t;
		}

		// Counts seconds spent alive and unseen; once the count passes kz, Don freezes the body
		// and the update ends here.
		c_don += Time.deltaTime;
		if (c_don > kz)
			{
			c_don = 0f;
			Don();
			return;
			}
		}
	// pos still holds last frame's position here. Beyond THLIM the bee counts as over the sea;
	// otherwise the current spot is stored as the last land position that RotSerbest steers back
	// to.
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
	if (mode != 0)
		{
		// Resetting the death timer while alive means a later death starts its sequence from zero.
		c_dead = 0f;
		Yilana();
		if (mode == 2)
			{
			RotKontrol();
			Rot();
			RotSelf();
			hiz_c += Time.deltaTime;
			if (hiz_c > hiz_t)
				{
				hiz_c = 0f;
				// Every hiz_t seconds a new interval and a new cruise speed are drawn; the speed
				// is half of a value drawn from hiz_min to hiz_max.
				hiz_t = Random.Range(hiz_min_t, hiz_max_t);
				hiz = Random.Range(hiz_min, hiz_max) / 2f;
				}
			MovCtrl();
			Mov();
			// Bounce after a hit: push up and back, step the transform 0.5 back and 0.5 up, and
			// set rot_t so a fresh free turn fires 0.3 seconds after the current rot_c.
			if (carpzip)
				{
				GetComponent<Rigidbody>().AddForce(Vector3.up * 80f + transform.TransformDirection(Vector3.back * 10f));
				transform.position += transform.TransformDirection(Vector3.back * 0.5f);
				transform.position += transform.TransformDirection(Vector3.up * 0.5f);
				carpzip = false;
				rot_t = rot_c + 0.3f;
				}
			}
		}
	else
		{
		// Dead sequence timed by c_dead: under 3 seconds the flame starts once with a score sound.
		// Between 3 and 3.9 the mesh hides, the explosion plays and a random hurt sound plays,
		// only once because the flame has stopped. After 3.9, Exp parks the bee.
		c_dead += Time.deltaTime;
		if (c_dead > 3.9f)
			{
			if (alev_ps.isPlaying)
				alev_ps.Stop();
			patla_ps.Stop();
			Exp();
			}
		else if (c_dead > 3f)
			{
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
		else if (!alev_ps.isPlaying)
			{
			alev_ps.Play();
			Ana.as_puan1.Play();
			}
		}
	//animasyon controls
	Anim();
	// Roll is held within ±35 degrees, which also bounds the RotSelf wobble.
	if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35f)
		{
		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35f);
		}
	else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35f)
		{
		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35f);
		}
	// Live bees move only by transform, so physics velocity is cleared every frame. Dead ones lose
	// all horizontal speed and keep 99% of their vertical speed each frame.
	if (mode != 0)
		{
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
	else
		{
		//yerlesirken yer hizi küçülsün
		GetComponent<Rigidbody>().velocity = new Vector3(0f, GetComponent<Rigidbody>().velocity.y*0.99f, 0f);
		}
	if (mode == 0)
		{
		// A dead bee that reaches water level is lifted 0.1 above it and given a fixed drift and
		// spin.
		if (transform.position.y < Ana.su_y + 0.2f)
			{
			transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
			GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0f, 2.3f);
			GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 3f, 0f);
			}
		}
	Au();
	}

	void Yilana()
	{
		// Bands by distance: under yakin_mesa gives 1, under kova_mesa gives 2, over uzak_mesa
		// gives 3, and anything else gives 0. The checks run in that order, so band 1 wins where
		// the ranges overlap.
		float dis = Vector3.Distance(pos, Ana.aaaaBas.transform.position);
			if (dis < Ana.yakin_mesa)
			{
			mode_yilana = 1;
			}
			else if (dis < Ana.kova_mesa)
			{
			mode_yilana = 2;
			}
			else if (dis > Ana.uzak_mesa)
			{
			mode_yilana = 3;
			}
			else
			{
			mode_yilana = 0;
			}
	}
	void RotKontrol()
	{
	// bk is a lockout after each steering order: no new decision is made until bk_t seconds have
	// passed, which lets Rot play the turn out.
	if (bk)
		{
		bk_c += Time.deltaTime;
		if (bk_c > bk_t)
			{
			bk_c = 0f;
			bk = false;
			}
		return;
		}
	//limitted play area
	y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
	y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;
		//su icine girdi
		if (y_min < Ana.su_y + 1f)
			y_min = Ana.su_y + 1f;
		Vector3 npos;
		float f;
		// Below the band: pitch by a random negative amount, lock steering for 0.5 seconds and pin
		// the height to y_min.
		if (transform.position.y < y_min)
		{
			f = Random.Range(-rot_genis_max, -rot_genis_min);//yukari, ve varsa biraz sola sagaa
			RotEmirVerEuler(f, transform.rotation.eulerAngles.y, 0.4f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.5f;
			//so lock it
			transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
		}
		else if (transform.position.y > y_max)
		{
			// Above the band: pitch by a random positive amount and lock steering for 0.5 seconds,
			// without pinning the height.
			f = Random.Range(rot_genis_min, rot_genis_max);//asagi, ve varsa biraz sola sagaa
			RotEmirVerEuler(f, transform.rotation.eulerAngles.y, 0.4f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.5f;
		}
		else
		{
			// After a hit, or beyond TH, the bee yaws round by 120 to 240 degrees with a pitch
			// offset of up to 30 degrees, over 0.2 seconds.
			if (carpma)
			{
				carpma = false;
				f = Random.Range(-30, 30);//sola sagaa 
				float di = Random.Range(120, 240);
				RotEmirVerSagaSolaYukariAsagi(f, di, 0.2f);
				bk = true;
				bk_c = 0f;
				bk_t = 0.3f;
			}
			else
			{
				if (pos.x < -Ana.TH || pos.z < -Ana.TH || pos.x > Ana.TH || pos.z > Ana.TH)
					{
					f = Random.Range(-30, 30);//sola sagaa 
					float di = Random.Range(120, 240);
					RotEmirVerSagaSolaYukariAsagi(f, di, 0.2f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.3f;
					}
				else if (mode_yilana == 1)//kova
					{
					// In band 1 the bee probes 0.1 units ahead. If that step brings it closer to
					// Ana.aaaaBas, it turns to that object's yaw plus up to 75 degrees either
					// side.
					npos = pos + transform.TransformDirection(Vector3.forward * 0.1f);
					if (Vector3.Distance(npos, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
						{
						f = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						float fb = Random.Range(-75, 75);
						f += fb;
						RotEmirVerEuler(transform.rotation.eulerAngles.x, f, 0.1f);
						bk = true;
						bk_c = 0f;
						bk_t = 0.2f;
						}
					else
						RotSerbest();
					}
					else
					RotSerbest();
			}
		}
	}
	void RotSerbest()
	{
		// Free wandering orders a new turn whenever rot_c passes rot_t; beyond THLIM, rot_t is cut
		// to 0.5 so turns come quickly.
		rot_c += Time.deltaTime;

		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM)
		{
			rot_t = 0.5f;
		}
	if (rot_c > rot_t)
		{
		rot_c = 0f;
		rot_t = Random.Range(rot_min_t, rot_max_t);
		float fx, fy, fa;
		// Over the sea, when Ana.Sans(0.99f) holds and the bee is more than 3 units from the last
		// land spot, it heads back toward that spot within ±60 degrees of yaw.
		if (denizde && Ana.Sans(0.99f))
			{
			float di = Vector3.Distance(pos, sonkara_pos);
			if (di > 3f)
				{
				Quaternion qu = Quaternion.LookRotation(sonkara_pos - pos);
				di = qu.eulerAngles.y + Random.Range(-60, 60);
				qu = Quaternion.Euler(qu.eulerAngles.x, di, qu.eulerAngles.z);
				RotEmirVerQuad(qu, 0.2f);
				return;
				}
			}
		// Otherwise a random turn is ordered. Its yaw size comes from roty_genis_*, with the sign
		// flipped under rot_denge_o. Its pitch size comes from rot_genis_*, with a coin-flip sign.
		// It lasts roty_sertlik*10 seconds.
		fa = roty_sertlik * 10f;
		fy = Random.Range(roty_genis_min, roty_genis_max);
		if (Ana.Sans(rot_denge_o))
			fy *= -1f;
		fx = Random.Range(rot_genis_min, rot_genis_max);
		if (Ana.Sans(0.5f))
			fx *= -1f;
		RotEmirVerSagaSolaYukariAsagi(fx, fy, fa);
		}
	}

	/// <summary>
	/// Queues a relative turn in degrees, which Rot picks up on its next call. Clearing
	/// rot_sureci_b drops any turn that is still running.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
	{
	rot_sureci_b = false;
	rot_nihai_x = x;
	rot_nihai_y = y;
	rot_hedef_t = t;
	rot_emir_b = true;
	rot_top_x = 0f;
	rot_top_y = 0f;
	}

	/// <summary>
	/// Turns an absolute target orientation into relative pitch and yaw offsets before queuing
	/// them.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t)
	{
	rot_sureci_b = false;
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

	/// <summary>
	/// Roll wobble: every 1 to 6 seconds, a target roll of 0 to 14 degrees and a per-frame step of
	/// 0.05 to 0.75 are drawn, both negated together half the time. The roll then moves one step
	/// per frame until it passes the target.
	/// </summary>
	void RotSelf()
	{
	rotself_c += Time.deltaTime;
	if (rotself_c > rotself_t)
	{
	rotself_c = 0f;
	rotself_t = Random.Range(1, 7);
	rotself_dz = Random.Range(0.05f, 0.75f);
	rotself_z = Random.Range(0, 15);
	if (Ana.Sans(0.5f))
		{
		rotself_dz *= -1f;
		rotself_z *= -1f;
		}
	}
	if (rotself_dz < 0f)
		{
		if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z+rotself_dz);
		}
	else
		{
		if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z+rotself_dz);
		}
	}

	void Rot()
	{
	// A queued order starts a new turn and resets the applied totals.
	if (!rot_sureci_b && rot_emir_b)
		{
		rot_emir_b = false;
		rot_sureci_b = true;
		rot_top_x = 0f;
		rot_top_y = 0f;
		}
	if (rot_sureci_b)
		{
		// Each frame applies deltaTime/rot_hedef_t of the full turn. For example, 30 degrees over
		// 0.2 seconds at 0.02 seconds per frame gives 3 degrees per frame, for about ten frames.
		rot_dx = (Time.deltaTime * rot_nihai_x) / rot_hedef_t;
		rot_dy = (Time.deltaTime * rot_nihai_y) / rot_hedef_t;
	// When less than one step remains, the step shrinks to the remainder and the turn ends, so the
	// total lands on the target.
	if (Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x) < Mathf.Abs(rot_dx))
		{
		rot_dx = Mathf.Sign(rot_dx) * (Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x));
		rot_sureci_b = false;
		}
	if (Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y) < Mathf.Abs(rot_dy))
		{
		rot_dy = Mathf.Sign(rot_dy) * (Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y));
		rot_sureci_b = false;
		}
		float fx, fy;
		fx =  transform.rotation.eulerAngles.x;
		fy = transform.rotation.eulerAngles.y;
		transform.rotation = Quaternion.Euler(fx+rot_dx, fy+rot_dy, transform.rotation.eulerAngles.z);

		rot_top_x += rot_dx;
		rot_top_y += rot_dy;
		}
	}

	void MovCtrl()
	{
		mov_mode = 0;
		// Beyond THLIMB, forward motion stops, carpma makes RotKontrol turn the bee round, and x
		// and z shrink by 1% per frame toward the origin; for example, x of 100 becomes 99.
		if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB || pos.x > Ana.THLIMB || pos.z > Ana.THLIMB)
		{
			mov_mode = 2;
			carpma = true;
			transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
			return;
		}
		// After a hit, the bee moves at hiz_sinirli for 0.5 seconds.
		if (yavaslatma_b)
			{
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f)//sureli olalim
			{
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
			}
	}

	void Mov()
	{
	switch (mov_mode)
		{
		case 0:
			{
			// Cruises at 71% of hiz; in band 1 or 2, or while Ana.ates_kacismasi_b is set, it uses
			// Ana.speedrun*1.1 instead.
			float temp_hiz = hiz * 0.71f;
			if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
				temp_hiz = Ana.speedrun * 1.1f;
			Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * temp_hiz * Time.deltaTime);
			transform.position = npos;
			break;
			}
		case 1:
			{
			Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = npos;
			break;
			}
		case 2:
			{
			break;
			}
		}
	}

	/// <summary>
	/// Freezes the body with no gravity, a trigger collider, zero velocity and a sleeping
	/// Rigidbody; DonCoz turns the collider solid again and restores gravity.
	/// </summary>
	void Don()
	{
	gameObject.GetComponent<Rigidbody>().useGravity = false;
	cldr.isTrigger = true;
	GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
	GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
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
		// While dead, plays an3 within 0.3 of the terrain and an0 while still falling.
		if (transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f)
			{
			if (!GetComponent<Animation>().IsPlaying(an3))
				{
				GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
		else
			{
			if (!GetComponent<Animation>().IsPlaying(an0))
				{
				GetComponent<Animation>().CrossFade(an0, 0.05f);
				}
			}
		}
	else
		{	
		// eulerAngles.x is reported in 0–360, so any pitch beyond 1 degree in either direction
		// counts. With no turn running and outside bands 1 and 2, the hover clip plays.
		if (transform.rotation.eulerAngles.x > 1f && !rot_sureci_b && mode_yilana != 1 && mode_yilana != 2)
			{
			GetComponent<Animation>()[an2].speed = hiz*0.2f;
			if (!GetComponent<Animation>().IsPlaying(an2))
				{
				GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
		else
			{
			// The flying clip's speed scales with hiz and runs faster in the fleeing cases.
			if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
				{
				GetComponent<Animation>()[an1].speed = hiz*0.5f;
				}
			else
				{
				GetComponent<Animation>()[an1].speed = hiz*0.2f;
				}
			if (!GetComponent<Animation>().IsPlaying(an1))
				{
				GetComponent<Animation>().CrossFade(an1, 0f);
				}
			}
		}
	}

	void Au()
	{
	// Dead bees go silent.
	if (mode == 0)
		{
		if (as_1.isPlaying)
			as_1.Stop();
		if (as_2.isPlaying)
			as_2.Stop();
		return;
		}
	c_au += Time.deltaTime;
	// Every 2.1 to 5.6 seconds, the volume is reset from Ana.set_sound, at 93% unless fleeing, and
	// one of the two sources is picked at random and started if it is idle.
	if (c_au > t_au)
		{
		if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
			{
			as_1.volume = Ana.set_sound;
			as_2.volume = Ana.set_sound;
			}
		else
			{
			as_1.volume = Ana.set_sound * 0.93f;
			as_2.volume = Ana.set_sound * 0.93f;
			}
		c_au = 0f;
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

	void OnCollisionEnter(Collision co)
	{
	// Terrain hits are ignored.
	if (co.collider.name[0] == 'T')//terrain
		return;
	// Padding with "12345" keeps short names indexable. "kaya3" gives the prefix "kaya" and c of
	// '3', so carpma is set; "ag" gives "ag12" and matches nothing.
	string o_name = co.collider.name + "12345";
	char c = o_name[4];
	o_name = o_name.Substring(0, 4);
	if (o_name == "kaya")
		{
		if (c == '3' || c == '4' || c == '5')
			{
			carpma = true;
			}
		else
			{
			carpzip = true;
			yavaslatma_b = true;
			}
		}
	else if (o_name == "agac")
		{
		carpma = true;
		}
	else if (o_name == "odun" || o_name == "muce" || o_name == "mant")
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
	// Any hit that sets carpma also slows the bee through MovCtrl.
	if (carpma)
		{
		yavaslatma_b = true;
		}
	}

	void OnTriggerEnter(Collider co)
	{
	// The padded string form of the collider must start with "czehi", and the mode check lets a
	// death be counted only once.
	string cx = co + "12345";
	cx = cx.Substring(0, 5);
	if (cx != "czehi")
		return;
	if (mode == 0)
		return;
		mode = 0;
		// Awards 100 points, counts the kill, and completes the level when the count reaches
		// Ana.gorev_h.
		Ana.PuanAddZehir(100u);
		Ana.gorev_c++;
		if (Ana.gorev_c >= Ana.gorev_h)
		Ana.LevelOk();
	}

	void Exp()
	{
	// Clearing expimp stops LateUpdate. The bee is moved to a fixed far-off position with physics
	// and collider off until Imp runs.
	expimp = false;
	GetComponent<Animation>().Stop();
	gameObject.transform.position = new Vector3(0f, 1234567, 0f);
	gameObject.GetComponent<Rigidbody>().useGravity = false;
	cldr.isTrigger = true;
	cldr.enabled = false;
	GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
	GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
	GetComponent<Rigidbody>().Sleep();
	}

	void Imp(uint renk_zorluk)
	{
	// The argument packs a level and an entry together; for example, 2017 gives level 2 and entry
	// 17.
	uint lev = renk_zorluk / 1000u;
	uint avc = renk_zorluk % 1000u;
	// Colour values 2 and 3 set beyaz_b, and the colour also indexes tx to pick the texture.
	if (Ana.levs[lev].avlar[avc].renk == 2u || Ana.levs[lev].avlar[avc].renk == 3u)
		{
		beyaz_b = true;
		}
	else
		{
		beyaz_b = false;
		}
	rende.material.mainTexture = tx[Ana.levs[lev].avlar[avc].renk];
	rende.enabled = true;
	cldr.enabled = true;
	cldr.isTrigger = false;
	gameObject.GetComponent<Rigidbody>().useGravity = true;
	expimp = true;
	denizde = false;
	carpma = false;
	don_b = false;
	// Mode 2 makes LateUpdate run the live behaviour again.
	mode = 2;//hoplayip firlinsin
	hiz_sinirli = 1f;
	mov_mode = 0;
	idle_o = 0.8f;
	idle_min_t = 0.5f;
	idle_max_t = 1f;
	float fa, fb;
	// Each parameter is the entry's factor times Ana.man_zorluk+0.5, capped at 1. For example, zr0
	// of 1 and hiz_p of 0.5 give fb of 0.5, so hiz_min_t is 1.5 and hiz_max_t is 6 seconds.
	float zr0 = Ana.man_zorluk + 0.5f;
	fa = Ana.levs[lev].avlar[avc].hiz_p;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	hiz_min_t = 0.5f + (2f*(1f-fb));
	hiz_max_t = hiz_min_t*4f;
	hiz_t = 1f;
	fa = Ana.levs[lev].avlar[avc].hiz_v;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	// A higher fb raises cruise speed: fb of 0 gives 0.6*speedrun, fb of 1 gives 1.3*speedrun, and
	// the max is 1.5 times the min.
	hiz_min = (0.6f + (0.7f*fb)) * Ana.speedrun;
	hiz_max = hiz_min * 1.5f;
	hiz = Ana.speedrun;
	//rot
	fa = Ana.levs[lev].avlar[avc].rot_p;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	// A higher fb shortens the minimum interval between free turns, from 0.6 seconds down to 0.1.
	rot_min_t = 0.1f + (0.5f*(1f-fb));
	rot_max_t = rot_min_t*3f;
	rot_t = 1f;
	//rota
	fa = Ana.levs[lev].avlar[avc].rot_t;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	// Sets the turn duration factor: fb of 0 gives 0.2 and fb of 1 gives 0.01, which RotSerbest
	// multiplies by 10.
	roty_sertlik = 0.1f + ((1f-fb) * 1.9f);
	roty_sertlik *= 0.1f;
	//rot manevra
	fa = Ana.levs[lev].avlar[avc].rot_y;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	roty_genis_min = 5f + (17f * fb);//yukari asagi 
	roty_genis_max = roty_genis_min * 4f;//manevra yalpalamasi, oradan oraa
	//rotsu
	fa = Ana.levs[lev].avlar[avc].rot_o;
	// rot_o is not scaled by difficulty, and rot_denge_o runs from 0.9 at 0 down to 0.1 at 1.
	rot_denge_o = 0.1f + ((1f-fa) * 0.8f);
	//ek
	fa = Ana.levs[lev].avlar[avc].ekA;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
		rot_genis_min = 1f + (7f * fb);
		rot_genis_max = rot_genis_min * 4f;
	//ek
	fa = Ana.levs[lev].avlar[avc].ekB;
	fb = zr0 * fa;
	if (fb > 1f)
	fb = 1f;
	zor_x = fb;
	// Stops any flame or explosion left over from the previous death.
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
