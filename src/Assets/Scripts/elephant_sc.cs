/*
 * Drives one animal agent frame by frame: it wanders or idles, steers away from the map edge, low
 * terrain and named obstacles, closes on and attacks the target held in Ana (aaaaBas and
 * yilannokta), takes damage, dies, and keeps a screen bar, a radar entry and two sounds in step.
 * Update runs a fixed order: EngBar and Radar, the freeze check, Duzeltme, Yilana, IdleCtrl, then
 * in mode 2 RotKontrol, Rot, MovCtrl and Mov, and finally Anim and Au. Decisions and motion are
 * split: RotKontrol and RotSerbest only queue a turn through the RotEmirVer methods and Rot plays
 * it out over time, while MovCtrl picks mov_mode and Mov applies it. Static Ana fields are shared
 * with other agents, chiefly saldiri_var_b and saldiran_go, which stop a second agent from
 * starting an attack while one is under way. Imp sets the sprites, tuning values and eng that the
 * per-frame methods read, and Exp parks the agent and clears expimp so Update stops.
 */
using UnityEngine;

public class elephant_sc : MonoBehaviour
{
		private const float LIM_SU = 7f;
		private const float LIM_SU_RED = 7f;
		private const float LIM_SINIR = 9f;
		private const float AGAC_MESAFE = 19f;

		/// <summary>
		/// Turn state: a RotEmirVer call fills rot_nihai_y (yaw change in degrees) and rot_hedef_t
		/// (seconds) and raises rot_emir_b, and Rot then adds rot_dy each frame, summing into
		/// rot_top_y until the change is complete.
		/// </summary>
		private bool rot_sureci_b;
		private bool rot_emir_b;
		private float rot_nihai_y;
		private float rot_hedef_t;
		private float rot_dy;
		private float rot_top_y;

		/// <summary>
		/// 0 moves at hiz, 1 moves at hiz_sinirli, 2 stands still, 3 closes on Ana.aaaaBas; chosen
		/// by MovCtrl, applied by Mov.
		/// </summary>
		private int mov_mode;

		private float idle_o;
		private float idle_min_t;
		private float idle_max_t;
		private float idle_t;
		private float idle_c;

		private float hiz;
		private float hiz_c;
		private float hiz_t;
		private float hiz_min;
		private float hiz_max;
		private float hiz_min_t;
		private float hiz_max_t;
		private float hiz_sinirli;

		private float rot_t;
		private float rot_c;
		private float rot_min_t;
		private float rot_max_t;
		private float rot_denge_o;
		private float roty_sertlik;
		private float roty_genis_min;
		private float roty_genis_max;

		Renderer rende;
		public bool expimp;

		/// <summary>
		/// Steering cooldown: while bk is set, RotKontrol only counts bk_c up to bk_t and makes no
		/// new decision.
		/// </summary>
		private float bk_c;
		private float bk_t;
		private bool bk;

		public Rigidbody rb;
		public Texture[] tx;
		Collider cldr;

		/// <summary>
		/// Distance band from Yilana: 1 nearest, 2 next, 3 beyond Ana.uzak_mesa, 0 in between.
		/// </summary>
		int mode_yilana;

		Vector3 pos;

		/// <summary>
		/// Set while frozen by Don; Update then does nothing but wait for DonCoz.
		/// </summary>
		private bool don_b;

		/// <summary>
		/// 0 is reached when eng falls to zero and plays the an4 clip until Exp; 1 stands idle; 2
		/// moves and steers.
		/// </summary>
		private int mode;
		/// <summary>
		/// Raised by OnCollisionEnter and consumed by RotKontrol; carpzip additionally triggers the
		/// push-back in Update.
		/// </summary>
		private bool carpma;
		private float c_don;

		private bool yavaslatma_b;
		private float yavaslatma_c;

		private bool carpzip;

		public bool sleep;

		AudioSource as_1;
		AudioSource as_2;

		private float c_au;
		private float t_au;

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

	private bool saldiri_b;
		private bool hit_b;
		private bool ykn_b;

		private float saldiri_c;
		private float saldiri_t;
		private float hit_c;

		private int saldiri_anim;

	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;

	/// <summary>
	/// Health from 1 (set in Imp) down to 0; HitFromAAAA subtracts damage and shows 1 - eng on the
	/// bar.
	/// </summary>
	float eng;

		private float anger;
		private float courage;

	private float olu_c;

		void Start ()
		{
			expimp = true;

			rende = gameObject.GetComponentInChildren<Renderer> ();

			// The 100 set here is replaced in Imp by a mass scaled from the object's size.
			rb = gameObject.GetComponent ("Rigidbody") as Rigidbody;

			rb.mass = 100.0f;

			cldr = gameObject.GetComponentInChildren<Collider> ();

			pos = transform.position;

			AudioSource[] asa = gameObject.GetComponents<AudioSource> ();
			// Expects at least two AudioSource components on this object; Au plays as_1 in band 2
			// and as_2 in band 1.
			as_1 = asa [0];
			as_2 = asa [1];

			an0 = "idleEat";
			an1 = "idleLookAround";
			an2 = "walk";
			an3 = "amble";
			an4 = "death";
			an5 = "death";
			an6 = "TuskComboAttack";

			an7 = "tuskAttackR";
			an8 = "tuskAttackL";
			an9 = "getHit";

			// Only an3's speed is changed later (in Anim, from hiz); the others keep these values.
			GetComponent<Animation> () [an0].speed = 0.9f;
			GetComponent<Animation> () [an1].speed = 0.9f;
			GetComponent<Animation> () [an2].speed = 0.5f;
			GetComponent<Animation> () [an3].speed = 1.0f;
			GetComponent<Animation> () [an4].speed = 0.9f;
			GetComponent<Animation> () [an5].speed = 0.9f;
			GetComponent<Animation> () [an6].speed = 2.0f;

			GetComponent<Animation> () [an7].speed = 2.0f;
			GetComponent<Animation> () [an8].speed = 2.0f;
			GetComponent<Animation> () [an9].speed = 0.5f;
		}
	
		void Update ()
		{
		if (!Ana.game_b)
			return;

			// Cleared by Exp, so a parked agent costs nothing until Imp sets it again.
			if (expimp == false)
				return;

		EngBar ();

		Radar ();

			// While frozen, it thaws only once it is on screen again or in mode 0, and skips
			// everything else this frame.
			if (don_b) {
				if (rende.isVisible || mode == 0)
					DonCoz ();
			
				return;
			}	
		// Off-screen freezing: when the agent stands within 0.7 of the terrain in band 0 or 3,
		// c_don jumps to 10, so the freeze comes at once unless Ana.donma_t is larger; when it is
		// higher up, c_don is reset so a falling body is never frozen mid-air. In bands 1 and 2 on
		// the ground, c_don just keeps counting.
		if (!rende.isVisible) {
			if (transform.position.y - Ana.TerH (transform.position.x, transform.position.z) < 0.7f) {
				if (mode_yilana == 0 || mode_yilana == 3) {
					c_don = 10f;
				}
			} else
				c_don = 0f;

			c_don += Time.deltaTime;
		
			if (c_don > Ana.donma_t) {
				c_don = 0;
				Don ();
				return;
			}
		}

		Duzeltme ();

		if (mode != 0) {
			Yilana ();

			IdleCtrl ();

			if (mode == 2) {
				RotKontrol ();

				Rot ();

				MovCtrl ();
				Mov ();

				// Tree hit: pushes the body back and up, nudges it 0.5 back and 0.3 up at once,
				// and sets rot_t so RotSerbest starts a fresh turn 0.3 s from now.
				if (carpzip == true) {
					GetComponent<Rigidbody> ().AddForce (Vector3.up * 30f + transform.TransformDirection (Vector3.back * 200f));

					transform.position += transform.TransformDirection (Vector3.back * 0.5f);
					transform.position += transform.TransformDirection (Vector3.up * 0.3f);

					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}

		Anim ();

		Au ();
		}
		
		void Yilana ()
		{
		// Measures from a point 0.1 ahead of the agent rather than its centre.
		Vector3 up = transform.position;
		up += transform.TransformDirection (Vector3.forward * 0.1f);
				
		float mes = Vector3.Distance (up, Ana.yilannokta.transform.position);
			
		// Only the agent that claimed Ana.saldiran_go may later clear zebra_var, and a claim is
		// made only while no attack is running.
		if (mes < Ana.yakin_mesa)
		{
		if (Ana.saldiri_var_b == false)
		{
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
			}
		}
		else
		if (Ana.saldiran_go == gameObject)
		Ana.zebra_var = false;

		if (mes < Ana.yakin_mesa) {
			mode_yilana = 1;
			// Zeroing the cooldown length means RotKontrol's next bk_c > bk_t check passes, so a
			// close target ends any current steering pause on the next frame.
			bk_t = 0f;
		} else if (mes < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (mes > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else {
			mode_yilana = 0;
		}
		}

	void Au ()
	{
		// In mode 0 both sources are silenced every frame.
		if (mode == 0) {
			if (as_1.isPlaying == true)
				as_1.Stop ();
			if (as_2.isPlaying == true)
				as_2.Stop ();

			return;
		}

		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;

		// Sound choice is re-evaluated only every t_au seconds, each time drawing a new random
		// interval whose range depends on the chosen case.
		c_au += Time.deltaTime;
		if (c_au > t_au) {
			c_au = 0f;

			int id = 0;

			if (mode_yilana == 0) {
				id = 0;
			} else if (mode_yilana == 1) {
				id = 2;
			} else if (mode_yilana == 2) {
				id = 1;
			} else if (mode_yilana == 3) {
				id = 0;
			}

			switch (id) {
			case 0:
				if (as_1.isPlaying == true)
					as_1.Stop ();
				if (as_2.isPlaying == true)
					as_2.Stop ();
				t_au = Random.Range (0.5f, 1f);
				break;
			case 1:
				t_au = Random.Range (0.5f, 1.5f);
				if (as_2.isPlaying == true)
					as_2.Stop ();
				if (as_1.isPlaying == false)
					as_1.Play ();
				break;
			case 2:
				t_au = Random.Range (0.3f, 0.9f);
				if (as_1.isPlaying == true)
					as_1.Stop ();
				if (as_2.isPlaying == false)
					as_2.Play ();
				break;
			}
		}
	}

		/// <summary>
		/// Steering decisions in priority order: wait out the cooldown, leave the area beyond
		/// Ana.TH, avoid low terrain ahead, react to a collision, face the target while attacking,
		/// turn with or away from the target when near, avoid a named obstacle straight ahead, else
		/// wander. Each branch queues a turn and a cooldown and returns.
		/// </summary>
		void RotKontrol ()
		{
		if (bk == true) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0f;
				bk = false;
			}

			return;
		}

		if (mode == 1)
			return;

			bool limiti_asti_b = false;
			bool su_var_b = false;
			bool saldirabilir = false;

			if (Mathf.Abs (transform.position.x) > Ana.TH)
				limiti_asti_b = true;

			if (Mathf.Abs (transform.position.z) > Ana.TH)
				limiti_asti_b = true;

			int donguBittiSay;
			float aci;
			Vector3 ornek;
			Transform tr;
			float d;

			// Heading search: start from a random yaw offset of 10 to 319 degrees (integer
			// Random.Range), then try up to 11 further 30-degree steps until a point 9 units ahead
			// lies inside Ana.TH; if none does, the last tried heading is used. The trial rotation
			// is undone and the chosen yaw is queued as a 0.9 s turn.
			if (limiti_asti_b == true) {
				rot_t = 3f;

				donguBittiSay = 0;

				aci = Random.Range (10, 320);
				tr = transform;
				Quaternion rot_eski = tr.rotation;
				tr.Rotate (0f, aci, 0f);

				while (true) {
					ornek = transform.position +
					tr.TransformDirection (Vector3.forward * 9f);

					if (Mathf.Abs (ornek.z) > Ana.TH || Mathf.Abs (ornek.x) > Ana.TH) {
						if (donguBittiSay < 11) {
							tr.Rotate (0, 30, 0);
							donguBittiSay++;
							continue;
						}
					}

					break;
				}

				float hedef_y = tr.rotation.eulerAngles.y;
				tr.rotation = rot_eski;
				RotEmirVerEuler (hedef_y, 0.9f);
				bk = true;
				bk_c = 0f;
				bk_t = 2f;

				return;
			}

				// Samples terrain 7 units ahead; a height below Ana.su_y counts as water and
				// triggers the same search as above, with a 0.1 margin and a faster 0.3 s turn.
				Vector3 ileri = transform.position +
				                transform.TransformDirection (Vector3.forward * 7f);

				float y_ = Ana.TerHLimitsiz (ileri.x, ileri.z);

				if (y_ < Ana.su_y)
					su_var_b = true;

				if (mode_yilana == 1 || mode_yilana == 2)
					saldirabilir = true;

				if (saldiri_b == true)
					saldirabilir = false;

				if (su_var_b == true) {
					rot_t *= 5f;

					donguBittiSay = 0;
					aci = Random.Range (10, 320);
					tr = transform;
					Quaternion rot_eski = tr.rotation;
					tr.Rotate (0f, aci, 0f);

					while (true) {
						ornek = transform.position +
						tr.TransformDirection (Vector3.forward * 7f);

						float h = Ana.TerHLimitsiz (ornek.x, ornek.z);
				
						if (h < Ana.su_y + 0.1f && donguBittiSay < 11) {
							tr.Rotate (0, 30, 0);
							donguBittiSay++;
							continue;
						}

						break;
					}

					float hedef_y = tr.rotation.eulerAngles.y;
					tr.rotation = rot_eski;
					RotEmirVerEuler (hedef_y, 0.3f);
					bk = true;
					bk_c = 0f;
					bk_t = 2f;

					return;
				}

				// Collision while not able to attack: turn 150 to 210 degrees relative to the
				// current heading.
				if (saldirabilir == false && carpma == true) {
					carpma = false;

					d = Random.Range (150f, 210f);

					RotEmirVerSagaSola (d, 0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1f;

					return;
				}

				// Collision while able to attack: aims inside both the target's facing ±75 degrees
				// and this agent's rear arc (own yaw +100 to +260); when the two ranges, as
				// returned by Ana.Aci180, do not overlap, any yaw in the rear arc is taken.
				if (saldirabilir == true && carpma == true) {
					carpma = false;

					float oyuncu_y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					float s1 = Ana.Aci180 (oyuncu_y + 75f);
					float s2 = Ana.Aci180 (oyuncu_y - 75f);
					float oyuncu_min = Mathf.Min (s1, s2);
					float oyuncu_max = Mathf.Max (s1, s2);

					float kendi_y = transform.rotation.eulerAngles.y;
					s1 = Ana.Aci180 (kendi_y + 260f);
					s2 = Ana.Aci180 (kendi_y + 100f);
					float arka_min = Mathf.Min (s1, s2);
					float arka_max = Mathf.Max (s1, s2);

					float kesisim_min = Mathf.Max (oyuncu_min, arka_min);
					float kesisim_max = Mathf.Min (oyuncu_max, arka_max);

					if (kesisim_min < kesisim_max)
						d = Random.Range (kesisim_min, kesisim_max);
					else
						d = Random.Range (arka_min, arka_max);

					RotEmirVerEuler (d, 0.9f);
					bk = true;
					bk_c = 0f;
					bk_t = 1f;

					return;
				}

					// Updates saldiri_b; while it is set the agent turns to face Ana.yilannokta
					// over 0.4 s and rechecks after 0.45 s.
					Saldiri ();

					if (saldiri_b == true) {

						Vector3 direction = Ana.yilannokta.transform.position;
						direction += Ana.yilannokta.transform.TransformDirection (Vector3.forward * 0f);

						Vector3 direction2 = transform.position;
						direction2 += transform.TransformDirection (Vector3.forward * 0f);

						Quaternion find = Quaternion.LookRotation (direction - direction2);

						RotEmirVerQuad (find, 0.4f);

						bk = true;
						bk_c = 0f;
						bk_t = 0.45f;

						return;
					}

					// Near the target but not attacking: if a point 0.2 ahead is closer to the
					// target than the centre, the agent is heading towards it and turns to the
					// target's own yaw plus -75 to 74 degrees; otherwise it wanders.
					if (saldirabilir == true) {
						Vector3 arka = transform.position + transform.TransformDirection (Vector3.forward * 0.2f);

						if (Vector3.Distance (arka, Ana.aaaaBas.transform.position) < Vector3.Distance (transform.position, Ana.aaaaBas.transform.position)) {

							float hedef = Ana.aaaaBas.transform.rotation.eulerAngles.y;

							float egim = Random.Range (-75, 75);

							hedef = hedef + egim;

							RotEmirVerEuler (hedef, 0.9f);
							bk = true;
							bk_c = 0f;
							bk_t = 1.2f;

							return;
						}

						RotSerbest ();

						return;
					}

						// Casts forward up to AGAC_MESAFE (19) units; a hit whose collider name
						// starts with agac triggers a small 10 to 30 degree turn.
						Vector3 rayBaslangic = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Vector3 rayOkuYonu = transform.TransformDirection (Vector3.forward * 1.0f);

						Ray playerRay = new Ray (rayBaslangic, rayOkuYonu);
						Debug.DrawRay (rayBaslangic, rayOkuYonu);

						float rayMaxMesafe = AGAC_MESAFE;

						RaycastHit aaaa_hit;

						if (Physics.Raycast (playerRay, out aaaa_hit, rayMaxMesafe)) 
						{
							// Appending five characters keeps Substring(0, 4) valid for names
							// shorter than four characters.
							if ((aaaa_hit.collider.name + "12345").Substring (0, 4) == "agac")
							{
								d = Random.Range (10f, 30f);
								RotEmirVerSagaSola (d, 0.9f);
								bk = true;
								bk_c = 0f;
								bk_t = 1.12f;

								return;
							}
						}

						RotSerbest ();
		}

		/// <summary>
		/// Every rot_t seconds queues a random turn: magnitude from roty_genis_min to
		/// roty_genis_max, sign flipped when Ana.Sans(rot_denge_o) is true, lasting roty_sertlik *
		/// 10 seconds, which by Imp is 0.1 + 1.9 * (1 - x), e.g. 2 s for x = 0.
		/// </summary>
		void RotSerbest ()
		{
			rot_c += Time.deltaTime;

		if (rot_c > rot_t) {
			rot_c = 0f;
			rot_t = Random.Range (rot_min_t, rot_max_t);

			float y;

			float sertlik = roty_sertlik * 10f;
			float genislik = Random.Range (roty_genis_min, roty_genis_max);
			if (Ana.Sans (rot_denge_o) == true)
				genislik *= -1f;

			y = genislik;

			RotEmirVerSagaSola (y, sertlik);
		}
		}

	/// <summary>
	/// Queues a turn relative to the current heading; clearing rot_sureci_b cancels any turn in
	/// progress so Rot starts the new one on its next call.
	/// </summary>
	void RotEmirVerSagaSola (float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	void RotEmirVerQuad (Quaternion q, float t)
	{
		rot_sureci_b = false;
		// Converts an absolute target orientation into the yaw change from the current heading.
		rot_nihai_y = Ana.Aci180 (q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	void RotEmirVerEuler (float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	void Rot ()
	{
		if (rot_sureci_b == false && rot_emir_b == true) {
			rot_emir_b = false;

			rot_sureci_b = true;
			rot_top_y = 0f;
		}

		if (rot_sureci_b == true) {
			// Turns at a constant rate so the change completes in rot_hedef_t seconds: 90 degrees
			// over 0.9 s at 0.02 s frames is 2 degrees per frame over 45 frames. The last step is
			// clipped to the remaining amount, which ends the turn.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

			float mutlak_eksik = Mathf.Abs (rot_nihai_y) - Mathf.Abs (rot_top_y);
			if (mutlak_eksik < Mathf.Abs (rot_dy)) {
				rot_dy = Mathf.Sign (rot_dy) * mutlak_eksik;
				rot_sureci_b = false;
			}

			float y = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, y + rot_dy, transform.rotation.eulerAngles.z);

			rot_top_y += rot_dy;
		} 
	}

	void IdleCtrl ()
		{
			// In mode 1 a near band switches to moving at once; otherwise every idle_t seconds the
			// agent resumes moving unless Ana.Sans returns true for idle_o (0.3 in band 3), and
			// between checks it returns early.
			if (mode == 1) {


				if (mode_yilana == 1 || mode_yilana == 2) {
					mode = 2;
				} else {
					idle_c += Time.deltaTime;

					if (idle_c > idle_t) {

						float durdu_o = idle_o;

						if (mode_yilana == 3) {
							durdu_o = 0.3f;
						}

						idle_c = 0f;
						idle_t = Random.Range (idle_min_t, idle_max_t);

						if (Ana.Sans (durdu_o) == false) {
							mode = 2;
						}
					} else
						return;
				}
			}


			// Every hiz_t seconds either stops the agent (mode 1) or draws a new speed; in bands 1
			// and 2 this draw is skipped so a near agent keeps moving at its current speed.
			hiz_c += Time.deltaTime;
			if (hiz_c > hiz_t) {
				hiz_c = 0f;
				hiz_t = Random.Range (hiz_min_t, hiz_max_t);

				float dur_aci = idle_o;

				if (mode_yilana == 3)
					dur_aci = 0.3f;
				else
				if (mode_yilana == 1 || mode_yilana == 2)
					return;

				if (Ana.Sans (dur_aci) == true) {
					mode = 1;
				} else {
					hiz = Random.Range (hiz_min, hiz_max);
				}
			}
		}

	void MovCtrl ()
	{
		// A hit overrides everything and puts the agent in approach mode for the length of the hit
		// reaction.
		if (hit_b == true) {
			mov_mode = 3;
			return;
		}

			mov_mode = 0; //sabit hýz

		Vector3 ileri = transform.position +
			transform.TransformDirection (Vector3.forward * 7f);

		// Stands still when a point 7 units ahead is beyond Ana.THLIM, and shortens any steering
		// cooldown to 0.1 s so RotKontrol can turn it away sooner.
		if (Mathf.Abs (ileri.x) > Ana.THLIM || Mathf.Abs (ileri.z) > Ana.THLIM) {
			mov_mode = 2; //0 hýz
			bk_t = 0.1f;
			return;
		}
		if (mode_yilana == 1 && saldiri_b == true) {
			mov_mode = 3;
			return;
		}
		// While any agent's attack is running, this agent keeps constant speed and skips the
		// checks below.
		if (Ana.saldiri_var_b == true) {
			return;
		}


		if (mode_yilana == 1 || mode_yilana == 1) {
				// In band 1, if a point 13.5 units ahead is closer to the target than the agent
				// is, it stops rather than walking on.
				float ilkmesafe = Vector3.Distance (Ana.aaaaBas.transform.position, transform.position);
			ileri = transform.position +
			transform.TransformDirection (Vector3.forward * 13.5f);
			float ikincimesafe = Vector3.Distance (Ana.aaaaBas.transform.position, ileri);

				if (ikincimesafe < ilkmesafe) {
					mov_mode = 2;
					return;
				}
		}

		// After an av collision or any obstacle hit, moves at hiz_sinirli for 0.5 s.
		if (yavaslatma_b == true) {
			mov_mode = 1;

			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
	}

	void Mov ()
	{
		switch (mov_mode) {
		case 0://sabit hýz
			Vector3 lf = transform.position + transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);
			transform.position = lf;

				break;
		case 1://direk yavaþsa
			Vector3 above = transform.position + transform.TransformDirection (Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = above;
				break;
		case 2://hiç kýpýrdama 0 hýz
				break;
		case 3://kova
			
			// The stopping distance has hysteresis: with Ana.LIM_SALDIRI_MES at 10, an agent 11
			// away starts walking and sets ykn_b, after which it keeps going until within 7; only
			// then is ykn_b cleared and the limit back at 10.
			float mesafe = Vector3.Distance (Ana.aaaaBas.transform.position, transform.position);
			float durma_mesafesi = Ana.LIM_SALDIRI_MES;
			if (ykn_b == true)
				durma_mesafesi -= 3f;

			if (mesafe > durma_mesafesi) {
				// Holds still for the first 0.35 s of its own running attack.
				if (Ana.saldiri_var_b == true && Ana.saldiran_go == gameObject && Ana.darbe_c < 0.35f) {
					break;
				}

				Vector3 lift = transform.position + transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);
				transform.position = lift;

				ykn_b = true;
			} else {
				ykn_b = false;
			}
			break;
		}
	}

		void Radar ()
		{
		// Ana.rn must hold at least ten entries; the agent is inserted before the first of the
		// first ten whose mes exceeds its distance to Ana.aaaa, and index 10 is removed so the
		// list length stays the same.
		Transform plr = Ana.aaaa.transform;
		float mes = Vector3.Distance (transform.position, plr.transform.position);

		radarnesne r00 = new radarnesne ();

		for (int i = 0; i < 10; i++) {

			if (Ana.rn [i].mes > mes) {

				r00.tur = 0;
				r00.mes = mes;
				r00.pos = transform.position;

				Ana.rn.Insert (i, r00);
				Ana.rn.RemoveAt (10);
				break;
			}
		}
		}

		/// <summary>
		/// Freezes physics: no gravity, collider turned into a trigger, velocities zeroed and the
		/// body put to sleep; DonCoz restores gravity and solid collisions.
		/// </summary>
		void Don ()
		{
			gameObject.GetComponent<Rigidbody> ().useGravity = false;
			cldr.isTrigger = true;

			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().Sleep ();

			don_b = true;
		}

		void DonCoz ()
		{
			cldr.isTrigger = false;
			gameObject.GetComponent<Rigidbody> ().useGravity = true;

			don_b = false;
		}

		void Saldiri ()
		{
			if (MesafeLim () == true) {

				// The timer keeps running while another attack blocks a decision, so a decision is
				// made as soon as the block lifts.
				saldiri_c += Time.deltaTime;

				if (Ana.saldiri_var_b == true)
					return;

				if (saldiri_c > saldiri_t) {
				
					saldiri_c = 0f;
					// Integer overload, so the next decision comes after 2, 3 or 4 seconds.
					saldiri_t = Random.Range (2, 5);

					// An attacking agent stops when Ana.Sans(1 - courage) is true, an idle one
					// starts when Ana.Sans(courage) is true.
					if (saldiri_b == true) {

						float ix = 1f - courage;
						if (Ana.Sans (ix) == true) {
							saldiri_b = false;
						}
					} else {

						float ix = courage;
						if (Ana.Sans (ix) == true) {
							saldiri_b = true;
						}
					}
				}
			} else {
				// Out of range of the target the attack is dropped and the next decision is due 1
				// s after the agent comes back in range.
				saldiri_b = false;

				saldiri_c = 0f;
				saldiri_t = 1f;
			}


		}

		bool MesafeLim ()
		{
			float mes = Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
			// In range means closer to Ana.aaaaBas than twice Ana.uzak_mesa.
			float lim = Ana.uzak_mesa * 2f;

			if (mes < lim) {
				return true;
			}

			return false;
		}

	float MesafeKac ()
	{
		return Vector3.Distance (transform.position, Ana.aaaaBas.transform.position);
	}

	void EngBar ()
	{

			// The bar is hidden off-screen and in bands 0 and 3, i.e. shown only in the two
			// nearest bands.
			if (rende.isVisible == false || mode_yilana == 3 || mode_yilana == 0) {
			if (eng_sp != null)
				NGUITools.SetActive (eng_sp.gameObject, false);
			return;
		}	

		if (eng_sp != null)
			NGUITools.SetActive (eng_sp.gameObject, true);
		
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range (0.0001f, 0.001f);
		// Shows 2.6 - anger; with ekA = 0.5, Imp gives anger 1.7 and the slider reads 0.9.
		kiz_sp.GetComponent<UISlider>().value = (2.6f - anger) + Random.Range (0.0001f, 0.001f);

		// Anchors the bar 4 units above the agent and maps viewport coordinates onto a 1280x720
		// reference canvas widened or heightened to the screen's aspect.
		Vector3 offsetPos = transform.position + transform.TransformDirection(Vector3.up * 4f);
		Vector3 pos = Ana.play_cam.WorldToViewportPoint(offsetPos);

		float reso_w;
		float reso_h = Screen.height;
		reso_w = Screen.width;

		float mhtm_exec = reso_h / reso_w;
		float stndrt_exec = 9f / 16f;

		float mhtm = stndrt_exec / mhtm_exec;

		// At 1920x1080 the canvas is 1280x720; at 800x600 mhtm is 0.75 and it becomes 1280x960; at
		// 2560x1080 it becomes about 1707x720. Viewport (0.5, 0.5) then lands at local (0, 0).
		if (mhtm_exec <= stndrt_exec) {
			reso_w = 1280f * mhtm;
			reso_h = 720f;
		} else {
			reso_h = 720f * (1f / mhtm);
			reso_w = 1280f;
		}

		pos.x = pos.x * reso_w;
		pos.x = pos.x - (reso_w / 2f);
		pos.y = pos.y * reso_h;
		pos.y = pos.y - (reso_h / 2f);
			eng_sp.transform.localPosition = pos;
	}

	void Anim ()
	{
			// A hit plays an9 for 0.7 s and blocks every other clip; when the time is up the flag
			// clears and normal selection runs in the same frame.
			if (hit_b == true) {
				hit_c += Time.deltaTime;
				if (hit_c > 0.7f) {
					hit_b = false;
				} else {
				
				if (GetComponent<Animation> ().IsPlaying (an9) == false) {
					GetComponent<Animation> ().CrossFade (an9, 0.03f);
					}
					return;
			}
		}	

		if (mode == 0) {
			if (GetComponent<Animation> ().IsPlaying (an4) == false) {
				GetComponent<Animation> ().CrossFade (an4, 0.03f);
				
				olu_c = 0f;
			} else {
				// Holds the clip at 86 percent so the final pose stays on screen.
				if (GetComponent<Animation> () [an4].normalizedTime > 0.85f) {
					GetComponent<Animation> () [an4].normalizedTime = 0.86f;
				}
				
				olu_c += Time.deltaTime;
				// After 3 s of that clip: 100 points, one step towards Ana.gorev_h, and Exp, whose
				// cleared expimp keeps this reward from repeating.
				if (olu_c > 3f)	
				{
				Ana.PuanAdd (100);
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h)
				Ana.LevelOk();
				Exp ();
				}
			}

		} else if (mode == 2) {
			if (mov_mode == 0) {
					if (GetComponent<Animation> ().IsPlaying (an3) == false) {
						// Speed is set only when the clip starts, so hiz 7.5 gives roughly 1.0 and
						// later speed changes wait for the next start.
						GetComponent<Animation> () [an3].speed = 0.133f * hiz;
						GetComponent<Animation> ().CrossFade (an3, 0.05f);
					}

			} else if (mov_mode == 1) {

				if (GetComponent<Animation> ().IsPlaying (an2) == false) {
					GetComponent<Animation> ().CrossFade (an2, 0.05f);
				}

			} else if (mov_mode == 2) {

				if (rot_sureci_b == true) {
					if (GetComponent<Animation> ().IsPlaying (an2) == false) {
						GetComponent<Animation> ().CrossFade (an2, 0.1f);
					}
				} else {
					if (GetComponent<Animation> ().IsPlaying (an1) == false) {
						GetComponent<Animation> ().CrossFade (an1, 0.1f);
				}
			}


			} else if (mov_mode == 3) {

				if (ykn_b == true) {
					if (GetComponent<Animation> ().IsPlaying (an3) == false) {
						GetComponent<Animation> ().CrossFade (an3, 0.05f);
					}
					return;
				}
				
				// Each attack clip starts only while no attack is running, then claims the shared
				// attack with Ana.darbe_t set to anger and a world-space push of 150 forward, to
				// the left or to the right depending on the clip.
				switch (saldiri_anim) {
				case 0:
						if (GetComponent<Animation> ().IsPlaying (an6) == false) {
						if (Ana.saldiri_var_b == false) {

							Ana.saldiran_go = gameObject;

							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection (Vector3.forward * 150f);

								GetComponent<Animation> ().CrossFade (an6, 0.1f);
						}
					} else {
						// Near the end of the clip it is stopped, an1 fades in, and the next
						// attack clip is drawn from 0, 1 or 2.
						if (GetComponent<Animation> () [an6].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an6);

							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}

							saldiri_anim = Random.RandomRange (0, 3);
						}
					}
					break;
				case 1:
					if (GetComponent<Animation> ().IsPlaying (an7) == false) {
						if (Ana.saldiri_var_b == false) {

							Ana.saldiran_go = gameObject;

							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection (Vector3.left * 150f);

							GetComponent<Animation> ().CrossFade (an7, 0.1f);
						}
					} else {
						if (GetComponent<Animation> () [an7].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an7);

							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}

							saldiri_anim = Random.RandomRange (0, 3);
						}
					}
					break;
				case 2:
					if (GetComponent<Animation> ().IsPlaying (an8) == false) {
						if (Ana.saldiri_var_b == false) {

							Ana.saldiran_go = gameObject;

							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection (Vector3.right * 150f);

							GetComponent<Animation> ().CrossFade (an8, 0.1f);
						}
					} else {
						if (GetComponent<Animation> () [an8].normalizedTime > 0.85f) {
							GetComponent<Animation> ().Stop (an8);

							if (GetComponent<Animation> ().IsPlaying (an1) == false) {
								GetComponent<Animation> ().CrossFade (an1, 0.05f);
							}

							saldiri_anim = Random.RandomRange (0, 3);
						}
					}
					break;

				}

			}
			
	} else if (mode == 1) {

			if (rot_sureci_b == true) {
					if (GetComponent<Animation> ().IsPlaying (an2) == false) {
						GetComponent<Animation> ().CrossFade (an2, 0.1f);
					}
				return;
			}
				
			// A new idle clip is started only when neither an0 nor an1 is playing; Ana.Sans(0.3)
			// then picks which.
			if (Ana.Sans (0.3f) == true) {
				if (GetComponent<Animation> ().IsPlaying (an0) == false && GetComponent<Animation> ().IsPlaying (an1) == false) {
					GetComponent<Animation> ().CrossFade (an1, 0.2f);
				}
			} else {
				if (GetComponent<Animation> ().IsPlaying (an1) == false && GetComponent<Animation> ().IsPlaying (an0) == false) {
					GetComponent<Animation> ().CrossFade (an0, 0.2f);
				}
			}
		}
	}

		/// <summary>
		/// Limits pitch and roll: past 45 degrees each frame turns them back 1 degree, and past 74
		/// (pitch) or 60 (roll) a single step of that size is added, so pitch 80 is brought to
		/// about 5.
		/// </summary>
		void Duzeltme ()
		{
			float x = Ana.Aci180 (transform.rotation.eulerAngles.x);

		float z = Ana.Aci180 (transform.rotation.eulerAngles.z);

		float a;
		float d;

		float b = 1f;

		a = 45f;
		b = 1f;
		d = 74f;

		if (x > a) {
			transform.Rotate (0f - b, 0f, 0f);
		}
		if (x < -a) {
			transform.Rotate (0f - -b / 1f, 0f, 0f);
		}
		if (x > d) {
			transform.Rotate (0f - d, 0f, 0f);
		}
		if (x < -d) {
			transform.Rotate (0f - -d / 1f, 0f, 0f);
		}

		a = 45f;
		b = 1f;
		d = 60f;

		if (z > a) {
			transform.Rotate (0f, 0f, 0f - b);
		}
		if (z < -a) {
			transform.Rotate (0f, 0f, 0f - -b);
		}
		if (z > d) {
			transform.Rotate (0f, 0f, 0f - d);
		}
		if (z < -d) {
			transform.Rotate (0f, 0f, 0f - -d);
		}

			// Damping is per frame, so it depends on frame rate: spin falls by 10 percent,
			// horizontal speed by 1.3 percent; when falling, vertical speed grows 40 percent per
			// frame, e.g. -5 becomes about -6.99.
			GetComponent<Rigidbody> ().angularVelocity *= 0.9f;

			GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.987f, GetComponent<Rigidbody> ().velocity.y *0.998f, GetComponent<Rigidbody> ().velocity.z * 0.987f);
			if (GetComponent<Rigidbody> ().velocity.y < 0f)
				GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x * 0.97f, GetComponent<Rigidbody> ().velocity.y * 1.4f, GetComponent<Rigidbody> ().velocity.z * 0.97f);
	}

		void OnCollisionEnter (Collision co)
		{
			// Colliders whose name starts with T are ignored.
			if (co.collider.name [0] == 'T') {
				return;
			}

		// Padding keeps nm[4] and Substring(0, 4) in range for short names.
		string nm = co.collider.name + "12345";
		char nm_exist = nm [4];
		nm = nm.Substring (0, 4);

		if (nm == "kaya") {
			carpma = true;
		} else if (nm == "agac") {
			carpma = true;
			carpzip = true;
		}

		// The two-letter check runs on the first four characters, so kaya or agac names never
		// match av.
		nm = nm.Substring (0, 2);

		if (nm == "av") {
			yavaslatma_b = true;
		}

		if (carpma == true) {
			yavaslatma_b = true;
		}
		}

		void OnTriggerEnter (Collider co)
		{

		}

	void HitFromAAAA (float hasar)
	{
		Debug.Log ("opo");
		// Damage is ignored once dying; the points are added before mode changes, so the killing
		// blow also scores 10.
		if (mode == 0)
			return;

			eng -= hasar;

		if (mode != 0) {
			Ana.PuanAdd (10);
		}
			
			// With 0.25 damage per hit, the fourth hit takes eng from 1 to 0, fills the bar and
			// starts the death sequence.
			if (eng <= 0f) {
				eng = 0f;
				mode = 0;

				Ana.select_gold += 5;
			}

		eng_sp.GetComponent<UISlider>().value = 1f - eng;

		// The hit reaction is shown only for survivors.
		if (mode != 0) {
			hit_b = true;
			hit_c = 0f;
		}
				
	}

	/// <summary>
	/// Parks the agent: stops animation, moves it to (0, 1234567, 0), disables gravity and
	/// collider, zeroes and sleeps the body and hides the bar; Imp undoes all of this.
	/// </summary>
	void Exp ()
		{
		expimp = false;

		GetComponent<Animation> ().Stop ();

		gameObject.transform.position = new Vector3 (0f, 1234567f, 0f);

		gameObject.GetComponent<Rigidbody> ().useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;

		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
		GetComponent<Rigidbody> ().Sleep ();

		if (eng_sp != null)
			NGUITools.SetActive (eng_sp.gameObject, false);
		}

		void Imp (uint renk_zorluk)
		{
		// Splits the code into level and animal index: 2015 gives levba 2, avba 15, and the switch
		// picks sprite set 16. When avba % 100 is 20 or more no case matches and the previous
		// sprites stay.
		uint levba = renk_zorluk / 1000;
		uint avba = renk_zorluk % 1000;

		string olavb = avba.ToString ();
		if (avba < 10)
		olavb = "0" + olavb;

			switch (avba % 100 + 1) {
			case 01:
				eng_sp = Ana.sprite_en_01;
				ces_sp = Ana.cesaret_01;
				kiz_sp = Ana.kizginlik_01;
				break;
			case 02:
				eng_sp = Ana.sprite_en_02;
				ces_sp = Ana.cesaret_02;
				kiz_sp = Ana.kizginlik_02;
				break;
			case 03:
				eng_sp = Ana.sprite_en_03;
				ces_sp = Ana.cesaret_03;
				kiz_sp = Ana.kizginlik_03;
				break;
			case 04:
				eng_sp = Ana.sprite_en_04;
				ces_sp = Ana.cesaret_04;
				kiz_sp = Ana.kizginlik_04;
				break;
			case 05:
				eng_sp = Ana.sprite_en_05;
				ces_sp = Ana.cesaret_05;
				kiz_sp = Ana.kizginlik_05;
				break;
			case 06:
				eng_sp = Ana.sprite_en_06;
				ces_sp = Ana.cesaret_06;
				kiz_sp = Ana.kizginlik_06;
				break;
			case 07:
				eng_sp = Ana.sprite_en_07;
				ces_sp = Ana.cesaret_07;
				kiz_sp = Ana.kizginlik_07;
				break;
			case 08:
				eng_sp = Ana.sprite_en_08;
				ces_sp = Ana.cesaret_08;
				kiz_sp = Ana.kizginlik_08;
				break;
			case 09:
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
		
		eng_sp.GetComponent<UISlider>().value = 0f;

		// The texture index comes from the level data, so tx must be long enough for every renk
		// value used.
		rende.material.mainTexture = tx[Ana.levs [levba].avlar [avba].renk];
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


		float x000;
		// Each tuning value is x = min(1, (Ana.man_zorluk + 0.5) * level value); with man_zorluk
		// 0.5 and hiz_p 0.8, x is 0.8.
		float gerekli_ex = Ana.man_zorluk + 0.5f;


		//hýz çarpan
		x000 = Ana.levs [levba].avlar [avba].hiz_p;
		float x = gerekli_ex * x000;
		if (x > 1f)
			x = 1f;

		// Higher x means shorter speed intervals: x 0.8 gives 0.9 to 3.6 s between speed draws.
		hiz_min_t = 0.5f + (2f * (1f - x));
		hiz_max_t = hiz_min_t * 4f;
		hiz_t = 1f;


		x000 = Ana.levs [levba].avlar [avba].hiz_v;
		x = gerekli_ex * x000;
		if (x > 1f)
			x = 1f;

		// x 1 gives speeds from 1.1 to 1.65 times Ana.speedrun; the first speed is speedrun
		// itself.
		hiz_min = (0.4f + (0.7f * x)) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;


		x000 = Ana.levs [levba].avlar [avba].rot_p;
		x = gerekli_ex * x000;
		if (x > 1f)
			x = 1f;

		// Higher x means more frequent wander turns: x 1 gives 0.1 to 0.3 s, x 0 gives 1.7 to 5.1
		// s.
		rot_min_t = 0.1f + (1.6f * (1f - x));
		rot_max_t = rot_min_t * 3f;
		rot_t = 1f;


		x000 = Ana.levs [levba].avlar [avba].rot_t;
		x = gerekli_ex * x000;
		if (x > 1f)
			x = 1f;

		roty_sertlik = 0.1f + (1.9f * (1f - x));
		roty_sertlik *= 0.1f;

		x000 = Ana.levs [levba].avlar [avba].rot_y;
		x = gerekli_ex * x000;
		if (x > 1f)
			x = 1f;

		// Turn size grows with x: x 1 gives 22 to 88 degrees.
		roty_genis_min = 5f + (17f * x);
		roty_genis_max = roty_genis_min * 4f;


		x000 = Ana.levs [levba].avlar [avba].rot_o;
		// Not scaled by difficulty: rot_o 0.5 gives rot_denge_o 0.5.
		rot_denge_o = 0.1f + (0.8f * (1f - x000));

		transform.rotation = Quaternion.Euler(Vector3.zero);

		// A downward start speed of 20 drops the agent onto the terrain after respawn.
		GetComponent<Rigidbody> ().velocity = new Vector3 (GetComponent<Rigidbody> ().velocity.x, -20f, GetComponent<Rigidbody> ().velocity.z);
		
		// ekA 1 gives the lowest anger 0.7, which Anim later hands to Ana.darbe_t.
		anger = 0.7f + ((1f - Ana.levs [levba].avlar [avba].ekA) * 2f);
		courage = Ana.levs [levba].avlar [avba].ekB;

		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		// Mass follows the object's scale, replacing the 100 set in Start.
		rb.mass = 2f * transform.lossyScale.x;
		}



}
