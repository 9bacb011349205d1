/*
 * Drives one roaming crocodile in a Unity scene: each frame it classifies its distance to
 * Ana.yilannokta, switches between idling and roaming, steers through a queued yaw command, moves,
 * animates, plays sounds and damps its rigidbody. Imp configures it from the level tables in
 * Ana.levs and sets the UI sliders; it must have run before a visible Update, because EngBar
 * dereferences sliders that only Imp assigns. RotKontrol chooses turn targets and hands them to
 * the RotEmirVer methods, which Rot consumes over several frames. Shared game state lives in
 * static fields on Ana, including the single-attacker flag that Anim sets. Contacts raise carpma,
 * carpzip or yavaslatma_b, which the steering and movement code reads on later frames. Death runs
 * through mode 0 and the death clip to Exp, which parks the object until Imp is called again.
 */
using UnityEngine;

public class crocodile_sc : MonoBehaviour {

	/// <summary>
	/// Look-ahead distance for the turn-away test against Ana.su_y; MovCtrl uses the shorter
	/// LIM_SU_RED for its stop test.
	/// </summary>
	const float LIM_SU = 20f;
	const float LIM_SU_RED = 15f;

	const float LIM_SINIR = 9f;

	/// <summary>
	/// Maximum raycast length in the free-roaming branch; a named hit within this range causes a
	/// small turn.
	/// </summary>
	const float AGAC_MESAFE = 19f;

	/// <summary>
	/// rot_sureci_b is true while Rot is applying a turn; rot_emir_b marks a queued command that
	/// Rot starts on its next call.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	/// <summary>
	/// Signed yaw change, relative to the heading when the command was issued, that the current
	/// turn must reach.
	/// </summary>
	float rot_nihai_y;
	/// <summary>
	/// Duration in seconds over which rot_nihai_y is spread.
	/// </summary>
	float rot_hedef_t;

	float rot_dy;
	/// <summary>
	/// Yaw already applied by the running turn; Rot compares its magnitude with rot_nihai_y to stop
	/// exactly on target.
	/// </summary>
	float rot_top_y;
	
	

	//IDLE HESABI
	int mov_mode;
	
	/// <summary>
	/// Value passed to Ana.Sans when the idle and speed timers expire; replaced by 0.95 when
	/// mode_yilana is 3.
	/// </summary>
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	
	float idle_t;
	
	float idle_c;
	
	//HIZ HESABI
	float hiz;

	
	/// <summary>
	/// hiz_c counts up to hiz_t; on expiry IdleCtrl picks a new speed or switches to idle.
	/// </summary>
	float hiz_c;
	float hiz_t;
	
	float hiz_min;
	float hiz_max;
	
	float hiz_min_t;
	float hiz_max_t;
	
	/// <summary>
	/// Speed used by mov_mode 1 after a contact; Imp sets it to 1.
	/// </summary>
	float hiz_sinirli;
	
	float rot_t;
	float rot_c;
	
	float rot_min_t;
	float rot_max_t;
	
	//YON HESABI
	
	float rot_denge_o;
	/// <summary>
	/// Scaled by 10 in RotSerbest and used as the duration of each free-roaming turn.
	/// </summary>
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;

	//renk
	Renderer rende;

	public bool expimp;

	//BACK HESABI
	float bk_c;
	/// <summary>
	/// While bk is true, RotKontrol only counts bk_c up to bk_t and issues no new turn; Yilana and
	/// MovCtrl shorten bk_t to end the wait early.
	/// </summary>
	float bk_t;
	bool bk;

	//----

	public Rigidbody rb;
	
	public Texture[] tx;
	
	Collider cldr;
	
	int mode_yilana; //0 uzak, 1 cok yakin, 2 yakin, 3 cok uzak
	
	//TUM HESAPLAMALAR ICIN BA
	Vector3 pos;

	bool don_b; //direk donsun
	
	

	int mode; //0 olu, 1 idle, 2 gezinmede
	bool carpma; //eger donme sirasinda carpma yapilrsa don, bekle
	
	/// <summary>
	/// Seconds spent invisible; Update freezes the body once this exceeds Ana.donma_t.
	/// </summary>
	float c_don;
	
	//YAVASLATMA FLAGI
	bool yavaslatma_b; //sandik burnuna carpinca yavaslat
	float yavaslatma_c;
	
	/// <summary>
	/// Set by OnCollisionEnter on some contacts; Update consumes it once with a hop back and up.
	/// </summary>
	bool carpzip;
	
	public bool sleep;
	
	AudioSource as_1, as_2; //SES YATAKLARI
	
	float c_au;
	float t_au;
	
	//---
	
	string an0;
	/// <summary>
	/// Animation clip names; Start sets each clip's playback speed, so the Animation component must
	/// contain all of them.
	/// </summary>
	string an1;
	string an2;
	string an3;
	string an4;
	string an5;

	string an6;
	string an7;
	string an8;
	string an9;

	/// <summary>
	/// saldiri_b is the attack intent toggled by Saldiri; saldiri_anim picks which of the three
	/// bite clips Anim plays next.
	/// </summary>
	bool saldiri_b;
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim;

	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	
	/// <summary>
	/// eng falls from 1 toward 0 as hits land; anger and courage come from the level tables in Imp.
	/// </summary>
	float eng;
	float anger;
	float courage;
	
	// Use this for initialization
	void Start () {
		// Rigidbody mass is set here and overridden in Imp from the object's scale.
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer> ();
		rb = gameObject.GetComponent ("Rigidbody") as Rigidbody;
		rb.mass = 100f;

		cldr = gameObject.GetComponentInChildren<Collider> (); //tetikleme icin
		
		pos = transform.position; //ba position
		
		// SES YATAKLARINI AL
		AudioSource[] a = gameObject.GetComponents<AudioSource> ();
		// Assumes at least two AudioSource components; as_1 and as_2 are the two channels Au
		// switches between.
		as_1 = a[0];
		as_2 = a[1];
		
		
		an0 = "idleStand";
		an1 = "idleRest";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "biteLow";
		an7 = "walkBite";
		an8 = "biteHigh";
		an9 = "getHit";
		

		// Playback speeds are per clip, so the walk and death clips run at half speed and the
		// bites at 1.5 times.
		GetComponent<Animation>() [an0].speed = 0.9f;
		GetComponent<Animation>() [an1].speed = 0.9f;
		GetComponent<Animation>() [an2].speed = 0.5f;
		GetComponent<Animation>() [an3].speed = 1f;
		GetComponent<Animation>() [an4].speed = 0.5f;
		GetComponent<Animation>() [an5].speed = 0.5f;
		GetComponent<Animation>() [an6].speed = 1.5f;
		GetComponent<Animation>() [an7].speed = 1.5f;
		GetComponent<Animation>() [an8].speed = 1.5f;
		GetComponent<Animation>() [an9].speed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing runs while the game flag is off or after Exp has cleared expimp.
		if (!Ana.game_b)
						return;

		if(!expimp)
			return;


		// Runs before the freeze check, so the overhead bar follows visibility even while frozen.
		EngBar ();

		// A frozen body stays idle until its renderer becomes visible again, and it is released on
		// that frame.
		if (don_b) {
			if(rende.isVisible)
			DonCoz();
			return;
		}
		
		if(!rende.isVisible)
		{
			// At distance classes 0 and 3 the counter is forced to 10 every frame, so those
			// crocodiles freeze almost as soon as they go out of view, while closer ones must stay
			// hidden for Ana.donma_t seconds.
			if(mode_yilana == 0 || mode_yilana == 3)
				c_don = 10f;
				
			c_don += Time.deltaTime;
			
			if(c_don > Ana.donma_t)
			{

					c_don = 0;
					Don ();
					return;

			}
		}
		
		// pos caches the frame's start position; RotKontrol and MovCtrl project their look-ahead
		// points from it.
		pos = transform.position;
		
		
		// Mode 0 skips all AI, but animation, tilt correction and sound still run so the death
		// clip can finish.
		if (mode != 0) {
		
		
		
		
		
		Yilana ();

		IdleCtrl ();
		// Steering, then the move decision, then the move: Rot applies the command RotKontrol may
		// have just issued, and Mov uses the mov_mode that MovCtrl set.
		if (mode == 2) {

			RotKontrol ();
			
			Rot ();

		
			MovCtrl();
			
			Mov ();

			if(carpzip)
			{
				// Applies an upward and backward impulse and also shifts the position 0.5 back and
				// 0.5 up so the body clears what it hit.
				GetComponent<Rigidbody>().AddForce(Vector3.up*80f + transform.TransformDirection(Vector3.back*10f));

					transform.position += transform.TransformDirection(Vector3.back*0.5f);
					
					transform.position += transform.TransformDirection(Vector3.up*0.5f);
					
					carpzip = false;
					
					// Makes the next free-roaming turn come due 0.3 seconds from now.
					rot_t = rot_c + 0.3f;

			}
		}
		
		
		}
		
		Anim ();

		Duzeltme();
		
		Au ();
		
		
		
	}

	/// <summary>
	/// Measures from a point 3.1 units ahead of the body, then classifies that distance in a fixed
	/// order: below Ana.yakin_mesa gives 1, below Ana.kova_mesa gives 2, above Ana.uzak_mesa gives
	/// 3, otherwise 0.
	/// </summary>
	void Yilana()
	{
		Vector3 p = transform.position;
		p += transform.TransformDirection (Vector3.forward * 3.1f);
		
		float m = Vector3.Distance (p, Ana.yilannokta.transform.position);
		

		// Within 4 units, and only when no attack is active globally or locally, this object is
		// registered in Ana.saldiran_go.
		if (m < 4f && !Ana.saldiri_var_b && !saldiri_b) {
			
			Ana.saldiran_go = gameObject;
			
			Ana.zebra_var = true;
			
		}

		if (m < Ana.yakin_mesa) {
						mode_yilana = 1;
						// Zeroing bk_t ends any steering wait at the next RotKontrol call, so a
						// very close crocodile re-steers at once.
						bk_t = 0f;
				} else if (m < Ana.kova_mesa) {
						mode_yilana = 2;
				} else if (m > Ana.uzak_mesa) {
						mode_yilana = 3;
				} else {
						mode_yilana = 0;
				}
	}

	/// <summary>
	/// In mode 0 both channels are stopped every frame and no timers run.
	/// </summary>
	void Au()
	{
		
		if (mode == 0) {
			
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
		// The sound choice is redone only when the random interval t_au expires, then the distance
		// class is mapped to silence, as_1 or as_2.
		if (c_au > t_au) {
			
			c_au = 0f;
			
			
			
			int m = 0; //sessiz default
			
			//0 uzak, 1 cok yakin, 2 yakin, 3 cok uzak
			
			if(mode_yilana == 0)
				m = 0;
			else if(mode_yilana == 1)
				m = 2;
			else if(mode_yilana == 2)
				m = 1;
			else if(mode_yilana == 3)
				m = 0;
			
			// Each case stops the other channel and starts its own only if it is not already
			// playing, so a looping clip is never restarted.
			switch(m)
			{
				
			case 0: //sessiz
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
				
			case 1: //dusman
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
				
			case 2: //oyuncu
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
	
	/// <summary>
	/// Chooses at most one new turn per call, in priority order: area bounds, low ground ahead,
	/// collisions, attack steering, then free roaming. Each branch that issues a turn also sets bk,
	/// which pauses further choices for bk_t seconds.
	/// </summary>
	void RotKontrol()
	{
		if (bk) {
			bk_c += Time.deltaTime;
			if(bk_c > bk_t)
			{
				bk_c = 0f;
				bk = false;

			}
			return;
		}

		//SINIR KONTROL
		
		bool lim = false;
		
		// lim is set when either horizontal coordinate exceeds Ana.TH in magnitude.
		if(Mathf.Abs(transform.position.x) > Ana.TH)
			lim = true;
			
		if(Mathf.Abs(transform.position.z) > Ana.TH)
			lim = true;
			
		
		
		if(lim)
		{
		
		rot_t = 3f;
				int i = 0;
				float y = Random.Range (10, 320);
				// tt refers to the object's own Transform, so Rotate turns the real object; the
				// old rotation is saved and restored before the command is issued.
				Transform tt = transform;
				Quaternion rot_eski = tt.rotation;
				tt.Rotate (0f, y, 0f);
				// The search starts at a random yaw of 10 to 320 degrees and tries up to 11 more
				// steps of 30 degrees until a point 9 units ahead lies inside ±Ana.TH; if none
				// fits, the last heading tried is used.
				Vector3 pt = pos + tt.TransformDirection (Vector3.forward * 9);
				
				while((Mathf.Abs(pt.z) > Ana.TH || Mathf.Abs(pt.x) > Ana.TH) && i < 11)
				{
						tt.Rotate(0f, 30, 0f);
					
					i++;
					pt = pos + tt.TransformDirection (Vector3.forward * 9);
				}

				// The heading found is read before the rotation is restored, then passed as an
				// absolute yaw that RotEmirVerEuler turns into a relative one.
				float hedef_y = tt.rotation.eulerAngles.y;
				tt.rotation = rot_eski;
				RotEmirVerEuler (hedef_y, 0.3f);
				
				bk = true;
				bk_c = 0f;
				bk_t = 2f;

				return;
		}
		
		//HIZ KAYNAKLI
		
		
		bool yumu = false;
		bool yakin = false;

		
		if(mode_yilana == 1 || mode_yilana == 2)
			yakin = true;
		// While attacking, contacts are cleared and the near case is ignored, so an attacking
		// crocodile never runs the collision turns.
		if(saldiri_b)
		{
			yakin = false;
			carpma = false;
		}

		
		// The value Ana.TerHLimitsiz gives 20 units ahead is compared with Ana.su_y; the search
		// below repeats the bounds pattern but needs a margin of 0.1 above su_y.
		Vector3 p = pos + transform.TransformDirection (Vector3.forward * LIM_SU); //LIM_SU mesafe hesabi
		float u = Ana.TerHLimitsiz (p.x, p.z);
		if (u < Ana.su_y) {
			yumu = true;
			
		}
		
		if(yumu)
		{
			// Scaling rot_t by 5 delays the next free-roaming turn.
			rot_t *= 5f;
			int i = 0;
			float y = Random.Range (10, 320);
			Transform tt = transform;
			Quaternion rot_eski = tt.rotation;
			tt.Rotate (0f, y, 0f);
			p = pos + tt.TransformDirection (Vector3.forward * LIM_SU);
			float h = Ana.TerHLimitsiz (p.x, p.z);
			
			while(h < Ana.su_y + 0.1f && i < 11)
			{
				tt.Rotate(0f, 30, 0f);
				i++;
				p = pos + tt.TransformDirection (Vector3.forward * LIM_SU);
				h = Ana.TerHLimitsiz (p.x, p.z);
			}
			
			float hedef_y = tt.rotation.eulerAngles.y;
			tt.rotation = rot_eski;
			RotEmirVerEuler (hedef_y, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			return;
		}
		
		
		// A collision while not near turns it 150 to 210 degrees, which is roughly reversing.
		if (!yakin && carpma) {
			
			carpma = false;
			
			float c = Random.Range(150f, 210f);
			RotEmirVerSagaSola(c, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.4f;
			return;
		}
		
		if (yakin && carpma) {
			carpma = false;
			
			// Intersects two yaw ranges: ±75 degrees around the aaaaBas heading, and 100 to 260
			// degrees from its own heading. It picks a random yaw in their overlap, or in the
			// second range when they do not overlap.
			float a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			
			
			float au1 = Ana.Aci180(a + 75f);
			float au2 = Ana.Aci180(a - 75f);
			
			float alim, blim;
			
			if(au2 < au1)
			{
				alim = au2;
				blim = au1;
			}
			else
			{
				alim = au1;
				blim = au2;
			}

			a = transform.rotation.eulerAngles.y;
			
			au1 = Ana.Aci180(a + 260f);
			au2 = Ana.Aci180(a + 100f);
			
			float cd1, cd2;
			
			if(au2 < au1)
			{
				cd1 = au2;
				cd2 = au1;
			}
			else
			{
				cd1 = au1;
				cd2 = au2;
			}
			
			float an,ap; //ortak aci araliklari
			
			// The overlap runs from the larger lower bound to the smaller upper bound; an >= ap
			// means the ranges do not meet.
			if(alim < cd1)
				an = cd1;
			else
				an = alim;
			
			if(blim < cd2)
				ap = blim;
			else
				ap = cd2;
			
			if(an < ap)
			{
				a = Random.Range(an, ap);
			}
			else
			{
				a = Random.Range(cd1, cd2);
			}
			
			RotEmirVerEuler(a, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 1f;
			return;

		}


		
		Saldiri ();
		
		if (saldiri_b) {
						// When very close and facing within 90 degrees of the aaaaBas heading, it
						// first turns away by 120 to 155 degrees, signed like the heading
						// difference.
						if (mode_yilana == 1) {
								float a = Ana.Aci180 (transform.rotation.eulerAngles.y);
								float b = Ana.Aci180 (Ana.aaaaBas.transform.rotation.eulerAngles.y);
								
								float c = a - b;
								c = Ana.Aci180 (c);
								if (Mathf.Abs (c) < 90f) {
										c = Mathf.Sign (c) * Random.Range (120f, 155f);
										RotEmirVerSagaSola (c, 0.4f);
										bk = true;
										bk_c = 0f;
										bk_t = 0.45f;
										return;
								}
						}

						// Otherwise it aims from a point 2 units ahead of itself toward a point 1
						// unit ahead of Ana.yilannokta.
						Vector3 v1, v2;
						v1 = Ana.yilannokta.transform.position;
						v1 += Ana.yilannokta.transform.TransformDirection(Vector3.forward*1f);
						v2 = transform.position;
						v2 += transform.TransformDirection(Vector3.forward*2f);
						
						Quaternion q = Quaternion.LookRotation(v1 - v2);
						
						RotEmirVerQuad(q, 0.4f);
						bk = true;
						bk_c = 0f;
						bk_t = 0.45f;
						return;
				} else if (!yakin) {
			
						
						//Serbestce dolan rot
				
				Vector3 origin = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
				Vector3 direction = transform.TransformDirection (Vector3.forward * 1.0f);
				Ray ray = new Ray (origin, direction);

				RaycastHit hit;
				Debug.DrawRay (origin, direction);
				bool agac = false;
						if (Physics.Raycast(ray, out hit, AGAC_MESAFE)) {
								// Padding the name to at least five characters keeps Substring(0,
								// 4) from throwing on short collider names.
								string wa = hit.collider.name + "12345";

								if (wa.Substring (0, 4) == "agac") {
										Debug.Log("dondondon");
										agac = true;
								} 

						}
				if (!agac) {
						RotSerbest ();
						return;
				}
								Debug.Log("donus4");
								// A named hit ahead gives a small turn of 10 to 30 degrees over
								// 0.1 seconds.
								float y = Random.Range (10f, 30f);
						RotEmirVerSagaSola(y, 0.1f);
								bk = true;
								bk_c = 0f;
								bk_t = 0.12f;

						return;
						} else {
								// Near but not attacking: if a 0.2-unit step forward would bring
								// it closer to aaaaBas, it turns to the aaaaBas heading plus an
								// integer offset. Random.Range with int arguments excludes the
								// maximum, so the offset runs from -75 to 74.
								p = pos + transform.TransformDirection (Vector3.forward * 0.2f);
								if (Vector3.Distance (p, Ana.aaaaBas.transform.position) < Vector3.Distance (pos, Ana.aaaaBas.transform.position)) {
										float b = Ana.aaaaBas.transform.rotation.eulerAngles.y;
										float d = Random.Range (-75, 75);
										b += d;
										RotEmirVerEuler (b, 0.3f);
										bk = true;
										bk_c = 0f;
										bk_t = 0.2f;
										return;
								}
								RotSerbest ();
								return;
				}


	}
	
	
	void RotSerbest()
	{
	
		//YON KONTROL
		rot_c += Time.deltaTime;
			// Each time rot_t expires, a new interval from rot_min_t to rot_max_t is drawn along
			// with a turn size from roty_genis_min to roty_genis_max. The sign of the turn flips
			// when Ana.Sans(rot_denge_o) is true.
			if(rot_c > rot_t)
			{
				rot_c = 0;
				
				
				rot_t = Random.Range(rot_min_t, rot_max_t);
				
				

						float sert = roty_sertlik * 10f;
						float gen = Random.Range (roty_genis_min, roty_genis_max);
						
						if (Ana.Sans (rot_denge_o)) {
								gen *= -1f;
						}

						float dy = gen;
				
				RotEmirVerSagaSola(dy, sert);
			}
	}

	/// <summary>
	/// All three RotEmirVer variants cancel any running turn and queue a signed relative yaw with a
	/// duration; this one takes the relative yaw directly.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b = false;
		
		rot_nihai_y = Ana.Aci180 (y);
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}

	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b = false;

			// Uses the difference between the target yaw and the current yaw, so the command is
			// relative to the heading when it was issued.
			rot_nihai_y = Ana.Aci180 (q.eulerAngles.y - transform.rotation.eulerAngles.y);
				rot_hedef_t = t;
		
		rot_emir_b = true;
	}

	void RotEmirVerEuler(float y, float t)
	{
						rot_sureci_b = false;
						
						rot_nihai_y = Ana.Aci180 (y - transform.rotation.eulerAngles.y);
						rot_hedef_t = t;
						
						rot_emir_b = true;
	}

	void Rot()
	{
		if (!rot_sureci_b && rot_emir_b) {
			
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}
			if (rot_sureci_b) {
		
		
		
				// Spreads the turn evenly over time; for example, 90 degrees over 0.3 s at 0.02 s
				// per frame gives 6 degrees a frame, which takes 15 frames.
				rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
				//EGER TOP_Y + DY > NIHAI_Y NIHAI_Y - TOP_Y
				
				float dy_pos = Mathf.Abs (rot_nihai_y) - Mathf.Abs(rot_top_y);
				// The last step is cut to the remaining magnitude so the total yaw equals
				// rot_nihai_y, and the turn then ends.
				if (dy_pos < Mathf.Abs(rot_dy)) {
						rot_dy = Mathf.Sign(rot_dy) * dy_pos;
						
						rot_sureci_b = false;
				}

				float temp_y = transform.rotation.eulerAngles.y;
				// Rebuilds the rotation from yaw alone, which also clears any pitch or roll.
				transform.rotation = Quaternion.Euler (0, temp_y + rot_dy, 0);

				rot_top_y += rot_dy;
		}
	}
	

	void IdleCtrl()
	{
		// An idle crocodile wakes at once when near. Otherwise it re-rolls when idle_t expires and
		// starts roaming if Ana.Sans(p) is false; until then it returns early.
		if (mode == 1) {

						//0 uzak, 1 cok yakin, 2 yakin, 3 cok uzak
						if (mode_yilana == 1 || mode_yilana == 2) {
				
								mode = 2;
						} else {
								idle_c += Time.deltaTime;
								if (idle_c > idle_t) {

										float p = idle_o;
										if (mode_yilana == 3) {
												p = 0.95f;
										}

										idle_c = 0;
										idle_t = Random.Range (idle_min_t, idle_max_t);
					
										if (!Ana.Sans (p))
												mode = 2;
									
								} else {
										return;
								}
						}
				}
		


				//GEZGIN
		
					hiz_c += Time.deltaTime;
					// Also runs on the frame it wakes. When hiz_t expires while near, it keeps its
					// current speed, because the early return skips both the idle chance and the
					// speed change.
					if (hiz_c > hiz_t) {
					
					
					hiz_c = 0f;
					hiz_t = Random.Range (hiz_min_t, hiz_max_t);

							float p = idle_o;
							if (mode_yilana == 3) {
					
									p = 0.95f;
							} else if (mode_yilana == 1 || mode_yilana == 2)
									return;
					
						if (Ana.Sans (p)) {
								mode = 1;
						} else {
								hiz = Random.Range (hiz_min, hiz_max);
								
						}
					} 
	}
	
	/// <summary>
	/// Starts each frame from mov_mode 0 (run at hiz). Stop (2) wins on bounds or low ground 15
	/// units ahead, attack (3) when very close and attacking, and otherwise slow (1) while
	/// yavaslatma_b is set.
	/// </summary>
	void MovCtrl()
	{
		mov_mode = 0;
		
		Vector3 p = pos + transform.TransformDirection (Vector3.forward * LIM_SU_RED);
		
		if (Mathf.Abs (p.x) > Ana.THLIM || Mathf.Abs (p.z) > Ana.THLIM) {
			
			mov_mode = 2;
		
			// Shortening bk_t lets RotKontrol finish any wait quickly and turn away from the edge.
			bk_t = 0.1f;
			
			return;
		}
		
		p = pos + transform.TransformDirection (Vector3.forward * LIM_SU_RED);
		float h = Ana.TerHLimitsiz (p.x, p.z);

		if (h < Ana.su_y) {
						mov_mode = 2;
			
			bk_t = 0.1f;
			
			return;

				}
		
		
		if (mode_yilana == 1 && saldiri_b) {
			mov_mode = 3;
			
			return;
		}
		
		// While any attack is active globally, it keeps running and skips both the approach check
		// and the slowdown.
		if (Ana.saldiri_var_b) {
						return;
		}

		if(mode_yilana == 1 || mode_yilana == 1)
		{
		
		float mo = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
		
		p = pos + transform.TransformDirection (Vector3.forward * 0.1f);
		
		float mn = Vector3.Distance(Ana.aaaaBas.transform.position, p);
		
		// When very close and a 0.1-unit step forward would bring it nearer to aaaaBas, it stops
		// in place.
		if(mn < mo)
		{
				mov_mode = 2;
			
			return;
				
		}
		
		}
		
		
		if (yavaslatma_b) {
			
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			// The slowdown lasts 0.5 seconds from the first frame it is applied.
			if(yavaslatma_c > 0.5f)
			{
				
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	
	void Mov()
	{
		switch (mov_mode) {
			case 0:
			
			// Moves by direct position change rather than physics forces, at hiz units per second
			// along the facing.
			Vector3 temp = transform.position + transform.TransformDirection(Vector3.forward * hiz  * Time.deltaTime);
			transform.position = temp;
			break;

		case 1:
			
			Vector3 temp2 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli  * Time.deltaTime);
			transform.position = temp2;
			break;
			
			case 2:
			break;
		case 3:
			break;
		}
	}

	/// <summary>
	/// Freezing removes gravity, makes the collider a trigger and zeroes and sleeps the rigidbody;
	/// Update then returns early until DonCoz.
	/// </summary>
	void Don()
	{
		GetComponent<Rigidbody> ().useGravity = false;
		cldr.isTrigger = true;

		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().Sleep ();

				don_b = true;
	}

	void DonCoz()
	{
		cldr.isTrigger = false;
		GetComponent<Rigidbody> ().useGravity = true;
		don_b = false;
	}

	void Saldiri()
	{
		
	// Outside 150 units the attack intent and its timer reset. Inside, every interval of 2 to 4
	// seconds (the int Range overload) it may toggle: it starts with Ana.Sans(courage) and stops
	// with Ana.Sans(1 - courage).
	if (MesafeLim())
	{
		saldiri_c += Time.deltaTime;
			// The timer keeps counting while another attack is active, so a decision can follow
			// right after that attack ends.
			if (Ana.saldiri_var_b)
								return;
				
				if (saldiri_c > saldiri_t) {
						
						saldiri_c = 0f;
						
						saldiri_t = Random.Range (2, 5);
						
						
						if (saldiri_b) {
								float c = 1f - courage;
								if (Ana.Sans (c)) {
										saldiri_b = false;
								
								}
						} else {
								float c = courage;
								if (Ana.Sans (c)) {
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
				float mesafe = Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
				
				
				float mlim = 150f;
				
				if (mesafe < mlim)
						return true;
		
		return false;
		}
		
		float MesafeKac()
		{
				float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		
				return mesafe;

		}

	void EngBar()
	{
				// The bar is hidden whenever the crocodile is off screen.
				if (!rende.isVisible) {

						if (eng_sp != null)
								NGUITools.SetActive (eng_sp.gameObject, false);

						return;
				}

				if (eng_sp != null)
						NGUITools.SetActive (eng_sp.gameObject, true);
		
		// The slider values get a tiny random offset on every frame.
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger) + Random.Range(0.0001f, 0.001f);
		
		
		Vector3 po = transform.position + transform.TransformDirection (Vector3.up * 3.5f);
		
		
		// Projects a point 3.5 units above the body into viewport space, then maps it into a
		// 1280x720 reference canvas that is widened or heightened to match the screen aspect.
		Vector3 f = Ana.play_cam.WorldToViewportPoint (po);
		
		float scrw;
		
		float scrh = Screen.height;
		scrw = Screen.width;
		
		float scrd = scrh / scrw;
		float fsh = 0.5625f;
		float fsd = fsh / scrd;
		
		// For example, 1920x1080 gives an aspect of 0.5625 and a canvas of 1280x720. At 1024x768
		// the aspect is 0.75, fsd is 0.75 and the canvas becomes 1280x960. The viewport centre
		// (0.5, 0.5) always maps to (0, 0) after the shift by half the canvas.
		if (scrd <= fsh) {
			scrw = 1280f * fsd;
			scrh = 720f;
		}
		else {
			scrw = 1280f;
			scrh =  720f * (1f/fsd);
		}
		
		
		
		f.x *= scrw;
		f.x -= scrw / 2;
		f.y *= scrh;
		f.y -= scrh / 2;
		
		eng_sp.transform.localPosition = f;
	}
	
	void Anim()
	{


		// The hit reaction overrides all other clips for 0.5 seconds after HitFromAAAA.
		if (hit_b) {

						hit_c += Time.deltaTime;
						
						if(hit_c > 0.5f)
						{
								hit_b = false;
						} else {
			
				if (!GetComponent<Animation>().IsPlaying(an9)) {
						GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				
				return;
						}
						}
		
		if (mode == 0) {
			
			if(!GetComponent<Animation>().IsPlaying(an4)) {
				GetComponent<Animation>().CrossFade(an4, 0.03f);
			} else
			{
				// Once the death clip passes 85 percent, points are added and Exp removes the
				// crocodile; Exp clears expimp, so this runs only once.
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f)
				{
					
					Ana.PuanAdd(100);
					Exp();
				}
			}
			
			
		} else if (mode == 2) {
			
			if (mov_mode == 0) {
				if(!GetComponent<Animation>().IsPlaying(an3)) {
				GetComponent<Animation>().CrossFade(an3, 0.05f);
				}
			} else if (mov_mode == 1) {
				
				if(!GetComponent<Animation>().IsPlaying(an2)) {
					GetComponent<Animation>().CrossFade(an2, 0.05f);
				}
			} else if (mov_mode == 2) {
				//bekle
				

				
				if(!GetComponent<Animation>().IsPlaying(an1)) {
					GetComponent<Animation>().CrossFade(an1, 0.1f);
				}
			} else if (mov_mode == 3) {
				

				
				// A bite starts only when no other crocodile holds Ana.saldiri_var_b. It then
				// claims the flag, records itself in Ana.saldiran_go and sets the strike timing to
				// anger. The strike force is 300 units forward, left or right depending on the
				// clip.
				switch(saldiri_anim)
				{
					
				case 0:
					
					if(!GetComponent<Animation>().IsPlaying(an6)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							
							Ana.saldiri_var_b = true;
							
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							
							Ana.darbe_kuvvet =
								Vector3.up * 0f
									+ transform.TransformDirection(Vector3.forward * 300);
							
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an6].normalizedTime > 0.85f)
						{
							// Near the end of a bite the next clip is drawn from 0 to 2, because
							// the int RandomRange excludes 3.
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					
					break;
					
				case 1:
					
					if(!GetComponent<Animation>().IsPlaying(an7)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							
							Ana.saldiri_var_b = true;
							
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							
							Ana.darbe_kuvvet =
								Vector3.up * 0f
									+ transform.TransformDirection(Vector3.left * 300);
							
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an7].normalizedTime > 0.85f)
						{
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					
					break;
					
				case 2:
					
					if(!GetComponent<Animation>().IsPlaying(an8)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							
							Ana.saldiri_var_b = true;
							
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							
							Ana.darbe_kuvvet =
								Vector3.up * 0f
									+ transform.TransformDirection(Vector3.right * 300);
							
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an8].normalizedTime > 0.85f)
						{
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					
					break;

				}
				

			}
		} else if (mode == 1) {
			
			// Idle chooses a clip only when neither idle clip is playing; the draw runs every
			// frame, but it matters only at that moment.
			if(Ana.Sans(0.3f))
			{
				if(!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1)) {
					GetComponent<Animation>().CrossFade(an1, 0.2f);
				}
			}
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0)) {
					GetComponent<Animation>().CrossFade(an0, 0.2f);
				}
				
			}
			
		}
	}
	
	void Duzeltme()
	{
		float x = transform.rotation.eulerAngles.x;
		float z = transform.rotation.eulerAngles.z;
		
		// eulerAngles are in the range 0 to 360, so values above 180 become negative tilts; for
		// example, 350 becomes -10.
		if (x > 180)
						x -= 360;
		if (z > 180)
						z -= 360;
		
		
		float am = 3f;
		float am2 = 60f;

				float bb = 0.5f;

				
				// Beyond 3 degrees, roll is pushed back 3 degrees a frame and pitch 0.5 degrees a
				// frame; beyond 60 degrees an extra 60-degree correction is added.
				if (z > am)
						transform.Rotate (0, 0, -am);
				if (z < -am)
						transform.Rotate (0, 0, -(-am));
				if (x > am)
						transform.Rotate (-bb, 0, 0);
				if (x < -am)
						transform.Rotate (-(-bb / 1), 0, 0);

				if (z > am2)
						transform.Rotate (0, 0, -am2);
				if (z < -am2)
						transform.Rotate (0, 0, -(-am2));
				if (x > am2)
						transform.Rotate (-am2, 0, 0);
				if (x < -am2)
						transform.Rotate (-(-am2 / 1), 0, 0);

				
				// A dead body keeps only its vertical velocity.
				if (mode == 0) {
						GetComponent<Rigidbody> ().velocity
								= new Vector3 (0f, GetComponent<Rigidbody> ().velocity.y * 0.98f, 0f);
				}
				
				GetComponent<Rigidbody> ().angularVelocity =
						GetComponent<Rigidbody> ().angularVelocity * 0.9f;
				
				// Upward speed is cut to 30 percent each frame to suppress bouncing, while
				// horizontal speed loses 2 percent a frame.
				if (GetComponent<Rigidbody> ().velocity.y > 0) {
						GetComponent<Rigidbody> ().velocity =
								new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.98f,
				             GetComponent<Rigidbody> ().velocity.y * 0.3f,
				             GetComponent<Rigidbody> ().velocity.z * 0.98f);

			

				} else {
						GetComponent<Rigidbody> ().velocity =
								new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.98f,
				             GetComponent<Rigidbody> ().velocity.y * 0.998f,
				             GetComponent<Rigidbody> ().velocity.z * 0.98f);
				}
				
				// More than 0.3 above the height Ana.TerH returns, vertical velocity is scaled by
				// 1.5, which speeds a fall but also amplifies any upward motion.
				if (transform.position.y - Ana.TerH (transform.position.x, transform.position.z) > 0.3f) {
						GetComponent<Rigidbody> ().velocity =
								new Vector3 (GetComponent<Rigidbody> ().velocity.x * 1f,
				             GetComponent<Rigidbody> ().velocity.y * 1.5f,
				             GetComponent<Rigidbody> ().velocity.z * 1f);
				}
	}

	void OnCollisionEnter(Collision co)
	{

		// Colliders whose name starts with 'T' are ignored entirely.
		if (co.collider.name [0] == 'T')
						return;
		
		string name = co.collider.name + "12345";
		
		string ilk = name.Substring (0, 4);
		
		if (ilk == "kaya") {
			
			carpma = true;
			
		} else if (ilk == "agac") {
			
			carpma = true;
			
		} else if (ilk == "odun" ||
			ilk == "muce" ||
			ilk == "mant") {
			
			
			// Some named obstacles cause a hop and slowdown in 60 percent of contacts and a
			// collision turn otherwise.
			if (Ana.Sans (0.6f)) {
				carpzip = true;
				yavaslatma_b = true;
			} else {
				carpma = true;
			}
			
			
		}
		
		//yavasla
		if (carpma) {
			yavaslatma_b = true;
		}

	}

	void OnTriggerEnter(Collider co)
	{
		// Compares the first five characters of the collider's string form, padded so short
		// strings do not throw.
		string wa = co.ToString() + "12345";
		
		wa = wa.Substring(0, 5);
		
		if(wa == "czehi")
		{
			// Only the first contact while alive counts: it adds points, sets mode 0 and advances
			// the level counter, and reaching Ana.gorev_h calls Ana.LevelOk.
			if(mode == 0) return;
			
				if(mode != 0)
				{
						Ana.PuanAddZehir(10);

				}

			mode = 0;
				Ana.gorev_c++;
				if(Ana.gorev_c >= Ana.gorev_h)
				{
					Ana.LevelOk();
				}

		}
		else if(wa == "aaaaB")
		{
				// The damage depends on Ana.m_aaaa: 100 deals 0.1 and 2 deals 0.2; other values do
				// nothing.
				if(Ana.m_aaaa == 100)
				{
					Ana.PuanAdd(10);
					HitFromAAAA(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
					if(!Ana.bloodEff_ps.isPlaying)
						Ana.bloodEff_ps.Play();
				}
				else if(Ana.m_aaaa == 2)
				{
						Ana.PuanAdd(20);
						HitFromAAAA(0.2f);
					Debug.Log("carptinilk!!!!!!!!!!");
						if(!Ana.bloodEff_ps.isPlaying)
							Ana.bloodEff_ps.Play();
				}
				
				
		}
	}

	/// <summary>
	/// Starting from eng 1, hits of 0.2 kill in 5 hits and hits of 0.1 in 10. The killing hit
	/// clamps eng to 0, sets mode 0 and counts toward Ana.gorev_h. The slider shows the damage
	/// taken, 1 - eng.
	/// </summary>
	void HitFromAAAA(float a)
	{
		if(mode == 0)return;
		
		eng -= a;
		
		if(mode != 0)
			Ana.PuanAdd(10);
		
		if (eng <= 0) {
						eng = 0;
						mode = 0;
						
						Ana.gorev_c++;
						if(Ana.gorev_c >= Ana.gorev_h)
						{
							Ana.LevelOk();
						}
						
						
				}

		
		eng_sp.GetComponent<UISlider>().value = 1f - eng;

		if (mode != 0) {
						hit_b = true;
						hit_c = 0f;
				}
	}

	/// <summary>
	/// Parks the object far above the scene with physics and collider off and clears expimp so
	/// Update stops; Imp reverses these settings.
	/// </summary>
	void Exp()
	{
		expimp = false;
		
		GetComponent<Animation>().Stop();
		
		gameObject.transform.position = new Vector3(0, 1234567, 0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0); 
		GetComponent<Rigidbody>().Sleep();

		if (eng_sp != null)
						NGUITools.SetActive (eng_sp.gameObject, false);

	}

	/// <summary>
	/// The argument packs a level and an entry: for example, 2005 gives level 2 and entry 5, which
	/// selects slider set 6. Only ayri % 100 from 0 to 19 matches a case; other values leave the
	/// previous sliders in place.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
		uint level = renk_zorluk / 1000;
		uint ayri = renk_zorluk % 1000;

		string ugh = ayri.ToString();
		if(ayri < 10)
			ugh = "0" + ugh;

				switch (ayri % 100 + 1)
				{
				case 1: eng_sp = Ana.sprite_en_01; ces_sp = Ana.cesaret_01; kiz_sp = Ana.kizginlik_01;
						break;
				case 2: eng_sp = Ana.sprite_en_02; ces_sp = Ana.cesaret_02; kiz_sp = Ana.kizginlik_02;
						break;
				case 3: eng_sp = Ana.sprite_en_03; ces_sp = Ana.cesaret_03; kiz_sp = Ana.kizginlik_03;
						break;
				case 4: eng_sp = Ana.sprite_en_04; ces_sp = Ana.cesaret_04; kiz_sp = Ana.kizginlik_04;
						break;
				case 5: eng_sp = Ana.sprite_en_05; ces_sp = Ana.cesaret_05; kiz_sp = Ana.kizginlik_05;
						break;
				case 6: eng_sp = Ana.sprite_en_06; ces_sp = Ana.cesaret_06; kiz_sp = Ana.kizginlik_06;
						break;
				case 7: eng_sp = Ana.sprite_en_07; ces_sp = Ana.cesaret_07; kiz_sp = Ana.kizginlik_07;
						break;
				case 8: eng_sp = Ana.sprite_en_08; ces_sp = Ana.cesaret_08; kiz_sp = Ana.kizginlik_08;
						break;
				case 9: eng_sp = Ana.sprite_en_09; ces_sp = Ana.cesaret_09; kiz_sp = Ana.kizginlik_09;
						break;
				case 10: eng_sp = Ana.sprite_en_10; ces_sp = Ana.cesaret_10; kiz_sp = Ana.kizginlik_10;
						break;
				case 11: eng_sp = Ana.sprite_en_11; ces_sp = Ana.cesaret_11; kiz_sp = Ana.kizginlik_11;
						break;
				case 12: eng_sp = Ana.sprite_en_12; ces_sp = Ana.cesaret_12; kiz_sp = Ana.kizginlik_12;
						break;
				case 13: eng_sp = Ana.sprite_en_13; ces_sp = Ana.cesaret_13; kiz_sp = Ana.kizginlik_13;
						break;
				case 14: eng_sp = Ana.sprite_en_14; ces_sp = Ana.cesaret_14; kiz_sp = Ana.kizginlik_14;
						break;
				case 15: eng_sp = Ana.sprite_en_15; ces_sp = Ana.cesaret_15; kiz_sp = Ana.kizginlik_15;
						break;
				case 16: eng_sp = Ana.sprite_en_16; ces_sp = Ana.cesaret_16; kiz_sp = Ana.kizginlik_16;
						break;
				case 17: eng_sp = Ana.sprite_en_17; ces_sp = Ana.cesaret_17; kiz_sp = Ana.kizginlik_17;
						break;
				case 18: eng_sp = Ana.sprite_en_18; ces_sp = Ana.cesaret_18; kiz_sp = Ana.kizginlik_18;
						break;
				case 19: eng_sp = Ana.sprite_en_19; ces_sp = Ana.cesaret_19; kiz_sp = Ana.kizginlik_19;
						break;
				case 20: eng_sp = Ana.sprite_en_20; ces_sp = Ana.cesaret_20; kiz_sp = Ana.kizginlik_20;
						break;		
						

				}

		eng = 1f;

		eng_sp.GetComponent<UISlider>().value = 0f;
		
		// The texture index comes from the entry's renk value and must be within tx.
		rende.material.mainTexture = tx [Ana.levs[level].avlar[ayri].renk];
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;


		expimp = true;

		carpma =false;

		don_b = false;

		mode = 2;		


		hiz_sinirli = 1f;

		mov_mode = 0;

		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		//HIZ HESABI
		
		float at = Ana.man_zorluk + 0.5f;
		
		float import = Ana.levs[level].avlar[ayri].hiz_p;
				float temp = at * import;
				
				if (temp > 1f)
						temp = 1f;
				
		hiz_min_t = 0.5f + 2f * (1f - temp);
		hiz_max_t = hiz_min_t * 4f;
		
		hiz_t = 1f;

				import = Ana.levs[level].avlar[ayri].hiz_v;
				temp = at * import;
				
				if (temp > 1f)
						temp = 1f;

		hiz_min = (0.4f + 0.7f * temp) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;
		
		//YON HESABI

				import = Ana.levs[level].avlar[ayri].rot_p;
				temp = at * import;
				
				if (temp > 1f)
						temp = 1f;
		
		rot_min_t = 0.1f + 1.6f * (1f - temp);
		rot_max_t = rot_min_t * 3f;

		rot_t = 1f;

				import = Ana.levs[level].avlar[ayri].rot_t;
				temp = at * import;
				
				if (temp > 1f)
						temp = 1f;

		roty_sertlik = 0.1f + 1.9f * (1f - temp);
		// The result is scaled by 0.1 here and by 10 again in RotSerbest, so the turn duration
		// runs from 0.1 to 2 seconds.
		roty_sertlik *= 0.1f;
		
		//ya surekli donecek yada donmeyecek
		//ya ortalama olarak surekli dondur
		//ya da ortalama birinde don
				import = Ana.levs[level].avlar[ayri].rot_y;
				temp = at * import;
				
				if (temp > 1f)
						temp = 1f;

		roty_genis_min = 5f + 17f * temp;
		roty_genis_max = roty_genis_min * 4f;

				import = Ana.levs[level].avlar[ayri].rot_o;
				// rot_o of 0 gives 0.9 and rot_o of 1 gives 0.1, the value RotSerbest passes to
				// Ana.Sans to flip a turn's direction.
				rot_denge_o = 0.1f + 0.8f * (1f - import);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		// Gives an immediate downward velocity of 20 on respawn.
		GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20f, GetComponent<Rigidbody>().velocity.z);
		
		// ekA from 1 down to 0 maps anger from 0.7 up to 2.7; anger becomes each bite's
		// Ana.darbe_t, and the slider shows 2.6 - anger.
		anger = 0.7f + (1f - Ana.levs[level].avlar[ayri].ekA) * 2f;
		courage = Ana.levs[level].avlar[ayri].ekB;

		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;

		rb.mass = 10 * transform.lossyScale.x;
	}
}
