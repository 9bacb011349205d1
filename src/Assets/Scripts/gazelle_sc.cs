/*
 * Drives one animal in a Unity game from spawn to removal. `Imp` sets it up from a packed level
 * and slot number. After that, `Update` runs each frame while `Ana.game_b` and `expimp` are true:
 * the `Yilana` distance band, idle and speed timers, heading decisions, movement, animation and
 * sound. Heading changes go through one shared turn order: the `RotEmirVer*` methods set it, `Rot`
 * plays it out over time, and the `bk` lock stops `RotKontrol` from replacing it too soon. Much
 * state is shared through the static `Ana` class, including the single attack slot
 * (`saldiri_var_b`, `saldiran_go`, `darbe_*`) and the radar list. On death the animal awards
 * points and `Exp` parks it far away until `Imp` runs again.
 */
using UnityEngine;

public class gazelle_sc : MonoBehaviour {

	/// <summary>
	/// Forward distance used to probe for water in `RotKontrol` and for the outer limit `Ana.THLIM`
	/// in `MovCtrl`.
	/// </summary>
	private const float LIM_SU = 7.0f;
	private const float LIM_SU_RED = 7.0f;
	/// <summary>
	/// Forward distance used to probe candidate headings while past `Ana.TH`.
	/// </summary>
	private const float LIM_SINIR = 9.0f;
	
	
	
	/// <summary>
	/// Length of the forward raycast that looks for obstacles whose name starts with "agac"; it
	/// sums to 19.
	/// </summary>
	private const float AGAC_MESAFE = 8.5f + 10.5f;
	
	
	/// <summary>
	/// Turn order state: `rot_emir_b` marks a pending order, `rot_sureci_b` marks a turn in
	/// progress, `rot_nihai_y` is the yaw change relative to the heading when ordered,
	/// `rot_hedef_t` is its duration in seconds, `rot_dy` is this frame's step and `rot_top_y` is
	/// the yaw turned so far.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;

	
	private int mov_mode;		// 0 ileri		1 yavassss				2 olduğu yerde	3 sald 
	
	/// <summary>
	/// Idle tuning, set in `Imp`: `idle_o` is passed to `Ana.Sans` to decide whether to stay idle,
	/// and `idle_t` is redrawn between `idle_min_t` and `idle_max_t` each time `idle_c` passes it.
	/// </summary>
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;
	
	/// <summary>
	/// `hiz` is the current forward speed, redrawn between `hiz_min` and `hiz_max` each time
	/// `hiz_c` passes `hiz_t`; `hiz_sinirli` is the speed used in the slowed move mode.
	/// </summary>
	private float hiz;
	private float hiz_c;
	private float hiz_t;
	private float hiz_min;
	private float hiz_max;
	private float hiz_min_t;
	private float hiz_max_t;
	private float hiz_sinirli;
	
	/// <summary>
	/// Free-wander turn timer: `rot_c` counts up to `rot_t`, and `rot_t` is then redrawn between
	/// `rot_min_t` and `rot_max_t`.
	/// </summary>
	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	
	/// <summary>
	/// Free-wander turn shape: the turn lasts `roty_sertlik` times 10 seconds, and its size is
	/// drawn between `roty_genis_min` and `roty_genis_max` degrees.
	/// </summary>
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;
	
	private Renderer rende;
	
	public bool expimp;
	
	private float bk_c;
	private float bk_t;
	
	/// <summary>
	/// Decision lock: while true, `RotKontrol` only advances `bk_c` and makes no new heading
	/// decision until `bk_c` passes `bk_t`.
	/// </summary>
	private bool bk;
	
	
	
	//--------------
	
	public Rigidbody rb;
	
	
	public Texture[] tx;
	
	private Collider cldr;
	
	/// <summary>
	/// Set each frame by `Yilana`: 1 within `Ana.yakin_mesa`, 2 within `Ana.kova_mesa`, 3 beyond
	/// `Ana.uzak_mesa`, otherwise 0.
	/// </summary>
	private int mode_yilana;
	
	private Vector3 pos;
	
	/// <summary>
	/// True while frozen by `Don`; frozen frames skip all behaviour until `DonCoz` clears it.
	/// </summary>
	private bool don_b;
	
	private int mode;		// 1 idle  2 kacma    0  ÖLÜ
	
	/// <summary>
	/// Set by `OnCollisionEnter` for "kaya" or "agac" names and consumed by the next heading
	/// decision in `RotKontrol`.
	/// </summary>
	private bool carpma;
	/// <summary>
	/// Seconds counted toward freezing while not rendered.
	/// </summary>
	private float c_don;
	

	/// <summary>
	/// After a collision, forces the slowed move mode for 0.5 s, timed by `yavaslatma_c`.
	/// </summary>
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	
	
	/// <summary>
	/// Set on hitting an "agac" object; the next mode-2 frame uses it to push the body back and up
	/// once.
	/// </summary>
	private bool carpzip;
	
	
	public bool sleep;
	
	
	private AudioSource as_1;
	private AudioSource as_2;
	
	/// <summary>
	/// Sound timer: the choice of clip is re-evaluated only when `c_au` passes `t_au`.
	/// </summary>
	private float c_au;
	private float t_au;
	
	/// <summary>
	/// Clip names, assigned in `Start`; `an4` and `an5` share one clip, and so do `an6`, `an7` and
	/// `an8`.
	/// </summary>
	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	private string an5;
	private string an6;
	private string an7;
	private string an8;
	private string an9;
	
	/// <summary>
	/// `saldiri_b` is this animal's wish to attack, rolled in `Saldiri`; `hit_b` plays the hit
	/// reaction for 0.7 s; `ykn_b` marks that it is closing in during mode 3.
	/// </summary>
	private bool saldiri_b;
	private bool hit_b;
	private bool ykn_b;
	
	private float saldiri_c;
	private float saldiri_t;
	
	private float hit_c;
	
	
	/// <summary>
	/// Picks which of the three attack variants `Anim` plays next (0 to 2); they differ only in the
	/// direction of `Ana.darbe_kuvvet`.
	/// </summary>
	private int saldiri_anim;
	
	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;
	
	/// <summary>
	/// `eng` starts at 1 in `Imp` and drops with each hit; `anger` becomes `Ana.darbe_t` for its
	/// attacks; `courage` is passed to `Ana.Sans` in `Saldiri`.
	/// </summary>
	private float eng;
	private float anger;
	private float courage;
	
	/// <summary>
	/// Seconds since the death clip started; at 3 the animal is scored and removed.
	/// </summary>
	private float olu_c;
	
	// Use this for initialization
	void Start () {
		expimp = true;
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		// Mass 100 holds only until `Imp` sets it to twice the x scale.
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;
		
		// Needs at least two `AudioSource` components on the object; `as_1` and `as_2` are the
		// first two returned.
		AudioSource[] arrAudio = gameObject.GetComponents<AudioSource>();
		as_1 = arrAudio[0];
		as_2 = arrAudio[1];
		
		an0 = "Idle";
		an1 = "Fight Idle";
		an2 = "Walk";
		an3 = "Run Fast";
		an4 = "Death";
		an5 = "Death";
		an6 = "Attack Front";
		an7 = "Attack Front";
		an8 = "Attack Front";
		an9 = "Hit Back";


		
		// Base playback speeds; `Anim` later overrides the speed of `an3` from `hiz` each time the
		// run clip starts.
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.9f;
		GetComponent<Animation>()[an3].speed = 1.0f;
		GetComponent<Animation>()[an4].speed = 0.5f;
		GetComponent<Animation>()[an5].speed = 0.5f;
		GetComponent<Animation>()[an6].speed = 1.0f;
		GetComponent<Animation>()[an7].speed = 1.0f;
		GetComponent<Animation>()[an8].speed = 1.0f;
		GetComponent<Animation>()[an9].speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Parked animals (`expimp` false after `Exp`) do nothing until `Imp` sets the flag again.
		if(Ana.game_b == false)
			return;
		
		if(expimp == false)
			return;

		// The bar and radar entry are refreshed before the freeze checks, so they keep updating
		// while frozen.
		EngBar();
		
		Radar();
		
		if(don_b == true)
		{
			// Unfreezing also happens when dead, so the death clip and scoring can run off screen;
			// that frame then returns and behaviour resumes on the next one.
			if(rende.isVisible || (mode == 0))
				DonCoz();
				
			return;
		}

		if(rende.isVisible == false)
		{
			// Near the ground (under 0.7 above `Ana.TerH`) in bands 0 or 3, the counter jumps to
			// 10. It freezes at once when `Ana.donma_t` is below about 10. Higher up, the counter
			// resets so a falling animal is not frozen mid-air. In bands 1 or 2 it simply
			// accumulates.
			if((transform.position.y - Ana.TerH(transform.position.x, transform.position.z)) < 0.7f)
			{
				if((mode_yilana == 0)||(mode_yilana == 3))
				{
					c_don = 10f;
				}
			}
			else
			{
				c_don = 0f;
			}
			
			c_don += Time.deltaTime;
			
			if(c_don > Ana.donma_t)
			{
				c_don = 0f;
				Don();
			
				return;
			}
		}
		
		// Upright correction and velocity damping run every active frame, including while dead.
		Duzeltme();

		if(mode != 0)
		{
			Yilana();
		
	
		
			// `IdleCtrl` can switch between modes 1 and 2, so the mode-2 check below sees this
			// frame's result.
			IdleCtrl();

			if(mode == 2)
			{
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
			
			
				// Pushes the body 0.5 back and 0.3 up with an added force, and sets `rot_t` so
				// that free wander orders a new turn within about 0.3 s.
				if(carpzip == true)
				{
					GetComponent<Rigidbody>().AddForce(Vector3.up * 30f + transform.TransformDirection(Vector3.back * 200f));
					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += (transform.TransformDirection(Vector3.up * 0.3f));
				
					carpzip = false;
				
					rot_t = rot_c + 0.3f;
				}
			}
		}
		
		Anim();
		
		Au();
	}
	
	/// <summary>
	/// The distance is taken from a point 0.1 ahead of the body.
	/// </summary>
	void Yilana()
	{
		Vector3 p = transform.position;
		p += transform.TransformDirection(Vector3.forward * 0.1f);
		
		float mesafe = Vector3.Distance(p, Ana.yilannokta.transform.position);
		
		if(mesafe < Ana.yakin_mesa)
		{
			// Only one animal can be registered in `Ana.saldiran_go` while no attack is under way;
			// leaving the near range clears `Ana.zebra_var` only if this animal is the registered
			// one.
			if((Ana.saldiri_var_b == false))
			{
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}
		}
		else
		{
			if(Ana.saldiran_go == gameObject)
				Ana.zebra_var = false;
		}
		
		// The branches are tested in order, so the first matching range wins.
		if(mesafe < Ana.yakin_mesa)
		{
			mode_yilana = 1;
			// A zero lock time ends any current `bk` lock on the next `RotKontrol` call, so a near
			// target is reacted to at once.
			bk_t = 0f;
		}
		else if(mesafe < Ana.kova_mesa)
		{
			mode_yilana = 2;
		}
		else if(mesafe > Ana.uzak_mesa)
		{
			mode_yilana = 3;
		}
		else
		{
			mode_yilana = 0;
		}
	}
	
	void Au()
	{
		if(mode == 0)
		{
			if(as_1.isPlaying == true)
			{
				as_1.Stop();
			}
			
			if(as_2.isPlaying == true)
			{
				as_2.Stop();
			}
			
			return;
		}
		
		// Both sources follow the global sound setting scaled by 0.9 every frame, even between
		// clip decisions.
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		
		if(c_au > t_au)
		{
			c_au = 0f;
			
			int au = 0;
		
			// Band 1 plays `as_2`, band 2 plays `as_1`, and bands 0 and 3 play nothing; each case
			// stops the other source first so at most one plays.
			if(mode_yilana == 0)
			{
				au = 0;
			}
			else if(mode_yilana == 1)
			{
				au = 2;
			}
			else if(mode_yilana == 2)
			{
				au = 1;
			}
			else if(mode_yilana == 3)
			{
				au = 0;
			}
			
			switch(au)
			{
				case 0:
					if(as_1.isPlaying == true)
					{
						as_1.Stop();
					}
			
					if(as_2.isPlaying == true)
					{
						as_2.Stop();
					}
					
					t_au = Random.Range(0.5f, 1f);
				break;
				
				case 1:
					t_au = Random.Range(0.5f, 1.5f);
					
					if(as_2.isPlaying == true)
					{
						as_2.Stop();
					}
					
					if(as_1.isPlaying == false)
					{
						as_1.Play();
					}
				break;
				
				case 2:
					t_au = Random.Range(0.3f, 0.9f);
				
					if(as_1.isPlaying == true)
					{
						as_1.Stop();
					}
					
					if(as_2.isPlaying == false)
					{
						as_2.Play();
					}
				break;
			}
		}
	}
	
	/// <summary>
	/// Picks a new heading in priority order: outer limit, water ahead, collision, attack, fleeing
	/// the target, an "agac" obstacle straight ahead, then free wander. Each early choice sets the
	/// `bk` lock so the order has time to play out before the next decision.
	/// </summary>
	void RotKontrol()
	{
		if(bk == true)
		{
			bk_c += Time.deltaTime;
			
			if(bk_c > bk_t)
			{
				bk_c = 0f;
				bk = false;
			}
		
			return;
		}

		if(mode == 1)
			return;
		
		bool sinirdayiz = false;
		
		if(Mathf.Abs(transform.position.x) > Ana.TH)
			sinirdayiz = true;
			
		if(Mathf.Abs(transform.position.z) > Ana.TH)
			sinirdayiz = true;
		
		float t;
		Vector3 p;
			
		// Past `Ana.TH`, the code rotates the object's own transform by a random 10–319°. It then
		// steps 30° at a time, at most 11 times, until the point `LIM_SINIR` ahead is inside. It
		// reads that yaw, restores the rotation and orders a 0.9 s turn to it. If no heading
		// passes, the last tried one is used.
		if(sinirdayiz == true)
		{
			rot_t = 3f;
			
			int kere2 = 0;
			
			t = (float)Random.Range(10, 320);
			
			Transform tr2 = transform;
			Quaternion rot_eski2 = tr2.rotation;

			tr2.Rotate(0f, t, 0f);
			
			while(true)
			{
				p = transform.position + tr2.TransformDirection(Vector3.forward * LIM_SINIR);
				
				if(!((Mathf.Abs(p.z) > Ana.TH)||
					(Mathf.Abs(p.x) > Ana.TH)) || (kere2 >= 11))
				{
					break;
				}
				
				tr2.Rotate(0f, 30f, 0f);
				
				kere2++;
			}

			float hedef_y2 = tr2.rotation.eulerAngles.y;
			tr2.rotation = rot_eski2;
			RotEmirVerEuler(hedef_y2, 0.9f);
			
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			
			return;
		}

		bool su_var_b = false;
		bool target_b = false;
		
		p = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);
		
		
		// Water counts as ahead when `Ana.TerHLimitsiz` at the point `LIM_SU` ahead is below
		// `Ana.su_y`.
		t = Ana.TerHLimitsiz(p.x, p.z);

		if(t < Ana.su_y)
		{
			su_var_b = true;
		}		
			
		if((mode_yilana == 1)||(mode_yilana == 2))
		{
			target_b = true;
		}
		
		// An attacking animal does not take the flee or target-collision branches.
		if(saldiri_b == true)
		{
			target_b = false;
		}
		
		float aci;
		
		if(su_var_b == false)
		{
			// A collision with no target in range turns the animal 150–210° from its current
			// heading and locks decisions for 1 s.
			if(target_b == false) 
			if(carpma == true)
			{
				carpma = false;
			
				aci = Random.Range(150f, 210f);
			
				RotEmirVerSagaSola(aci, 0.9f);
				
				
				bk = true;
				bk_c = 0f;
				bk_t = 1.0f;
			
			
				return;
			}
			
			// A collision while the target is in range aims within the yaw span of `Ana.aaaaBas`
			// ±75°, intersected with this animal's own yaw +100° to +260°. If the intersection is
			// empty, it uses the own span alone.
			if((target_b == true) && (carpma == true))
			{
				carpma = false;
				
				float genel_aci = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
				float acino = Ana.Aci180(genel_aci + 75f);
				float acis2 = Ana.Aci180(genel_aci - 75f);
				
				float lim1;
				float lim2;
				
				if(acis2 < acino)
				{
					lim1 = acis2;
					lim2 = acino;
				}
				else
				{
					lim1 = acino;
					lim2 = acis2;
				}
				
				genel_aci = transform.rotation.eulerAngles.y;
				
				acino = Ana.Aci180(genel_aci + 260f);
				acis2 = Ana.Aci180(genel_aci + 100f);
				
				float lim11;
				float lim21;
				
				if(acis2 < acino)
				{
					lim11 = acis2;
					lim21 = acino;
				}
				else
				{
					lim11 = acino;
					lim21 = acis2;
				}
				
				float l1;
				float l2;
				
				if(lim1 < lim11)
				{
					l1 = lim11;
				}
				else
				{
					l1 = lim1;
				}
				
				if(lim2 < lim21)
				{
					l2 = lim2;
				}
				else
				{
					l2 = lim21;
				}
				
				if(l1 < l2)
				{
					aci = Random.Range(l1, l2);
				}
				else
				{
					aci = Random.Range(lim11, lim21);
				}
				
				RotEmirVerEuler(aci, 0.9f);
				
				
				bk = true;
				bk_c = 0f;
				bk_t = 1.0f;
			
			
				return;
			}
			
			// `Saldiri` may set `saldiri_b`; attacking turns the animal to face `Ana.yilannokta`
			// over 0.4 s and re-decides after 0.45 s.
			Saldiri();
			
			if(saldiri_b == true)
			{
				Vector3 v = Ana.yilannokta.transform.position;
				v += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0.0f);
				
				Vector3 my_pos = transform.position;
				my_pos += transform.TransformDirection(Vector3.forward * -0.0f);
				
				Quaternion q = Quaternion.LookRotation(v - my_pos);
				
				RotEmirVerQuad(q, 0.4f);
				
				bk = true;
				bk_c = 0f;
				bk_t = 0.45f;
				
				return;
			}
			
			if(target_b == true)
			{
				// Fleeing: if a step of 0.2 forward would bring it closer to `Ana.aaaaBas`, it
				// turns to that object's yaw plus a whole number from -75 to 74. Otherwise it
				// keeps wandering freely.
				Vector3 vek = transform.position + transform.TransformDirection(Vector3.forward * 0.2f);
				
				if(Vector3.Distance(vek, Ana.aaaaBas.transform.position) < Vector3.Distance(transform.position, Ana.aaaaBas.transform.position))
				{
					int gg;
			
					gg = Random.Range(-75, 75);
				
					float eski_y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			
					eski_y += gg;
			
					RotEmirVerEuler(eski_y, 0.9f);
					
					bk = true;
					bk_c = 0f;
					bk_t = 1.2f;
					
					return;
				}
				
				RotSerbest();
				
				return;
			}
			
			Vector3 pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
			Vector3 dir = transform.TransformDirection(Vector3.forward * 1f);

			Ray r = new Ray(pos, dir);

			Debug.DrawRay(pos, dir);

			RaycastHit rh;
			
			if (Physics.Raycast(r, out rh, AGAC_MESAFE)) 
			{
				// Appending "12345" makes the name at least four characters long, so `Substring(0,
				// 4)` cannot throw on short names.
				string s = rh.collider.name + "12345";
				if(s.Substring(0, 4) == "agac")
				{
					aci = Random.Range(10f, 30f);
					
					RotEmirVerSagaSola(aci, 0.9f);
					
					
					bk = true;
					bk_c = 0f;
					bk_t = 1.12f;
				
				
					return;
				}
			}

			RotSerbest();
			
			return;
		}
		else // suya giriyoruz
		{
			// In the water branch the free-wander interval is multiplied by 5, delaying the next
			// free turn.
			rot_t *= 5f;
			
			
			// Same probe as at the limit, but along `LIM_SU` and against `Ana.su_y` + 0.1. A
			// target found in water or not, the turn is ordered over 0.3 s and decisions are
			// locked for 2 s.
			int kere = 0;
			
			t = (float)Random.Range(10, 320);
			
			Transform tr = transform;
			Quaternion rot_eski = tr.rotation;
			
			tr.Rotate(0f, t, 0f);

			while(true)
			{
				p = transform.position + tr.TransformDirection(Vector3.forward * LIM_SU);
				
				t = Ana.TerHLimitsiz(p.x, p.z);

				if(!(t < Ana.su_y + 0.1f) || (kere >= 11))
				{
					break;
				}
				
				tr.Rotate(0f, 30f, 0f);
			
				kere++;
			}
			

			
			float hedef_y = tr.rotation.eulerAngles.y;
			tr.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
		
		
			return;
		}
	}

	/// <summary>
	/// Every `rot_t` seconds, orders a turn of `roty_genis_min` to `roty_genis_max` degrees,
	/// negated when `Ana.Sans(rot_denge_o)` is true, lasting `roty_sertlik` times 10 seconds.
	/// Example: a size of 20 with `roty_sertlik` 0.105 gives a 20° turn over 1.05 s.
	/// </summary>
	void RotSerbest()
	{
		rot_c += Time.deltaTime;
		if(rot_c > rot_t)
		{
			rot_c = 0f;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			float aci;
			
			float y = roty_sertlik * 10f;
			
			float x = Random.Range(roty_genis_min, roty_genis_max);
			
			if(Ana.Sans(rot_denge_o))
			{
				x *= (-1f);
			}
			
			aci = x;

			RotEmirVerSagaSola(aci, y);
		}
	}
	
	/// <summary>
	/// Takes `y` as a change relative to the current heading, while `RotEmirVerEuler` and
	/// `RotEmirVerQuad` take an absolute yaw and subtract the current one. All three clear
	/// `rot_sureci_b`, so a new order cancels a turn in progress.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float y, float t)
	{
		rot_sureci_b = false;

		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	/// <summary>
	/// A pending order starts at the next call with `rot_top_y` reset. Each frame adds an equal
	/// share of the total; the last step is clipped to what remains. Example: 90° over 0.9 s at
	/// 0.02 s per frame turns 2° per frame for 45 frames. Pitch and roll are kept as they are.
	/// </summary>
	void Rot()
	{
		if((rot_sureci_b == false)&&(rot_emir_b == true))
		{
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
		
		if(rot_sureci_b == true)
		{
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

			float x;
			
			x = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);

			if(x < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy) * x;
				rot_sureci_b = false;
			}

			float top_aci = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, top_aci + rot_dy, transform.rotation.eulerAngles.z);
			rot_top_y += rot_dy;
		}
	}
	
	/// <summary>
	/// In mode 1, a target in band 1 or 2 switches to mode 2 at once. Otherwise the idle timer must
	/// run out before anything below is reached, and `Ana.Sans` with `idle_o` decides whether
	/// idling goes on. Band 3 uses 0.3 instead of `idle_o`.
	/// </summary>
	void IdleCtrl()
	{
		if(mode == 1)
		{
			if((mode_yilana == 1) || (mode_yilana == 2))
			{
				mode = 2;
			}
			else
			{
				idle_c += Time.deltaTime;
				
				if(idle_c > idle_t)
				{
					float idle_o_x = idle_o;
					
					if(mode_yilana == 3)
					{
						idle_o_x = 0.3f;
					}
					
					idle_c = 0f;
					idle_t = Random.Range(idle_min_t, idle_max_t);
					
					if(Ana.Sans(idle_o_x) == false)
					{
						mode = 2;
					}
				}
				else
				{
					return;
				}
			}
		}
		
		// When the speed timer expires in band 1 or 2, the current speed is kept; otherwise the
		// animal either goes idle or draws a new `hiz`.
		hiz_c += Time.deltaTime;
		
		if(hiz_c > hiz_t)
		{
			hiz_c = 0f;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			
			
			float idle_o_x = idle_o;
			
			if(mode_yilana == 3)
			{
				idle_o_x = 0.3f;
			}
			else if((mode_yilana == 1) || (mode_yilana == 2))
			{
				return;
			}
			
			
			if(Ana.Sans(idle_o_x) == true)
			{
				mode = 1;
			}
			else
			{
				hiz = Random.Range(hiz_min, hiz_max);
			}
		}
	}
	
	
	
	/// <summary>
	/// A hit forces mode 3, and so does an attack wish in band 1. Other cases start from mode 0.
	/// Checked in turn after that: the point `LIM_SU` ahead passing `Ana.THLIM` stops the animal;
	/// any attack under way ends the checks; in band 1, a point 13.5 ahead lying closer to
	/// `Ana.aaaaBas` stops it; a recent collision slows it.
	/// </summary>
	void MovCtrl()
	{
		if(hit_b == true)
		{
			mov_mode = 3;
			return;
		}
		
		mov_mode = 0;
	
		Vector3 p = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);
		
		if((Mathf.Abs(p.x) > Ana.THLIM)||
			(Mathf.Abs(p.z) > Ana.THLIM))
		{
			mov_mode = 2;
			// Shortens the decision lock so `RotKontrol` can turn away from the limit almost at
			// once.
			bk_t = 0.1f;
			return;
		}
		
		
		
		if(mode_yilana == 1)
		{
			if(saldiri_b == true)
			{
				mov_mode = 3;
				return;
			}
		}
		
		if(Ana.saldiri_var_b == true)
		{
			return;	
		}
		
		
		if((mode_yilana == 1) || (mode_yilana == 1))
		{
			float mesafe = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
			
			p = transform.position + transform.TransformDirection(Vector3.forward * 13.5f);
			
			float mesafe2 = Vector3.Distance(Ana.aaaaBas.transform.position, p);
			
			if(mesafe2 < mesafe)
			{
				mov_mode = 2;
				return;
			}
		}
		
		if(yavaslatma_b == true)
		{
			mov_mode = 1;
			
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c > 0.5f)
			{
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
	}
	
	void Mov()
	{
		switch(mov_mode)
		{
			case 0:
				Vector3 vel = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
				
				transform.position = vel;
			break;
			
			case 1:
				Vector3 vel1 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				
				transform.position = vel1;
			break;
			
			case 2:
				
				break;
			
			// Closes in with hysteresis. Example with `Ana.LIM_SALDIRI_MES` 10: it starts moving
			// when farther than 10 and keeps moving until within 7, then waits until the distance
			// again exceeds 10.
			case 3:
				
				float mesafe = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
				
				float lsm = Ana.LIM_SALDIRI_MES;
				
				if(ykn_b == true)
				{
					lsm -= 3f;
				}
				
				if(mesafe > lsm)
				{
					if((Ana.saldiri_var_b == true)&&(Ana.saldiran_go == gameObject))
					{
						// While this animal holds the attack slot, it does not move during the
						// first 0.35 s of `Ana.darbe_c`.
						if(Ana.darbe_c < 0.35f)
						{
							break;
						}
					}
	
					Vector3 vel2 = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
					
					transform.position = vel2;
					
					ykn_b = true;
				}
				else
				{
					ykn_b = false;
				}
				break;
		}
	}
	
	/// <summary>
	/// Walks `Ana.rn` by index and inserts this animal before the first entry with a larger `mes`,
	/// so an ascending list stays ascending. It then drops index 10 to keep ten entries. The list
	/// must hold at least ten entries, and nothing is inserted when no entry is farther.
	/// </summary>
	void Radar()
	{
		float mesafe = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
		
		radarnesne r = new radarnesne();
		
		for(int i=0; i<10; i++)
		{
			if(Ana.rn[i].mes > mesafe)
			{
				r.tur = 0;
				r.mes = mesafe;
				r.pos = transform.position;
				
				Ana.rn.Insert(i, r);
				Ana.rn.RemoveAt(10);
				
				break;
			}
		}
	}

	/// <summary>
	/// Freezing turns gravity off, makes the collider a trigger, zeroes both velocities and puts
	/// the body to sleep; `DonCoz` restores only the trigger and gravity.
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

	/// <summary>
	/// Rolls the attack wish only within twice `Ana.uzak_mesa` of `Ana.aaaaBas`. While any attack
	/// is under way the timer still runs, but no roll is made. Out of range, the wish is cleared
	/// and the next roll comes 1 s after re-entering.
	/// </summary>
	void Saldiri()
	{
		if(MesafeLim() == true)
		{
			saldiri_c += Time.deltaTime;
	
			if(Ana.saldiri_var_b == true)
			{
				return;
			}
		
			if(saldiri_c > saldiri_t)
			{
				saldiri_c = 0f;
				// The integer overload returns 2, 3 or 4 seconds.
				saldiri_t = Random.Range(2, 5);
		
				if(saldiri_b == true)
				{
					float o = 1f - courage;
					
					if(Ana.Sans(o))
					{
						saldiri_b = false;
					}
				}
				else
				{
					float o = courage;
					
					if(Ana.Sans(o))
					{
						saldiri_b = true;
					}
				}
			}
		}
		else
		{
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}
	
	bool MesafeLim()
	{
		float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		
		float limusmes = Ana.uzak_mesa * 2f;
		
		if(mesafe < limusmes)
		{
			return true;
		}
		
		return false;
	}
	
	float MesafeKac()
	{
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	void EngBar()
	{
		// The bars are shown only while rendered and in band 1 or 2.
		if((rende.isVisible == false) || 
			(mode_yilana == 3) || (mode_yilana == 0))
		{
			if(eng_sp != null)
				NGUITools.SetActive(eng_sp.gameObject, false);

			return;
		}

		if(eng_sp != null)
			NGUITools.SetActive(eng_sp.gameObject, true);
		
		// A tiny random offset is added to each slider value each frame.
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger) + Random.Range(0.0001f, 0.001f);

		// Places the bar 4 units above the animal in a UI frame fitted to 1280×720 with its origin
		// at the centre. Example: at 2560×1080 the ratio is 0.421875, the multiplier is 0.5625 /
		// 0.421875 ≈ 1.333, the width becomes ≈1706.7 and the height 720, and viewport x 0.5 maps
		// to 0.
		Vector3 p = transform.position + transform.TransformDirection(Vector3.up * 4f);
		
		Vector3 wp = Ana.play_cam.WorldToViewportPoint(p);
		
		float pw;
		float ph = Screen.height;
		pw = Screen.width;
		
		float acx = ph / pw;
		
		const float ref_pw = 1280f;
		const float ref_ph = 720f;
		
		const float ref_acx = ref_ph / ref_pw;
		
		float acx_carpan = ref_acx / acx;
		
		if(acx <= ref_acx)
		{
			pw = ref_pw * acx_carpan;
			ph = ref_ph;
		}
		else
		{
			ph = ref_ph * (1.0f / acx_carpan);
			pw = ref_pw;
		}
		
		wp.x *= (pw);
		wp.x -= (pw / 2f);
		
		wp.y *= (ph);
		wp.y -= (ph / 2f);
		
		eng_sp.transform.localPosition = wp;
	}
	
	void Anim()
	{
		// A hit plays `an9` for 0.7 s and blocks every other clip choice until then.
		if(hit_b == true)
		{
			hit_c += Time.deltaTime;
			
			if(hit_c > 0.7f)
			{
				hit_b = false;
			}
			else
			{
				if(GetComponent<Animation>().IsPlaying(an9) == false)
				{
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				
				return;
			}
		}
		
		if(mode == 0)
		{
			if(GetComponent<Animation>().IsPlaying(an4) == false)
			{
				GetComponent<Animation>().CrossFade(an4, 0.03f);
				
				olu_c = 0f;
			}
			else
			{
				// Once past 85% of the death clip, time is held at 0.86 to keep the final pose.
				if( GetComponent<Animation>()[an4].normalizedTime > 0.85f)
				{
					GetComponent<Animation>()[an4].normalizedTime = 0.86f;
				}
				
				olu_c += Time.deltaTime;
				// Three seconds after death the animal scores 100 and counts toward `Ana.gorev_h`.
				// `Exp` then clears `expimp`, so `Update` stops and the award is not repeated.
				if(olu_c > 3f)
				{
					Ana.PuanAdd(100);
					Ana.gorev_c++;
					
					if(Ana.gorev_c >= Ana.gorev_h)
					{
						Ana.LevelOk();
					}
					
					Exp();
				}
			}
		}
		else if(mode == 2)
		{
			if(mov_mode == 0)
			{
				if(GetComponent<Animation>().IsPlaying(an3) == false)
				{
					// The run clip speed follows movement speed; for example, `hiz` 7.5 gives
					// about 1.0. It is set only when the clip starts.
					GetComponent<Animation>()[an3].speed = 0.133f * hiz;
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
			else if(mov_mode == 1)
			{
				if(GetComponent<Animation>().IsPlaying(an2) == false)
				{
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
			else if(mov_mode == 2)
			{
				if(rot_sureci_b == true)
				{
					if(GetComponent<Animation>().IsPlaying(an2) == false)
					{
						GetComponent<Animation>().CrossFade(an2, 0.1f);
					}
				}
				else
				{
					if(GetComponent<Animation>().IsPlaying(an1) == false)
					{
						GetComponent<Animation>().CrossFade(an1, 0.1f);
					}
				}
			}
			else if(mov_mode == 3)
			{
				if(ykn_b == true)
				{
					if(GetComponent<Animation>().IsPlaying(an3) == false)
					{
						GetComponent<Animation>().CrossFade(an3, 0.05f);
					}
					
					return;
				}
				
				// Each variant claims the single attack slot only when it is free. It fills the
				// `Ana.darbe_*` fields and pushes 150 forward, left or right. Once past 85% of the
				// clip, it goes to fight idle and picks the next variant from 0 to 2.
				switch(saldiri_anim)
				{
					case 0:
						if(GetComponent<Animation>().IsPlaying(an6) == false)
						{
							if(Ana.saldiri_var_b == false)
							{
								Ana.saldiran_go = gameObject;
			
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 150f);

								GetComponent<Animation>().CrossFade(an6, 0.1f);
							}
						}
						else
						{
							if( GetComponent<Animation>()[an6].normalizedTime > 0.85f)
							{
								GetComponent<Animation>().Stop(an6);
								
								if(GetComponent<Animation>().IsPlaying(an1) == false)
								{
									GetComponent<Animation>().CrossFade(an1, 0.05f);
								}
								
								saldiri_anim = Random.RandomRange(0, 3);
							}
						}
					break;
					
					case 1:
						if(GetComponent<Animation>().IsPlaying(an7) == false)
						{
							if(Ana.saldiri_var_b == false)
							{
								Ana.saldiran_go = gameObject;
								
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 150f);
								
								GetComponent<Animation>().CrossFade(an7, 0.1f);
							}
						}
						else
						{
							if( GetComponent<Animation>()[an7].normalizedTime > 0.85f)
							{
								GetComponent<Animation>().Stop(an7);
								
								if(GetComponent<Animation>().IsPlaying(an1) == false)
								{
									GetComponent<Animation>().CrossFade(an1, 0.05f);
								}
								
								saldiri_anim = Random.RandomRange(0, 3);
							}
						}
					break;
				
					case 2:
						if(GetComponent<Animation>().IsPlaying(an8) == false)
						{
							if(Ana.saldiri_var_b == false)
							{
								Ana.saldiran_go = gameObject;
				
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 150f);
								
								GetComponent<Animation>().CrossFade(an8, 0.1f);
							}
						}
						else
						{
							if( GetComponent<Animation>()[an8].normalizedTime > 0.85f)
							{
								GetComponent<Animation>().Stop(an8);
								if(GetComponent<Animation>().IsPlaying(an1) == false)
								{
									GetComponent<Animation>().CrossFade(an1, 0.05f);
								}
								
								saldiri_anim = Random.RandomRange(0, 3);
							}
						}
					break;
				}
			}
		}
		else if(mode == 1)
		{
			if(rot_sureci_b == true)
			{
				if(GetComponent<Animation>().IsPlaying(an2) == false)
				{
					GetComponent<Animation>().CrossFade(an2, 0.1f);
				}
				
				return;
			}
		
			// A new idle clip is chosen only when neither idle clip is playing, so the current one
			// finishes first.
			if(Ana.Sans(0.3f) == true)
			{
				if((GetComponent<Animation>().IsPlaying(an0) == false)
				  &&(GetComponent<Animation>().IsPlaying(an1) == false))
				{
					GetComponent<Animation>().CrossFade(an1, 0.2f);
				}
			}
			else
			{
				if((GetComponent<Animation>().IsPlaying(an1) == false)
				  &&(GetComponent<Animation>().IsPlaying(an0) == false))
				{
					GetComponent<Animation>().CrossFade(an0, 0.2f);
				}
			}
		}
	}
	
	/// <summary>
	/// Pitch beyond ±45° and roll beyond ±45° are eased back 1° per call. Pitch beyond ±74° and
	/// roll beyond ±60° also get that full angle removed. Example: a pitch of 80° receives −1° and
	/// −74° in the same call.
	/// </summary>
	void Duzeltme()
	{
		float x = Ana.Aci180(transform.rotation.eulerAngles.x);
		float z = Ana.Aci180(transform.rotation.eulerAngles.z);

		float l = 45f;
		float y = 1.0f;
		float p = 74f;
		
		if(x > l)
		{
			transform.Rotate(0 - y, 0, 0);
		}
		if(x < -l)
		{
			transform.Rotate(0 - -y/1f, 0, 0);
		}
		
		
		if(x > p)
		{
			transform.Rotate(0 - p, 0, 0);
		}
		if(x < -p)
		{
			transform.Rotate(0 - -p/1f, 0, 0);
		}

		
		
		l = 45f;
		y = 1.0f;
		p = 60f;
		
		if(z > l)
		{
			transform.Rotate(0, 0, 0 - y);
		}
		if(z < -l)
		{
			transform.Rotate(0, 0, 0 - -y);
		}
		
		
		if(z > p)
		{
			transform.Rotate(0, 0, 0 - p);
		}
		if(z < -p)
		{
			transform.Rotate(0, 0, 0 - -p);
		}
		

		// Damping runs each call: spin ×0.9, horizontal speed ×0.987, vertical ×0.998. While
		// falling, horizontal speed takes a further ×0.97 and vertical speed is multiplied by 1.4,
		// which speeds up the fall.
		GetComponent<Rigidbody>().angularVelocity *= 0.9f;
		
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.987f, 
			GetComponent<Rigidbody>().velocity.y * 0.998f,
			GetComponent<Rigidbody>().velocity.z * 0.987f);
		
		if(GetComponent<Rigidbody>().velocity.y < 0f)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.97f, 
			GetComponent<Rigidbody>().velocity.y * 1.4f,
			GetComponent<Rigidbody>().velocity.z * 0.97f);
		}
	}

	void OnCollisionEnter(Collision co) 
	{
		if(co.collider.name[0] == 'T')
		{
			return;
		}

		// The padding keeps `s[4]` and `Substring(0, 4)` in range for names shorter than five
		// characters.
		string s = co.collider.name + "12345";

		char ii = s[4];
		
		s = s.Substring(0, 4);
		
		if(s == "kaya")
		{
			carpma = true;
		}
		else if(s == "agac")
		{
			carpma = true;
			carpzip = true;
		}
		
		s = s.Substring(0, 2);
		
		// Names starting with "av" slow the animal without counting as a collision for
		// `RotKontrol`.
		if(s == "av")
		{
			yavaslatma_b = true;
		}
		
		
		if(carpma == true)
		{
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter(Collider co)
	{
	}
	
	/// <summary>
	/// Each hit scores 10 while alive. When `eng` reaches zero, the animal dies with `eng` clamped
	/// to 0 and adds 5 to `Ana.select_gold`. The slider shows damage taken: `eng` 1 with `dam` 0.4
	/// leaves 0.6 and shows 0.4.
	/// </summary>
	void HitFromAAAA(float dam)
	{
		
		Debug.Log("opo");
		
		if(mode == 0)
		{
			return;
		}
		
		eng -= dam;
		
		if(mode != 0)
		{
			Ana.PuanAdd(10);
		}

		if(eng <= 0f)
		{
			
			eng = 0f;
			mode = 0;
			
			Ana.select_gold += 5;
		}

		eng_sp.GetComponent<UISlider>().value = 1f - eng;
		
		if(mode != 0)
		{
			hit_b = true;
			hit_c = 0f;
		}
	}
	
	/// <summary>
	/// Parks the animal far above the scene with gravity and collider off. `Imp` re-enables them.
	/// </summary>
	void Exp()
	{
		expimp = false;
		
		GetComponent<Animation>().Stop();
		
		gameObject.transform.position = new Vector3(0f, 1234.567f * 1000f, 0f);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		
		cldr.isTrigger = true;
		cldr.enabled = false;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
		GetComponent<Rigidbody>().Sleep();
		
		if(eng_sp != null)
			NGUITools.SetActive(eng_sp.gameObject, false);
	}
	
	/// <summary>
	/// Decodes the packed number: thousands give the level and the rest gives the slot. Example:
	/// 2014 gives level 2, slot 14 and bar set 15. A slot whose last two digits are above 19
	/// matches no case, and the bar fields keep their previous values.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
		uint lev = renk_zorluk / 1000;
		
		uint ses = renk_zorluk % 1000;
		
		
		

		switch((ses % 100) + 1)
		{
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
		
		eng = 1.0f;
		
		eng_sp.GetComponent<UISlider>().value = 0f;
		
		
		// The level and slot index `Ana.levs` directly, and the texture index comes from that
		// entry's `renk`.
		rende.material.mainTexture = tx[Ana.levs[(int)lev].avlar[(int)ses].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		expimp = true;

		carpma = false;
		
		don_b = false;

		mode = 2;
		
		hiz_sinirli = 1.0f;
		mov_mode = 0;
		
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		// Each tuning value below is scaled by `Ana.man_zorluk` + 0.5 and capped at 1. Example
		// with multiplier 1 and 0.5 in the table: speed timer 1.5–6 s, speed 0.75–1.125 times
		// `Ana.speedrun`, turn interval 0.9–2.7 s, turn size 13.5–54°.
		float carpan = Ana.man_zorluk + 0.5f;

		float t = Ana.levs[(int)lev].avlar[(int)ses].hiz_p;
		
		float z = carpan * t;
		
		if(z > 1f)
			z = 1f;
		
		hiz_min_t = 0.5f + 2f * (1f - z);
		hiz_max_t = hiz_min_t * 4f;
		hiz_t = 1f;

		t = Ana.levs[(int)lev].avlar[(int)ses].hiz_v;
		
		z = carpan * t;
		
		if(z > 1f)
			z = 1f;
		
		hiz_min = (0.4f + 0.7f * z) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		// The first speed is `Ana.speedrun`, until the speed timer draws a new one after 1 s.
		hiz = Ana.speedrun;

		///
		
		t = Ana.levs[(int)lev].avlar[(int)ses].rot_p;
		
		z = carpan * t;
		
		if(z > 1f)
			z = 1f;
		
		rot_min_t = 0.1f + 1.6f * (1f - z);
		rot_max_t = rot_min_t * 3f;
		rot_t = 1f;
		
		t = Ana.levs[(int)lev].avlar[(int)ses].rot_t;
		
		z = carpan * t;
		
		if(z > 1f)
			z = 1f;
		
		roty_sertlik = 0.1f + 1.9f * (1f - z);
		
		roty_sertlik *= 0.1f;
		
		t = Ana.levs[(int)lev].avlar[(int)ses].rot_y;
		
		z = carpan * t;
		
		if(z > 1f)
			z = 1f;
		
		roty_genis_min = 5f + 17f * z;
		roty_genis_max = roty_genis_min * 4f;
		
		t = Ana.levs[(int)lev].avlar[(int)ses].rot_o;
		
		// This value is not scaled or capped; a table value between 0 and 1 gives 0.1 to 0.9.
		rot_denge_o = 0.1f + 0.8f * (1f - t);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		// A downward speed of 20 drops the animal onto the ground after spawning.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20f, GetComponent<Rigidbody>().velocity.z);
		
		// `ekA` from 1 down to 0 gives `anger` from 0.7 up to 2.7, and the anger slider shows 2.6
		// minus that.
		anger = 0.7f + (1f - Ana.levs[(int)lev].avlar[(int)ses].ekA) * 2f;
		courage = Ana.levs[(int)lev].avlar[(int)ses].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		rb.mass = 2f * transform.lossyScale.x;
	}
}
