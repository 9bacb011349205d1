/*
 * Drives a flying prey creature through its life. Imp loads per-entry difficulty from Ana.levs and
 * sets mode 2. LateUpdate then runs a steering loop: RotKontrol or RotSerbest issue a turn order,
 * Rot plays it out over time, and MovCtrl/Mov move it forward. Collisions set flags that this loop
 * reads on the next frame. A "czehi" trigger sets mode 0, which starts a timed burn, explode and
 * Exp sequence that parks the object far away. While the object is off screen it is frozen (Don)
 * and later unfrozen (DonCoz).
 */
using UnityEngine;

public class sarikus_sc : MonoBehaviour
{
	private const float LIM_SU = 9f;
	private const float LIM_SU_RED = 6f;
	private const float LIM_KARADAN = 3f;

	/// <summary>
	/// False after Exp, which makes LateUpdate do nothing until Imp sets it back to true.
	/// </summary>
	public bool expimp;

	/// <summary>
	/// True while Rot is applying a turn. rot_emir_b marks an order that Rot has not yet picked up.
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
	/// Total pitch and yaw change of the current turn order, in degrees, and the seconds it should
	/// take.
	/// </summary>
	private float rot_nihai_x;
	private float rot_nihai_y;
	private float rot_hedef_t;

	private float rot_dx;
	private float rot_dy;

	/// <summary>
	/// Pitch and yaw applied so far, so Rot can trim its last step to the total.
	/// </summary>
	private float rot_top_x;
	private float rot_top_y;

	private int mov_mode; // normal 0 , slow 1 , out of bounds 2

	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;

	private float idle_t;
	private float idle_c;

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

	/// <summary>
	/// Lockout timer: while bk is true, RotKontrol issues no new orders, so a turn can play out
	/// before it is overridden.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk;

	public Rigidbody rb;

	public Texture[] tx;


	private Collider cldr;
	private Collider ates_col;

	/// <summary>
	/// Distance class to Ana.aaaaBas set by Yilana: 1 near, 2 within kova range, 3 far, 0
	/// otherwise.
	/// </summary>
	private int mode_yilana;

	private Vector3 pos;
	private bool don_b;

	/// <summary>
	/// Only 2 (alive and flying) and 0 (hit and dying) are assigned here.
	/// </summary>
	private int mode;

	/// <summary>
	/// Set by collisions and by leaving the THLIMB area, it makes the next RotKontrol call order a
	/// turn-around.
	/// </summary>
	private bool carpma;

	private float c_don;

	private bool yavaslatma_b;
	private float yavaslatma_c;

	/// <summary>
	/// Last position inside the THLIM square, used to steer back once the creature is outside it
	/// (denizde).
	/// </summary>
	private Vector3 sonkara_pos;

	private bool denizde;

	private float rotself_c;
	private float rotself_t;
	private float rotself_z;
	private float rotself_dz;


	public float rot_hiz;

	public float animmovehiz;

	public int mod;

	public int rot_cy;

	public float c;

	public float rot_i;

	public float rot_iy;

	public bool rot_yon;

	private Quaternion q;
	
	private float t_x;
	private float t_y;
	private float t_z;
	private float c_x;
	private float c_y;
	private float c_z;
	private float ax;
	private float ay;
	private float az;
	private float vv;

	private float px;

	private float py;

	private float pz;

	private float lx;

	private float ly;

	private float lz;

	private float cl_x;

	private float cl_y;

	private float cl_z;

	private bool carptidon_b;

	private bool beyaz_b;

	private float zor_x;

	private bool carpzip;

	private AudioSource as_1;
	private AudioSource as_2;
	private AudioSource as_3;
	private float c_au;
	private float t_au;


	private float c_dead;

	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	
	private ParticleSystem alev_ps;
	private ParticleSystem patla_ps;




	// Use this for initialization
	void Start()
	{
		expimp = true;
		rende = base.gameObject.GetComponentInChildren<Renderer>();
		rb = base.gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 0.1f;

		cldr = base.gameObject.GetComponentInChildren<Collider>();

		
		pos = transform.position;
		
		denizde = false;


	
		// All five names hold the same clip, so Anim's switching between them only changes
		// playback speed and fade.
		an0 = "flyStraight";
		an1 = "flyStraight";
		an2 = "flyStraight";
		an3 = "flyStraight";
		an4 = "flyStraight";

		// The first two child particle systems and the first two AudioSources are taken by order,
		// so the prefab must have at least two of each in that order.
		ParticleSystem[] p = gameObject.GetComponentsInChildren<ParticleSystem>();
		alev_ps = ((ParticleSystem) p[0]);
		patla_ps = ((ParticleSystem) p[1]);

		AudioSource[] a = gameObject.GetComponents<AudioSource>();
		as_1 = ((AudioSource) a[0]);
		as_2 = ((AudioSource) a[1]);

	
	}
	
	void LateUpdate()
	{

		if (!Ana.game_b) {
				return;
		}
		
		if (!expimp) {
			return;
		}



		// While frozen: becoming visible unfreezes it. A frozen live creature skips the rest of
		// the frame, and a frozen dead one is unfrozen and carries on.
		if (don_b) {
			if (rende.isVisible) {
				DonCoz ();
			}

			if (mode != 0) {
				return;
			}
			DonCoz ();
		} else {
			if (mode != 0) {
				// A live creature that stays off screen longer than d_t seconds is frozen by Don.
				if (!rende.isVisible) {
			
					float d_t;

					if (mode_yilana == 0 || mode_yilana == 3) {
						d_t = 0;
					}
					if (mode_yilana == 1) {
						d_t = 5;
					} else {
						d_t = Ana.donma2_t;
					}

					c_don += Time.deltaTime;
					if (c_don > d_t) {
						c_don = 0;
				
						Don ();
						return;
					}
				}
			}
		}
		
			
		// pos still holds last frame's position here, so sonkara_pos is updated only when that
		// position was inside the square.
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM) {
			denizde = true;
		} else {
			denizde = false;
			sonkara_pos = transform.position;
		}

		
		pos = transform.position;

		if (mode != 0) {
				c_dead = 0;
				Yilana ();
		} else {
				c_dead += Time.deltaTime;
				// Death sequence counted from the hit: up to 3 s the flame plays, once, with a
				// score sound. Between 3 and 3.9 s the body is hidden and the explosion plays
				// once, because it is guarded by the flame still playing. After 3.9 s Exp removes
				// it.
				if (c_dead > 3.9f) {
						if (alev_ps.isPlaying) {
								alev_ps.Stop ();
						}
						patla_ps.Stop ();
						Exp ();
				} else if (c_dead > 3f) {
						if (alev_ps.isPlaying) {
								alev_ps.Stop ();
								rende.enabled = false;
								patla_ps.Play ();
								if (Ana.Sans (0.5f)) {
										Ana.as_hurt2.Play ();
								} else {
										Ana.as_hurt1.Play ();
								}
						}
				} else {
						if (!alev_ps.isPlaying) {
								alev_ps.Play ();
								Ana.as_puan1.Play ();
						}
				}
		}
	
		if (mode == 2) {
				RotKontrol ();
				Rot ();
				RotSelf ();

				hiz_c += Time.deltaTime;
				if (hiz_c > hiz_t) {
						hiz_c = 0;
				
						hiz_t = Random.Range (hiz_min_t, hiz_max_t);
						hiz = Random.Range (hiz_min, hiz_max);
				}

				MovCtrl ();
				Mov ();

				// Bounce from a collision: it is pushed up and back, and rot_t is set to rot_c +
				// 0.3 so RotSerbest waits 0.3 s before the next free turn.
				if (carpzip) {
						GetComponent<Rigidbody>().AddForce (Vector3.up * 80 + transform.TransformDirection (Vector3.back * 10));
						transform.position += transform.TransformDirection (Vector3.back * 0.5f);
						transform.position += transform.TransformDirection (Vector3.up * 0.5f);


							carpzip = false;

							rot_t = rot_c + 0.3f;
				}
		}
		
		Anim ();



		// The roll, as returned by Ana.Aci180, is held within ±35 degrees after RotSelf and the
		// steering have changed it.
		if (Ana.Aci180 (transform.rotation.eulerAngles.z) > 35) {
				transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);

		} else if (Ana.Aci180 (transform.rotation.eulerAngles.z) < -35) {
				transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);
		}

		// A live creature moves only through its transform, so physics velocity is cleared. A dead
		// one keeps only a vertical velocity that is damped by 1% each frame, so it falls.
		if (mode != 0) {
				GetComponent<Rigidbody>().velocity = Vector3.zero;
				GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		} else {
				GetComponent<Rigidbody>().velocity = new Vector3 (0, GetComponent<Rigidbody>().velocity.y * 0.99f, 0);
		}

		if (mode == 0) {
				// A dead body that reaches the water surface is held 0.1 above it and given a
				// sideways drift and spin.
				if (transform.position.y < Ana.su_y + 0.2f) {
						transform.position = new Vector3 (transform.position.x, Ana.su_y + 0.1f, transform.position.z);

						GetComponent<Rigidbody>().velocity = new Vector3 (2.3f, 0, 2.3f);

						GetComponent<Rigidbody>().angularVelocity = new Vector3 (0, 3, 0);
				}
		}
		

		Au ();

	}

	private void Yilana ()
	{
			// Branches are checked in order, so a distance below Ana.yakin_mesa is class 1 even if
			// it is also below Ana.kova_mesa.
			float mesa = Vector3.Distance (pos, Ana.aaaaBas.transform.position);

			if (mesa < Ana.yakin_mesa) {
					mode_yilana = 1;
			} else if (mesa < Ana.kova_mesa) {
					mode_yilana = 2;
			} else if (mesa > Ana.uzak_mesa) {
					mode_yilana = 3;
			} else {
					mode_yilana = 0;
			}
			
	}
	
	private void RotKontrol ()
	{
		
		if (bk == true) {
				bk_c += Time.deltaTime;
				if (bk_c > bk_t) {
						bk_c = 0;
						bk = false;
				}

				return;
		}



		// Allowed height band above the terrain at the current x/z, with its floor raised to at
		// least 1 above water.
		y_min = Ana.TerH (transform.position.x, transform.position.z) + Ana.kus_min_y;
		y_max = Ana.TerH (transform.position.x, transform.position.z) + Ana.kus_max_y;

		if (y_min < Ana.su_y + 1f) {
				y_min = Ana.su_y + 1f;

		}
		
			if (transform.position.y < y_min) {
					float a;
					// In Unity a negative pitch raises the nose, so an angle from [-rot_genis_max,
					// -rot_genis_min] climbs. The height is also snapped to y_min so the creature
					// does not sink further while it turns.
					a = Random.Range (-rot_genis_max, -rot_genis_min);

					RotEmirVerEuler (a, transform.rotation.eulerAngles.y, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.5f;

					transform.position = new Vector3 (transform.position.x, y_min, transform.position.z);
			} else if (transform.position.y > y_max) {

					float a;
					a = Random.Range (rot_genis_min, rot_genis_max);

					RotEmirVerEuler (a, transform.rotation.eulerAngles.y, 0.4f);



					bk = true;
					bk_c = 0;
					bk_t = 0.5f;
			} else {

					if (carpma == true) {

							carpma = false;

							float r, e;

							// The int overloads of Random.Range exclude the max: pitch -30..29 and
							// yaw 120..239 degrees relative, which is roughly a reversal, done in
							// 0.2 s.
							r = Random.Range (-30, 30);
							e = Random.Range (120, 240);

							RotEmirVerSagaSolaYukariAsagi (r, e, 0.2f);

							bk = true;
							bk_c = 0;
							bk_t = 0.3f;

					} else if (pos.x < -Ana.TH || pos.z < -Ana.TH || pos.x > Ana.TH || pos.z > Ana.TH) {
				
							float r, e;
				
							r = Random.Range (-30, 30);
							e = Random.Range (120, 240);
				
							RotEmirVerSagaSolaYukariAsagi (r, e, 0.2f);
				
							bk = true;
							bk_c = 0;
							bk_t = 0.3f;
							

					} else if (mode_yilana == 1) {

							// When it is near and a small step forward would bring it closer to
							// Ana.aaaaBas, it takes that object's heading plus -75..74 degrees,
							// which turns it away from a head-on approach.
							Vector3 ileri = pos + transform.TransformDirection (Vector3.forward * 0.1f);

							if (Vector3.Distance (ileri, Ana.aaaaBas.transform.position) < Vector3.Distance (pos, Ana.aaaaBas.transform.position)) {

									float r = Ana.aaaaBas.transform.rotation.eulerAngles.y;

									float d;

									d = Random.Range (-75, 75);
									r += d;
				
				
				
									RotEmirVerEuler (0, r, 0.1f);
				
				
				
									bk = true;
									bk_c = 0;
									bk_t = 0.2f;
							} else {

									RotSerbest ();
							}

					} else {

							RotSerbest ();
					}
			}
	}


	private void RotSerbest ()
	{

		bool acil = false;

		rot_c += Time.deltaTime;

		// Outside THLIM the interval is forced to 0.5 s, so free turns come quickly while out
		// there.
		if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM) {
			rot_t = 0.5f;
				acil = true;
		}

		if (rot_c > rot_t) {
				rot_c = 0;


			
				// The next free-turn interval is drawn from the range Imp derived from the rot_p
				// difficulty.
				rot_t = Random.Range (rot_min_t, rot_max_t);


				float y;
				float dy;

				float x;
				float dx;

				// When out at sea and more than 3 units from the last point inside, it heads back
				// toward that point, varied by -60..59 degrees of yaw, over 0.2 s.
				if (denizde == true && Ana.Sans (0.99f)) {

					float k;

					k = Vector3.Distance (pos, sonkara_pos);

					if (k > 3) {

						Quaternion qq;

						qq = Quaternion.LookRotation (sonkara_pos - pos);

						k = qq.eulerAngles.y + Random.Range (-60, 60);

						qq = Quaternion.Euler (qq.eulerAngles.x, k, qq.eulerAngles.z);

						RotEmirVerQuad (qq, 0.2f);

						return;
					}
					



				}

				// Duration of a free turn in seconds. For example, roty_sertlik 0.2 (difficulty r
				// = 0 in Imp) gives a 2 s turn, and 0.01 (r = 1) gives 0.1 s.
				dy = roty_sertlik * 10;

			

					// Yaw amount, whose sign is flipped when Ana.Sans(rot_denge_o) is true.
					// Despite its name, x here ends up as the yaw passed to the order.
					x = Random.Range (roty_genis_min, roty_genis_max);
						
							if (Ana.Sans (rot_denge_o)) {
									x *= -1;
							} 

				y = x;
			

				x = Random.Range (rot_genis_min, rot_genis_max);



						if (Ana.Sans (0.5f)) {
								x *= -1;
						}


				dx = x;
			
				RotEmirVerSagaSolaYukariAsagi (dx, y, dy);
		}

	}

	/// <summary>
	/// Orders a relative turn: x degrees of pitch and y of yaw over t seconds. Rot starts it on its
	/// next call.
	/// </summary>
	private void RotEmirVerSagaSolaYukariAsagi (float x, float y, float t)
	{
			rot_sureci_b = false;

			rot_nihai_x = x;
			rot_nihai_y = y;

			rot_hedef_t = t;

			rot_emir_b = true;

			rot_top_x = 0;
			rot_top_y = 0;

	}


	private void RotEmirVerQuad (Quaternion q, float t)
	{

			rot_sureci_b = false;

			// Converts the absolute target into a relative delta through Ana.Aci180 of the
			// difference, so Rot can apply it the same way as a relative order.
			rot_nihai_x = Ana.Aci180 (q.eulerAngles.x - transform.rotation.eulerAngles.x);

			rot_nihai_y = Ana.Aci180 (q.eulerAngles.y - transform.rotation.eulerAngles.y);
				
			rot_hedef_t = t;

			rot_emir_b = true;

	}


	private void RotEmirVerEuler (float x, float y, float t)
	{
			rot_sureci_b = false;
				
			rot_nihai_x = Ana.Aci180 (x - transform.rotation.eulerAngles.x);
	
			rot_nihai_y = Ana.Aci180 (y - transform.rotation.eulerAngles.y);

			rot_hedef_t = t;
		
			rot_emir_b = true;

	}



	/// <summary>
	/// Roll wander: every 1..6 s it picks a target roll of 0..14 degrees and a per-frame step of
	/// 0.05–0.75, flipping both signs together at times. It then steps toward the target until it
	/// gets past it. The step is per frame, not per second.
	/// </summary>
	private void RotSelf ()
	{
			rotself_c += Time.deltaTime;

			if (rotself_c > rotself_t) {
					rotself_c = 0;
					rotself_t = Random.Range (1, 7);

					rotself_dz = Random.Range (0.05f, 0.75f);

					rotself_z = Random.Range (0, 15);
					if (Ana.Sans (0.5f)) {
							rotself_dz *= -1;
							rotself_z *= -1;
					}
			}

			if (rotself_dz < 0) {
					if (Ana.Aci180 (transform.rotation.eulerAngles.z) > rotself_z) {
							transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
					}
			} else {
					if (Ana.Aci180 (transform.rotation.eulerAngles.z) < rotself_z) {
							transform.rotation = Quaternion.Euler (transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
					}
			}

	}
	
	private void Rot ()
	{
		
			if (rot_sureci_b == false && rot_emir_b == true) {
					rot_emir_b = false;
					rot_sureci_b = true;

					rot_top_x = 0;
					rot_top_y = 0;
			}
		
			if (rot_sureci_b == true) {
					// Each axis moves total × deltaTime / duration per frame. For example, 60
					// degrees over 0.2 s at 0.02 s frames gives 6 degrees a frame for 10 frames.
					// The step that would overshoot is cut to the remainder, and the turn then
					// ends.
					rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
					rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;


					float t;

					t = Mathf.Abs (rot_nihai_x) - Mathf.Abs (rot_top_x);
					if (t < Mathf.Abs (rot_dx)) {
							rot_dx = Mathf.Sign (rot_dx) * t;
							rot_sureci_b = false;
					}

				

					t = Mathf.Abs (rot_nihai_y) - Mathf.Abs (rot_top_y);
					if (t < Mathf.Abs (rot_dy)) {
							rot_dy = Mathf.Sign (rot_dy) * t;
							rot_sureci_b = false;
					}
					
					float x = transform.rotation.eulerAngles.x;
					float y = transform.rotation.eulerAngles.y;
					
					transform.rotation = Quaternion.Euler (x + rot_dx, y + rot_dy, transform.rotation.eulerAngles.z);




				

					rot_top_x += rot_dx;
					rot_top_y += rot_dy;
			}
			
	}

	private void MovCtrl ()
	{
		

			mov_mode = 0; //normal

			// Beyond THLIMB the creature stops moving forward, is pulled 1% toward the origin on x
			// and z each frame, and sets carpma so RotKontrol turns it around.
			if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB || pos.x > Ana.THLIMB || pos.z > Ana.THLIMB) {
					mov_mode = 2; //limit disi
					carpma = true;
					transform.position = new Vector3 (transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);

					return;
			}

				

			// After a collision, speed is held at hiz_sinirli for 0.5 s.
			if (yavaslatma_b == true) {
					mov_mode = 1;

					yavaslatma_c += Time.deltaTime;
					if (yavaslatma_c > 0.5f) {
							yavaslatma_b = false;
							yavaslatma_c = 0;
					}
			}
		
	}

	private void Mov ()
	{

			switch (mov_mode) {
			case 0:
					float k = hiz*0.71f;
					// Close to Ana.aaaaBas, or during Ana.ates_kacismasi_b, it flees at 1.1 ×
					// Ana.speedrun instead of its own randomized speed.
					if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {

							k = Ana.speedrun * 1.1f; 

					} 
							transform.position += transform.TransformDirection (Vector3.forward * k * Time.deltaTime);
					break;

			case 1:

					transform.position += transform.TransformDirection (Vector3.forward * hiz_sinirli * Time.deltaTime);
					break;
					
			case 2:

				break;
			}
			
	}

	/// <summary>
	/// Freezes the body while off screen: no gravity, a trigger collider, and a stopped, sleeping
	/// rigidbody. DonCoz restores the collider and gravity.
	/// </summary>
	private void Don ()
	{
		
			gameObject.GetComponent<Rigidbody> ().useGravity = false;
			cldr.isTrigger = true;

			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().angularVelocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().Sleep ();

			don_b = true;
	}
	
	private void DonCoz ()
	{
		
			cldr.isTrigger = false;
			gameObject.GetComponent<Rigidbody> ().useGravity = true;
			
			don_b = false;
	}
	
	
	private void Anim ()
	{

			if (mode == 0) {
				// A dead body uses an3 when it is within 0.3 of the terrain height, and an0
				// otherwise.
				if (transform.position.y - Ana.TerHLimitsiz (transform.position.x, transform.position.z) < 0.3f) {
		
						if (GetComponent<Animation>().IsPlaying (an3) == false) {
								GetComponent<Animation>().CrossFade (an3, 0.05f);
						}
						
				} else {

						if (GetComponent<Animation>().IsPlaying (an0) == false) {
								GetComponent<Animation>().CrossFade (an0, 0.05f);
						}
				}

			
		} else  if (transform.rotation.eulerAngles.x > 1f && rot_sureci_b == false && (mode_yilana != 1 && mode_yilana != 2)) {
				GetComponent<Animation>() [an2].speed = hiz * 0.2f;
				if (GetComponent<Animation>().IsPlaying (an2) == false) {
						GetComponent<Animation>().CrossFade (an2, 0.05f);
				}
			
			
		} else {
				if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {

						GetComponent<Animation>() [an1].speed = hiz * 0.5f;
				} else {
						GetComponent<Animation>() [an1].speed = hiz * 0.2f;
				}
				if (GetComponent<Animation>().IsPlaying (an1) == false) {
						GetComponent<Animation>().CrossFade (an1, 0f);
				}
			
		}
			
			
	}


	private void Au ()
	{
			if (mode == 0) {
					if (as_1.isPlaying) {
							as_1.Stop ();
					}
					if (as_2.isPlaying) {
							as_2.Stop ();
					}

					return;
			}

			c_au += Time.deltaTime;
			if (c_au > t_au) {
					// Every 2.1–5.6 s it sets the volume (full when fleeing, 30% otherwise) and
					// starts one of the two sources if that one is idle. Both are stopped once
					// dead.
					if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) {
							as_1.volume = Ana.set_sound;
							as_2.volume = Ana.set_sound;

					} else {
							as_1.volume = Ana.set_sound * 0.3f;
							as_2.volume = Ana.set_sound * 0.3f;
					}
					c_au = 0;
					t_au = Random.Range (2.1f, 5.6f);

					if (Ana.Sans (0.5f)) {
							if (as_1.isPlaying == false) {
									as_1.Play ();
							}
					} else {
							if (as_2.isPlaying == false) {
									as_2.Play ();
							}
					}

			}

	}




	void OnCollisionEnter (Collision co)
	{
		if (co.collider.name[0] == 'T') {
			return;
		}


		// Padding guarantees at least five characters, so s[4] and Substring(0, 4) work on short
		// names. For example, "kaya" becomes "kaya12345" with kk '1', which gives a bounce, while
		// "kaya3" gives a turn-around.
		string s = co.collider.name + "12345";

		char kk = s [4];

		s = s.Substring (0, 4);

		if (s == "kaya") {

			if (kk == '3' || kk == '4' || kk == '5') {

				carpma = true;

			} else {


				carpzip = true;
				yavaslatma_b = true;
			}


		} else if (s == "agac") {

			carpma = true;

		} else if (s == "odun" || s == "muce" || s == "mant") {

			if (Ana.Sans (0.6f)) {

				carpzip = true;
				yavaslatma_b = true;
			} else {

				carpma = true;
			}
		}


		if (carpma == true) {
			yavaslatma_b = true;
		}
		


	}


	void OnTriggerEnter (Collider co)
	{
			// Only the first five characters of the collider's string form are compared. The mode
			// check makes the score and task count happen once per life.
			string s = co + "12345";

			s = s.Substring (0, 5);

		
		
			if (s == "czehi" && mode != 0) {
					
					mode = 0;

					Ana.PuanAddZehir (100);
					Ana.gorev_c++;
					// When the counter reaches Ana.gorev_h, Ana.LevelOk is called.
					if (Ana.gorev_c >= Ana.gorev_h) {
							Ana.LevelOk ();
					}
			}
		
	}

	private void Exp ()
	{

			expimp = false;

		
			GetComponent<Animation>().Stop ();

			// Parks the object at y 1234567 with its collider disabled and physics stopped. expimp
			// false then stops LateUpdate.
			gameObject.transform.position = new Vector3 (0, 1234567, 0);
	
			gameObject.GetComponent<Rigidbody> ().useGravity=false;
			cldr.isTrigger=true;
			cldr.enabled = false;

			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().angularVelocity=new Vector3 (0, 0, 0);
			GetComponent<Rigidbody> ().Sleep ();
	}

		
	private void Imp (uint renk_zorluk)
	{
		

			// Packs level and entry together. For example, 2015 gives Ana.levs[2].avlar[15].
			uint a= (uint)(renk_zorluk / (uint)1000);

			uint b= renk_zorluk % 1000;


			if (Ana.levs [a].avlar [b].renk == 2 || Ana.levs [a].avlar [b].renk == 3) {
					beyaz_b = true;
			} else {
					beyaz_b = false;
			}



			rende.material.mainTexture = tx [Ana.levs [a].avlar [b].renk];
			rende.enabled = true;
			cldr.enabled = true;
			cldr.isTrigger = false;

			gameObject.GetComponent<Rigidbody> ().useGravity = true;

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
			
	
			
			// Each difficulty factor r is Ana.man_zorluk + 0.5 times the entry's value, capped at
			// 1.
			float kzu = Ana.man_zorluk+0.5f;
			
	

			float pt; //potansiyel

			pt = Ana.levs [a].avlar [b].hiz_p;

		
			float r = kzu*pt;
		
			if(r>1f)
			{
					r=1f;
			}

			// Higher r changes speed more often. r = 0 gives intervals of 2.5–10 s, and r = 1
			// gives 0.5–2 s.
			hiz_min_t = 0.5f+2f*(1f-r);
			hiz_max_t=hiz_min_t*4;

			hiz_t = 1;

			pt = Ana.levs [a].avlar [b].hiz_v;
			r = kzu*pt;

			if(r>1f)
			{
					r=1f;
			}

			// For example, r = 0.5 gives speeds of 0.95 to 1.425 × Ana.speedrun.
			hiz_min =(0.6f + 0.7f * r)*Ana.speedrun;

			hiz_max=hiz_min*1.5f;

			hiz = Ana.speedrun;


			pt = Ana.levs [a].avlar [b].rot_p;
			r = kzu*pt;
			
			if(r>1f)
			{
				r=1f;
			}

			rot_min_t = 0.1f + 0.5f*(1f-r);
			rot_max_t = rot_min_t*3;
			
			rot_t = 1;
			
			
			
			pt = Ana.levs [a].avlar [b].rot_t;
			r = kzu*pt;

			if(r>1f)
			{
					r=1f;
			}

			roty_sertlik=(0.1f+1.9f*(1f-r))*0.1f;


		

			pt = Ana.levs [a].avlar [b].rot_y;
			r = kzu*pt;

			if(r>1f)
			{
				r=1f;
			}

			// Yaw per free turn: 5–20 degrees at r = 0, up to 22–88 degrees at r = 1.
			roty_genis_min = 5f + 17f*r;

			roty_genis_max = roty_genis_min*4;

			
			// Chance value used to flip the yaw: rot_o 0 gives 0.9, and rot_o 1 gives 0.1.
			rot_denge_o = 0.1f + 0.8f*(1-(Ana.levs [a].avlar [b].rot_o));
		
			
			pt = Ana.levs [a].avlar [b].ekA;
			r = kzu*pt;
			
			if(r>1f)
			{
					r=1f;
			}
			
			
			
			rot_genis_min = 1f+7f*r;
			
			rot_genis_max = rot_genis_min*4;



			
			
			pt = Ana.levs [a].avlar [b].ekB;
			r = kzu*pt;
			
			if(r>1f)
			{
					r=1f;
			}

			zor_x = r;
			
			if (alev_ps.isPlaying) {
					alev_ps.Stop ();
			}
			if (patla_ps.isPlaying) {
					patla_ps.Stop ();
			}
	}


}
