/*
 * Drives one flying creature each frame from LateUpdate. While mode is 2 it picks turn orders
 * (RotKontrol, falling back to RotSerbest), which the RotEmirVer methods store and Rot plays out
 * over a set time, and then MovCtrl and Mov push it forward along its facing; the collision
 * callbacks only raise flags that the next frame consumes. A trigger whose text starts with
 * "czehi" sets mode 0, which runs a timed flame-and-burst sequence ending in Exp, and Imp re-arms
 * the object from a level table entry. Live birds that stay off-screen are frozen by Don after a
 * delay that depends on their distance band.
 */
using UnityEngine;

public class seagull_sc : MonoBehaviour {

    private const float LIM_SU = 9f;
    private const float LIM_SU_RED = 6f;
    private const float LIM_KARADAN = 3f;

    /// <summary>
    /// Inner square on x and z: outside it the bird counts as over the sea (denizde), and
    /// RotSerbest shortens its turn interval to 0.5 s.
    /// </summary>
    private const float XZ_MIN = -130f;
    private const float XZ_MAX = 130f;

    /// <summary>
    /// Outer square: outside it MovCtrl halts forward motion and pulls x and z 1% toward the origin
    /// each frame, and RotKontrol orders a large relative yaw turn.
    /// </summary>
    private const float XZ_MIN2 = -170f;
    private const float XZ_MAX2 = 170f;
	
	/// <summary>
	/// Turn handshake: a RotEmirVer method stores a target and sets rot_emir_b, and Rot promotes it
	/// to the running turn (rot_sureci_b) on its next call. A new order clears rot_sureci_b, so it
	/// replaces any turn in progress.
	/// </summary>
	private bool rot_sureci_b = false;
	private bool rot_emir_b = false;
	private float x_max;
	private float x_min;
	private float y_max;
	private float y_min;
	private float z_max;
	private float z_min;
	/// <summary>
	/// Turn order: the total pitch and yaw change in degrees (rot_nihai_*), its duration in seconds
	/// (rot_hedef_t), and the amounts already applied (rot_top_*).
	/// </summary>
	private float rot_nihai_x;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dx;
	private float rot_dy;
	private float rot_top_x;
	private float rot_top_y;
	/// <summary>
	/// Set by MovCtrl on every alive frame: 0 is normal flight, 1 is slowed to hiz_sinirli, 2 is no
	/// forward motion.
	/// </summary>
	private int mov_mode;
	
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;
	
	/// <summary>
	/// Current forward speed. LateUpdate re-rolls it between hiz_min and hiz_max every hiz_t
	/// seconds, and hiz_t is itself re-rolled between hiz_min_t and hiz_max_t.
	/// </summary>
	public float hiz ;
	public float hiz_c ;
	public float hiz_t ;
	public float hiz_min;
	public float hiz_max;
	public float hiz_min_t;
	public float hiz_max_t;
	public float hiz_sinirli;
	public float rot_t ;
	public float rot_c ;
	public float rot_min_t;
	public float rot_max_t;
	public float rot_denge_o;
	public float roty_sertlik;
	public float roty_genis_min;
	public float roty_genis_max;	
	public float rot_genis_min;
	public float rot_genis_max;	
	private Renderer rende ;
	/// <summary>
	/// LateUpdate does nothing while this is false; Exp clears it, and Start and Imp set it.
	/// </summary>
	public bool expimp = false ;
	/// <summary>
	/// Lockout after a forced turn: until bk_c passes bk_t, RotKontrol only counts bk_c up and
	/// returns, so the forced turn plays without being overridden.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk = false;
	public Rigidbody rb;
	public Texture[] tx ;
	private Collider cldr ;
	private Collider ates_col;
	/// <summary>
	/// Distance band from Yilana: 1 nearest, 2 next, 3 farthest, 0 in between. It sets the freeze
	/// delay, chase speed, animation speed and call volume.
	/// </summary>
	private int mode_yilana;
	
	private Vector3 pos;
	private bool don_b;
	/// <summary>
	/// 2 while flying and 0 once hit. Only Imp sets it to 2, and only OnTriggerEnter sets it to 0.
	/// </summary>
	private int mode ;
	
	/// <summary>
	/// Raised by collisions and by MovCtrl past the outer square; RotKontrol consumes it with a
	/// turn-around order.
	/// </summary>
	private bool carpma;
	private float c_don = 0f;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	/// <summary>
	/// Last position seen inside the inner square; RotSerbest steers back toward it while the bird
	/// is over the sea.
	/// </summary>
	private Vector3 sonkara_pos;
	private bool denizde = false;

	private float rotself_c ;
	private float rotself_t ;
	private float rotself_z ;
	private float rotself_dz ;
	
	public float rot_hiz;
	public float animmovehiz;
	public int mod;
	public int rot_cy;
	public float c;
	public float rot_i;
	public float rot_iy;
	public bool rot_yon;
	Quaternion q;
	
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
	private bool beyaz_b; // hedef atama renk 2 veya 3 ise bu true
	private float zor_x;
	
	/// <summary>
	/// One-shot knock-back request from OnCollisionEnter, applied and cleared in the next alive
	/// LateUpdate.
	/// </summary>
	private bool carpzip = false;
	
	private AudioSource as_1;
	private AudioSource as_2;
	private AudioSource as_3;
	
	private float c_au = 0f;
	private float t_au;
	/// <summary>
	/// Seconds since death. It is reset on each alive frame and drives the timed death sequence.
	/// </summary>
	private float c_dead = 0f;
	

    void Start()
    {
        expimp = true;
        rende = (Renderer)base.gameObject.GetComponentInChildren<Renderer>();
        rb = base.gameObject.GetComponent("Rigidbody") as Rigidbody;
        rb.mass = 0.1f;
        cldr = base.gameObject.GetComponentInChildren<Collider>();
        pos = base.transform.position;
        denizde = false;
        an0 = "inAirDeathGoToFall";
        an1 = "fly";
        an2 = "glide";
        an3 = "groundedDeath";
        an4 = "swim";
        // Roles come from child order: the first particle system is the flame shown while falling,
        // and the second is the burst at the 3 s mark.
        ParticleSystem[] a_ps = base.gameObject.GetComponentsInChildren<ParticleSystem>();
        alev_ps = a_ps[0];
        patla_ps = a_ps[1];

        // Needs at least two AudioSource components on this object; they are the two alternating
        // calls played by Au.
        AudioSource[] a_as = base.gameObject.GetComponents<AudioSource>();
        as_1 = a_as[0];
        as_2 = a_as[1];
    }



    string an0;
    string an1;
    string an2;
    string an3;
    string an4;

    ParticleSystem alev_ps;
    ParticleSystem patla_ps;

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
        // A frozen bird thaws when it becomes visible, but a live one still skips the rest of this
        // frame either way. A dead one is thawed regardless and carries on.
        if (don_b)
        {
            if (rende.isVisible)
            { DonCoz(); }
            if (mode != 0)
            {
                return;
            }
            DonCoz();
        }
        else if (mode != 0 && rende.isVisible == false)
        {
            // The freeze delay uses the band from the previous alive frame: bands 0 and 3 freeze
            // on the first off-screen frame, band 1 after 5 s, and band 2 after Ana.donma2_t.
            // c_don is cleared only when Don fires, so off-screen time adds up across separate
            // spells.
            float fark;
            if (mode_yilana == 0 || mode_yilana == 3)
            {
                fark = 0f;
            }
            else if (mode_yilana == 1)
            {
                fark = 5f;
            }
            else
            {
                fark = Ana.donma2_t;
            }
            c_don += Time.deltaTime;
            if (c_don > fark)
            {
                c_don = 0f;
                Don();
                return;
            }

        }
        // Tested against pos from the previous frame, since pos is refreshed just below.
        if (pos.x < XZ_MIN || pos.z < XZ_MIN || pos.x > XZ_MAX || pos.z > XZ_MAX)
        {
            denizde = true;
        }
        else
        {
            denizde = false;
            sonkara_pos = base.transform.position;
        }


		pos = base.transform.position;
		
		if (mode != 0) {
            c_dead = 0;
		
			// Yilana runs first because RotKontrol, Mov, Anim and Au all read mode_yilana in this
			// frame.
			Yilana ();
            if (mode == 2)
            {
                // Order matters: RotKontrol may issue a turn order that Rot starts in the same
                // frame, and roll, speed and movement follow.
                RotKontrol();
                Rot();

                RotSelf();

                hiz_c += Time.deltaTime;
                if (hiz_c > hiz_t)
                {
                    hiz_c = 0f;
                    hiz_t = Random.Range(hiz_min_t, hiz_max_t);
                    hiz = Random.Range(hiz_min, hiz_max);
                }
                MovCtrl();
                Mov();

                // Knock-back from a soft collision: an upward and backward force, a 0.5 shift back
                // and up along local axes, and rot_t set 0.3 s ahead of rot_c so RotSerbest picks
                // a new heading shortly after.
                if (carpzip)
                {
                    GetComponent<Rigidbody>().AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));
                    transform.position += transform.TransformDirection(Vector3.back * 0.5f);
                    transform.position += transform.TransformDirection(Vector3.up * 0.5f);
                    carpzip = false;
                    rot_t = rot_c + 0.3f;
                }
            }
        }
        else
        {
            // Death sequence driven by c_dead. Up to 3 s the flame plays, started once with a
            // sound. Past 3 s the flame stops, the mesh is hidden, and the burst plays with one of
            // two hurt sounds. Past 3.9 s Exp parks the object, and expimp false then stops
            // further frames.
            c_dead += Time.deltaTime;
            if (c_dead > 3f + 0.9f)
            {
                if (alev_ps.isPlaying) alev_ps.Stop();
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
                    {
                        Ana.as_hurt2.Play();
                    }
                    else Ana.as_hurt1.Play();
                }
            }
            else if (!alev_ps.isPlaying)
            {
                alev_ps.Play();
                Ana.as_puan1.Play();
            }
        }

        Anim();
		// Roll is clamped to ±35 degrees after RotSelf and physics have touched it, judged on the
		// Ana.Aci180 form of euler z.
		if ( Ana.Aci180 (transform.rotation.eulerAngles.z) > 35f){
			transform.rotation = Quaternion.Euler ( transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35f);
		} else if ( Ana.Aci180 (transform.rotation.eulerAngles.z) < -35f ) {
			transform.rotation = Quaternion.Euler ( transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35f);
		}
		
		// Alive birds move only through transform writes, so any physics velocity is wiped each
		// frame. Dead ones keep only vertical velocity, damped by 1% per frame, so they fall
		// straight down.
		if ( mode != 0 ) {
		
			GetComponent<Rigidbody>().velocity = new Vector3 ( 0 , 0, 0);
			GetComponent<Rigidbody>().angularVelocity = new Vector3 ( 0 , 0, 0);
		} else {
			GetComponent<Rigidbody>().velocity = new Vector3 ( 0, GetComponent<Rigidbody>().velocity.y*0.99f,0);
		}
		
		

		if ( mode == 0 ) {
			// A dead bird that drops within 0.2 of the water level is set 0.1 above it and given a
			// drift and a spin. The x and z drift lasts only until the next frame's damping line
			// zeroes it.
			if (transform.position.y < Ana.su_y + 0.2f)
			{
				transform.position = new Vector3 ( transform.position.x , Ana.su_y+0.1f , transform.position.z );
				GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0, 2.3f);
				GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 3f, 0f);
			}
		}

        Au();
        
	}
	
	
	
	
	
	void Yilana ( ) {
		// Bands are tested in order: with Ana.yakin_mesa 10, Ana.kova_mesa 20 and Ana.uzak_mesa
		// 40, a distance of 15 gives 2, 30 gives 0 and 50 gives 3.
		float uz = Vector3.Distance ( pos, Ana.aaaaBas.transform.position ) ;
		if ( uz < Ana.yakin_mesa ) {
			mode_yilana = 1;
		} else if ( uz < Ana.kova_mesa ) {
			mode_yilana = 2 ;
		} else if ( uz > Ana.uzak_mesa ) {
			mode_yilana = 3 ;
		} else { mode_yilana = 0; }
	}
	
	/// <summary>
	/// Picks at most one turn order per frame, in this priority: lockout, below the floor, above
	/// the ceiling, pending collision, outside the outer square, heading toward the aaaaBas object
	/// in band 1, and otherwise RotSerbest.
	/// </summary>
	void RotKontrol () {
		if ( bk ) {
			bk_c += Time.deltaTime;
			if ( bk_c > bk_t ) { bk_c = 0f ; bk = false ; }
			return ;
		}

        // Floor and ceiling follow the terrain height at the bird's x and z plus Ana.kus_min_y and
        // Ana.kus_max_y. The floor is kept at least 1 above the water.
        y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
        y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;

        if (y_min < Ana.su_y + 1) { y_min = Ana.su_y + 1; }
		
		// Below the floor it aims for a negative pitch, which in Unity's euler convention raises
		// the nose, over 0.4 s, and snaps y up to the floor.
		if ( transform.position.y < y_min ) {
			float temp_f = Random.Range ( -rot_genis_max, -rot_genis_min ) ;
			RotEmirVerEuler( temp_f, transform.rotation.eulerAngles.y , 0.4f);
			bk = true;
			bk_c = 0f; bk_t = 0.5f;
			transform.position = new Vector3 ( transform.position.x , y_min, transform.position.z);
			return ;
		} else if ( transform.position.y > y_max ) {
			float temp_f = Random.Range ( rot_genis_min, rot_genis_max ) ;
			RotEmirVerEuler( temp_f, transform.rotation.eulerAngles.y , 0.4f);
			bk = true;
			bk_c = 0f; bk_t = 0.5f;
			return ;
		}
		else if ( carpma ) {
			carpma = false;
			
			// Relative turn-around. Random.Range with ints excludes the top, so pitch is −30 to 29
			// and yaw 120 to 239 degrees, played over 0.2 s.
			float temp_f = Random.Range ( -30,30 );
			float temp_f2 = Random.Range ( 120,240 );
			RotEmirVerSagaSolaYukariAsagi ( temp_f, temp_f2 , 0.2f);
			bk = true;
			bk_c = 0f; bk_t = 0.3f;
			return ;
		} else if ( pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2 ) {
				// atmosfer dışı ise

				float temp_f = Random.Range ( -30,30 );
				float temp_f2 = Random.Range ( 120,240 );
				RotEmirVerSagaSolaYukariAsagi ( temp_f, temp_f2 , 0.2f);
				bk = true;
				bk_c = 0f; bk_t = 0.3f;
				return ;
				
		} else if ( mode_yilana == 1 ) {
			// A point 0.1 ahead that is closer to the aaaaBas object means the bird is heading
			// toward it. It then takes that object's yaw ±75 (int range, −75 to 74) over 0.1 s
			// with a 0.2 s lockout; otherwise it turns freely.
			Vector3 a_pos = pos + transform.TransformDirection(Vector3.forward * 0.1f) ;
			float rel;
			if ( Vector3.Distance ( a_pos,Ana.aaaaBas.transform.position)  < Vector3.Distance ( pos , Ana.aaaaBas.transform.position ) ) {
				rel = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float temp_f = Random.Range ( -75 , 75 ) ;
				
				rel = rel+temp_f;
				
                RotEmirVerEuler(transform.rotation.eulerAngles.x, rel, 0.1f);

                bk = true;
                bk_c = 0f;
                bk_t = 0.2f;

			} else {
				RotSerbest ( );
			}

		} else {
				RotSerbest ( );
		}
	}
	
	
	
	void RotSerbest () {
		
		bool mj = false;
		
		// rot_c counts toward the next random turn. Outside the inner square the interval is
		// forced to 0.5 s every frame, overriding the value rolled below.
		rot_c += Time.deltaTime;
		if ( pos.x < XZ_MIN || pos.z < XZ_MIN || pos.x > XZ_MAX || pos.z > XZ_MAX ) {
			rot_t = 0.5f;
			mj = true;
		}
		if ( rot_c > rot_t ) {
			rot_c = 0f ;
			rot_t = Random.Range ( rot_min_t, rot_max_t ) ;
			// Over the sea and more than 3 from sonkara_pos, Ana.Sans(0.99f) decides whether to
			// head back toward that point, with yaw jitter of −60 to 59 over 0.2 s, instead of
			// making a random turn.
			if ( denizde && Ana.Sans ( 0.99f ) ) {
				if ( Vector3.Distance ( pos , sonkara_pos ) > 3f ) {
			      Quaternion rot_qua = Quaternion.LookRotation ( sonkara_pos - pos ) ;
			      float rot_hedef_y = rot_qua.eulerAngles.y + Random.Range ( -60 , 60 ) ;
				rot_qua = Quaternion.Euler ( rot_qua.eulerAngles.x , rot_hedef_y , rot_qua.eulerAngles.z ) ;
				RotEmirVerQuad ( rot_qua , 0.2f ) ;
				
				return ;
				}
			}
			// Turn duration is roty_sertlik×10. Imp sets roty_sertlik to (0.1+1.9×(1−f))×0.1, so
			// f=1 gives 0.1 s and f=0 gives 2 s.
			float fd =roty_sertlik*10f;
			
			// Yaw magnitude is drawn from roty_genis_min..max and flipped when
			// Ana.Sans(rot_denge_o) is true. Pitch comes from rot_genis_min..max and is flipped
			// when Ana.Sans(0.5f) is true.
			float er = Random.Range ( roty_genis_min , roty_genis_max ) ;
			float rot_y_lim,rot_x_lim;
			rot_y_lim = er;
			if ( Ana.Sans ( rot_denge_o ) ) { rot_y_lim *= -1f; }
			
			
			er = Random.Range ( rot_genis_min, rot_genis_max );
			if ( Ana.Sans(0.5f)) {er*=-1f;}
			rot_x_lim = er;
			
			RotEmirVerSagaSolaYukariAsagi (rot_x_lim, rot_y_lim, fd);
		}
		
	}
	
	
	
	/// <summary>
	/// Relative order: x and y are changes from the current heading, applied later by Rot.
	/// </summary>
	void RotEmirVerSagaSolaYukariAsagi ( float x , float y , float t ) {
		rot_sureci_b = false ;
		rot_nihai_x = x ;
		rot_nihai_y = y ;
		rot_hedef_t = t ;
		rot_emir_b = true ;
		rot_top_x = 0f ;
		rot_top_y = 0f ;
	}
	
	/// <summary>
	/// Absolute order: the target angles become changes from the current rotation via Ana.Aci180,
	/// and Rot zeroes the applied totals when it starts the order.
	/// </summary>
	void RotEmirVerQuad ( Quaternion q , float t ) {
		rot_sureci_b = false;
		rot_nihai_x = Ana.Aci180( q.eulerAngles.x - transform.rotation.eulerAngles.x );
		rot_nihai_y = Ana.Aci180( q.eulerAngles.y - transform.rotation.eulerAngles.y );
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void RotEmirVerEuler ( float x , float y , float t ) {
		rot_sureci_b = false;
		rot_nihai_x = Ana.Aci180( x - transform.rotation.eulerAngles.x );
		rot_nihai_y = Ana.Aci180( y - transform.rotation.eulerAngles.y );
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	
	/// <summary>
	/// Roll wobble. Every 1–6 s (int range) it picks a roll target of 0–14 degrees and a step of
	/// 0.05–0.75 degrees per frame, negating both together when Ana.Sans(0.5f) is true. It then
	/// steps the roll each frame until it passes the target.
	/// </summary>
	void RotSelf ()	{
		rotself_c += Time.deltaTime ;
		if ( rotself_c > rotself_t ) {
			rotself_c = 0f ;
			rotself_t = Random.Range ( 1 , 7 ) ;
			rotself_dz = Random.Range ( 0.05f , 0.75f ) ;
			rotself_z = Random.Range ( 0 , 15 ) ;
			if ( Ana.Sans ( 0.5f ) ) {
				rotself_dz *= -1;
				rotself_z *= -1;
			}
		}
		
		if ( rotself_dz < 0 ) {
			if ( Ana.Aci180 ( transform.rotation.eulerAngles.z ) > rotself_z ) {
				transform.rotation = Quaternion.Euler ( transform.rotation.eulerAngles.x , transform.rotation.eulerAngles.y , transform.rotation.eulerAngles.z + rotself_dz ) ;
			}
		} else {
			if ( Ana.Aci180 ( transform.rotation.eulerAngles.z ) < rotself_z ) {
				transform.rotation = Quaternion.Euler ( transform.rotation.eulerAngles.x , transform.rotation.eulerAngles.y , transform.rotation.eulerAngles.z + rotself_dz ) ;
			}
		}
	}
	
    void Rot()
    {
        // A pending order becomes the running turn here, so an order issued by RotKontrol earlier
        // in the same frame starts at once.
        if (!rot_sureci_b && rot_emir_b) {
            rot_emir_b = false;
            rot_sureci_b = true;
            rot_top_x = 0f;
            rot_top_y = 0f;
        }

        if (rot_sureci_b) {
            // The per-frame step is the total scaled by deltaTime over the duration: a 90 degree
            // yaw over 0.5 s at 60 fps moves 3 degrees a frame, for about 30 frames.
            rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

            // The last step is trimmed to what remains, so the applied total lands on the target.
            // Whichever axis reaches its total first ends the whole turn.
            float temp_f = (Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x));
            if (temp_f < Mathf.Abs(rot_dx))
            {
                rot_dx = Mathf.Sign(rot_dx) * temp_f;
                rot_sureci_b = false;
            }
            temp_f = (Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y));
            if (temp_f < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * temp_f;
                rot_sureci_b = false;
            }

            float euler_x = transform.rotation.eulerAngles.x;
            float euler_y = transform.rotation.eulerAngles.y;

            // Roll is kept as is; only pitch and yaw change here.
            transform.rotation = Quaternion.Euler(euler_x + rot_dx, euler_y + rot_dy,
                transform.rotation.eulerAngles.z);

            rot_top_x += rot_dx;
            rot_top_y += rot_dy;
        }
    }
	
	void MovCtrl () {
        // Recomputed on every alive frame. Outside the outer square it stops motion, flags a
        // collision and shrinks x and z by 1%, so x 180 becomes 178.2; otherwise a pending
        // slow-down holds mode 1 for 0.5 s.
        mov_mode = 0;

        if ( pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2 ) {
            mov_mode = 2;
            carpma = true;
			transform.position = new Vector3 ( transform.position.x*0.99f , transform.position.y , transform.position.z*0.99f );
			return;
        } else if ( yavaslatma_b ) {
			mov_mode = 1 ;
			yavaslatma_c += Time.deltaTime ;
			
			if ( yavaslatma_c > 0.5f ) {
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
        }
	}
	
	
	
    void Mov()
    {
        float temp_f;
        switch (mov_mode)
        {
            case 0:
                // In bands 1 and 2, or when Ana.ates_kacismasi_b is set, hiz is ignored and the
                // speed is Ana.speedrun×1.1. Otherwise hiz 4 gives 2.84 units/s.
                temp_f = hiz * 0.71f; // hizlari modern yeni sistem icin 0.71 ile carp.
                if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) { temp_f = Ana.speedrun * 1.1f; }
			    transform.position = transform.position + transform.TransformDirection ( Vector3.forward * temp_f * Time.deltaTime);
			break;
            case 1:
                transform.position = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			break;
            case 2:
                break;
        }
    }
	
	/// <summary>
	/// Freeze: gravity off, the collider made a trigger so it stops producing physical contacts,
	/// velocities cleared and the body put to sleep. DonCoz undoes the collider and gravity
	/// changes.
	/// </summary>
	void Don(){
		gameObject.GetComponent<Rigidbody>().useGravity = false;
        
		cldr.isTrigger = true;
		GetComponent<Rigidbody>().velocity  = new Vector3 ( 0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3 (0,0,0);
		
		GetComponent<Rigidbody>().Sleep();
		don_b = true;
	}
	
	void DonCoz(){
		cldr.isTrigger = false;
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		don_b = false;
	}
	
	
	
	
	void Anim () {
		if ( mode == 0 ) {
			// A dead bird within 0.3 of the terrain height from Ana.TerHLimitsiz plays the
			// grounded clip; otherwise it plays the falling clip.
			if ( transform.position.y - Ana.TerHLimitsiz( transform.position.x , transform.position.z ) < 0.3f  ) {
				if ( GetComponent<Animation>().IsPlaying ( an3 )  == false) {
					GetComponent<Animation>().CrossFade ( an3 , 0.05f );
				}
			} else if ( GetComponent<Animation>().IsPlaying ( an0 )  == false) {
				GetComponent<Animation>().CrossFade ( an0 , 0.05f ) ;
			}
		} else {
			// eulerAngles.x is reported in 0–360, so both nose-down pitch and a nose-up pitch such
			// as −10 (read as 350) pass the >1 test. Glide also needs no running turn and a band
			// other than 1 or 2.
			if ( transform.rotation.eulerAngles.x > 1f && !rot_sureci_b && mode_yilana != 1 && mode_yilana != 2 ) {
				GetComponent<Animation>() [ an2 ].speed = hiz * 0.2f;
				if ( GetComponent<Animation>().IsPlaying ( an2 )  == false) {
					GetComponent<Animation>().CrossFade ( an2 , 0.05f );
				}
			} else {
				// Flap rate scales with hiz: 0.5× in the chase bands or with Ana.ates_kacismasi_b,
				// and 0.2× otherwise.
				if ( mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b ) {
					GetComponent<Animation>() [ an1 ].speed = hiz * 0.5f;
				} else {
					GetComponent<Animation>() [ an1 ].speed = hiz * 0.2f;
				}
				if ( GetComponent<Animation>().IsPlaying ( an1 )  == false) {
					GetComponent<Animation>().CrossFade ( an1 , 0.0f );
				}
			}
		}
	}
	
	void Au () {
		if ( mode == 0 ) {
			if ( as_1.isPlaying ) { as_1.Stop(); }
			if ( as_2.isPlaying ) { as_2.Stop(); }
			return ;
		}
		
		// Every 2.5–3.6 s a call plays on one of the two sources, chosen by Ana.Sans(0.5f). Volume
		// is the full Ana.set_sound in bands 1 and 2 or with Ana.ates_kacismasi_b, and 30% of it
		// otherwise. t_au starts at 0, so the first call comes on the first alive frame.
		c_au += Time.deltaTime;
		if ( c_au > t_au ) {
			if ( mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b ) {
				as_1.volume = Ana.set_sound;
				as_2.volume = Ana.set_sound;
			} else {
				as_1.volume = Ana.set_sound * 0.30f;
				as_2.volume = Ana.set_sound * 0.30f;
			}
			
			c_au = 0f;
			t_au = Random.Range ( 2.5f , 3.6f );
			if ( Ana.Sans ( 0.5f ) ) {
				if ( !as_1.isPlaying ) { as_1.Play (); }
			} else {
				if ( !as_2.isPlaying ) { as_2.Play (); }
			}
		}
	}
	
	void OnCollisionEnter ( Collision co ) {
        if (co.collider.name[0] == 'T')
        {
            return;
        }

        // Padding with "12345" makes the name at least five characters long, so the index and
        // Substring stay in range. A collider named "kaya" becomes "kaya12345", whose fifth
        // character is '1', so it takes the knock-back branch, while "kaya3" sets carpma.
        string temp_s = co.collider.name + "12345";
        char temp_c = temp_s[4];
        temp_s = temp_s.Substring(0,4);
        if (temp_s == "kaya")
        {
            if (temp_c == '3' || temp_c == '4' || temp_c == '5')
            {
                carpma = true;
            }
            else
            {
                carpzip = true;
                yavaslatma_b = true;
            }
        }
        else if (temp_s == "agac")
        {
            carpma = true;
        }
        else if (temp_s == "odun" || temp_s == "muce" || temp_s == "mant")
        {
            // Names with these prefixes take the knock-back when Ana.Sans(0.6f) is true, and a
            // turn-around otherwise.
            if (Ana.Sans(0.6f))
            {
                carpzip = true;
                yavaslatma_b = true;
            }
            else carpma = true;
        }

        // Any carpma still pending, including one from an earlier contact, also starts the 0.5 s
        // slow-down.
        if (carpma)
        {
            yavaslatma_b = true;
        }
    }
	
	void OnTriggerEnter ( Collider co ) {
		// The concatenation uses the collider's ToString, which in Unity begins with the object's
		// name; the padding keeps Substring(0,5) in range.
		string temp_s = co + "12345";
		temp_s = temp_s.Substring ( 0,5);
		if ( temp_s == "czehi" ) {
			// Only a live bird scores, so repeated trigger contacts after death add no points or
			// mission count. Reaching Ana.gorev_h calls Ana.LevelOk.
			if ( mode != 0 ) {
				mode = 0;
				Ana.PuanAddZehir( 100u );
				Ana.gorev_c++;
				if ( Ana.gorev_c >= Ana.gorev_h ) {
					Ana.LevelOk();
				}
			}
		}
	}
	
	void Exp () {
		// Retires the bird until Imp runs: expimp false makes LateUpdate return at once, the
		// animation stops, the object is moved far off, and its collider and physics are shut
		// down.
		expimp = false;
		
		GetComponent<Animation>().Stop();
		gameObject.transform.position = new Vector3 ( 0f , 1234567f , 0);
		
		gameObject.GetComponent<Rigidbody>().useGravity = false;
        
		cldr.isTrigger = true;
        cldr.enabled = false;

        GetComponent<Rigidbody>().velocity  = new Vector3 ( 0,0,0);
		GetComponent<Rigidbody>().angularVelocity = new Vector3 (0,0,0);
		
		GetComponent<Rigidbody>().Sleep();
    }
	
	void Imp ( uint renk_zorluk) {
		// Packed argument: the thousands give the row and the remainder the entry, so 2005 selects
		// Ana.levs[2].avlar[5].
		uint renk = renk_zorluk / 1000;
        uint zorluk = renk_zorluk % 1000;

        if (Ana.levs[renk].avlar[zorluk].renk == 2 || Ana.levs[renk].avlar[zorluk].renk == 3)
        {
            beyaz_b = true;
        }
        else
        {
            beyaz_b = false;
        }
        // The entry's renk value indexes tx directly, so tx needs an element for every renk value
        // the level data uses.
        rende.material.mainTexture = tx[Ana.levs[renk].avlar[zorluk].renk];
        rende.enabled = true;
        cldr.enabled = true;

        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        expimp = true;
        denizde = false;
        carpma = false;
        don_b = false;
        mode = 2;
        hiz_sinirli = 1.0f;

        mov_mode = 0;
        idle_o = 0.8f;
        idle_min_t = 0.5f;
        idle_max_t = 1f;
		
		float a3;
		float f_t;
		
        // Each tuning value is f = (Ana.man_zorluk + 0.5) × the entry's parameter, capped at 1 but
        // not floored. With man_zorluk 0.5 and hiz_p 0.4, f is 0.4, giving hiz_min_t 1.7 s and
        // hiz_max_t 6.8 s.
        float new_val = Ana.man_zorluk + 0.5f;
		
        a3 = Ana.levs[renk].avlar[zorluk].hiz_p ;
		f_t = new_val * a3;
		if ( f_t > 1f ) { f_t = 1f; }
		
		hiz_min_t = 0.5f + 2f*(1f-f_t);
		hiz_max_t = hiz_min_t*4;
		hiz_t = 1f;
		
		a3 = Ana.levs[renk].avlar[zorluk].hiz_v;
		f_t = new_val * a3;
		if ( f_t > 1f ) { f_t = 1f; }
		// The speed range scales with Ana.speedrun: f 0.5 gives hiz_min 0.95×speedrun and hiz_max
		// 1.425×speedrun, and hiz starts at speedrun itself.
		hiz_min = (0.6f + 0.7f*f_t) * Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;
		
		a3 =Ana.levs[renk].avlar[zorluk].rot_p;
		f_t = new_val * a3;
		if ( f_t > 1f ) { f_t = 1f; }
		
		// A higher f shortens the interval between random turns: f 1 gives 0.1–0.3 s and f 0 gives
		// 0.6–1.8 s.
		rot_min_t = 0.1f + 0.5f*(1f-f_t);
		rot_max_t = rot_min_t*3;
		rot_t = 1f;

        a3 = Ana.levs[renk].avlar[zorluk].rot_t;
        f_t = new_val * a3;
        if (f_t > 1f) { f_t = 1f; }

        roty_sertlik = 0.1f + 1.9f*(1f-f_t);
		roty_sertlik *= 0.1f;

        a3 = Ana.levs[renk].avlar[zorluk].rot_y;
        f_t = new_val * a3;
        if (f_t > 1f) { f_t = 1f; }

		// Yaw magnitude for RotSerbest: f 0.5 gives 13.5 to 54 degrees.
		roty_genis_min = 5f + 17f*f_t;
		roty_genis_max = roty_genis_min*4;

        a3 = Ana.levs[renk].avlar[zorluk].rot_o;
        // rot_o is not scaled by difficulty: rot_o 1 gives a flip value of 0.1, and rot_o 0 gives
        // 0.9.
        rot_denge_o = 0.1f + 0.8f*(1f-a3);

        a3 =  Ana.levs[renk].avlar[zorluk].ekA ;
        f_t = new_val * a3;
        if (f_t > 1f) { f_t = 1f; }

        // Pitch magnitude for RotSerbest: f 1 gives 8 to 32 degrees.
        rot_genis_min = 1f+7f*f_t;
		rot_genis_max = rot_genis_min*4;

        a3 = Ana.levs[renk].avlar[zorluk].ekB;
        f_t = new_val * a3;
        if (f_t > 1f) { f_t = 1f; }

        zor_x = f_t;
		
		if ( alev_ps.isPlaying ) { alev_ps.Stop() ; }
		if ( patla_ps.isPlaying ) { patla_ps.Stop() ; }
		
	}
}
