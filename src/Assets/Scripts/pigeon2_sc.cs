/*
 * Drives one flying creature, with a life cycle of Imp (set up from a level table entry), Update
 * each frame, and Exp (hide and park). While mode is nonzero it wanders. Each turn is issued as a
 * command by the RotEmirVer methods and played out over several frames by Rot, and it moves by
 * shifting the transform directly rather than through physics. Its behaviour changes with its
 * distance band to Ana.aaaaBas, its height above terrain, square map bounds and collisions. A
 * trigger sets mode to 0, after which it falls under physics, plays a death clip, updates the
 * score and mission counters and calls Exp. While mode is nonzero and it is not visible, it can be
 * frozen (Don) and released again once seen (DonCoz).
 */
using UnityEngine;

public class pigeon2_sc : MonoBehaviour
{

    private const float LIM_SU = 9.0f;
    private const float LIM_SU_RED = LIM_SU - 3;
    private const float LIM_KARADAN = 3.0f;

    /// <summary>
    /// hiz is the current forward speed, re-rolled in [hiz_min, hiz_max] whenever the hiz_c timer
    /// passes hiz_t; hiz_sinirli is the speed used while mov_mode is 1.
    /// </summary>
    public float hiz, hiz_c, hiz_t, hiz_min, hiz_max, hiz_min_t, hiz_max_t,hiz_sinirli;
    public float rot_t, rot_c, rot_min_t, rot_max_t;
    private bool rot_sureci_b;
    public float rot_denge_o;
    public float roty_sertlik,roty_genis_min,roty_genis_max;
    public float rot_genis_min, rot_genis_max;
    private bool rot_emir_b;
    private float x_max, x_min, y_max, y_min, z_max, z_min;
    /// <summary>
    /// Current turn command: rot_nihai_x/y are the total pitch/yaw deltas, rot_hedef_t the seconds
    /// to spread them over, rot_top_x/y how much has been applied so far.
    /// </summary>
    private float rot_nihai_x, rot_nihai_y, rot_hedef_t, rot_dx, rot_dy, rot_top_x, rot_top_y;
    /// <summary>
    /// Set by MovCtrl each frame: 0 normal flight, 1 slowed after a collision, 2 no forward motion
    /// near the outer bounds.
    /// </summary>
    private int mov_mode;
    private float idle_o,idle_min_t,idle_max_t,idle_t, idle_c;

    private Renderer rende;
    public bool expimp;
    private float bk_c,bk_t; private bool bk;

    public Rigidbody rb;
    public Texture[] tx;
    private Collider cldr;
    private Collider ates_col;

    /// <summary>
    /// Distance band to Ana.aaaaBas from Yilana: 1 nearest, 2 next, 3 beyond Ana.uzak_mesa, 0
    /// otherwise.
    /// </summary>
    private int mode_yilana;

    private Vector3 pos;
    private bool don_b;
    /// <summary>
    /// 0 means dead/falling; Imp sets 2, and only mode 2 runs steering and movement.
    /// </summary>
    private int mode;
    private bool carpma;
    private float c_don;
    bool yavaslatma_b; float yavaslatma_c;
    Vector3 sonkara_pos;

    private bool denizde;

    private float rotself_c, rotself_t, rotself_z,  rotself_dz;

    private string an0, an1, an2, an3, an4;
    private ParticleSystem alev_ps;
    private ParticleSystem patla_ps;





    void Start()
    {
        expimp = true;

        // Start needs at least two ParticleSystems in children and two AudioSources on this
        // object; the order they are returned in decides which is alev_ps/patla_ps and as_1/as_2.
        rende = gameObject.GetComponentInChildren<Renderer>();
        rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
        rb.mass = 0.1f;
        cldr = gameObject.GetComponentInChildren<Collider>();


        pos = transform.position;
        denizde = false;

   
        an0 = "inAirDeathGoToFall";
        an1 = "fly";
        an2 = "glide";
        an3 = "groundedDeath";
        an4 = "glide";


        ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
        alev_ps = pss[0];
        patla_ps = pss[1];

        AudioSource[] ass = gameObject.GetComponents<AudioSource>();
        as_1 = ass[0];
        as_2 = ass[1];
    }





    void Update()
    {
        // Nothing runs while the game is off or after Exp has cleared expimp.
        if (!Ana.game_b) { return; }

        if (!expimp)  {  return;  }

        // Radar runs before the freeze check, so even a frozen creature keeps reporting itself.
        Radar();

        // GORUNME KONTROLU
        if (don_b)              {if (rende.isVisible) { DonCoz(); }if (mode != 0) {return; }DonCoz();}
        else {  if (mode != 0) {
                // While alive and invisible, c_don accumulates until a threshold chosen from the
                // previous frame's band: 0 s for bands 0 and 3 (freeze on the next frame), 5 s for
                // band 1, Ana.donma2_t for band 2. c_don is reset only when it freezes. A frozen
                // creature that is still alive returns early, skipping all movement until it
                // becomes visible.
                if (!rende.isVisible)  {  float t;  if (mode_yilana == 0 || mode_yilana == 3) { t = 0; }    else if (mode_yilana == 1) {  t = 5; }    else { t = Ana.donma2_t;  }
                    c_don += Time.deltaTime;    if (c_don > t) { c_don = 0; Don();  return; }  } } }


        // pos still holds the previous frame's position here; sonkara_pos remembers the last
        // position inside the THLIM square for RotSerbest to turn back toward.
        if (  pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM)
        {
            denizde = true;
        }
        else  { denizde = false;  sonkara_pos = transform.position;  }



        pos = transform.position;


        if (mode != 0)
        {
            // Keeping c_dead at 0 while alive makes the 3 s countdown below start at the moment of
            // death.
            c_dead = 0;
            Yilana();


            if (mode == 2)
            {
                RotKontrol();
                Rot();
                RotSelf();
                // Speed re-roll timer; Imp sets hiz_t to 1, so the first change comes after one
                // second.
                hiz_c += Time.deltaTime;   if (hiz_c > hiz_t) {   hiz_c = 0;  hiz_t = Random.Range(hiz_min_t, hiz_max_t);
                                              hiz = Random.Range(hiz_min, hiz_max);   }
                MovCtrl();
                Mov();

                // carpzip comes from OnCollisionEnter. It pushes the body up and back and nudges
                // it 0.5 units back and up, and setting rot_t to rot_c + 0.3 delays the next free
                // turn by 0.3 s.
                if (carpzip)
                {
                    GetComponent<Rigidbody>().AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));

                    transform.position += transform.TransformDirection(Vector3.back ) * 0.5f;
                    transform.position += transform.TransformDirection(Vector3.up) * 0.5f;

                    carpzip = false;
                    rot_t = rot_c + 0.3f;
                }

            }
        }
        else
        {
            // A death by "czehi" sets olu_c to float.MinValue, so Anim never finishes it; this
            // c_dead timer is what removes that creature after 3 s.
            c_dead += Time.deltaTime;
            if (c_dead > 3)
            {
                Exp();
            }
        }

        Anim();


        // TILTING.
        if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35)  { transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35); }
        // With the line above, clamps roll to ±35 degrees, measured through Ana.Aci180 so angles
        // near 360 count as negative.
        if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35) { transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35); }

        // While alive, physics velocity is wiped each frame so only the transform moves it. While
        // dead, horizontal velocity is dropped and vertical velocity is damped to 0.99 of itself
        // each frame.
        if (mode != 0)
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        }
        else
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y * 0.99f, 0);
        }

        // SUYA SOKMA
        if (mode == 0)
        {
            // A dead body sinking below su_y + 0.2 is lifted to su_y + 0.1 and given a fixed
            // sideways drift and spin.
            if (transform.position.y < Ana.su_y + 0.2f)
            {
                transform.position = new Vector3(transform.position.x, Ana.su_y + 0.1f, transform.position.z);
                GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0, 2.3f);
                GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 3.0f, 0);
            }
        }


        Au();
    }



    /// <summary>
    /// Ana.rn is read as ten entries ordered by ascending mes. The creature is inserted before the
    /// first entry farther from Ana.aaaa than itself, and RemoveAt(10) drops the overflow so the
    /// count stays the same. If every entry is nearer, nothing is added.
    /// </summary>
    void Radar()
    {
        float mes = Vector3.Distance(transform.position, Ana.aaaa.transform.position);

        radarnesne rr = new radarnesne();

        for (int i = 0; i < 10; i++) {  if (Ana.rn[i].mes > mes) {   rr.tur = 1;  rr.mes = mes; rr.pos = transform.position;
                                                                        Ana.rn.Insert(i, rr);  Ana.rn.RemoveAt(10);   break;  } }
    }



    /// <summary>
    /// Bands are checked in order, so a distance below Ana.yakin_mesa gives 1 even if it is also
    /// below Ana.kova_mesa.
    /// </summary>
    void Yilana()
    {
        float mes = Vector3.Distance(pos, Ana.aaaaBas.transform.position);

        if (mes < Ana.yakin_mesa) { mode_yilana = 1; }
        else {  if (mes < Ana.kova_mesa) { mode_yilana = 2; }   else {   if (mes > Ana.uzak_mesa) { mode_yilana = 3; }  else  {  mode_yilana = 0; }  }  }
    }




    /// <summary>
    /// Issues at most one new turn command per call, by priority: wait out bk, height band,
    /// collision, TH bounds, then free wandering or the band-1 reaction. bk blocks new commands for
    /// bk_t seconds while Rot keeps playing the last one.
    /// </summary>
    void RotKontrol()
    {
        // BIRDUP FALLDOWN IDLEDE
        if (bk) {   bk_c += Time.deltaTime;     if (bk_c > bk_t) {  bk_c = 0; bk = false; }     return;  }


        y_min = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_min_y;
        y_max = Ana.TerH(transform.position.x, transform.position.z) + Ana.kus_max_y;


        // The lower height limit never drops below su_y + 1.
        if (y_min < Ana.su_y + 1) { y_min = Ana.su_y + 1; }

         // Positive x rotation points the nose down in Unity. Below the band, the absolute pitch
         // target is negative (nose up) and the height is snapped to y_min; above it, the target
         // is positive (nose down).
         if (transform.position.y < y_min) 
        {
            float gg = Random.Range(-rot_genis_max, -rot_genis_min);
            RotEmirVerEuler(gg, transform.rotation.eulerAngles.y, 0.4f); bk = true; bk_c = 0; bk_t = 0.5f;            transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
            return;
        }
        else  {  if (transform.position.y > y_max) { float gg = Random.Range(rot_genis_min, rot_genis_max);
                    RotEmirVerEuler(gg, transform.rotation.eulerAngles.y, 0.4f); bk = true; bk_c = 0; bk_t = 0.5f;       return;  }  }

        // CARPINCA DON
        if (carpma)
        {
            carpma = false;
            // Integer Random.Range excludes its maximum, so this is a relative pitch of -30..29
            // and a yaw of 120..239, roughly turning around.
            float gg = Random.Range(-30, 30); float dd = Random.Range(120, 240);
            RotEmirVerSagaSolaYukariAsagi(gg, dd, 0.2f); bk = true; bk_c = 0; bk_t = 0.3f;   return;
        }
        else
        {
            // FREE TEST ALANI YOKSA DON
            if ( pos.x < -Ana.TH || pos.z < -Ana.TH || pos.x > Ana.TH || pos.z > Ana.TH) 
            { 
                float gg = Random.Range(-30, 30); float dd = Random.Range(120, 240);
                RotEmirVerSagaSolaYukariAsagi(gg, dd, 0.2f); bk = true; bk_c = 0; bk_t = 0.3f;   return; 
            }
            else 
            {
                // Only band 1 falls through to the reaction below; every other band wanders
                // freely.
                if (mode_yilana == 1) { } else { RotSerbest(); return; }
            }
        }


        // If stepping 0.1 forward would bring it nearer to Ana.aaaaBas, it turns toward that
        // object's own yaw ±75 degrees while keeping its pitch; otherwise it wanders.
        Vector3 v3;  if (mode_yilana == 1) {
            v3 = pos + transform.TransformDirection(Vector3.forward * 0.1f);
            if (Vector3.Distance(v3, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) 
            {
                float yawTo = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                float gg = Random.Range(-75, 75);
                yawTo += gg;

                RotEmirVerEuler(transform.rotation.eulerAngles.x, yawTo, 0.1f); bk = true;
                bk_c = 0; bk_t = 0.2f;  return; }
            else {
                RotSerbest();
            }
        }
    }



    /// <summary>
    /// Free wandering picks a new relative turn each time rot_c passes rot_t. Outside the THLIM
    /// square rot_t is forced to 0.5, so turns come quickly.
    /// </summary>
    void RotSerbest()
    {
        bool b = false;

        rot_c += Time.deltaTime;

        if (pos.x < -Ana.THLIM || pos.z < -Ana.THLIM || pos.x > Ana.THLIM || pos.z > Ana.THLIM ) { rot_t = 0.5f; b = true; }

        if (rot_c > rot_t)
        {
            rot_c = 0;  rot_t = Random.Range(rot_min_t, rot_max_t);
            float b1, b2, dur, t1, t2;

            // DONERKEN SON KARA
            if (denizde) { if (Ana.Sans(0.99f)) { b1 = Vector3.Distance(pos, sonkara_pos); if (b1 > 3) { Quaternion lup = Quaternion.LookRotation(sonkara_pos - pos);
                                                                                                        b1 = lup.eulerAngles.y + Random.Range(-60, 60);
                                                                                                        lup = Quaternion.Euler(lup.eulerAngles.x, b1, lup.eulerAngles.z);
                                                                                                        RotEmirVerQuad(lup, 0.2f); return;               }}}


            // From Imp, roty_sertlik is (0.1 + 1.9(1 - f)) * 0.1, so dur is 0.1 + 1.9(1 - f): 0.1
            // s at f = 1 and 2 s at f = 0.
            dur = roty_sertlik * 10;

            // The yaw magnitude is negated when Ana.Sans(rot_denge_o) is true, and the pitch
            // magnitude on Ana.Sans(0.5f); pitch goes as x and yaw as y into the relative command.
            t1 = Random.Range(roty_genis_min, roty_genis_max);     if (Ana.Sans(rot_denge_o))  { t1 *= -1;  }
            t2 = Random.Range(rot_genis_min, rot_genis_max);    if (Ana.Sans(0.5f))   { t2 *= -1;  }

            b1 = t1;  b2 = t2;
            RotEmirVerSagaSolaYukariAsagi(b2, b1, dur);
        }
    }




   
    /// <summary>
    /// Relative command: the deltas are used as given. Clearing rot_sureci_b makes Rot restart with
    /// the new values on its next call, even mid-turn.
    /// </summary>
    void RotEmirVerSagaSolaYukariAsagi(float x,float y,float t)
    {
        rot_sureci_b = false;
        rot_nihai_x = x;  rot_nihai_y = y; rot_hedef_t = t;  rot_emir_b = true;  rot_top_x = 0; rot_top_y = 0;

    }



    /// <summary>
    /// Absolute targets are turned into deltas from the current orientation through Ana.Aci180,
    /// rather than by subtracting two raw 0–360 euler angles.
    /// </summary>
    void RotEmirVerQuad(Quaternion q,float t)
    {
        rot_sureci_b = false;
        rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
        rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;  rot_emir_b = true;
    }


    void RotEmirVerEuler(float x,float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
        rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;  rot_emir_b = true;
    }


    /// <summary>
    /// Every 1–6 s (integer range) it picks a roll step of 0.05–0.75 degrees per frame and a roll
    /// limit of 0–14 degrees, both mirrored with Ana.Sans(0.5f). Each frame it steps roll toward
    /// the limit and stops once past it. The step is per frame, not scaled by time.
    /// </summary>
    void RotSelf()
    {
        rotself_c += Time.deltaTime;
        if (rotself_c > rotself_t)
        {
            rotself_c = 0;
            rotself_t = Random.Range(1, 7); rotself_dz = Random.Range(0.05f, 0.75f); rotself_z = Random.Range(0, 15);
            if (Ana.Sans(0.5f)) {  rotself_dz = rotself_dz * -1;  rotself_z = rotself_z * -1; }
        }

        if (rotself_dz < 0)
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z) 
            { transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz); }
        }
        else
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
            { transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz); }

        }

    }
    




    /// <summary>
    /// Plays out the stored command. Each frame applies deltaTime * total / duration per axis, and
    /// the last step is cut to what remains, so the applied magnitude never exceeds the total. For
    /// example, 90 degrees of yaw over 0.2 s at dt 0.02 gives 9 degrees a frame for 10 frames. The
    /// command ends when either axis reaches its total.
    /// </summary>
    void Rot()
    {
        if (!rot_sureci_b && rot_emir_b) {   rot_emir_b = false;
                                             rot_sureci_b = true;
                                             rot_top_x = 0;  rot_top_y = 0;   }

        if (rot_sureci_b) { rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t; rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
            float kalan = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);  if (kalan < Mathf.Abs(rot_dx)) { rot_dx = Mathf.Sign(rot_dx) * kalan; rot_sureci_b =  false; }
            kalan  = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);   if (kalan < Mathf.Abs(rot_dy)) { rot_dy =  Mathf.Sign(rot_dy) * kalan; rot_sureci_b =  false; }
            float x = transform.rotation.eulerAngles.x;  float y = transform.rotation.eulerAngles.y;
            transform.rotation = Quaternion.Euler(x + rot_dx, y + rot_dy, transform.rotation.eulerAngles.z);
            rot_top_x = rot_top_x + rot_dx; rot_top_y = rot_top_y + rot_dy;   }
    }




    /// <summary>
    /// Beyond THLIMB, x and z are pulled 1% toward the origin each frame and Mov does not move it
    /// forward. Otherwise a collision slowdown holds mov_mode at 1 for 0.5 s.
    /// </summary>
    void MovCtrl()
    {
        mov_mode = 0;



        if (pos.x < -Ana.THLIMB || pos.z < -Ana.THLIMB || pos.x > Ana.THLIMB || pos.z > Ana.THLIMB) { mov_mode = 2;
                        transform.position = new Vector3(transform.position.x * 0.99f, transform.position.y, transform.position.z * 0.99f);  return; }

        if (yavaslatma_b) { mov_mode = 1;yavaslatma_c += Time.deltaTime;  if (yavaslatma_c > 0.5f) { yavaslatma_b = false; yavaslatma_c = 0; } }
    }




    void Mov()
    {
        if (mov_mode == 0) {

            // Normal speed is hiz * 0.71. In bands 1–2, or while Ana.ates_kacismasi_b is set, it
            // is Ana.speedrun * 1.1 instead. Movement is along the local forward axis, scaled by
            // deltaTime.
            float u = hiz * 0.71f;   if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) { u = Ana.speedrun * 1.1f; }
       
            Vector3 v3 = transform.position + transform.TransformDirection(Vector3.forward * u * Time.deltaTime); transform.position = v3; }

        if (mov_mode == 1) { Vector3 v3 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
                                transform.position = v3;  }

        if (mov_mode == 2) { }
    }




    /// <summary>
    /// Freeze: the body stops falling and colliding solidly, and is put to sleep. DonCoz restores
    /// collision and gravity but leaves velocities as they are.
    /// </summary>
    void Don()
    {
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




    [HideInInspector] public float rot_hiz;
    [HideInInspector] public float animmovehiz;
    [HideInInspector] public int mod;
    [HideInInspector] public int rot_cy;
    [HideInInspector] public float c;
    [HideInInspector] public float rot_i;
    [HideInInspector] public float rot_iy;
    [HideInInspector] public bool rot_yon;
    private Quaternion q;
    private float t_x = 0.0f;
    private float t_y = 0.0f;
    private float t_z = 0.0f;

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

    private float cl_x, cl_y, cl_z;

    private bool carptidon_b;
    private bool beyaz_b;
    private float zor_x;

    private bool carpzip;

    private AudioSource as_1;
    private AudioSource as_2;
    private AudioSource as_3;

    private float c_au, t_au;

    /// <summary>
    /// c_dead drives removal in Update; olu_c drives the scoring in Anim and is seeded by
    /// OnTriggerEnter.
    /// </summary>
    private float c_dead;
    private float olu_c;
    void Anim()
    {
        if (mode == 0)
        {
            // A dead body less than 0.3 above the terrain height plays the grounded clip;
            // otherwise it plays the in-air clip.
            if (transform.position.y - Ana.TerHLimitsiz(transform.position.x, transform.position.z) < 0.3f)
            {
                if (!GetComponent<Animation>().IsPlaying(an3)) { GetComponent<Animation>().CrossFade(an3, 0.05f); }
            }
            else {
                if (!GetComponent<Animation>().IsPlaying(an0)) { GetComponent<Animation>().CrossFade(an0, 0.05f); }
            }

            olu_c += Time.deltaTime;
            // Three seconds after an "aaaaB" death, it adds 200 points and 5 gold, advances the
            // mission counter (calling LevelOk once gorev_h is reached) and hides itself.
            if (olu_c > 3)
            {

                Ana.PuanAdd(200);
                Ana.select_gold += 5;
                Ana.gorev_c++; if (Ana.gorev_c >= Ana.gorev_h) { Ana.LevelOk(); }
                Exp();
            }
        }
        else
        {

            // eulerAngles.x lies in 0–360, so any pitch outside 0..1 degrees passes this test.
            // Gliding also needs no active turn and a band other than 1–2, and its clip speed
            // follows hiz * 0.2.
            if ((transform.rotation.eulerAngles.x > 1) && (!rot_sureci_b) && mode_yilana != 1 && mode_yilana != 2) { GetComponent<Animation>()[an2].speed = hiz * 0.2f;
                if (!GetComponent<Animation>().IsPlaying(an2)) { GetComponent<Animation>().CrossFade(an2, 0.05f); }
            }
            else
            {

                // The fly clip runs faster (hiz * 0.5) in bands 1–2 or while Ana.ates_kacismasi_b
                // is set.
                if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b) { GetComponent<Animation>()[an1].speed = hiz * 0.5f; }
                else { GetComponent<Animation>()[an1].speed = hiz * 0.2f; }


                if (!GetComponent<Animation>().IsPlaying(an1)) { GetComponent<Animation>().CrossFade(an1, 0); }
            }

            
        }

    }


    /// <summary>
    /// Dead creatures silence both sources. Alive ones, every 2.1–5.6 s, set both volumes to
    /// Ana.set_sound (bands 1–2 or ates_kacismasi_b) or 30% of it, then start one of the two
    /// sources at random if it is not already playing.
    /// </summary>
    void Au()
    {
        if (mode == 0)
        {
            if (as_1.isPlaying) { as_1.Stop(); }
            if (as_2.isPlaying) { as_2.Stop(); }
        }
        else
        {
            c_au += Time.deltaTime;
             if (c_au > t_au) { if (mode_yilana == 1 || mode_yilana == 2 || Ana.ates_kacismasi_b)
                 {
                       as_1.volume = Ana.set_sound;  as_2.volume = Ana.set_sound;
                }
                else {
                    as_1.volume = Ana.set_sound * 0.3f;  as_2.volume = Ana.set_sound * 0.3f;
                } 

                c_au = 0; t_au = Random.Range(2.1f, 2.1f + 3.5f);

                if (Ana.Sans(0.5f))   {   if (!as_1.isPlaying) { as_1.Play();  }  }
                else  {  if (!as_2.isPlaying) {  as_2.Play();  }  }
            }
        }
    }




    /// <summary>
    /// Names starting with 'T' are ignored.
    /// </summary>
    void OnCollisionEnter(Collision co)
    {
        if (co.collider.name[0] == 'T') { return; }

        // Padding with "12345" guarantees indices 0–4 exist. A plain "kaya" becomes "kaya12345"
        // with b = '1', which gives the bounce-and-slow path, while "kaya3" gives b = '3' and a
        // turn-around.
        string u = co.collider.name + "12345";

        char b = u[4];
        u = u.Substring(0, 4);

        // "odun", "muce" and "mant" bounce when Ana.Sans(0.6f) is true and turn around otherwise;
        // every turn-around also starts the 0.5 s slowdown.
        if (u == "kaya") { if (b == '3' || b == '4' || b == '5')  {  carpma = true; } else { carpzip = true; yavaslatma_b = true; } }
        else  {  if (u == "agac") { carpma = true; }
                 else  {  if (u == "odun" || u == "muce" || u == "mant") {  if (Ana.Sans(0.6f)) { carpzip = true; yavaslatma_b = true; } else { carpma = true; } } } }


        if (carpma) { yavaslatma_b = true; }
    }

    



    void OnTriggerEnter(Collider co)
    {

        // Unity's Object.ToString puts the name first, so this compares the first five characters
        // of the collider's name.
        string namee = co + "12345";
        namee = namee.Substring(0, 5);
        if (namee == "aaaaB")
        {
            // The mode check means a repeated trigger cannot restart the timers or count twice.
            if (mode != 0) { mode = 0; olu_c = 0; }
        }
        else
        {

            if (namee == "czehi")
            {
                if (mode != 0)
                {
                    // olu_c = float.MinValue keeps Anim from ever reaching its 3 s award, so this
                    // kill scores only through PuanAddZehir here.
                    mode = 0; olu_c = float.MinValue;
                    Ana.PuanAddZehir(100);

                    Ana.gorev_c++; if (Ana.gorev_c >= Ana.gorev_h) { Ana.LevelOk();  }

                }
            }

         }
   



        return;
    }




    /// <summary>
    /// Hides the creature. Clearing expimp stops Update from the next frame on, the object is
    /// parked at a fixed far position, and the collider and physics are switched off. mode is left
    /// as it is and is reset by Imp.
    /// </summary>
    void Exp()
    {
        expimp = false;
        GetComponent<Animation>().Stop();

        gameObject.transform.position = new Vector3(0, 1234567, 0);

        gameObject.GetComponent<Rigidbody>().useGravity = false;
        cldr.isTrigger = true; cldr.enabled = false;
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().Sleep();


    }




    void Imp(uint renk_zorluk)
    {
        // renk_zorluk packs two indices as level * 1000 + entry; for example, 2017 gives
        // levs[2].avlar[17].
        uint u,b; u = renk_zorluk / 1000; b = renk_zorluk % 1000;

        if (Ana.levs[u].avlar[b].renk == 2 || Ana.levs[u].avlar[b].renk == 3)  {  beyaz_b = true; }   else {  beyaz_b = false; };

        // renk is used directly as an index into tx, so tx must have more entries than the largest
        // renk used.
        rende.material.mainTexture = tx[Ana.levs[u].avlar[b].renk];


        rende.enabled = true;  cldr.enabled = true;  cldr.isTrigger = false;  gameObject.GetComponent<Rigidbody>().useGravity = true;

        expimp = true;
        denizde = false; carpma = false;
        don_b = false;

        mode = 2;  hiz_sinirli =  1;   mov_mode = 0;


        idle_o = 0.8f;

        idle_min_t = 0.5f;
        idle_max_t = 1f;


        float a, f;
        // Each tuning value below is scaled by man = man_zorluk + 0.5 and capped at 1 to give f.
        // For example, man_zorluk 0.5 with a value of 0.5 gives f = 0.5.
        float man = Ana.man_zorluk + 0.5f;


        // Higher f means shorter speed-change intervals: f = 0.5 gives 1.5–6 s, and f = 1 gives
        // 0.5–2 s.
        a = Ana.levs[u].avlar[b].hiz_p; f = man * a; if (f > 1) { f = 1; } hiz_min_t = 0.5f + 2 * (1 - f);  hiz_max_t = hiz_min_t * 4;
 

        hiz_t = 1f;

  

        // f = 0.5 gives speeds from 0.95 to 1.425 times Ana.speedrun. The starting speed is
        // Ana.speedrun itself.
        a = Ana.levs[u].avlar[b].hiz_v; f = man * a; if (f > 1) { f = 1; } hiz_min = (0.6f + 0.7f * f) * Ana.speedrun;  hiz_max = hiz_min * 1.5f;
        hiz = Ana.speedrun;
    



        // The free-turn interval shrinks with f: 0.35–1.05 s at f = 0.5. rot_t = 1 makes the first
        // turn come after one second.
        a = Ana.levs[u].avlar[b].rot_p; f = man * a; if (f > 1) { f = 1; } rot_min_t = 0.1f + 0.5f * (1 - f); rot_max_t = rot_min_t * 3;
        rot_t = 1;




  



        a = Ana.levs[u].avlar[b].rot_t; f = man * a; if (f > 1) { f = 1; } roty_sertlik = 0.1f + 1.9f * (1 - f); roty_sertlik = roty_sertlik * 0.1f;

        // Yaw turn size grows with f: 13.5–54 degrees at f = 0.5.
        a = Ana.levs[u].avlar[b].rot_y; f = man * a; if (f > 1) { f = 1; } roty_genis_min = 5f + 17f * f; roty_genis_max = roty_genis_min * 4;

        // Not scaled by man: rot_o 0 gives 0.9 and rot_o 1 gives 0.1 as the chance input for
        // negating yaw in RotSerbest.
        a = Ana.levs[u].avlar[b].rot_o; rot_denge_o = 0.1f + 0.8f * (1 - a);




        // Pitch turn size: 4.5–18 degrees at f = 0.5.
        a = Ana.levs[u].avlar[b].ekA; f = man * a; if (f > 1) { f = 1; } rot_genis_min = 1f + 7f * f; rot_genis_max = rot_genis_min * 4;


        a = Ana.levs[u].avlar[b].ekB; f = man * a; if (f > 1) { f = 1; } zor_x = f;


        if (alev_ps.isPlaying)  { alev_ps.Stop();   }
        if (patla_ps.isPlaying) { patla_ps.Stop();  }







    }


}
