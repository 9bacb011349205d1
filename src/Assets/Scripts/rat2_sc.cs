/*
 * Drives one roaming agent. Each frame Update, gated by Ana.game_b and expimp, first measures the
 * distance to Ana.yilannokta into mode_yilana, and that band then steers the rest. IdleCtrl
 * chooses idle or moving, RotKontrol issues turn orders that Rot plays out over several frames,
 * MovCtrl and Mov advance the agent, and Anim, Duzeltme and Au handle animation, tilt and velocity
 * damping, and sound. Static fields on Ana are shared with other agents: a new attack is only
 * launched while Ana.saldiri_var_b is false, and each death raises Ana.gorev_c toward Ana.gorev_h.
 * Imp loads speed, turning, courage and anger parameters and the UI sprites from level data. Exp
 * parks the object once its death clip is nearly done.
 */
using UnityEngine;

public class rat2_sc : MonoBehaviour
{
	/// <summary>
	/// Renderer whose isVisible gates freezing and the energy bar, and whose material texture Imp
	/// replaces.
	/// </summary>
	Renderer rende;
	/// <summary>
	/// Update does nothing while this is false; Exp clears it, Start and Imp set it.
	/// </summary>
	public bool expimp = false;
	/// <summary>
	/// bk, bk_c and bk_t form a cooldown: while bk is true, RotKontrol only counts bk_c up to bk_t
	/// and makes no new heading decision.
	/// </summary>
	float bk_c;
	float bk_t;
	bool bk = false;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	/// <summary>
	/// Set by Yilana: 1 inside Ana.yakin_mesa, 2 inside Ana.kova_mesa, 3 beyond Ana.uzak_mesa, 0 in
	/// between.
	/// </summary>
	int mode_yilana = 0;
	Vector3 pos;

	/// <summary>
	/// Probe distances ahead of the agent: LIM_SU for the water test in RotKontrol, LIM_SU_RED for
	/// MovCtrl, LIM_SINIR for the boundary heading search, AGAC_MESAFE for the raycast length.
	/// </summary>
	const float LIM_SU = 20;
	const float LIM_SU_RED = 15;
	const float LIM_SINIR = 9;
	const float AGAC_MESAFE = 19;

	bool don_b = false;
	/// <summary>
	/// 0 means dying (death clip, no sound, no steering), 1 means idle clips without movement, and
	/// 2 means turning and moving.
	/// </summary>
	int mode = 0;
	/// <summary>
	/// carpma is raised by collisions and consumed by RotKontrol; carpzip is consumed in Update;
	/// yavaslatma_b makes MovCtrl use the slow speed for 0.5 s.
	/// </summary>
	bool carpma = false;
	float c_don;
	bool yavaslatma_b = false;
	float yavaslatma_c;
	bool carpzip = false;

	public bool sleep = false;

	AudioSource as_1;
	AudioSource as_2;
	float c_au;
	float t_au;

	string an0 = string.Empty;
	string an1 = string.Empty;
	string an2 = string.Empty;
	string an3 = string.Empty;
	string an4 = string.Empty;
	string an5 = string.Empty;
	string an6 = string.Empty;
	string an7 = string.Empty;
	string an8 = string.Empty;
	string an9 = string.Empty;

	/// <summary>
	/// saldiri_b is toggled by Saldiri. hit_b holds the hit clip for 0.5 s after HitFromAAAA.
	/// saldiri_anim picks which of the three attack clips plays.
	/// </summary>
	bool saldiri_b = false;
	bool hit_b = false;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim = 0;
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;

	/// <summary>
	/// eng starts at 1 in Imp and drops with each hit. anger is handed to Ana.darbe_t when an
	/// attack launches. courage is the chance passed to Ana.Sans in Saldiri.
	/// </summary>
	float eng;
	float anger;
	float courage;

	void Start()
	{
		expimp = true;
		rende = gameObject.GetComponentInChildren<Renderer> ();
		rb = (Rigidbody)gameObject.GetComponent ("Rigidbody");
		rb.mass = 100f;
		cldr = gameObject.GetComponentInChildren<Collider> ();
		pos = transform.position;

		// Indexes a[0] and a[1], so the object needs at least two AudioSource components.
		AudioSource[] a = gameObject.GetComponents<AudioSource> ();
		as_1 = a [0];
		as_2 = a [1];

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

		// Each name assigned above must exist as a state on the Animation component, or these
		// indexer lines fail.
		GetComponent<Animation>()[an0].speed = 1;
		GetComponent<Animation>()[an1].speed = 1;
		GetComponent<Animation>()[an2].speed = 1;
		GetComponent<Animation>()[an3].speed = 1;
		GetComponent<Animation>()[an4].speed = 1;
		GetComponent<Animation>()[an5].speed = 1;

		GetComponent<Animation>()[an6].speed = 1.0f;
		GetComponent<Animation>()[an7].speed = 1.0f;
		GetComponent<Animation>()[an8].speed = 1.0f;

		GetComponent<Animation>()[an9].speed = 1;

		GetComponent<Animation>()[an3].speed = GetComponent<Animation>()[an2].speed * 2;
		// Slowing the death clip to 0.3 delays the point where Anim sees normalizedTime above 0.85
		// and calls Exp.
		GetComponent<Animation>()[an4].speed = 0.3f;
		GetComponent<Animation>()[an5].speed = 0.3f;
	}

	void Update()
	{
		// Order per frame: energy bar, freeze check, distance band, idle and speed choice,
		// heading, movement, then animation, tilt correction and sound.
		if(!Ana.game_b){return;}
		if(!expimp){return;}
		EngBar();
		// A frozen agent skips everything else, including animation and sound, until its renderer
		// is visible again.
		if (don_b) {
			if(rende.isVisible){
				DonCoz();
			}
			return;
		}
		if (!rende.isVisible) {
			// In bands 0 and 3 the counter is reset to 10 every frame, so the comparison is 10
			// plus one frame against Ana.donma_t. In bands 1 and 2 the counter keeps accumulating
			// instead.
			if(mode_yilana == 0 || mode_yilana == 3)
			{
				c_don = 10f;
			}
			c_don += Time.deltaTime;
			if (c_don > Ana.donma_t) {
				c_don = 0f;
				Don ();
				return;
			}
		}
		// Snapshot that RotKontrol and MovCtrl use as the origin for their forward probes this
		// frame.
		pos = transform.position;
		// A dying agent (mode 0) skips all steering; only Anim, Duzeltme and Au run.
		if (mode != 0) {
			Yilana ();
			IdleCtrl ();
			if (mode == 2) {
				RotKontrol ();
				Rot ();

				MovCtrl ();
				Mov ();

				// Hop back and up after a collision with a small obstacle. Setting rot_t to rot_c
				// + 0.3 makes RotSerbest choose its next random turn 0.3 s later.
				if (carpzip) {
					GetComponent<Rigidbody>().AddForce((Vector3.up * 80) + transform.TransformDirection (Vector3.back * 10f));
					transform.position += transform.TransformDirection (Vector3.back * 0.5f);
					transform.position += transform.TransformDirection (Vector3.up * 0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}

		Anim ();
		Duzeltme ();
		Au ();
	}

	/// <summary>
	/// The probe point sits 0.1 units ahead of the agent, so moving toward Ana.yilannokta shortens
	/// g slightly sooner.
	/// </summary>
	void Yilana()
	{
		Vector3 act_pos = transform.position;
		act_pos += transform.TransformDirection (Vector3.forward * 0.1f);
		float g = Vector3.Distance (act_pos, Ana.yilannokta.transform.position);
		if (g < Ana.yakin_mesa)
		{
		}
		// Within 4 units, and only while no attack is running and this agent is not attacking, it
		// registers itself in Ana.saldiran_go and sets Ana.zebra_var.
		if(g < 4f)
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
		// Bands are tested nearest first, so a distance under Ana.yakin_mesa gives 1 even though
		// it is also under Ana.kova_mesa. Band 1 also zeroes bk_t, which ends any running
		// RotKontrol cooldown on its next check.
		if (g < Ana.yakin_mesa)
		{
			mode_yilana = 1;
			bk_t = 0;
		}
		else if (g < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (g > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else
		{
			mode_yilana = 0;
		}
	}

	/// <summary>
	/// Both sources are stopped immediately in mode 0. Otherwise the clip choice is re-evaluated
	/// each time a random interval c_au/t_au expires.
	/// </summary>
	void Au()
	{
		if (mode == 0) {
			if(as_1.isPlaying){as_1.Stop ();}
			if(as_2.isPlaying){as_2.Stop ();}
			return;
		}
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		c_au += Time.deltaTime;
		if (c_au > t_au) {
			c_au = 0;
			int au = 0;
			// Band 1 plays as_2 with the shortest interval, band 2 plays as_1, and bands 0 and 3
			// play nothing. Only one source sounds at a time.
			if (mode_yilana == 0) { 
				au = 0;
			}
			else if (mode_yilana == 1) { 
				au = 2;
			}
			else if (mode_yilana == 2) { 
				au = 1;
			}
			else if (mode_yilana == 3) { 
				au = 0;
			}
			switch (au) {
			case 0:
				if (as_1.isPlaying) {
					as_1.Stop ();
				}
				if (as_2.isPlaying) {
					as_2.Stop ();
				}
				t_au = UnityEngine.Random.Range (0.5f, 1f);
				break;
			case 1:
				t_au = UnityEngine.Random.Range (0.5f, 1.5f);
				if (as_2.isPlaying) {
					as_2.Stop ();
				}
				if (!as_1.isPlaying) {
					as_1.Play ();
				}
				break;
			case 2:
				t_au = UnityEngine.Random.Range (0.3f, 0.9f);
				if (as_1.isPlaying) {
					as_1.Stop ();
				}
				if (!as_2.isPlaying) {
					as_2.Play ();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Chooses a heading and issues one turn order per decision, then starts a cooldown. The
	/// branches are tried in a fixed priority: outside the ±Ana.TH square, water ahead, collision,
	/// attack, and finally free wandering.
	/// </summary>
	void RotKontrol()
	{
		if (bk) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0;
				bk = false;
			}
		} else {
			bool ll = false;
			if (Mathf.Abs(transform.position.x) > Ana.TH) {
				ll = true;
			}
			if (Mathf.Abs(transform.position.z) > Ana.TH) {
				ll = true;
			}
			if (!ll) {
				Vector3 vvv;
				float y;
				// Terrain height LIM_SU (20) units ahead; below Ana.su_y counts as water.
				vvv = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
				y = Ana.TerHLimitsiz(vvv.x, vvv.z);
				bool suu = false;
				if(y < Ana.su_y){suu = true;}
				bool agac = false;
				if(mode_yilana == 1 || mode_yilana == 2)
				{
					agac = true;
				}
				// While attacking, collisions are ignored and the near-band handling below is
				// skipped.
				if(saldiri_b)
				{
					agac = false;
					carpma = false;
				}
				if (!suu) {
					// Collision while not near Ana.yilannokta: turn 150 to 210 degrees relative to
					// the current heading, which is roughly a reversal.
					if (carpma && !agac) {
						carpma = false;
						float rot_eulery;
						rot_eulery = UnityEngine.Random.Range(150f, 210f);
						RotEmirVerSagaSola(rot_eulery, 0.3f);
						bk = true;
						bk_c = 0f;
						bk_t = 0.4f;
					} else if(carpma && agac) {
						carpma = false;
						// Collision while near: picks an absolute heading inside both
						// Ana.aaaaBas's heading ±75 and the agent's own heading +100..+260, a
						// window behind the agent. If the two windows share no range, it picks
						// anywhere in the agent's own window.
						float bas_y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
						float bas_1 = Ana.Aci180(bas_y + 75f);
						float bas_2 = Ana.Aci180(bas_y - 75f);
						float bas_min;
						float bas_max;
						if(bas_2 < bas_1){bas_min = bas_2; bas_max = bas_1;}
						else{bas_min = bas_1; bas_max = bas_2;}
						float kendi_y = transform.rotation.eulerAngles.y;
						float kendi_1 = Ana.Aci180(kendi_y + 260f);
						float kendi_2 = Ana.Aci180(kendi_y + 100f);
						float kendi_min;
						float kendi_max;
						if(kendi_2 < kendi_1){kendi_min = kendi_2; kendi_max = kendi_1;}
						else{kendi_min = kendi_1; kendi_max = kendi_2;}
						float alt = Mathf.Max(bas_min, kendi_min);
						float ust = Mathf.Min(bas_max, kendi_max);
						float rot_eulery;
						if(alt < ust){rot_eulery = UnityEngine.Random.Range(alt, ust);}
						else{rot_eulery = UnityEngine.Random.Range(kendi_min, kendi_max);}
						RotEmirVerEuler(rot_eulery, 0.3f);
						bk = true;
						bk_c = 0f;
						bk_t = 1f;
					}
					else {
						Saldiri();
						if(saldiri_b)
						{
							// Attacking in band 1 while facing within 90 degrees of Ana.aaaaBas's
							// heading: turn 120 to 155 degrees in the direction that widens that
							// difference, then wait 0.45 s.
							if(mode_yilana == 1)
							{
								float yile = Ana.Aci180(transform.rotation.eulerAngles.y);
								float begin = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
								float fark_y = yile - begin;
								fark_y = Ana.Aci180(fark_y);
								if(Mathf.Abs(fark_y) < 90)
								{
									fark_y = Mathf.Sign(fark_y) * UnityEngine.Random.Range(120f, 155f);
									RotEmirVerSagaSola(fark_y, 0.4f);
									bk = true;
									bk_c = 0f;
									bk_t = 0.45f;
									return;
								}
							}
							// Otherwise the agent turns to face Ana.yilannokta; the zero-length
							// forward offsets leave both positions unchanged.
							Vector3 yilandir;
							Vector3 aaaadir;
							yilandir = Ana.yilannokta.transform.position;
							yilandir += Ana.yilannokta.transform.TransformDirection (Vector3.forward * 0);
							aaaadir = transform.position;
							aaaadir += transform.TransformDirection (Vector3.forward * 0);
							Quaternion q;
							q = Quaternion.LookRotation(yilandir - aaaadir);
							RotEmirVerQuad(q, 0.4f);
							bk = true;
							bk_c = 0f;
							bk_t = 0.45f;
							return;
						}
						if(!agac)
						{
							Vector3 as1 = new Vector3(transform.position.x, transform.position.y, transform.position.z);
							Vector3 ds1 = transform.TransformDirection(Vector3.forward * 1f);
							Ray r = new Ray(as1, ds1);
							Debug.DrawRay(as1, ds1);
							RaycastHit hit;
							if(Physics.Raycast(r, out hit, AGAC_MESAFE))
							{
								// Appending "12345" guarantees at least four characters, so
								// Substring(0,4) cannot throw on short collider names. A hit on an
								// "agac" prefix gives a small 10 to 30 degree sidestep with a 0.12
								// s cooldown.
								string namm = hit.collider.name + "12345";
								if(namm.Substring(0,4) == "agac")
								{
									Debug.Log("dondondon");
									Debug.Log("donus4");
									float rot_eulery;
									rot_eulery = UnityEngine.Random.Range(10f, 30f);
									RotEmirVerSagaSola(rot_eulery, 0.1f);
									bk = true;
									bk_c = 0f;
									bk_t = 0.12f;
								}
								else{RotSerbest();}
							}
							else{RotSerbest();}
						}
						else
						{
							Vector3 tan_t;
							// If a step of 0.2 forward brings the agent closer to Ana.aaaaBas, it
							// takes that object's heading plus an integer offset from -75 to 74.
							// Otherwise it wanders freely.
							tan_t = pos + transform.TransformDirection(Vector3.forward * 0.2f);
							float uuu1 = Vector3.Distance(tan_t, Ana.aaaaBas.transform.position);
							float uuu2 = Vector3.Distance(pos, Ana.aaaaBas.transform.position);
							if (uuu1 < uuu2) {
								float rot_eulery;
								rot_eulery = Ana.aaaaBas.transform.rotation.eulerAngles.y;
								float fark = UnityEngine.Random.Range (-75, 75);
								rot_eulery += fark;
								RotEmirVerEuler (rot_eulery, 0.3f);
								bk = true;
								bk_c = 0f;
								bk_t = 0.2f;
							} else {
								RotSerbest ();
							}
						}
					}
					return;
				}
				// Water is ahead. rot_t grows fivefold, which postpones RotSerbest's next random
				// turn.
				rot_t *= 5f;
				int sayyy = 0;
				float rot_eulery_0;
				rot_eulery_0 = UnityEngine.Random.Range (10, 320);
				// treni is this object's own transform, so each Rotate really turns the agent
				// while it searches. rot_eski restores the rotation before the order is issued, so
				// Rot performs the visible turn.
				Transform treni = this.transform;
				Quaternion rot_eski = treni.rotation;
				treni.Rotate (0f, rot_eulery_0, 0f);
				// Starts from a random 10 to 320 degree offset and adds 30 degrees up to 11 times,
				// covering 330 degrees. The loop stops at the first direction whose probe is above
				// Ana.su_y + 0.1; if none is found, the last direction tried is kept.
				while (true) {
					vvv = pos + treni.TransformDirection (Vector3.forward * LIM_SU);
					y = Ana.TerHLimitsiz (vvv.x, vvv.z);
					if (y < Ana.su_y + 0.1f && sayyy < 11) {
						treni.Rotate (0f, 30f, 0f);
						sayyy++;
						continue;
					}
					float hedef_y = treni.rotation.eulerAngles.y;
					treni.rotation = rot_eski;
					RotEmirVerEuler (hedef_y, 0.3f);
					break;
				}
				bk = true;
				bk_c = 0f;
				bk_t = 2f;
			}
			else
			{
				// Outside the ±Ana.TH square. The same search keeps the first direction whose
				// point LIM_SINIR (9) ahead lies back inside the square.
				rot_t = 3f;
				int sayyy = 0;
				float rot_eulery_0;
				rot_eulery_0 = UnityEngine.Random.Range (10, 320);
				Transform treni = this.transform;
				Quaternion rot_eski = treni.rotation;
				treni.Rotate (0f, rot_eulery_0, 0f);
				Vector3 vvv;
				while (true) {
					vvv = pos + treni.TransformDirection (Vector3.forward * LIM_SINIR);
					if (Mathf.Abs(vvv.z) > Ana.TH || Mathf.Abs(vvv.x) > Ana.TH) {
					if (sayyy < 11) {
						treni.Rotate (0f, 30f, 0f);
						sayyy++;
						continue;
					}
					}
					break;
				}
				float hedef_y = treni.rotation.eulerAngles.y;
				treni.rotation = rot_eski;
				RotEmirVerEuler (hedef_y, 0.3f);
				bk = true;
				bk_c = 0f;
				bk_t = 2f;
			}
		}
	}

	/// <summary>
	/// Wandering turn. Once rot_c passes rot_t, it turns by a random angle between roty_genis_min
	/// and roty_genis_max, negated when Ana.Sans(rot_denge_o) is true, over roty_sertlik × 10
	/// seconds.
	/// </summary>
	void RotSerbest()
	{
		rot_c += Time.deltaTime;
		if (rot_c > rot_t) {
			rot_c = 0f;
			rot_t = UnityEngine.Random.Range (rot_min_t, rot_max_t);
			float eulery;
			float sertlik = roty_sertlik * 10f;
			float gggg = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o)){gggg*= -1;}
			eulery = gggg;
			RotEmirVerSagaSola (eulery, sertlik);
		}
	}

	/// <summary>
	/// Turn order state. rot_emir_b marks a pending order and rot_sureci_b marks a turn in
	/// progress. rot_nihai_y is the relative yaw still to cover, rot_top_y the yaw covered so far,
	/// and rot_hedef_t the turn's duration in seconds.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;

	/// <summary>
	/// Takes a relative yaw directly. Clearing rot_sureci_b cancels any turn in progress, so the
	/// newest order always replaces the old one.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Turns the quaternion's absolute yaw into a relative turn from the current heading.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = transform.rotation.eulerAngles.y;
		rot_nihai_y = Ana.Aci180 (q.eulerAngles.y - rot_nihai_y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Absolute target yaw becomes a relative turn; for example, a target of 30 from a heading of
	/// 350 is passed to Ana.Aci180 as -320.
	/// </summary>
	void RotEmirVerEuler(float y, float t)
	{
		rot_sureci_b = false;
		float rot_eulery = transform.rotation.eulerAngles.y;
		rot_nihai_y = Ana.Aci180 (y - rot_eulery);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Plays out the current order at a constant rate. Example: rot_nihai_y 90, rot_hedef_t 0.3 and
	/// deltaTime 0.02 give 6 degrees per frame. The final step is clamped to the remainder, so the
	/// total is exactly 90 and rot_sureci_b clears.
	/// </summary>
	void Rot()
	{
		//dönme emri varsa
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}
		//sen dön
		if (rot_sureci_b) {
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float kalan;
			kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (kalan < Mathf.Abs(rot_dy))
			{
				rot_dy = Mathf.Sign(rot_dy) * kalan;
				rot_sureci_b = false;
			}
			float rot_eulery_0;
			rot_eulery_0 = transform.rotation.eulerAngles.y;
			// The rotation is rebuilt from yaw alone, so any x or z tilt is dropped on every frame
			// of a turn.
			transform.rotation = Quaternion.Euler(new Vector3(0, rot_eulery_0 + rot_dy, 0));
			rot_top_y += rot_dy;
		}
	}

	/// <summary>
	/// Behaviour parameters filled by Imp: idle chance and timing, speeds and their reroll times,
	/// and random turn timing, duration, width and side.
	/// </summary>
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t = 0f;
	float idle_c;
	float hiz;
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	float hiz_min_t;
	float hiz_max_t;
	float hiz_sinirli;
	float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	float rot_denge_o;
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;

	/// <summary>
	/// An idle agent in band 1 or 2 starts moving at once. Otherwise it waits idle_t, then leaves
	/// idle unless Ana.Sans(idle_on) is true, with 0.95 used in band 3. While waiting it returns
	/// before the speed reroll.
	/// </summary>
	void IdleCtrl()
	{
		if (mode == 1) {
			if(mode_yilana == 1 || mode_yilana == 2)
			{
				mode = 2;
			}
			else
			{
				idle_c += Time.deltaTime;
				if (idle_c > idle_t) {
					float idle_on = idle_o;
					if(mode_yilana == 3)
					{
						idle_on = 0.95f;
					}
					idle_c = 0f;
					idle_t = UnityEngine.Random.Range (idle_min_t, idle_max_t);
					if (!Ana.Sans (idle_on)) {
						mode = 2;
					}
				}
				else {
					return;
				}
			}
		}
		// On each speed timer expiry, bands 1 and 2 keep the current speed. Otherwise
		// Ana.Sans(idle_on) sends the agent back to idle, or a new speed between hiz_min and
		// hiz_max is drawn.
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t) {
			hiz_c = 0f;
			hiz_t = UnityEngine.Random.Range (hiz_min_t, hiz_max_t);
			float idle_on = idle_o;
			if(mode_yilana == 3)
			{
				idle_on = 0.95f;
			}
			else if(mode_yilana == 1 || mode_yilana == 2)
			{
				return;
			}
			if (Ana.Sans (idle_on)) {
				mode = 1;
			} else {
				hiz = UnityEngine.Random.Range (hiz_min, hiz_max);
			}
		}
	}
	/// <summary>
	/// 0 moves at hiz, 1 at hiz_sinirli; 2 and 3 stand still, with 2 playing the idle clip and 3
	/// the attack clips.
	/// </summary>
	int mov_mode = 0;
	/// <summary>
	/// Recomputed every frame from 0. Stop checks come first: 15 units ahead outside ±Ana.THLIM or
	/// over water. Next comes the attack stance, then the no-move rule while an attack is running
	/// elsewhere, then the stop in band 1 when heading toward Ana.aaaaBas, and last the timed slow
	/// mode.
	/// </summary>
	void MovCtrl()
	{
		mov_mode = 0;
		Vector3 act_pos = pos + (transform.TransformDirection (Vector3.forward * LIM_SU_RED));
		if (Mathf.Abs (act_pos.x) > Ana.THLIM || Mathf.Abs (act_pos.z) > Ana.THLIM) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		act_pos = pos + (transform.TransformDirection (Vector3.forward * LIM_SU_RED));
		float act_y = Ana.TerHLimitsiz (act_pos.x, act_pos.z);
		if (act_y < Ana.su_y) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		if (mode_yilana == 1 && saldiri_b) {
			mov_mode = 3;
			return;
		}
		if (Ana.saldiri_var_b) {
			return;
		}
		if (mode_yilana == 1 || mode_yilana == 1) {
			float mes1 = Vector3.Distance (Ana.aaaaBas.transform.position, pos);
			act_pos = pos + (transform.TransformDirection (Vector3.forward * 0.1f));
			float mes2 = Vector3.Distance (Ana.aaaaBas.transform.position, act_pos);
			if (mes2 < mes1) {
				mov_mode = 2;
				return;
			}
		}
		if (yavaslatma_b) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}

	/// <summary>
	/// Moves along the local forward axis by speed × deltaTime, for example hiz 4 at 0.02 s gives
	/// 0.08 units per frame.
	/// </summary>
	void Mov()
	{
		if (mov_mode == 0) {
			Vector3 new_pos = transform.position;
			new_pos += transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);
			transform.position = new_pos;
		}
		if (mov_mode == 1) {
			Vector3 new_pos = transform.position;
			new_pos += transform.TransformDirection (Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = new_pos;
		}
	}

	/// <summary>
	/// Freezes an off-screen agent: no gravity, trigger collider, zero velocity and a sleeping
	/// body. Update then stops here until the renderer is visible again.
	/// </summary>
	void Don()
	{
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity = new Vector3 (0f, 0f, 0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3 (0f, 0f, 0f);
		GetComponent<Rigidbody>().Sleep ();
		don_b = true;
	}

	void DonCoz()
	{
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}

	/// <summary>
	/// Only within 150 units of Ana.aaaaBas. Every 2 to 4 seconds the attack flag may flip: an
	/// attacker stops when Ana.Sans(1 - courage) is true, and a non-attacker starts when
	/// Ana.Sans(courage) is true. The timer keeps running while another attack is active, so a flip
	/// can happen on the first frame after it ends.
	/// </summary>
	void Saldiri()
	{
		if (MesafeLim ()) {
			saldiri_c += Time.deltaTime;
			if (Ana.saldiri_var_b) {
				return;
			}
			if (saldiri_c > saldiri_t) {
				saldiri_c = 0f;
				// With int arguments the upper bound is excluded, giving 2, 3 or 4.
				saldiri_t = UnityEngine.Random.Range (2, 5);
				if (saldiri_b) {
					float n1 = 1f - courage;
					if (Ana.Sans (n1)) {
						saldiri_b = false;
					} else {
						return;
					}
				} else {
					float r1 = courage;
					if (Ana.Sans (r1)) {
						saldiri_b = true;
					} else {
						return;
					}
				}
			} else {
				return;
			}
		} else {
			// Out of range: attack off, and the first check after returning comes 1 s later.
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}

	bool MesafeLim()
	{
		float uzaklik = Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
		float limit = 150f;
		if (uzaklik < limit) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same distance as MesafeLim but without the 150 limit.
	/// </summary>
	float MesafeKac()
	{
		return Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
	}

	/// <summary>
	/// Shows the bar only while the agent is visible and writes the courage and 2.6 - anger values
	/// with a tiny random addition. The bar is placed 3.5 units above the agent in a 1280×720-based
	/// UI space centred on the origin.
	/// </summary>
	void EngBar()
	{
		if (!rende.isVisible) {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
		} else {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, true);
			}
		}
		ces_sp.GetComponent<UISlider>().value = courage + UnityEngine.Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger) + UnityEngine.Random.Range(0.0001f, 0.001f);
		// This local pos shadows the field, so the field snapshot is not changed here.
		Vector3 pos = transform.position + transform.TransformDirection (Vector3.up * 3.5f);
		Vector3 pos2 = Ana.play_cam.WorldToViewportPoint (pos);
		float x;
		float y;
		y = (float)Screen.height;
		x = (float)Screen.width;
		// Example: at 1024×768, res is 0.75 and k is 0.75, so y becomes 960 and x 1280. Viewport x
		// 1 then maps to 640 and x 0.5 maps to 0.
		float res = y / x;
		float res2 = 720f / 1280f;
		float k = res2 / res;
		if (res <= res2) {
			x = 1280 * k;
			y = 720;
		} else {
			y = 720 * (1 / k);
			x = 1280;
		}
		pos2.x *= x;
		pos2.x -= x / 2;
		pos2.y *= y;
		pos2.y -= y / 2;
		eng_sp.transform.localPosition = pos2;
	}

	/// <summary>
	/// Priority: the hit clip for 0.5 s after a hit, then death, then the clips for mov_mode while
	/// moving, then idle.
	/// </summary>
	void Anim()
	{
		//hit
		if (hit_b) {
			hit_c += Time.deltaTime;
			if(hit_c > 0.5f)
			{
				hit_b = false;
			}
			else{
				if (!GetComponent<Animation>().IsPlaying(an9))
				{
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		// Near the end of the death clip the agent awards 100 points and calls Exp. Exp clears
		// expimp, so Update stops and the award is not repeated.
		if (mode == 0) {
			if (!GetComponent<Animation>().IsPlaying(an4))
			{
				GetComponent<Animation>().CrossFade(an4, 0.03f);
			}
			else
			{
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f)
				{
					Ana.PuanAdd(100);
					Exp();
				}
			}
		}
		else if (mode == 2) {
			if (mov_mode == 0)
			{
				if (!GetComponent<Animation> ().IsPlaying (an3)) {
					GetComponent<Animation> ().CrossFade (an3, 0.05f);
				}
			}
			else if (mov_mode == 1)
			{
				if (!GetComponent<Animation> ().IsPlaying (an2)) {
					GetComponent<Animation> ().CrossFade (an2, 0.05f);
				}
			}
			else if (mov_mode == 2)
			{
				if (!GetComponent<Animation>().IsPlaying(an1)) {
					GetComponent<Animation>().CrossFade(an1, 0.1f);
				}
			}else if (mov_mode == 3)
			{
				// An attack launches only if no other attack is active. It publishes this object,
				// the Ana.darbe_* fields and a 500-unit push along the clip's local direction
				// (forward, left or right), then after 85% of the clip picks the next attack.
				switch (saldiri_anim) {
				case 0:
					if (!GetComponent<Animation>().IsPlaying(an6)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = ((Vector3.up * 0) + transform.TransformDirection(Vector3.forward * 500));
							GetComponent<Animation>().CrossFade(an6, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an6].normalizedTime > 0.85f)
						{
							// The int overload excludes 3, giving 0, 1 or 2.
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log (saldiri_anim.ToString());
						}
					}
					break;
				case 1:
					if (!GetComponent<Animation>().IsPlaying(an7)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = ((Vector3.up * 0) + transform.TransformDirection(Vector3.left * 500));
							GetComponent<Animation>().CrossFade(an7, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an7].normalizedTime > 0.85f)
						{
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log (saldiri_anim.ToString());
						}
					}
					break;
				case 2:
					if (!GetComponent<Animation>().IsPlaying(an8)) {
						if(!Ana.saldiri_var_b)
						{
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = ((Vector3.up * 0) + transform.TransformDirection(Vector3.right * 500));
							GetComponent<Animation>().CrossFade(an8, 0.1f);
						}
					}
					else
					{
						if(GetComponent<Animation>()[an8].normalizedTime > 0.85f)
						{
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log (saldiri_anim.ToString());
						}
					}
					break;
				}
			}
		}
		else if (mode == 1) {
			// Ana.Sans picks which idle clip to start, but only when neither is playing, so a
			// running idle clip is never cut off.
			if (Ana.Sans (0.3f)) {
				if (!GetComponent<Animation> ().IsPlaying (an0) && !GetComponent<Animation> ().IsPlaying (an1)) {
					GetComponent<Animation> ().CrossFade (an1, 0.2f);
				}
			} else {
				if (!GetComponent<Animation> ().IsPlaying (an1) && !GetComponent<Animation> ().IsPlaying (an0)) {
					GetComponent<Animation> ().CrossFade (an0, 0.2f);
				}
			}
		}
	}

	/// <summary>
	/// Eases tilt back toward level. Angles are converted to signed degrees, and each axis beyond 3
	/// degrees is rotated back by 3 for z and by 0.5 for x. Beyond 60 a further 60 is removed; for
	/// example z = 70 loses 3 and 60 in one frame.
	/// </summary>
	void Duzeltme()
	{
		float xx = transform.rotation.eulerAngles.x;
		float zz = transform.rotation.eulerAngles.z;
		if (xx > 180) {xx -= 360;}
		if (zz > 180) {zz -= 360;}
		float kk = 0;
		float jj = 70;
		kk = 3f;
		jj = 60;
		float jl = 0.5f;
		if (zz > kk) {
			transform.Rotate(0, 0, -(kk));
		}
		if (zz < -kk) {
			transform.Rotate(0, 0, -(-kk));
		}
		if (xx > kk) {
			transform.Rotate(-jl, 0, 0);
		}
		if (xx < -kk) {
			transform.Rotate((-(-jl)) / 1, 0, 0);
		}
		if (zz > jj) {
			transform.Rotate(0, 0, -(jj));
		}
		if (zz < -jj) {
			transform.Rotate(0, 0, -(-jj));
		}
		if (xx > jj) {
			transform.Rotate(-(jj), 0, 0);
		}
		if (xx < -jj) {
			transform.Rotate((-(-jj)) / 1, 0, 0);
		}
		// A dying agent keeps only a decaying vertical velocity.
		if (mode == 0) {
			GetComponent<Rigidbody>().velocity = new Vector3 (0f, GetComponent<Rigidbody>().velocity.y * 0.98f, 0f);
		}
		GetComponent<Rigidbody>().angularVelocity = GetComponent<Rigidbody>().angularVelocity * 0.9f;
		// Upward velocity is cut to 30% each frame and falling speed barely decays, so hops stay
		// short; horizontal speed loses 2% per frame.
		if (GetComponent<Rigidbody>().velocity.y > 0) {
			GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.3f, GetComponent<Rigidbody>().velocity.z * 0.98f);
		} else {
			GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.998f, GetComponent<Rigidbody>().velocity.z * 0.98f);
		}
		// More than 0.3 above Ana.TerH, vertical speed is multiplied by 1.5; a fall at -2 becomes
		// -3.
		if (transform.position.y - Ana.TerH (transform.position.x, transform.position.z) > 0.3f) {
			GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x * 1.0f, GetComponent<Rigidbody>().velocity.y * 1.5f, GetComponent<Rigidbody>().velocity.z * 1.0f);
		}
	}

	/// <summary>
	/// Collider names starting with 'T' are ignored. The "12345" padding keeps name[4] and
	/// Substring(0,4) in range for short names.
	/// </summary>
	void OnCollisionEnter(Collision co)
	{
		if (co.collider.name [0] == 'T') {
			return;
		}
		string name = co.collider.name + "12345";
		char b = name [4];
		name = name.Substring (0, 4);
		if (name == "kaya") {
			carpma = true;
		} else if (name == "agac") {
			carpma = true;
		} else if (name == "odun" || name == "muce" || name == "mant") {
			if (Ana.Sans (0.6f)) {
				carpzip = true;
				yavaslatma_b = true;
			} else {
				carpma = true;
			}
		}
		if (carpma) {
			yavaslatma_b = true;
		}
	}

	/// <summary>
	/// Matches the first five characters of the collider's string form plus "12345".
	/// </summary>
	void OnTriggerEnter(Collider co)
	{
		string name = co + "12345";
		name = name.Substring (0, 5);
		if (name == "czehi") {
			// The early return keeps a second "czehi" trigger from counting the same kill twice
			// toward Ana.gorev_c.
			if (mode == 0) return;
			if(mode != 0)
			{
				Ana.PuanAddZehir(10);
			}
			mode = 0;
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		} else if (name == "aaaaB") {
			// Damage depends on Ana.m_aaaa: 100 gives 0.1 energy and 10 points, 2 gives 0.2 and
			// 20; any other value does nothing.
			if (Ana.m_aaaa == 100) {
				Ana.PuanAdd(10);
				HitFromAAAA (0.1f);
				Debug.Log ("carptinvurus!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play ();
				}
			}
			else if (Ana.m_aaaa == 2) {
				Ana.PuanAdd(20);
				HitFromAAAA (0.2f);
				Debug.Log ("carptinilk!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play ();
				}
			}
		} else if (name == "Terra") {
		
		}
	}

	void HitFromAAAA(float a)
	{
		// A dying agent takes no more damage or points.
		if (mode == 0) {return;}
		if (mode == 0){return;}
		eng -= a;
		if (mode != 0) {
			// This adds 10 points on top of those the caller already awarded.
			Ana.PuanAdd (10);
		}
		// At zero energy the agent enters mode 0 and counts toward Ana.gorev_h, calling
		// Ana.LevelOk once the count is reached.
		if (eng <= 0f) {
			eng = 0f;
			mode = 0;
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		}
		// The bar shows damage taken: eng 0.8 displays as 0.2.
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		if (mode != 0) {
			hit_b = true;
			hit_c = 0;
		}
	}

	/// <summary>
	/// Stops animation, moves the object to a fixed distant position and disables gravity, collider
	/// and motion, so nothing more reaches it until Imp runs.
	/// </summary>
	void Exp()
	{
		expimp = false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3(0, 1234567f, 0);
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		GetComponent<Rigidbody>().velocity = new Vector3 (0f, 0f, 0f);
		GetComponent<Rigidbody>().angularVelocity = new Vector3 (0f, 0f, 0f);
		GetComponent<Rigidbody>().Sleep ();
		if (eng_sp != null) {
			NGUITools.SetActive (eng_sp.gameObject, false);
		}
	}

	/// <summary>
	/// Reinitialises the agent from a packed argument. Example: 2015 gives renk 2 and zorluk 15,
	/// which selects Ana.levs[2].avlar[15] and sprite set 16.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
		uint renk = renk_zorluk / 1000;
		uint zorluk = renk_zorluk % 1000;
		string av_imp_name = zorluk.ToString ();
		if (zorluk < 10) {
			av_imp_name = "0" + av_imp_name;
		}
		int name_int = (int)(zorluk % 100) + 1;
		// zorluk % 100 + 1 above 20 matches no case and leaves the three sprite fields as they
		// were.
		switch(name_int)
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
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0;
		// tx must contain the index stored in the level entry's renk.
		rende.material.mainTexture = tx[Ana.levs[renk].avlar[zorluk].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1.0f;
		float diff;
		float t1;
		// Each difficulty value t1 is man_diff × the entry's factor, capped at 1.
		float man_diff = Ana.man_zorluk + 0.5f;
		diff = Ana.levs[renk].avlar[zorluk].hiz_p;
		t1 = man_diff * diff;
		if(t1 > 1){t1 = 1;}
		// t1 = 1 gives speed rerolls every 0.5 to 2 s; t1 = 0 gives every 2.5 to 10 s.
		hiz_min_t = 0.5f + 2f * (1f - t1);
		hiz_max_t = hiz_min_t * 4;
		hiz_t = 1f;
		diff = Ana.levs[renk].avlar[zorluk].hiz_v;
		t1 = man_diff * diff;
		if(t1 > 1){t1 = 1;}
		// t1 = 0.5 gives speeds from 0.75 to 1.125 times Ana.speedrun.
		hiz_min = (0.4f + 0.7f * t1) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;
		diff = Ana.levs[renk].avlar[zorluk].rot_p;
		t1 = man_diff * diff;
		if(t1 > 1){t1 = 1;}
		// t1 = 1 gives a wandering turn every 0.1 to 0.3 s; t1 = 0 gives every 1.7 to 5.1 s.
		rot_min_t = 0.1f + 1.6f * (1 - t1);
		rot_max_t = rot_min_t * 3;
		rot_t = 1f;
		diff = Ana.levs[renk].avlar[zorluk].rot_t;
		t1 = man_diff * diff;
		if(t1 > 1){t1 = 1;}
		// t1 = 1 gives 0.01, so RotSerbest turns over 0.1 s; t1 = 0 gives 0.2, a 2 s turn.
		roty_sertlik = 0.1f + 1.9f * (1 - t1);
		roty_sertlik *= 0.1f;
		diff = Ana.levs[renk].avlar[zorluk].rot_y;
		t1 = man_diff * diff;
		if(t1 > 1){t1 = 1;}
		// t1 = 1 gives turn widths of 22 to 88 degrees; t1 = 0 gives 5 to 20.
		roty_genis_min = 5 + 17f * t1;
		roty_genis_max = roty_genis_min * 4f;
		diff = Ana.levs[renk].avlar[zorluk].rot_o;
		// rot_o is not scaled by man_diff: 0 gives 0.9 and 1 gives 0.1 as the chance argument for
		// turning the other way.
		rot_denge_o = 0.1f + 0.8f * (1f - diff);
		transform.rotation = Quaternion.Euler (Vector3.zero);
		GetComponent<Rigidbody>().velocity = new Vector3 (GetComponent<Rigidbody>().velocity.x, -20f, GetComponent<Rigidbody>().velocity.z);
		// ekA = 1 gives anger 0.7, and the bar shows 1.9; ekA = 0 gives 2.7.
		anger = 0.7f + (1f - Ana.levs[renk].avlar[zorluk].ekA) * 2f;
		courage = Ana.levs[renk].avlar[zorluk].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger);
		// Mass now scales with the object's x scale, replacing the 100 set in Start.
		rb.mass = 10f * transform.lossyScale.x;
	}
}
