/*
 * Drives one creature, one frame at a time. Update stops while Ana.game_b or expimp is false,
 * places the on-screen bars, and freezes the body while it is off-screen. Otherwise it sorts the
 * distance to Ana.yilannokta into mode_yilana, which steers idle and walk switching, turning,
 * forward motion, animation, physics damping and audio. RotKontrol picks a yaw change and queues
 * it through a RotEmirVer method. Rot then spreads the turn over frames, and bk blocks new picks
 * for bk_t seconds. Collisions set the carpma, carpzip and yavaslatma_b flags. Hits lower eng, and
 * mode 0 plays the death clip until Exp parks the object.
 */
using UnityEngine;

public class frog2_sc : MonoBehaviour
{
	/// <summary>
	/// Look-ahead distance in units along forward for the water test in RotKontrol; LIM_SU_RED is
	/// the shorter look-ahead MovCtrl uses to stop in place.
	/// </summary>
	const float LIM_SU = 20.0f; 
	const float LIM_SU_RED = 15.0f; 
	const float LIM_SINIR = 9.0f; 
	/// <summary>
	/// Raycast length for the "agac" prefix test at the end of RotKontrol.
	/// </summary>
	const float AGAC_MESAFE = 19.0f;
	
	/// <summary>
	/// rot_emir_b marks a queued turn and rot_sureci_b a turn in progress. rot_nihai_y is the
	/// signed yaw to add in degrees, rot_hedef_t the seconds to spread it over, and rot_top_y the
	/// amount already applied.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	float rot_nihai_y, rot_hedef_t, rot_dy, rot_top_y;
	
	/// <summary>
	/// Mov translates only in modes 0 and 1. MovCtrl resets this to 0 every frame before choosing.
	/// </summary>
	int mov_mode; //0-normal, 1-smooth, 2-stop, 3-saldiri
	
	/// <summary>
	/// Odds passed to Ana.Sans by IdleCtrl, with the idle and speed timers. Imp fills all of these
	/// from Ana.levs.
	/// </summary>
	float idle_o;
	float idle_min_t, idle_max_t, idle_t, idle_c;
	float hiz, hiz_c, hiz_t, hiz_min, hiz_max, hiz_min_t, hiz_max_t, hiz_sinirli;
	float rot_t, rot_c, rot_min_t, rot_max_t;
	float rot_denge_o;
	float roty_sertlik, roty_genis_min, roty_genis_max;
	
	
	Renderer rende;
	public bool expimp;
	/// <summary>
	/// Turn cooldown: while bk is set, RotKontrol only counts bk_c up to bk_t and makes no new
	/// decision.
	/// </summary>
	float bk_c, bk_t;
	bool bk;
	
	public Rigidbody rb;
	public Texture[] tx;
	
	Collider cldr;
	
	/// <summary>
	/// Set every frame by Yilana from distance bands. Only one of 0, 1, 2 or 3 holds at a time.
	/// </summary>
	int mode_yilana;//0-normal, 1-yakin, 2-kovala, 3-uzak
	
	Vector3 pos;
	
	bool don_b;
	private int mode;//0-olum, 1-bekliyor, 2-yuruyor
	
	/// <summary>
	/// Set by OnCollisionEnter and cleared by RotKontrol once it has chosen a turn away.
	/// </summary>
	bool carpma;
	float c_don;
	
	/// <summary>
	/// While set, MovCtrl uses smooth speed (mov_mode 1) for 0.5 seconds and then clears it.
	/// </summary>
	bool yavaslatma_b;
	float yavaslatma_c;
	
	/// <summary>
	/// One-shot flag: the next walking frame in Update applies a hop up and back, then clears it.
	/// </summary>
	bool carpzip;
	
	public bool sleep;
	
	//AUDIO
	AudioSource as_1, as_2;
	/// <summary>
	/// Audio timer: Au re-picks which clip to play each time c_au passes t_au.
	/// </summary>
	float c_au, t_au;
	
	//ANIMATION
	string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;
	
	bool saldiri_b;
	bool hit_b;
	/// <summary>
	/// saldiri_t is the interval between attack decisions in Saldiri. saldiri_anim selects which of
	/// the three attack clips plays next.
	/// </summary>
	float saldiri_c, saldiri_t, hit_c;
	int saldiri_anim;//0.1.2
	
	//BAR
	UISprite eng_sp, ces_sp, kiz_sp;
	/// <summary>
	/// eng starts at 1 in Imp, and each hit from HitFromAAAA lowers it. At 0 the creature enters
	/// mode 0.
	/// </summary>
	float eng;
	float anger, courage;
	
	
	// Use this for initialization
	void Start ()
	{
		// Update runs only while this is true. Exp clears it, so a dead creature stops being
		// processed.
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer>();
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		// Imp later replaces this mass with 10 times the x scale.
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider>();
		pos = transform.position;
		
		//AUDIO
		AudioSource[] zzz = gameObject.GetComponents<AudioSource>();
		// Needs at least two AudioSource components on the object, or this indexing throws. as_1
		// and as_2 are swapped by Au depending on distance.
		as_1 = zzz[0];
		as_2 = zzz[1];
		
		//anim
		an0 = "idle";
		an1 = "idle";
		an2 = "walk";
		an3 = "walk";
		an4 = "death";
		an5 = "death";
		an6 = "attack";
		an7 = "attack";
		an8 = "attack";
		an9 = "hit";
		
		GetComponent<Animation>()[an0].speed = 0.9f;
		GetComponent<Animation>()[an1].speed = 0.9f;
		GetComponent<Animation>()[an2].speed = 0.5f;
		GetComponent<Animation>()[an3].speed = 1f;
		GetComponent<Animation>()[an4].speed = 0.5f;
		GetComponent<Animation>()[an5].speed = 0.5f;
		GetComponent<Animation>()[an6].speed = 0.5f;
		GetComponent<Animation>()[an7].speed = 0.5f;
		GetComponent<Animation>()[an8].speed = 0.5f;
		GetComponent<Animation>()[an9].speed = 0.5f;
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if(!Ana.game_b){ return; }
		if(!expimp){ return; }
		
		EngBar();
			
		// While frozen, the body is only thawed once its renderer becomes visible again, and
		// nothing else runs that frame.
		if(don_b)
		{
			if(rende.isVisible)//animation problem fix
			{
				DonCoz();
			}
			
			return; 
		}
		else
		{
			if(!rende.isVisible)//animation problem fix not donses
			{
				// Far or neutral bands start the counter at 10 seconds, so an off-screen creature
				// in those bands freezes at once unless Ana.donma_t is more than 10. Chasing or
				// near creatures must stay unseen for donma_t seconds first.
				if(mode_yilana == 0 || mode_yilana == 3)
				{
					c_don = 10;
				}
				
				c_don += Time.deltaTime;
				if(c_don > Ana.donma_t)
				{
					c_don = 0;
					Don();
					return; 
				}
			}
		}
		
		
		pos = transform.position;
		
		
		// In mode 0 all behaviour is skipped, but Anim, Duzeltme and Au still run so the death
		// clip and damping continue.
		if(mode != 0)
		{
			Yilana(); //bagla mode_yilana
			IdleCtrl();
			if(mode == 2)
			{
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// The hop pushes up and back, shifts the body 0.5 units back and 0.5 up, and sets
				// rot_t to rot_c + 0.3. That makes the next free turn in RotSerbest come 0.3
				// seconds from now.
				if(carpzip)
				{
					GetComponent<Rigidbody>().AddForce(Vector3.up*80 + transform.TransformDirection(Vector3.back*10));
					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += transform.TransformDirection(Vector3.up * 0.5f);
					
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		
		
		Anim();
		Duzeltme();
		
		
		
		
		Au();
	}
	
	
	/// <summary>
	/// Measures from a point 0.1 units ahead of the body to Ana.yilannokta. Within 4 units, if no
	/// global attack is running and this one is not attacking, it registers itself in
	/// Ana.saldiran_go and sets Ana.zebra_var.
	/// </summary>
	void Yilana()
	{
		Vector3 gyil = transform.position;
		gyil += transform.TransformDirection(Vector3.forward*0.1f);
		float d = Vector3.Distance(gyil, Ana.yilannokta.transform.position);
		if(d < 4f)
		{
			if(!Ana.saldiri_var_b)
			{
				if(!saldiri_b)
				{
					Ana.saldiran_go = gameObject;
					Ana.zebra_var = true;
				}
			}
		}
		
		
		// Bands are tested in order: below yakin_mesa gives 1, below kova_mesa gives 2, above
		// uzak_mesa gives 3, and anything else gives 0. Setting bk_t to 0 in band 1 ends any
		// running turn cooldown on the next RotKontrol frame.
		if(d < Ana.yakin_mesa)
		{
			mode_yilana = 1;
			bk_t = 0;
		}
		else if(d < Ana.kova_mesa)
		{
			mode_yilana = 2;
		}
		else if(d > Ana.uzak_mesa)
		{
			mode_yilana = 3;
		}
		else
		{
			mode_yilana = 0;
		}
		
	}
	/// <summary>
	/// In mode 0 both sources are stopped every frame. Otherwise volume follows Ana.set_sound each
	/// frame, while the clip choice changes only when the timer expires.
	/// </summary>
	void Au()
	{
		if(mode == 0)
		{
			if(as_1.isPlaying)
			{
				as_1.Stop();
			}
			
			if(as_2.isPlaying)
			{
				as_2.Stop();
			}
			return;
		}
		
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		if(c_au > t_au)
		{
			c_au = 0;
			
			int n = 0;
			
			//0-bekleme uyuma, 1-kucuk ses, 2-fazla ses
			if(mode_yilana == 0)
			{
				n = 0;
			}
			else if(mode_yilana == 1)
			{
				n = 2;
			}
			else if(mode_yilana == 2)
			{
				n = 1;
			}
			else if(mode_yilana == 3)
			{
				n = 0;
			}
			
			switch(n)
			{
				case 0://bekleme,uyuma 0 d.ses
				{
					if(as_1.isPlaying)
					{
						as_1.Stop();
					}
					
					if(as_2.isPlaying)
					{
						as_2.Stop();
					}
					
					t_au = Random.Range(0.5f, 1f);
					break;
				}
				case 1://sorgu,tedbir 1 d.ses
				{
					t_au = Random.Range(0.5f, 1.5f);
					if(as_2.isPlaying)
					{
						as_2.Stop();
					}
					
					if(!as_1.isPlaying)
					{
						as_1.Play();
					}
					break;
				}
				case 2://son nefes, kovalama 2 d.ses
				{
					t_au = Random.Range(0.3f, 0.9f);
					if(as_1.isPlaying)
					{
						as_1.Stop();
					}
					
					if(!as_2.isPlaying)
					{
						as_2.Play();
					}
					break;
				}
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Checks come in a fixed priority and each branch that turns returns: cooldown, outside
	/// Ana.TH, water ahead, collision, attack steering, moving toward aaaaBas, a tree ahead by
	/// raycast, and finally a random wander in RotSerbest. Every branch except the wander sets a bk
	/// cooldown.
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
			return;
		}
		
		
		// Out of bounds: the transform is turned temporarily by a random integer 10 to 319
		// degrees. It then steps 30 degrees up to 11 times until a point 9 units ahead lies within
		// Ana.TH on both axes, which gives 12 headings in all. The yaw found is read and the old
		// rotation restored, so only the queued turn moves the body.
		if(Mathf.Abs(transform.position.x) > Ana.TH || Mathf.Abs(transform.position.z) > Ana.TH)
		{
			rot_t = 3f;
			int limdon_i = 0;
			float r = Random.Range(10,320);
			Transform tr = transform;
			Quaternion rot_eski = tr.rotation;
			tr.Rotate(0,r,0);
			
			Vector3 p = pos + tr.TransformDirection(Vector3.forward*9);
			while((Mathf.Abs(p.z) > Ana.TH || Mathf.Abs(p.x) > Ana.TH) && limdon_i < 11)//12kez yazilacak toplam 360.
			{
				tr.Rotate(0,30,0);
				limdon_i ++;
				p = pos + tr.TransformDirection(Vector3.forward*9);
			}
			
			float hedef_y = tr.rotation.eulerAngles.y;
			tr.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
			
			return;
		}
		
		
		bool su_b = false;
		bool toptan_uzak_b = false;
		
		Vector3 su_ileri;
		su_ileri = pos + transform.TransformDirection(Vector3.forward*LIM_SU);
		float gf_y = Ana.TerHLimitsiz(su_ileri.x, su_ileri.z);
		// Water ahead means the terrain height 20 units forward is below Ana.su_y.
		if(gf_y < Ana.su_y)// 20 kat sonrasi suya gireyorsa 
		{
			su_b = true;
		}
		
	
		if(mode_yilana == 1 || mode_yilana == 2)
		{
			toptan_uzak_b = true;//toptan uzakalassin uzeri
		}
		if(saldiri_b)
		{
			toptan_uzak_b = false;//toptan uzakalassin toptan umrumda olmaysin uzeri
			carpma = false;
		}
		
		
		if(su_b)
		{
			//
			//su karar
			//
			rot_t *= 5f;
			
			//
			//toptan ters doner
			//
			float yon;
			int limdon_i = 0;
			yon = Random.Range(10, 320);
			Transform tt = transform;
			Quaternion rot_eski = tt.rotation;
			tt.Rotate(0,yon,0);
			
			Vector3 p = pos + tt.TransformDirection(Vector3.forward*LIM_SU);
			gf_y = Ana.TerHLimitsiz(p.x, p.z);
			// Same 12-heading search as the bounds case, but it tests terrain height 20 units
			// ahead against Ana.su_y plus 0.1. If every heading fails, the last one tried is used.
			while(gf_y < Ana.su_y +0.1f && limdon_i < 11)//12kez yazilacak toplam 360.
			{
				tt.Rotate(0,30,0);
				limdon_i ++;
				p = pos + tt.TransformDirection(Vector3.forward*LIM_SU);
				gf_y = Ana.TerHLimitsiz(p.x, p.z);
			}
			
			float hedef_y = tt.rotation.eulerAngles.y;
			tt.rotation = rot_eski;
			RotEmirVerEuler(hedef_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
			
			return;
		}
		
		// A collision with no threat near gives a relative turn of 150 to 210 degrees, so the body
		// roughly reverses, with a short 0.4 second cooldown.
		if(!toptan_uzak_b && carpma)
		{
			carpma = false;
			
			float y = UnityEngine.Random.Range(150f, 210f);
			
			RotEmirVerSagaSola(y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 0.4f;
			
			return;
		}
		else if(toptan_uzak_b && carpma)
		{
			carpma = false;
			
			// A collision with a threat near builds two yaw ranges. The first lies within 75
			// degrees of aaaaBas's heading, and the second spans 100 to 260 degrees from the
			// creature's own heading. It picks inside their overlap when the overlap is not empty,
			// otherwise anywhere in the second range.
			float bfr = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			float bfr75 = Ana.Aci180(bfr + 75);
			float bfrm75 = Ana.Aci180(bfr - 75);
			
			float en75 = 0, ex75 = 0;
			if(bfrm75 < bfr75)
			{
				en75 = bfrm75; ex75 = bfr75;
			}
			else
			{
				en75 = bfr75; ex75 = bfrm75;
			}
			
			float fr = transform.rotation.eulerAngles.y;
			float fr260 = Ana.Aci180(fr + 260);
			float fr100 = Ana.Aci180(fr + 100);
			
			float en260 = 0, ex260 = 0;
			if(fr100 < fr260)
			{
				en260 = fr100; ex260 = fr260;
			}
			else
			{
				en260 = fr260; ex260 = fr100;
			}
			
			float en75xx = 0, ex75xx = 0;
			if(en75 < en260) 
			{
				en75xx = en260;
			}
			else
			{
				en75xx = en75;
			}
			
			if(ex75 < ex260)
			{
				ex75xx = ex75;
			}
			else
			{
				ex75xx = ex260;
			}
			
			float y;
			if(en75xx < ex75xx)
			{
				y = UnityEngine.Random.Range(en75xx, ex75xx);
			}
			else
			{
				y = UnityEngine.Random.Range(en260, ex260);
			}
			
			RotEmirVerEuler(y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 1f;
			
			return;
		}
		
		
		//saldiri?
		Saldiri();
		if(saldiri_b)
		{
			//baskadan kac??
			if(mode_yilana == 1)
			{
					float bro = Ana.Aci180(transform.rotation.eulerAngles.y);
					float yilanok = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
					
					float xbro = bro - yilanok;
					xbro = Ana.Aci180(xbro);
					if(Mathf.Abs(xbro) < 90)
					{
						xbro = Mathf.Sign(xbro)*Random.Range(120f, 155f);
						
						RotEmirVerSagaSola(xbro, 0.4f );
						bk = true;
						bk_c = 0;
						bk_t = 0.45f;
						
						return;
					}
			
			}
				
			
			Vector3 yokta = Ana.yilannokta.transform.position;
			yokta += Ana.yilannokta.transform.TransformDirection(Vector3.forward*0f);
			
			Vector3 mpos = transform.position;
			mpos += transform.TransformDirection(Vector3.forward*0f);
			
			// Otherwise it faces Ana.yilannokta. RotEmirVerQuad turns the look rotation into a
			// relative yaw.
			Quaternion qq = Quaternion.LookRotation(yokta-mpos);
			
			RotEmirVerQuad(qq, 0.4f);
			
			bk = true;
			bk_c = 0;
			bk_t = 0.45f;
			
			return;
		}
		
		
		if(toptan_uzak_b)
		{
			Vector3 ileri = pos + transform.TransformDirection(Vector3.forward*0.2f);
			// Compares the distance to aaaaBas now with the distance after a 0.2 step forward. If
			// the step would close in, it heads to aaaaBas's yaw plus a random integer offset from
			// -75 to 74.
			if(Vector3.Distance(ileri, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) //toptan yaklassan dos dur
			{
				float yon = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float maxx = Random.Range(-75,75);
				yon += maxx;
				
				RotEmirVerEuler(yon, 0.3f);
				bk = true;
				bk_c = 0;
				bk_t = 0.2f;
				return;
			}
			
			
			RotSerbest();
			return;
		}
		
		Vector3 bc1 = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		Vector3 dirf = transform.TransformDirection(Vector3.forward*1); 
		Ray ray = new Ray(bc1,dirf); 
		Debug.DrawRay(bc1, dirf);
		RaycastHit hit;
		
		if (Physics.Raycast (ray, out hit, AGAC_MESAFE)) 
		{				
			// Padding the name with five characters keeps Substring(0,4) in range for short
			// collider names. A hit whose prefix is "agac" within 19 units gives a small 10 to 30
			// degree turn.
			string zzz = hit.collider.name+"12345";
			string er = zzz.Substring(0,4);
			
			//
			//ekstra dondurme
			//
			if(er == "agac")
			{
				Debug.Log("dondondon");
				Debug.Log("donus4");
					float yon = UnityEngine.Random.Range(10f, 30f);
					RotEmirVerSagaSola(yon, 0.1f);
					bk = true;
					bk_c = 0;
					bk_t = 0.12f;
					return;
			}
			
		}
		
		RotSerbest();
	}
	
	/// <summary>
	/// Fires once rot_t seconds have passed and then draws the next interval from rot_min_t to
	/// rot_max_t. The yaw size comes from the roty_genis range, with the sign flipped when
	/// Ana.Sans(rot_denge_o) holds, and the turn lasts roty_sertlik times 10 seconds.
	/// </summary>
	void RotSerbest()
	{
		rot_c += Time.deltaTime;
		if(rot_c > rot_t)
		{
			rot_c = 0;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			
			
			//roty;
			float rotty = roty_sertlik*10f;
			float rotyy = Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o))
			{
				rotyy *= -1;
			}
			
			RotEmirVerSagaSola(rotyy, rotty);
		}
	}
	
	/// <summary>
	/// Takes y as a relative yaw. Clearing rot_sureci_b lets a new command replace a turn in
	/// progress, and Rot restarts from zero on its next call.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	/// <summary>
	/// Converts an absolute rotation into a yaw relative to the current heading before queuing it.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
		
	}
	/// <summary>
	/// Same as RotEmirVerQuad but takes an absolute yaw in degrees.
	/// </summary>
	void RotEmirVerEuler(float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Each frame adds deltaTime times rot_nihai_y over rot_hedef_t. The last step is clamped to
	/// what remains, so the total equals rot_nihai_y exactly. For example, 90 degrees over 0.3
	/// seconds at a deltaTime of 0.02 gives 6 degrees a frame for 15 frames. Rebuilding the
	/// rotation from yaw alone also sets x and z tilt to zero.
	/// </summary>
	void Rot()
	{
		if(!rot_sureci_b && rot_emir_b)
		{
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}
		
		if(rot_sureci_b)
		{
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			float kk = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			
			if(kk < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy)* kk;
				rot_sureci_b = false;
			}
			
			float y = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(0, y + rot_dy, 0);
			rot_top_y += rot_dy;
		}
	}
	
	
	
	/// <summary>
	/// In mode 1, a near or chasing band switches to walking at once. Otherwise it waits idle_t,
	/// then walks unless Ana.Sans(idleo) holds, using 0.95 in band 3. While it waits, the early
	/// return also pauses the speed timer.
	/// </summary>
	void IdleCtrl()
	{
		if(mode == 1)
		{
			if(mode_yilana == 1 || mode_yilana == 2)//yakinsa bosver idle hesabina
			{
				mode = 2;
			}
			else
			{
				idle_c += Time.deltaTime;
				if(idle_c > idle_t)
				{
					float idleo = idle_o;
					if(mode_yilana == 3) // UZAK, limitle oyna
					{ idleo = 0.95f; }
					idle_c = 0;
					idle_t = Random.Range(idle_min_t, idle_max_t);
					if(!Ana.Sans(idleo))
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
		
		// On each speed-timer expiry, bands 1 and 2 keep the current speed and mode. Otherwise
		// Ana.Sans decides whether to drop into mode 1, and if not a new hiz is drawn from hiz_min
		// to hiz_max.
		hiz_c += Time.deltaTime;
		if(hiz_c > hiz_t)
		{
			hiz_c = 0;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			
			float oi = idle_o;//low odds chance
			if(mode_yilana == 3) // UZAK
			{ oi = 0.95f; }
			else if(mode_yilana == 1 || mode_yilana == 2)// YAKIN && HUNTER //direk 2ye gecmeli
			{
				return;
			}
			
			if(Ana.Sans(oi))
			{
				mode = 1; //yavalama idle
				return;
			}
				
				
			hiz = Random.Range(hiz_min, hiz_max);
		}
	}
	
	/// <summary>
	/// Stops in place (mode 2) when a point 15 units ahead is outside Ana.THLIM or below water.
	/// Setting bk_t to 0.1 also shortens any running turn cooldown.
	/// </summary>
	void MovCtrl()
	{
		mov_mode = 0;//0-normal, 1-smooth
		
		Vector3 b = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
		if(Mathf.Abs(b.x) > Ana.THLIM || Mathf.Abs(b.z) > Ana.THLIM)
		{
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		
		b = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
		float DERE_H = Ana.TerHLimitsiz(b.x, b.z);
		if(DERE_H < Ana.su_y)
		{
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		
		
		// Attacking at close range gives mode 3, which Mov treats as standing while Anim plays the
		// attack clips.
		if(mode_yilana == 1 && saldiri_b)//YAKIN, SALDIRI
		{
			mov_mode = 3;
			return;
		}
		
		// While a global attack is flagged, it keeps normal speed and skips the approach and
		// smooth checks.
		if(Ana.saldiri_var_b)
			return;
		
		
		//dura dura git yavaslatma, eger toptana yaklassan
		if(mode_yilana == 1 || mode_yilana == 1)//YAKIN
		{
			float mes1 = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			Vector3 gg = pos + transform.TransformDirection(Vector3.forward*0.1f);
			float mes2 = Vector3.Distance(Ana.aaaaBas.transform.position, gg);
			// Near band: if a 0.1 step forward brings it closer to aaaaBas, it stands still that
			// frame.
			if(mes2 < mes1)//toptan yaklasiyor
			{
				mov_mode = 2;
				return;
			}
		}
		
		
		if(yavaslatma_b)
		{
			mov_mode = 1;
			//smooth mode
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c > 0.5f)
			{
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	
	/// <summary>
	/// Moves along the local forward at hiz (mode 0) or hiz_sinirli (mode 1), scaled by deltaTime.
	/// Modes 2 and 3 leave the position unchanged.
	/// </summary>
	void Mov()
	{
		switch(mov_mode)
		{
			case 0:
			{
				Vector3 m = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
				transform.position = m;
				break;
			}
			case 1:
			{
				Vector3 m = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				transform.position = m;
				break;
			}
			case 2:
			{
				break;
			}
			case 3:
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Freezes the body: gravity off, trigger collider, velocities zeroed and the Rigidbody put to
	/// sleep. DonCoz restores gravity and a solid collider but leaves the velocities at zero.
	/// </summary>
	void Don()
	{
		gameObject.GetComponent<Rigidbody>().useGravity = false; 
		cldr.isTrigger = true;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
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
	/// Acts only within 150 units of aaaaBas. Every saldiri_t seconds, a random integer 2 to 4, an
	/// attacker stops when Ana.Sans(1 - courage) holds and a non-attacker starts when
	/// Ana.Sans(courage) holds. The timer keeps counting during a global attack, but the decision
	/// waits. Out of range it resets to not attacking, with a 1 second interval.
	/// </summary>
	void Saldiri()
	{
		//mesafe limit
		if(MesafeLim())
		{
			//zaman 2-5
			saldiri_c += Time.deltaTime;
			if(Ana.saldiri_var_b)
				return;
			
			if(saldiri_c > saldiri_t)
			{
				saldiri_c = 0;
				saldiri_t = Random.Range(2,5);
				//0-1 odds
				if(saldiri_b)//saldiriyorsa 
				{
					float y = 1f - courage;
					
					
					if(Ana.Sans(y) )
					{
						saldiri_b = false;
					}
				}
				else
				{
					float y = courage;
					
					 if(Ana.Sans(y))
					{
						saldiri_b = true;
					}
				}
			}
		}
		else
		{
			saldiri_b = false;
			saldiri_c = 0;
			saldiri_t = 1;
		}
	}
	
	bool MesafeLim()
	{
		float yesa = Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
		float yesb = 150;
		if(yesa < yesb)
		{
			return true;
		}
		
		return false;
	}
	
	float MesafeKac()
	{
		return Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
	}
	
	
	/// <summary>
	/// Hides the bar while unseen and shows it while seen. ces_sp and kiz_sp are used without a
	/// null check, so Imp must have set them.
	/// </summary>
	void EngBar()
	{
		if(!rende.isVisible)
		{
			if(eng_sp != null)
			{
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
		}
		else
		{
			if(eng_sp != null)
			{
				NGUITools.SetActive(eng_sp.gameObject, true);
			}
		}
		
		// The slider values get a tiny random addition of 0.0001 to 0.001 each frame, and the kiz
		// slider shows 2.6 minus anger.
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f, 0.001f);
		
		 Vector3 slider_pos = transform.position + transform.TransformDirection(Vector3.up*3.5f);
       
       
       
        // Projects a point 3.5 units above the body into viewport coordinates from 0 to 1, later
        // mapped onto a canvas centred at 0.
        Vector3 o = Ana.play_cam.WorldToViewportPoint(slider_pos);
		
		float width,height;
        height = Screen.height; width = Screen.width;
        float aspect_real = height / width;
        float aspect_real2 = (float)9/16;//
        
        // The canvas is 1280 by 720 widened or heightened to the screen aspect. For 1920 by 800,
        // aspect_real is about 0.417 and sy is 1.35, giving 1728 by 720. For 1024 by 768, sy is
        // 0.75, giving 1280 by 960.
        float sy = aspect_real2 / aspect_real;
        
        
        //bent deformelerinden dolayi 16x9 sadece tasar, donme alani olmali
        
        if(aspect_real <= aspect_real2)
        {
            width = 1280 * sy;//13.33 ask
            height = 720;
           
        }
        else
        {
            height = 720 * (1/sy);//7.5 ask
            width = 1280;
          
        }
		
		// A viewport value of 0.5 maps to 0 and 1 maps to half the canvas size, so the sprite sits
		// in local coordinates about the centre.
		o.x *= width;
		o.x -= width/2;
		o.y *= height;
		o.y -= height/2;
		
		
		eng_sp.transform.localPosition = o;
	}
	
	
	/// <summary>
	/// A hit clip takes priority for 0.5 seconds after HitFromAAAA. After that, the clip follows
	/// mode, and in mode 2 also mov_mode.
	/// </summary>
	void Anim()
	{
		if(hit_b)
		{
			hit_c += Time.deltaTime;
			if(hit_c > 0.5f)
			{
				hit_b = false;
			}
			else
			{
				if(! GetComponent<Animation>().IsPlaying(an9))
				{
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		
		// Once the death clip passes 85 percent it awards 100 points and calls Exp. Exp clears
		// expimp, so this runs only once.
		if(mode == 0)//olum
		{
			if(! GetComponent<Animation>().IsPlaying(an4))
			{
				GetComponent<Animation>().CrossFade(an4, 0.03f);
			}
			else if(GetComponent<Animation>()[an4].normalizedTime > 0.85f)
			{
				Ana.PuanAdd(100);
				
				Exp();
			}
		}
		else if(mode == 2)
		{
			if(mov_mode == 0)//baah
			{
				if(! GetComponent<Animation>().IsPlaying(an3))
				{
					GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			}
			else if(mov_mode == 1)//mlemadan
			{
				if(! GetComponent<Animation>().IsPlaying(an2))
				{
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			}
			else if(mov_mode == 2)//puuft
			{
				if(! GetComponent<Animation>().IsPlaying(an1))
				{
					GetComponent<Animation>().CrossFade(an1, 0.1f);
				}
			}
			else if(mov_mode == 3)//zip atak
			{
				// An attack clip starts only while no global attack is flagged. Starting one
				// records this object and sets the Ana.darbe fields, with anger as darbe_t and a
				// force of 300 along forward, left or right for clips 6, 7 and 8. After 85 percent
				// of the clip, the next variant is a random integer 0 to 2.
				switch(saldiri_anim) {
					case 0:
					{
						if(! GetComponent<Animation>().IsPlaying(an6))
						{
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up*0+
								transform.TransformDirection(Vector3.forward*300);
								GetComponent<Animation>().CrossFade(an6,0.1f);
							}
						}
						else if(GetComponent<Animation>()[an6].normalizedTime > 0.85f)
						{
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
					}
					case 1:
					{
						if(! GetComponent<Animation>().IsPlaying(an7))
						{
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up*0+
								transform.TransformDirection(Vector3.left*300);
								GetComponent<Animation>().CrossFade(an7,0.1f);
							}
						}
						else if(GetComponent<Animation>()[an7].normalizedTime > 0.85f)
						{
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
					}
					case 2:
					{
						if(! GetComponent<Animation>().IsPlaying(an8))
						{
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up*0+
								transform.TransformDirection(Vector3.right*300);
								GetComponent<Animation>().CrossFade(an8,0.1f);
							}
						}
						else if(GetComponent<Animation>()[an8].normalizedTime > 0.85f)
						{
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
					}
				}
				
				
			}
		}
		else if(mode == 1)//bkl
		{
			// an0 and an1 name the same idle clip, so both branches cross-fade to idle only when
			// it is not already playing.
			if(Ana.Sans(0.3f))
			{
				if(! GetComponent<Animation>().IsPlaying(an0)
				   && !GetComponent<Animation>().IsPlaying(an1))
				{
					GetComponent<Animation>().CrossFade(an1, 0.2f);
				}
			}
			else
			{
				if(! GetComponent<Animation>().IsPlaying(an1) 
				   && !GetComponent<Animation>().IsPlaying(an0))
				{
					GetComponent<Animation>().CrossFade(an0, 0.2f);
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Keeps the body near upright each frame. Euler x and z are first mapped to -180 to 180.
	/// </summary>
	void Duzeltme()
	{
		float x, z; 
		x = transform.rotation.eulerAngles.x;
		z = transform.rotation.eulerAngles.z;
		if(x>180) { x -= 360; }
		if(z>180) { z -= 360; }
		
		float lim, ddlim;
		lim = 3;
		ddlim = 60;
		
		//
		//savur
		//
		float sav = 0.5f;
		
		// Beyond 3 degrees, z is corrected by 3 degrees and x by 0.5. Beyond 60, a further 60 is
		// applied, so z at 70 becomes 70 minus 3 minus 60, which is 7.
		if(z > lim)//z axis
		{
			transform.Rotate(0, 0, -lim);
		}
		if(z < -lim)
		{
			transform.Rotate(0, 0, lim);
		}
		
		if(x > lim)//x axis
		{
			transform.Rotate(-sav, 0, 0); 
		}
		if(x < -lim)
		{
			transform.Rotate(sav, 0, 0); 
		}
		
		//daha fazla
		if(z > ddlim)//z axis
		{
			transform.Rotate(0, 0, -ddlim);
		}
		if(z < -ddlim)
		{
			transform.Rotate(0, 0, ddlim);
		}
		
		if(x > ddlim)//x axis
		{
			transform.Rotate(-ddlim, 0, 0); 
		}
		if(x < -ddlim)
		{
			transform.Rotate(ddlim, 0, 0); 
		}
		
		
		// A dead body loses all horizontal speed and keeps 98 percent of its vertical speed.
		if(mode == 0)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y*0.98f, 0); 
		}
		
		GetComponent<Rigidbody>().angularVelocity = GetComponent<Rigidbody>().angularVelocity * 0.9f; 
		
		
		// Rising speed is cut to 30 percent each frame and falling speed to 99.8 percent.
		// Horizontal speed keeps 98 percent either way.
		if(GetComponent<Rigidbody>().velocity.y > 0)//yukarida yavasla diger yonde azalma
		{
			GetComponent<Rigidbody>().velocity = new Vector3(
				GetComponent<Rigidbody>().velocity.x*0.98f,
				GetComponent<Rigidbody>().velocity.y*0.3f,
				GetComponent<Rigidbody>().velocity.z*0.98f); 
		}
		else
		{
			GetComponent<Rigidbody>().velocity = new Vector3(
				GetComponent<Rigidbody>().velocity.x*0.98f,
			GetComponent<Rigidbody>().velocity.y*0.998f,
			GetComponent<Rigidbody>().velocity.z*0.98f); 
		}
		
		
		
		// More than 0.3 units above the terrain from Ana.TerH, vertical speed is then multiplied
		// by 1.5. Combined with the step above, a rising body keeps 0.45 of its speed and a
		// falling one gains about 1.5 times per frame.
		if(transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 0.3f)
		{
			GetComponent<Rigidbody>().velocity = new Vector3(
				GetComponent<Rigidbody>().velocity.x*1.0f,//1
				GetComponent<Rigidbody>().velocity.y*1.5f,
				GetComponent<Rigidbody>().velocity.z*1f); //toprak eger cokse  
		}
		
	}
	
	
	/// <summary>
	/// Collider names starting with 'T' are ignored. Prefixes "kaya" and "agac" set carpma. "odun",
	/// "muce" and "mant" either set carpzip with slow-down when Ana.Sans(0.6) holds, or set carpma.
	/// Any carpma that is set, including one left from before, also starts the slow-down.
	/// </summary>
	void OnCollisionEnter(Collision co)
	{
		if(co.collider.name[0] == 'T') 
		{
			return;
		}
		string s = co.collider.name + "12345";
		s = s.Substring(0,4);
		if(s == "kaya")
		{
			carpma = true;
		}
		else if(s == "agac")
		{
			carpma = true;
		}
		else if(s == "odun"
		   || s == "muce"
		   || s == "mant"
		  )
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
		
		if(carpma)
		{
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter(Collider co)
	{
		// Concatenating the Collider uses its ToString, which starts with the object name. The
		// first five characters are compared after padding.
		string s = co + "12345";
		s = s.Substring(0,5);
		// Only a live creature scores, enters mode 0 and advances Ana.gorev_c. A creature already
		// dead returns, so it is never counted twice. Reaching Ana.gorev_h calls Ana.LevelOk.
		if(s == "czehi")//ZEHIR
		{
			if(mode != 0)
			{ Ana.PuanAddZehir(10); }
			else
			{ return; }
			mode = 0;
			Ana.gorev_c ++;
			if(Ana.gorev_c >= Ana.gorev_h)
			{
				Ana.LevelOk();
			}
		}
		else if(s == "aaaaB")//TOPTAN
		{
			// The Ana.m_aaaa value sets the damage and points: 100 gives 10 points and 0.1 damage,
			// 2 gives 20 points and 0.2 damage. Any other value does nothing. The blood effect
			// starts only if it is not already playing.
			if(Ana.m_aaaa == 100)//BOMBAST
			{
				Ana.PuanAdd(10);
				
				HitFromAAAA(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				
				if (!Ana.bloodEff_ps.isPlaying)
				{
                	Ana.bloodEff_ps.Play();
           		}
			}
			else if(Ana.m_aaaa == 2)//MEMBRANE
			{
				Ana.PuanAdd(20);//2x hit point
				
				HitFromAAAA(0.2f);
				Debug.Log("carptinilk!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying)
				{
                	Ana.bloodEff_ps.Play();
           		}
			}
		}
	}
	
	/// <summary>
	/// Subtracts a from eng and adds 10 points on top of the caller's. At 0 or below, eng is
	/// clamped, mode becomes 0 and the task count advances. The slider shows damage as 1 - eng, so
	/// eng 1 after a 0.2 hit becomes 0.8 with the slider at 0.2.
	/// </summary>
	void HitFromAAAA(float a)
	{
		if(mode == 0)
			return;
		
		eng -= a;
		
		if(mode != 0) //zehire tasindiysa puan ekleme
		{
			Ana.PuanAdd(10);
		}
		
		if(eng <= 0)
		{
			eng = 0;
			mode = 0;
			Ana.gorev_c ++;
			if(Ana.gorev_c >= Ana.gorev_h)
			{
				Ana.LevelOk();
			}
		}
		
		
		eng_sp.GetComponent<UISlider>().value = 1f-eng;
		
		if(mode != 0) // zehre gideni etkilemesin
		{
			hit_b = true;
			hit_c = 0;
		}
	}
	
	
	/// <summary>
	/// Stops animation, moves the object far away, disables physics and the collider, and hides the
	/// bar. Imp reverses each of these steps.
	/// </summary>
	void Exp()
	{
		expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0,1234567f,0);
        gameObject.GetComponent<Rigidbody>().useGravity = false;  
		cldr.isTrigger = true;
		
		cldr.enabled = false;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
		
		//
		//bar
		//
		if(eng_sp != null)
		{
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
	}
	
	
	/// <summary>
	/// Splits the code into l, the quotient by 1000, and ll, the remainder, used as indices into
	/// Ana.levs and its avlar. For example, 3007 gives l 3 and ll 7, so case 8 picks sprite set 08.
	/// Only cases 1 to 20 exist, so other ll%100 values leave the sprites unchanged.
	/// </summary>
	private void Imp(uint renk_zorluk)//001001
	{
		uint l = renk_zorluk / 1000;
		uint ll = renk_zorluk % 1000;
		
		
		//
		//imp!
		//
		switch(ll%100 + 1)//01-99
		{
	
		   case 1:
            {
              	eng_sp = Ana.sprite_en_01;
				ces_sp = Ana.cesaret_01;
				kiz_sp = Ana.kizginlik_01;
              	break;
            }
		   case 2:
            {
              	eng_sp = Ana.sprite_en_02;
				ces_sp = Ana.cesaret_02;
				kiz_sp = Ana.kizginlik_02;
              	break;
            }
		   case 3:
            {
              	eng_sp = Ana.sprite_en_03;
				ces_sp = Ana.cesaret_03;
				kiz_sp = Ana.kizginlik_03;
              	break;
            }
		   case 4:
            {
              	eng_sp = Ana.sprite_en_04;
				ces_sp = Ana.cesaret_04;
				kiz_sp = Ana.kizginlik_04;
              	break;
            }
		   case 5:
            {
              	eng_sp = Ana.sprite_en_05;
				ces_sp = Ana.cesaret_05;
				kiz_sp = Ana.kizginlik_05;
              	break;
            }
		   case 6:
            {
              	eng_sp = Ana.sprite_en_06;
				ces_sp = Ana.cesaret_06;
				kiz_sp = Ana.kizginlik_06;
              	break;
            }
		   case 7:
            {
              	eng_sp = Ana.sprite_en_07;
				ces_sp = Ana.cesaret_07;
				kiz_sp = Ana.kizginlik_07;
              	break;
            }
		   case 8:
            {
              	eng_sp = Ana.sprite_en_08;
				ces_sp = Ana.cesaret_08;
				kiz_sp = Ana.kizginlik_08;
              	break;
            }
		   case 9:
            {
              	eng_sp = Ana.sprite_en_09;
				ces_sp = Ana.cesaret_09;
				kiz_sp = Ana.kizginlik_09;
              	break;
            }
		   case 10:
            {
              	eng_sp = Ana.sprite_en_10;
				ces_sp = Ana.cesaret_10;
				kiz_sp = Ana.kizginlik_10;
              	break;
            }
		   case 11:
            {
              	eng_sp = Ana.sprite_en_11;
				ces_sp = Ana.cesaret_11;
				kiz_sp = Ana.kizginlik_11;
              	break;
            }
		   case 12:
            {
              	eng_sp = Ana.sprite_en_12;
				ces_sp = Ana.cesaret_12;
				kiz_sp = Ana.kizginlik_12;
              	break;
            }
		   case 13:
            {
              	eng_sp = Ana.sprite_en_13;
				ces_sp = Ana.cesaret_13;
				kiz_sp = Ana.kizginlik_13;
              	break;
            }
		   case 14:
            {
              	eng_sp = Ana.sprite_en_14;
				ces_sp = Ana.cesaret_14;
				kiz_sp = Ana.kizginlik_14;
              	break;
            }
		   case 15:
            {
              	eng_sp = Ana.sprite_en_15;
				ces_sp = Ana.cesaret_15;
				kiz_sp = Ana.kizginlik_15;
              	break;
            }
		   case 16:
            {
              	eng_sp = Ana.sprite_en_16;
				ces_sp = Ana.cesaret_16;
				kiz_sp = Ana.kizginlik_16;
              	break;
            }
		   case 17:
            {
              	eng_sp = Ana.sprite_en_17;
				ces_sp = Ana.cesaret_17;
				kiz_sp = Ana.kizginlik_17;
              	break;
            }
		   case 18:
            {
              	eng_sp = Ana.sprite_en_18;
				ces_sp = Ana.cesaret_18;
				kiz_sp = Ana.kizginlik_18;
              	break;
            }
		   case 19:
            {
              	eng_sp = Ana.sprite_en_19;
				ces_sp = Ana.cesaret_19;
				kiz_sp = Ana.kizginlik_19;
              	break;
            }
		   case 20:
            {
              	eng_sp = Ana.sprite_en_20;
				ces_sp = Ana.cesaret_20;
				kiz_sp = Ana.kizginlik_20;
              	break;
            }
		}
		// Full energy shows as an empty damage slider.
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0f;
		
		
	    rende.material.mainTexture = tx[Ana.levs[l].avlar[ll].renk];
		
		
		
		cldr.enabled = true;
		
		cldr.isTrigger = false;
		
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		
		expimp = true; 
		carpma = false; don_b = false;
		// Resets to walking with no pending collision or freeze. hiz_sinirli fixes the smooth
		// speed at 1.
		mode = 2; hiz_sinirli =  1f; mov_mode = 0;
		
		idle_o = 0.8f;//her hiz_t'de burdan sans con hesaplanir
		idle_min_t = 0.5f; idle_max_t = 1f;
		
		float zz0;
		// Each parameter uses zz = (Ana.man_zorluk + 0.5) times its field, capped above at 1. For
		// hiz_p, zz 1 gives intervals of 0.5 to 2 seconds and zz 0 gives 2.5 to 10.
		float zz1 = Ana.man_zorluk + 0.5f;
		zz0 = Ana.levs[l].avlar[ll].hiz_p;
		float zz = zz1*zz0; 
		if(zz > 1) {zz = 1;}
		hiz_min_t = 0.5f + 2f*(1f-zz); //her hiz_t de bu araliktan random degerleri
		hiz_max_t = hiz_min_t*4f; hiz_t = 1f;
		
		zz0 = Ana.levs[l].avlar[ll].hiz_v;
		zz = zz1*zz0; 
		if(zz > 1) {zz = 1;}
		// Speed is 0.4 to 1.1 times Ana.speedrun at the low end of the range, and the top is 1.5
		// times that.
		hiz_min = (0.4f+0.7f*zz)*Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;//ilk basta kucuk cikiyordu
		
		//rot uzerinden hesaplanacak
		zz0 = Ana.levs[l].avlar[ll].rot_p;
		zz = zz1*zz0; 
		if(zz > 1) {zz = 1;}
		// At zz 1, wander intervals run 0.1 to 0.3 seconds, and at zz 0 they run 1.7 to 5.1.
		rot_min_t = 0.1f + 1.6f*(1f-zz);
		rot_max_t = rot_min_t*3f; //her rot_t de random degerleri doner
		rot_t = 1f;
		
		zz0 = Ana.levs[l].avlar[ll].rot_t;
		zz = zz1*zz0; 
		if(zz > 1) {zz = 1;}
		// After the 0.1 factor, RotSerbest multiplies by 10, so a wander turn lasts from 0.1
		// seconds at zz 1 to 2 seconds at zz 0.
		roty_sertlik = 0.1f + 1.9f*(1f-zz);
		roty_sertlik *= 0.1f;
		
		zz0 = Ana.levs[l].avlar[ll].rot_y;
		zz = zz1*zz0; 
		if(zz > 1) {zz = 1;}
		// Wander turn size is 5 to 20 degrees at zz 0 and 22 to 88 degrees at zz 1.
		roty_genis_min = 5f + 17f*zz;
		roty_genis_max = roty_genis_min*4f;
		
		zz0 = Ana.levs[l].avlar[ll].rot_o; // burur donus odds
		// This one uses the raw field without the difficulty factor, mapping 0 to 0.9 and 1 to
		// 0.1.
		rot_denge_o = 0.1f + 0.8f*(1f-zz0);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		// A downward vertical speed of 20 drops the body onto the terrain after the reset.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,
				-20,
				GetComponent<Rigidbody>().velocity.z);
		
		// anger ranges from 0.7 to 2.7 as ekA goes from 1 to 0, and also sets the attack timing
		// through Ana.darbe_t in Anim.
		anger = 0.7f + (1f - Ana.levs[l].avlar[ll].ekA)*2.0f;
		courage = Ana.levs[l].avlar[ll].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		rb.mass = 10f*(transform.lossyScale.x); 
		 
	}
}
