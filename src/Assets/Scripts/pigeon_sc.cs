/*
 * Drives one flying creature from LateUpdate. While mode is nonzero, it first sorts its distance
 * to Ana.aaaaBas into mode_yilana. It then picks turn orders in RotKontrol or RotSerbest, which
 * Rot applies gradually, while RotSelf adds a random roll and MovCtrl/Mov push it forward.
 * OnTriggerEnter sets mode to 0, which starts a timed flame, burst and removal sequence ending in
 * Exp. Collision callbacks only raise the carpma, carpzip and yavaslatma_b flags, which the next
 * frame's steering and movement consume. Imp reconfigures it from a level table entry and sets
 * mode to 2; until then mode stays at its default of 0.
 */
using UnityEngine;

public class pigeon_sc : MonoBehaviour
{
    Renderer rende;
    /// <summary>
    /// rot_emir_b marks a turn order written by a RotEmirVer method; Rot converts it into
    /// rot_sureci_b, the turn-in-progress flag, which is cleared when an axis reaches its target.
    /// </summary>
    private bool rot_sureci_b, rot_emir_b;
    /// <summary>
    /// Of these, only y_min and y_max are written, each frame in RotKontrol, from the terrain
    /// height at the current x,z.
    /// </summary>
    private float x_max, x_min, y_max, y_min, z_max, z_min;
    /// <summary>
    /// rot_nihai_x/y are the pitch and yaw deltas of the current turn in degrees, rot_hedef_t its
    /// duration in seconds, rot_dx/dy the step for this frame and rot_top_x/y the amount already
    /// applied.
    /// </summary>
    private float rot_nihai_x, rot_nihai_y, rot_hedef_t, rot_dx, rot_dy, rot_top_x, rot_top_y;
    /// <summary>
    /// Chosen by MovCtrl each frame and consumed by Mov: 0 normal speed, 1 hiz_sinirli speed, 2 no
    /// forward motion.
    /// </summary>
    private int mov_mode;
    private float idle_o, idle_min_t, idle_max_t, idle_t, idle_c;

    const float LIM_SU          =   9;
    const float LIM_SU_RED      =   6;
    const float LIM_KARADAN     =   3;
    /// <summary>
    /// The XZ_MIN/XZ_MAX square sets denizde and shortens the random-turn timer; the wider
    /// XZ_MIN2/XZ_MAX2 square stops forward motion and forces a turn back.
    /// </summary>
    const float XZ_MIN2         =  -170;
    const float XZ_MAX2         =  170;
    const float XZ_MIN          =  -130;
    const float XZ_MAX          =  130;

    /* * * Ayarlanabilir * * * */
    //
    // Uçma (Actual)
    public float hiz, hiz_c, hiz_t, hiz_min, hiz_max, hiz_min_t, hiz_max_t, hiz_sinirli; 
    //
    // Uçma (Random)
    public float rot_t, rot_c, rot_min_t, rot_max_t, rot_denge_o, roty_sertlik, roty_genis_min, roty_genis_max, rot_genis_min, rot_genis_max;
    //
    // Kapanma
    public bool expimp;
    //
    // Bekleme
    private float bk_c, bk_t;
    /// <summary>
    /// While bk is true, RotKontrol does nothing for bk_t seconds, so a forced turn can run in Rot
    /// before limits are checked again.
    /// </summary>
    private bool bk;
    //
    /* * * * * * * * * * * * * * * * * * */

    //rigidbody
    public Rigidbody rb;

    /// <summary>
    /// Indexed by the level entry's renk value in Imp, so it needs one texture for every renk value
    /// used.
    /// </summary>
    public Texture[] tx;      
    
    Collider cldr;
    Collider ates_col;
    int mode_yilana;
    Vector3 pos;
    /// <summary>
    /// True while Don has frozen the body; cleared by DonCoz.
    /// </summary>
    private bool don_b;
    /// <summary>
    /// Only 0 (dead) and 2 (flying) are assigned: 0 by default and in OnTriggerEnter, 2 in Imp.
    /// </summary>
    private int mode;
    /// <summary>
    /// Requests a turn-around in RotKontrol; raised by collisions and by MovCtrl beyond the outer
    /// square.
    /// </summary>
    private bool carpma;
    private float c_don;
    private bool yavaslatma_b;
    private float yavaslatma_c;

    /// <summary>
    /// Last position taken while inside the XZ_MIN..XZ_MAX square, used by RotSerbest to steer back
    /// from outside.
    /// </summary>
    private Vector3 sonkara_pos;
    private bool denizde;

    private float rotself_c, rotself_t, rotself_z, rotself_dz;

    public float rot_hiz;
    public float animmovehiz;
    public int mod;
    public int rot_cy;
    public float c;
    public float rot_i;
    public float rot_iy;
    public bool rot_yon;

    void Start ()
    {        
        expimp = true;
        rende = (Renderer) gameObject.GetComponentInChildren<Renderer>();
        // The light mass keeps the knockback force applied in LateUpdate effective.
        rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
        rb.mass = 0.1f;
        cldr = (Collider) gameObject.GetComponentInChildren<Collider>();


        pos = transform.position;

        denizde = false;

        an0 = "inAirDeathGoToFall";
        an1 = "fly";
        an2 = "glide";
        an3 = "groundedDeath";
        an4 = "swim";



        // The order of child particle systems matters: the first becomes the flame and the second
        // the burst, so at least two are required, as are two AudioSources below.
        ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
        alev_ps = pss[0];
        patla_ps = pss[1];

        AudioSource[] ass = gameObject.GetComponents<AudioSource>();


        as_1 = ass[0];
        as_2 = ass[1];
    }

    private Quaternion q;
    private float t_x, t_y, t_z, c_x, c_y, c_z;
    private float ax, ay, az;
    
    private float vv;
    private float px, py, pz;
    private float lx, ly, lz;



    private float cl_x, cl_y, cl_z;
    private bool carptidon_b;


    private bool beyaz_b;
    private float zor_x;

    private bool carpzip;





    private AudioSource as_1, as_2, as_3;
    private float c_au, t_au;    




    private float c_dead;


    void LateUpdate()
    {
        // Nothing runs unless the game is active and expimp is true; Exp clears expimp to stop all
        // per-frame work.
        if (!Ana.game_b) return;

        if (!expimp) return;

        // A frozen creature thaws as soon as it is visible. A living one still skips the rest of
        // this frame, while a dead one is always thawed and carries on.
        if (don_b)
        {
            if (rende.isVisible) DonCoz();
            if (mode != 0) return;
            DonCoz();
        }
        else
        {
            //donerken ekranda gorunmez ise donuluyor.
            if (mode != 0)
            {
                // c_don accumulates only over frames where a living creature is off screen, and
                // resets only when it freezes. That happens after 5 s when mode_yilana is 1,
                // otherwise after Ana.donma2_t.
                if (!rende.isVisible)
                {
                    float ftemp;
                    if (mode_yilana == 0 || mode_yilana == 3) ftemp = 0.0f;     //Mesef uzak
                    if (mode_yilana == 1) ftemp = 5; else ftemp = Ana.donma2_t;
                    c_don += Time.deltaTime;
                    if (c_don > ftemp)
                    {
                        c_don = 0;
                        Don();
                        return;
                    }
                }
            }
        }


        //Gerçekte mesef dışındaysam
        if (pos.x < XZ_MIN || pos.z < XZ_MIN || pos.x > XZ_MAX || pos.z > XZ_MAX)
        {
            denizde = true;
        }
        else
        {
            denizde = false;
            sonkara_pos = transform.position;
        }

        // pos is refreshed only after the check above, so that check uses last frame's position,
        // while sonkara_pos stores the current one.
        pos = transform.position;



        if (mode != 0)
        {
            c_dead = 0;

            // Runs first so that RotKontrol, Mov, Anim and Au all see this frame's distance class.
            Yilana();

            if (mode == 2)
            {
                RotKontrol();
                Rot();
                RotSelf();




                // The speed is re-rolled every hiz_t seconds. For example, with hiz_min_t 1.5 and
                // hiz_max_t 6, a new hiz between hiz_min and hiz_max is drawn every 1.5–6 s.
                hiz_c += Time.deltaTime;
                if (hiz_c > hiz_t)
                {
                    hiz_c = 0;
                    hiz_t = Random.Range(hiz_min_t, hiz_max_t);
                    hiz = Random.Range(hiz_min, hiz_max);
                }



                MovCtrl();
                Mov();

                // One-shot knockback from a collision: an upward and backward force, a half-unit
                // shift back and up, and rot_t set 0.3 s past rot_c so the next random turn comes
                // soon.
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
            // Death timeline: up to 3 s the flame plays and a sound starts once. After 3 s the
            // flame stops, the renderer hides and the burst plays with one of two sounds. After
            // 3.9 s Exp removes it.
            c_dead += Time.deltaTime;


            if (c_dead > 3.9f)
            {
                if (alev_ps.isPlaying) alev_ps.Stop();
                patla_ps.Stop();
                Exp();
            }
            else if (c_dead > 3.0f)
            {
                if (alev_ps.isPlaying)
                {
                    alev_ps.Stop();

                    rende.enabled = false;



                    patla_ps.Play();

                    if (Ana.Sans(0.5f)) Ana.as_hurt2.Play(); else Ana.as_hurt1.Play();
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
                
        Anim();

        // Roll, as returned by Ana.Aci180, is clamped into -35..35 every frame after RotSelf and
        // the other rotations.
        if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35)
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
        else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35)
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);

        //Kovada dupduz durma engelleme
        if (mode != 0)
        {
            // A living creature moves only through its transform, so physics velocity is cleared.
            // A dead one loses horizontal velocity and keeps 99% of its vertical velocity each
            // frame.
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        }
        else
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y * 0.99f, 0);
        
        }

        //Silinmis durumdayken
        if (mode == 0)
        {
            // A dead body that sinks below Ana.su_y + 0.2 is lifted to su_y + 0.1 and given a
            // fixed drift and spin.
            if (transform.position.y < Ana.su_y + 0.2f)
            {
                transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
                GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0, 2.3f);
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 3.0f, 0);
            }
        }

        Au();
    }

    void Yilana()
    {
        // Checked in order: under yakin_mesa gives 1, else under kova_mesa gives 2, else over
        // uzak_mesa gives 3, otherwise 0. Rot, movement, animation and sound speed up for 1 and 2.
        float fmesa = Vector3.Distance(pos,Ana.aaaaBas.transform.position);
        if (fmesa < Ana.yakin_mesa) mode_yilana = 1;
        else if (fmesa < Ana.kova_mesa) mode_yilana = 2;
        else if (fmesa > Ana.uzak_mesa) mode_yilana = 3;
        else mode_yilana = 0;
    }

    /// <summary>
    /// Priority order: the pause, the height floor, the height ceiling, the outer square or carpma,
    /// a heading toward Ana.aaaaBas, and finally free roaming. Each forced case returns after
    /// arming a short bk pause.
    /// </summary>
    void RotKontrol()
    {
        //Bekliyorsa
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





        // The floor and ceiling are the terrain height plus Ana.kus_min_y or Ana.kus_max_y, with
        // the floor never lower than Ana.su_y + 1.
        y_min = Ana.TerH(transform.position.x, transform.position.z);
        y_min += Ana.kus_min_y;

        y_max = Ana.TerH(transform.position.x, transform.position.z);
        y_max += Ana.kus_max_y;

        if (y_min < Ana.su_y + 1) y_min = Ana.su_y + 1;

        //Y limitlerinin altina dusuyorsam
        if (transform.position.y < y_min)
        {
            // Below the floor it pitches to a negative X angle (nose up in Unity) over 0.4 s and
            // is snapped back to y_min.
            float ftemp = Random.Range(-rot_genis_max, -rot_genis_min);
            RotEmirVerEuler(ftemp, transform.rotation.eulerAngles.y, 0.4f);



            bk = true;
            bk_c = 0;
            bk_t = 0.5f;
            transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
            return;
        }

        //S limitlerinin üstüne çıkıyorsam
        if (transform.position.y > y_max)
        {
            // Above the ceiling it pitches to a positive X angle, nose down, keeping its current
            // yaw.
            float ftemp = Random.Range(rot_genis_min, rot_genis_max);
            RotEmirVerEuler(ftemp, transform.rotation.eulerAngles.y, 0.4f);

            bk = true;
            bk_c = 0;
            bk_t = 0.5f;
            return;
        }



        //Ve ortadan yaklaşan bir cisme göre yamuluyormuşYUM, carpma

        if (carpma || pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2)
        {
            // A relative turn: yaw 120–239 and pitch -30–29 degrees, since integer Random.Range
            // excludes the maximum, done over 0.2 s.
            carpma = false;

            //Karadan limite yaklaşan bir cisme göre
            float ftemp1 = Random.Range(-30, 30);
            float ftemp2 = Random.Range(120, 240);

            RotEmirVerSagaSolaYukariAsagi(ftemp1, ftemp2, 0.2f);

            bk = true;
            bk_c = 0;
            bk_t = 0.3f;
            return;
        }
        else
        {
            //Ortadan le limite yaklaşan bir cisme göre
            if (mode_yilana == 1)
            {
                // A point 0.1 units ahead being nearer Ana.aaaaBas means it is flying toward it.
                // It then takes Ana.aaaaBas's yaw plus -75..74 degrees over 0.1 s.
                Vector3 v = pos + transform.TransformDirection(Vector3.forward * 0.1f);
                if (Vector3.Distance(v, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
                {
                    float ftemp1 = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                    float ftemp2 = Random.Range(-75, 75);

                    ftemp1 += ftemp2;
                    RotEmirVerEuler(transform.rotation.eulerAngles.x, ftemp1, 0.1f);

                    bk = true;
                    bk_c = 0;
                    bk_t = 0.2f;
                    return;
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
    }

    void RotSerbest()
    {
        bool bolge_b = false;

        //Rotation Ayarlamalı falan 
        rot_c += Time.deltaTime;

        // Outside the inner square, the turn timer is forced to 0.5 s every frame, so turns come
        // at least that often.
        if (pos.x < XZ_MIN || pos.z < XZ_MIN || pos.x > XZ_MAX || pos.z > XZ_MAX)
        {
            rot_t = 0.5f;
            bolge_b = true;
        }


        if (rot_c > rot_t)
        {
            rot_c = 0;
            rot_t = Random.Range(rot_min_t, rot_max_t);


            //Eğer denizde isen
            if (denizde)
            {
                // At sea, whenever Ana.Sans(0.99f) is true and it is more than 3 units from
                // sonkara_pos, it heads back there with a yaw spread of -60..59 degrees.
                if (Ana.Sans(0.99f))
                {
                    float ftemp3 = Vector3.Distance(pos, sonkara_pos);
                    if (ftemp3 > 3)
                    {
                        Quaternion qtex = Quaternion.LookRotation(sonkara_pos - pos);
                        ftemp3 = qtex.eulerAngles.y + Random.Range(-60, 60);
                        qtex = Quaternion.Euler(qtex.eulerAngles.x, ftemp3, qtex.eulerAngles.z);
                        RotEmirVerQuad(qtex, 0.2f);

                        return;
                    }
                }
            }

            // The turn lasts roty_sertlik * 10 seconds, for example 0.02 * 10 = 0.2 s. Yaw is
            // negated when Ana.Sans(rot_denge_o) is true, and pitch takes a random sign.
            float ftemp1 = roty_sertlik * 10;
            float ftemp2 = Random.Range(roty_genis_min, roty_genis_max);

            if (Ana.Sans(rot_denge_o)) ftemp2 *= -1;
            float ftemp4 = ftemp2;


            ftemp2 = Random.Range(rot_genis_min, rot_genis_max);
            if (Ana.Sans(0.5f)) ftemp2 *= -1;
            float ftemp5 = ftemp2;

            RotEmirVerSagaSolaYukariAsagi(ftemp5, ftemp4, ftemp1);
        }
    }

    /// <summary>
    /// x and y are relative deltas used as given. Like the two methods below, it replaces any
    /// running turn, which Rot restarts from zero on its next call.
    /// </summary>
    void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
    {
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
        // The absolute target becomes a delta from the current Euler angle, passed through
        // Ana.Aci180.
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
    /// Every 1–6 s it picks a roll step of 0.05–0.75 degrees per frame and a target roll of 0–14
    /// degrees, flipping both signs together half the time. It then rolls each frame until the
    /// target is passed.
    /// </summary>
    void RotSelf()
    {
        rotself_c += Time.deltaTime;

        if (rotself_c > rotself_t)
        {
            rotself_c = 0;
            rotself_t = Random.Range(1, 7);

            rotself_dz = Random.Range(0.05f, 0.75f);
            rotself_z = Random.Range(0, 15);


            if (Ana.Sans(0.5f))
            {
                rotself_dz *= -1;
                rotself_z *= -1;
            }
        }

        if (rotself_dz < 0)
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)
                transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
        }
        else
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
                transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
        }
    }

    void Rot()
    {
        if (!rot_sureci_b && rot_emir_b)
        {
            rot_emir_b = false;
            rot_sureci_b = true;
            rot_top_x = 0;
            rot_top_y = 0;
        }

        if (rot_sureci_b)
        {
            // Each step is deltaTime * total / duration. For example, 90° over 0.2 s at dt 0.02
            // gives 9° per frame, about 10 frames.
            rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

            // The remaining angle is |total| - |applied|. The last step is cut to exactly that,
            // and either axis finishing ends the whole turn.
            var ftemp = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
            if (ftemp < Mathf.Abs(rot_dx))
            {
                rot_dx = Mathf.Sign(rot_dx) * ftemp;
                rot_sureci_b = false;
            }

            ftemp = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
            if (ftemp < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * ftemp;
                rot_sureci_b = false;
            }


            float ftemp1 = transform.rotation.eulerAngles.x;
            float ftemp2 = transform.rotation.eulerAngles.y;
            transform.rotation = Quaternion.Euler(ftemp1 + rot_dx, ftemp2 + rot_dy, transform.rotation.eulerAngles.z);




            rot_top_x += rot_dx;
            rot_top_y += rot_dy;
        }
    }

    void MovCtrl()
    {
        mov_mode = 0;


        /******************Sınıra yaklaş İlk yapılması kritik******************/
        if (pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || pos.x > XZ_MAX2 || pos.z > XZ_MAX2)
        {
            mov_mode = 2;
            carpma = true;
            //Eski limite giriyormuşsa karakter sınır kenarlarına giremesin ve bekleyip durmasın diye;
            transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);
            return;
        }

        //Azalt basla hizi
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
                float ftemp;

                // Normal flight covers hiz * 0.71 units per second. When near Ana.aaaaBas or when
                // Ana.ates_kacismasi_b is set, it uses Ana.speedrun * 1.1 instead.
                ftemp = hiz * 0.71f;


                if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
                {
                    ftemp = Ana.speedrun * 1.1f;
                }


                Vector3 V3 = transform.position + transform.TransformDirection(Vector3.forward * ftemp * Time.deltaTime);
                transform.position = V3;
                break;

            case 1:
                var V32 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
                transform.position = V32;
                break;

            case 2:
                break;
        }
    }

    void Don()
    {
        // Freezing makes the body a sleeping, gravity-less trigger. DonCoz restores only the
        // collider and gravity, and velocity resumes from zero.
        gameObject.GetComponent<Rigidbody>().useGravity = false;


        cldr.isTrigger = true;
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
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
    string an0, an1, an2, an3, an4;
    void Anim()
    {
        if (mode == 0)
        {
            // A dead body within 0.3 units of Ana.TerHLimitsiz height plays the grounded clip,
            // otherwise the falling clip.
            if (transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f)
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
            // Unity reports eulerAngles.x in 0–360, so small negative pitches near 360 also pass
            // this test. Gliding needs no running turn and mode_yilana other than 1 or 2.
            if (transform.rotation.eulerAngles.x > 1 && !rot_sureci_b && mode_yilana != 1 && mode_yilana != 2)
            {
                GetComponent<Animation>()[an2].speed = hiz * 0.2f;

                if (!GetComponent<Animation>().IsPlaying(an2))
                    GetComponent<Animation>().CrossFade(an2, 0.05f);
            }
            else
            {
                // Flap speed follows hiz, 0.5 times when near or escaping and 0.2 times otherwise.
                if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
                {
                    GetComponent<Animation>()[an1].speed = hiz * 0.5f;
                }
                else
                {
                   GetComponent<Animation>()[an1].speed = hiz * 0.2f;
                }

                if (!GetComponent<Animation>().IsPlaying(an1))
                    GetComponent<Animation>().CrossFade(an1, 0);
            }
        }
    }



    void Au()
    {
        //Ölü ise
        if (mode == 0)
        {
            if (as_1.isPlaying) as_1.Stop();
            if (as_2.isPlaying) as_2.Stop();
            return;
        }


        // t_au starts at 0, so the first call plays at once. Afterwards every 2.5–3.6 s one of the
        // two sources starts at random, at full or 30% of Ana.set_sound.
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
               as_1.volume = Ana.set_sound * 0.3f;
               as_2.volume = Ana.set_sound * 0.3f;
            }


            c_au = 0;
            t_au = Random.Range(2.5f, 3.6f);

            if (Ana.Sans(0.5f))
            {
                if (!as_1.isPlaying) as_1.Play();
            }
            else
            {
                if (!as_2.isPlaying) as_2.Play();
            }
        }
    }

    void OnCollisionEnter(Collision co)
    {
        // Any collider whose name starts with 'T' is ignored.
        if (co.collider.name[0] == 'T') //Terrain Optimizasyonu
        {
            return;
        }



        // Padding guarantees at least five characters, so index 4 and Substring(0, 4) always work.
        // For example, "kaya4x" gives "kaya" and '4', while "kaya" gives "kaya" and '1'.
        string ftemp = co.collider.name + "12345";
        char c5 = ftemp[4];

        ftemp = ftemp.Substring(0, 4);        //String Optimizasyonu

        const float deadly_p = 0.6f;


        if (ftemp == "kaya")
        {
            // For "kaya", a fifth character of 3, 4 or 5 means a turn-around; anything else means
            // knockback and slowdown.
            if (c5 == '3' || c5 == '4' || c5 == '5')
            {
                carpma = true;
            }
            else
            {
                carpzip = true;
                yavaslatma_b = true;
            }
        }
        else if (ftemp == "agac")
        {
            carpma = true;
        }
        else if (ftemp == "odun" || ftemp == "muce" || ftemp == "mant")
        {
            // Whenever Ana.Sans(deadly_p) is true, it gets knockback, otherwise a turn-around.
            if (Ana.Sans(deadly_p))
            {
                carpzip = true;
                yavaslatma_b = true;
            }
            else
            {
                carpma = true;
            }
        }

        //Kara kara durma -> değiştir at kendini bence
        if (carpma) yavaslatma_b = true;
    }



    void OnTriggerEnter(Collider co)
    {
        // Concatenation uses the Collider's ToString text, padded so Substring(0, 5) cannot run
        // short.
        string ftemp = co + "12345";
        ftemp = ftemp.Substring(0, 5);        //Optimizasyon

        // The mode check makes a creature count only once. Setting mode to 0 starts the death
        // sequence in LateUpdate.
        if (ftemp == "czehi" && mode != 0) //zehir
        {
            mode = 0;



            Ana.PuanAddZehir(100);
            Ana.gorev_c++;


            // Ana.LevelOk is called once Ana.gorev_c reaches Ana.gorev_h.
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
    }

    void Exp()
    {
        // Clearing expimp makes LateUpdate return at once. The body is moved to y = 1234567 with
        // its collider disabled and physics asleep until Imp runs.
        expimp = false;

        GetComponent<Animation>().Stop();
        gameObject.transform.position = new Vector3(0, 1234567, 0);
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        cldr.isTrigger = true;
        cldr.enabled = false;
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().Sleep();
    }

    void Imp(uint renk_zorluk)
    {
        // The argument packs two indices, for example 3017 gives level 3 and entry 17.
        uint ftemp1 = renk_zorluk / 1000;
        uint ftemp2 = renk_zorluk % 1000;


        // beyaz_b is set for renk 2 or 3; renk also picks the texture.
        if (Ana.levs[ftemp1].avlar[ftemp2].renk == 2 || Ana.levs[ftemp1].avlar[ftemp2].renk == 3)
            beyaz_b = true;
        else beyaz_b = false;




        rende.material.mainTexture = tx[Ana.levs[ftemp1].avlar[ftemp2].renk];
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
        idle_max_t = 1;

        float ftemp3, ftemp4, ftemp5;
        // Each table value below is multiplied by man_zor and capped at 1. For example,
        // Ana.man_zorluk 0.5 gives man_zor 1, so a value of 0.5 stays 0.5.
        float man_zor = Ana.man_zorluk + 0.5f;


        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].hiz_p;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        // With 0.5, hiz_min_t = 0.5 + 2 * 0.5 = 1.5 s and hiz_max_t = 6 s. hiz_t = 1 makes the
        // first re-roll happen after 1 s.
        hiz_min_t = 0.5f + 2f * (1 - ftemp4);
        hiz_max_t = hiz_min_t * 4;
        hiz_t = 1;


        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].hiz_v;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        // With 0.5, hiz_min = 0.95 * Ana.speedrun and hiz_max = 1.425 * Ana.speedrun. Until the
        // first re-roll, hiz starts at Ana.speedrun.
        hiz_min = (0.6f + 0.7f * ftemp4) * Ana.speedrun;        //Uçma hizi
        hiz_max = hiz_min * 1.5f;
        hiz = Ana.speedrun;



        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].rot_p;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        rot_min_t = 0.1f + 0.5f * (1f - ftemp4);
        rot_max_t = rot_min_t * 3;
        rot_t = 1;


        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].rot_t;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        // Since RotSerbest multiplies by 10, a turn lasts 0.1 + 1.9 * (1 - f) seconds: 2 s at f =
        // 0 and 0.1 s at f = 1.
        roty_sertlik = 0.1f + 1.9f * (1f - ftemp4);
        roty_sertlik *= 0.1f;


        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].rot_y;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        roty_genis_min = 5 + 17 * ftemp4;                                               //Max da 20 derece de yaptım
        roty_genis_max = roty_genis_min * 4;



        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].rot_o;
        // rot_o is not scaled or capped. A value of 1 gives 0.1 and 0 gives 0.9, the value passed
        // to Ana.Sans for yaw sign in RotSerbest.
        rot_denge_o = (0.1f + 0.8f * (1f - ftemp3));                                   //+ değer sağa, - değer sola

        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].ekA;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        // Pitch amplitude runs from 1 up to 8 degrees as f rises, and the maximum is four times
        // the minimum.
        rot_genis_min = 1 + 7 * ftemp4;                                              //Max da 8 derece de yaptım
        rot_genis_max = rot_genis_min * 4;


        ftemp3 = Ana.levs[ftemp1].avlar[ftemp2].ekB;
        ftemp4 = man_zor * ftemp3;
        if (ftemp4 > 1) ftemp4 = 1;
        zor_x = ftemp4;

        if (alev_ps.isPlaying) alev_ps.Stop();
        if (patla_ps.isPlaying) patla_ps.Stop();
    }

    private ParticleSystem alev_ps, patla_ps;
}
