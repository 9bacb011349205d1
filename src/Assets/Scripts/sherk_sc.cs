/*
 * Steers its object every LateUpdate while Ana.game_b and expimp are true: it chooses between an
 * attack state and free swimming, issues rotation targets, turns toward them gradually, moves
 * along its local forward axis, plays animations and finally clamps height and roll. Turning uses
 * a command/process pair: the RotEmirVer methods store a total angle change and a duration and
 * raise rot_emir_b, and Rot consumes that on its next call and applies the change in per-frame
 * slices. After most commands the bk flag blocks new ones for 0.5 s. Imp sets the tuning values
 * and needs cldr assigned first, which Start does before calling it.
 */
using System;
using System.Xml.XPath;
using System.Runtime.CompilerServices;
using System.Xml.Xsl;
using System.Xml.Schema;
using UnityEngine;

public class sherk_sc : MonoBehaviour
{

    private const float LIM_SU = 9;
    private const float LIM_SU_RED = 6;
    private const float LIM_KARADAN = 3;


    /// <summary>
    /// Outer box (±300 on x and z): MovCtrl pulls the object back toward the origin once it is
    /// outside it.
    /// </summary>
    private const float XZ_MIN2 = -300;
    private const float XZ_MAX2 = 300;

    /// <summary>
    /// Inner box (±250): RotSerbest draws a new turn every 0.5 s while outside it.
    /// </summary>
    private const float XZ_MIN = -250;
    private const float XZ_MAX = 250;

    /// <summary>
    /// Serves as the rigidbody mass, as the factor on hiz_sinirli in the slowed move (1 × 0.1 = 0.1
    /// units per second) and, divided by 10, as the 0.01-unit forward probe in MovCtrl.
    /// </summary>
    private const float LIM_DIP = 0.1f;

    bool rot_sureci_b = false;
    bool rot_emir_b = false;

    float x_max, x_min;
    float y_max, y_min;
    float z_max, z_min;

    /// <summary>
    /// Total pitch and yaw change in degrees for the current rotation command, applied over
    /// rot_hedef_t seconds.
    /// </summary>
    float rot_nihai_x;
    float rot_nihai_y;
    float rot_hedef_t;

    float rot_dx;
    float rot_dy;

    /// <summary>
    /// Degrees already applied by Rot toward rot_nihai_x/y; the command ends when either total is
    /// reached.
    /// </summary>
    float rot_top_x;
    float rot_top_y;

    /// <summary>
    /// 0 moves at hiz, 1 moves at the slowed speed, 2 stands still because Mov has no case for it.
    /// </summary>
    int mov_mode;

    public float hiz;

    public float hiz_c;
    public float hiz_t;

    public float hiz_min;
    public float hiz_max;

    public float hiz_min_t;
    public float hiz_max_t;

    public float hiz_sinirli;

    float rot_t;
    float rot_c;

    float rot_min_t;
    float rot_max_t;
    float rot_denge_o;

    float roty_sertlik;

    float roty_genis_min;
    float roty_genis_max;

    float rot_genis_min;
    float rot_genis_max;

    Renderer rende;

    public bool expimp;

    /// <summary>
    /// Cooldown: while bk is true RotKontrol only counts bk_c up to bk_t and issues no new command.
    /// </summary>
    float bk_c;
    float bk_t;
    bool bk;

    public Rigidbody rb;
    public Texture[] tx;

    Collider cldr;

    Vector3 pos;

    bool don_b;

    int mode;

    bool carpma = false;
    float c_don = 0;

    bool yavaslatma_b;
    float yavaslatma_c;

    float rotself_c;
    float rotself_t;

    float rotself_z;
    float rotself_dz;

    public float rot_hiz;
    public float animmovehiz;
    public int mod;
    public int rot_cy;
    public float c;
    public float rot_i;
    public float rot_iy;
    public bool rot_yon;

    Quaternion q;

    float t_x, t_y, t_z;
    float c_x, c_y, c_z;
    float ax, ay, az;
    float vv;
    float px, py, pz;
    float lx, ly, lz;
    float cl_x, cl_y, cl_z;

    bool carptidon_b;

    void Start()
    {
        expimp = true;

        // Renderer and collider are looked up on children too, so they may sit on a child object.
        rende = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        rb = (Rigidbody)gameObject.GetComponent("Rigidbody");
        // Mass is set to LIM_DIP.
        rb.mass = LIM_DIP;
        cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));

        pos = transform.position;

        // Must follow the cldr assignment, because Imp writes cldr.isTrigger.
        Imp(0);
    }
    void LateUpdate()
    {
        if (!Ana.game_b)
            return;

        if (!expimp)
            return;

        // While frozen, the object unfreezes on the first frame it is visible and skips the rest
        // of that frame.
        if (don_b)
        {
            if (rende.isVisible)
                DonCoz();
            return;
        }
        // c_don is reset only when it passes Ana.donma_t, so unseen time adds up across frames,
        // even with visible frames in between.
        if (Ana.aaaaBas.transform.position.y > Ana.su_y + 0.2f)
            if (!rende.isVisible)
            {
                c_don += Time.deltaTime;
                if (c_don > Ana.donma_t)
                {
                    c_don = 0;
                    Don();
                    return;
                }
            }
        // Snapshot used by RotSerbest and MovCtrl for their box checks this frame.
        pos = transform.position;

        YilanKonumu();

        float mesafe = Vector3.Distance(transform.position, Ana.aaaa.transform.position);

        // Outside the ±160 region the attack state is forced at speed 40. If the object is unseen
        // and more than 30 away, it is moved 40 units ahead of Ana.aaaa at height Ana.su_y − 1.
        if (!yilankonum_b)
        {
            SaldiriBelirle();
        }
        else
        {
            saldiri_b = true;
            hiz = 40;
            if (!rende.isVisible)
                if (mesafe > 30)
                {
                    Vector3 sApos = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 40);
                    transform.position = new Vector3(sApos.x, Ana.su_y - 1, sApos.z);
                }

        }

        // Close and visible during an attack, the speed drops to 5, although the random redraw
        // below can replace it in the same frame.
        if (saldiri_b)
            if (rende.isVisible)
            {
                if (mesafe < 5)
                    hiz = 5;
            }

        // Order matters: RotKontrol issues commands that Rot applies in the same frame, and
        // RotSelf adds roll afterwards.
        RotKontrol();
        Rot();
        RotSelf();

        // Every hiz_t seconds a new speed in [hiz_min, hiz_max] and a new interval in [hiz_min_t,
        // hiz_max_t] are drawn. If both interval bounds are 0, a new speed is drawn every frame.
        hiz_c += Time.deltaTime;
        if (hiz_c > hiz_t)
        {
            hiz_c = 0;
            hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
            hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
        }
        MovCtrl();
        Mov();

        Anim();
        // Runs last so the height and roll limits apply after this frame's rotation and movement.
        Duzelt();
    }

    bool yilankonum_b;
    /// <summary>
    /// Sets yilankonum_b when Ana.aaaa is more than 160 from the origin on x or z.
    /// </summary>
    void YilanKonumu()
    {
        float aa, bb;
        aa = Ana.aaaa.transform.position.x;
        bb = Ana.aaaa.transform.position.z;
        if (Mathf.Abs(aa) > 160 || Mathf.Abs(bb) > 160)
            yilankonum_b = true;
        else
            yilankonum_b = false;
    }

    /// <summary>
    /// Keeps height within [su_y − 2.5, su_y − 0.11]. Above the top it drops to su_y − 0.36 rather
    /// than to the limit itself. Roll is held to ±35 as measured by Ana.Aci180.
    /// </summary>
    void Duzelt()
    {
        y_min = Ana.su_y - 2.5f;
        y_max = Ana.su_y - 0.11f;

        if (transform.position.y < y_min)
        {
            transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
        }
        else if (transform.position.y > y_max)
        {
            transform.position = new Vector3(transform.position.x, y_max - 0.25f, transform.position.z);
        }

        if (Ana.Aci180(transform.rotation.eulerAngles.z) > 35)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, 35);
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.z) < -35)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -35);
        }
        // Rigidbody velocities are zeroed every frame, so any collision response leaves no motion
        // and only the transform writes move the object.
        GetComponent<Rigidbody>().velocity = Vector3.zero;
        GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
    }

    void RotKontrol()
    {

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
        float xrot;
        float yrot;
        float zrot;

        // If the height from Ana.TerHLimitsiz is above Ana.su_y − 7, the same turn-around as after
        // a collision is triggered.
        float ter_y = Ana.TerHLimitsiz(transform.position.x, transform.position.z);

        if (ter_y > Ana.su_y - 7)
            carpma = true;

        if (carpma)
        {
            carpma = false;

            // The integer Range overload excludes its maximum: pitch target in [−10, 9], and a yaw
            // change of 120–239 degrees passed as a raw delta through RotEmirVerEulerSag, done in
            // 0.4 s.
            yrot = UnityEngine.Random.Range(-10, 10);
            zrot = UnityEngine.Random.Range(120, 240);
            RotEmirVerEulerSag(yrot, zrot, 0.4f);

            bk = true;
            bk_c = 0;
            bk_t = 0.5f;
        }
        else
        {

            if (saldiri_b)
            {
                Vector3 yLoc = Ana.yilannokta.transform.position;
                // Direction from Ana.sherknokta to Ana.yilannokta; a turn is commanded only while
                // the two points are more than 0.1 apart.
                Vector3 dd = -Ana.sherknokta.transform.position + yLoc;
                saldir_q = Quaternion.LookRotation(new Vector3(dd.x, dd.y, dd.z));
                if (Vector3.Distance(Ana.yilannokta.transform.position, Ana.sherknokta.transform.position) > 0.1f)
                {
                    RotEmirVerQuad(saldir_q, 0.3f);

                    bk = true;
                    bk_c = 0;
                    bk_t = 0.5f;
                }

                // During attack the height is clamped to [su_y − 3, su_y − 0.2] with no turn.
                y_min = Ana.su_y - 3f;
                y_max = Ana.su_y - 0.2f;
                if (transform.position.y < y_min)
                {
                    transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
                }
                else if (transform.position.y > y_max)
                {
                    transform.position = new Vector3(transform.position.x, y_max, transform.position.z);
                }
            }
            else
            {
                y_min = Ana.su_y - 3f;
                y_max = Ana.su_y - 0.2f;
                if (transform.position.y < y_min)
                {

                    // Below the band, the pitch target is −5 to −1 degrees (nose up under Unity's
                    // x rotation) with yaw unchanged, and the object is snapped back to y_min.
                    // Above the band the sign is positive (nose down).
                    xrot = UnityEngine.Random.Range(-rot_genis_max, -rot_genis_min);
                    RotEmirVerEuler(xrot, transform.rotation.eulerAngles.y, 0.4f);

                    bk = true;
                    bk_c = 0;
                    bk_t = 0.5f;

                    transform.position = new Vector3(transform.position.x, y_min, transform.position.z);
                }
                else if (transform.position.y > y_max)
                {

                    xrot = UnityEngine.Random.Range(rot_genis_min, rot_genis_max);
                    RotEmirVerEuler(xrot, transform.rotation.eulerAngles.y, 0.4f);

                    bk = true;
                    bk_c = 0;
                    bk_t = 0.5f;

                    transform.position = new Vector3(transform.position.x, y_max, transform.position.z);
                }
                else
                {
                    RotSerbest();
                }
            }
        }
    }
    /// <summary>
    /// Wander: every rot_t seconds (0.65–3.5 s with Imp's values) it commands a yaw change of 5–20
    /// degrees and a pitch target of 1–5 degrees. The yaw is negated when Ana.Sans(rot_denge_o) is
    /// true and the pitch on Ana.Sans(0.5f).
    /// </summary>
    void RotSerbest()
    {
        rot_c += Time.deltaTime;
        // Outside the inner box rot_t is forced to 0.5 each frame, so turns come every half second
        // until the object is back inside.
        if ((pos.x < XZ_MIN) || (pos.z < XZ_MIN) || (pos.x > XZ_MAX) || (pos.z > XZ_MAX))
            rot_t = 0.5f;
        if (rot_c > rot_t)
        {
            rot_c = 0;
            rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);

            float xrot;
            float yrot;

            // With roty_sertlik 0.333 this gives about 3.33, used as the turn duration in seconds.
            float zlim = roty_sertlik * 10;

            float temp = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);

            if (Ana.Sans(rot_denge_o))
                temp *= -1;

            yrot = temp;

            temp = UnityEngine.Random.Range(rot_genis_min, rot_genis_max);
            if (Ana.Sans(0.5f))
                temp *= -1;
            xrot = temp;

            RotEmirVerEulerSag(xrot, yrot, zlim);
        }
    }

    /// <summary>
    /// Takes both deltas as given and clears the accumulators, which Rot clears again when it
    /// starts the command.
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
    /// <summary>
    /// Both deltas are the target's Euler angles minus the current ones, passed through Ana.Aci180.
    /// </summary>
    void RotEmirVerQuad(Quaternion q, float t)
    {
        rot_sureci_b = false;

        rot_nihai_x = Ana.Aci180(q.eulerAngles.x - transform.rotation.eulerAngles.x);
        rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);

        rot_hedef_t = t;

        rot_emir_b = true;
    }
    /// <summary>
    /// Both axes are absolute targets, turned into deltas from the current angles.
    /// </summary>
    void RotEmirVerEuler(float x, float y, float t)
    {
        rot_sureci_b = false;

        rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
        rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);

        rot_hedef_t = t;

        rot_emir_b = true;
    }
    /// <summary>
    /// Pitch is an absolute target, but y is a raw yaw change added to the current heading.
    /// </summary>
    void RotEmirVerEulerSag(float x, float y, float t)
    {
        rot_sureci_b = false;

        rot_nihai_x = Ana.Aci180(x - transform.rotation.eulerAngles.x);
        rot_nihai_y = y;

        rot_hedef_t = t;

        rot_emir_b = true;
    }

    /// <summary>
    /// Every 1–6 s it picks a roll target of 0–14 degrees and a rate of 0.05–0.75 degrees per
    /// frame, both negated half the time. It then rolls toward the target and stops once there. The
    /// rate is per frame, not per second.
    /// </summary>
    void RotSelf()
    {
        rotself_c += Time.deltaTime;
        if (rotself_c > rotself_t)
        {
            rotself_c = 0;
            rotself_t = UnityEngine.Random.Range(1, 7);

            rotself_dz = UnityEngine.Random.Range(0.05f, 0.75f);

            rotself_z = UnityEngine.Random.Range(0, 15);
            if (Ana.Sans(0.5f))
            {
                rotself_dz *= -1;
                rotself_z *= -1;
            }
        }


        if (rotself_dz < 0)
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) > rotself_z)
            {
                transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
            }
        }
        else
        {
            if (Ana.Aci180(transform.rotation.eulerAngles.z) < rotself_z)
            {
                transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z + rotself_dz);
            }
        }

    }

    void Rot()
    {

        // A new command clears rot_sureci_b, so a turn in progress is dropped and the new one
        // starts from zero here.
        if (!rot_sureci_b)
            if (rot_emir_b)
            {
                rot_emir_b = false;

                rot_sureci_b = true;

                rot_top_x = 0;
                rot_top_y = 0;
            }

        if (rot_sureci_b)
        {
            // Per-frame slice = deltaTime × total / duration; e.g. 180° over 0.4 s at 0.02 s per
            // frame gives 9° per frame and 20 frames.
            rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;

            float rot_kalan = Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
            // The last slice is cut to the remainder so the total is not passed, and the process
            // ends when either axis finishes.
            if (rot_kalan < Mathf.Abs(rot_dx))
            {
                rot_dx = Mathf.Sign(rot_dx) * rot_kalan;
                rot_sureci_b = false;
            }
            rot_kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
            if (rot_kalan < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * rot_kalan;
                rot_sureci_b = false;
            }

            float xx = transform.rotation.eulerAngles.x;
            float yy = transform.rotation.eulerAngles.y;
            transform.rotation = Quaternion.Euler(xx + rot_dx, yy + rot_dy, transform.rotation.eulerAngles.z);

            rot_top_x += rot_dx;
            rot_top_y += rot_dy;
        }
    }

    void MovCtrl()
    {
        mov_mode = 0;

        // Past ±300 the object stops normal movement for this frame. Its x and z are scaled by
        // 0.98 (310 becomes 303.8), y is set to su_y − 1, and carpma is raised so the next
        // RotKontrol turns it around.
        if ((pos.x < XZ_MIN2) || (pos.z < XZ_MIN2) || (pos.x > XZ_MAX2) || (pos.z > XZ_MAX2))
        {
            carpma = true;
            mov_mode = 2;

            transform.position = new Vector3(transform.position.x * 0.98f, Ana.su_y - 1f, transform.position.z * 0.98f);
            return;
        }


        // After a collision the slowed mode lasts 0.5 s.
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

        // During attack it stands still within 0.1 of Ana.yilannokta, or when a 0.01-unit step
        // forward from Ana.sherknokta would increase the distance, meaning the target is not
        // ahead.
        if (saldiri_b)
        {
            float m = Vector3.Distance(Ana.yilannokta.transform.position, Ana.sherknokta.transform.position);
            if (m < 0.1f)
                mov_mode = 2;
            else
            {
                float k = 0;
                Vector3 pos_kar = Ana.sherknokta.transform.position + (Ana.sherknokta.transform.TransformDirection(Vector3.forward * LIM_DIP / 10f));
                k = Vector3.Distance(Ana.yilannokta.transform.position, pos_kar);
                if (m < k)
                    mov_mode = 2;
            }
        }

    }
    void Mov()
    {
        switch (mov_mode)
        {
            case 0:

                Vector3 cpos0 = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
                transform.position = cpos0;

                break;

            case 1:
                Vector3 cpos1 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * LIM_DIP * Time.deltaTime);
                transform.position = cpos1;
                break;
        }

    }

    /// <summary>
    /// Freezes the object: trigger collider, no gravity, zero velocities and a sleeping rigidbody.
    /// LateUpdate then only waits for visibility.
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
    /// <summary>
    /// Gravity stays off after unfreezing, as everywhere in this class.
    /// </summary>
    void DonCoz()
    {
        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        don_b = false;
    }


    bool saldiri_b;
    float saldiri_c;
    float saldiri_t;
    Quaternion saldir_q;
    /// <summary>
    /// Within range, attack toggles on and off. With deger an integer from 5 to 19, attacking lasts
    /// 0.6 × deger (3–11.4 s) and resting 0.4 × deger (2–7.6 s). Out of range it resets so the
    /// first attack starts 1 s after re-entering.
    /// </summary>
    void SaldiriBelirle()
    {
        if (SaldiriMesafeLim())
        {
            saldiri_c += Time.deltaTime;
            if (saldiri_c > saldiri_t)
            {
                saldiri_c = 0;

                float deger = UnityEngine.Random.Range(5, 20);
                float sans = 0.6f;
                saldiri_b = !saldiri_b;

                if (saldiri_b)
                    saldiri_t = deger * sans;
                else
                    saldiri_t = (1 - sans) * deger;
            }
        }
        else
        {
            saldiri_b = false;
            saldiri_c = 0;
            saldiri_t = 1;
        }
    }

    /// <summary>
    /// The range is 3 + 60 × 0.7 = 45 units from Ana.aaaaBas.
    /// </summary>
    bool SaldiriMesafeLim()
    {
        float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
        float arsiv = 0.7f;
        float toplam = 3 + 60 * arsiv;

        if (mesafe < toplam)
            return true;

        return false;
    }
    void Anim()
    {
        if (saldiri_b)
        {
            if (!GetComponent<Animation>().IsPlaying("Bite"))
                GetComponent<Animation>().CrossFade("Bite", 0.25f);
        }
        else
        {
            // Swim playback speed follows hiz, e.g. 4.3 gives 0.86.
            GetComponent<Animation>()["Quick Swim"].speed = hiz / 5f;
            if (!GetComponent<Animation>().IsPlaying("Quick Swim"))
                GetComponent<Animation>().CrossFade("Quick Swim", 0.25f);
        }
    }
    void OnCollisionEnter(Collision co)
    {
        // The suffix guarantees at least five characters, so name[4] and Substring(0, 4) cannot go
        // out of range for short names.
        string name = co.collider.name + "12345";
        char b = name[4];

        name = name.Substring(0, 4);
        // A collider whose name starts with "aaaaB" or "Caps" does not set carpma; any other
        // collider does, e.g. "aaaaBas" is skipped. A carpma that is already set still starts the
        // slowdown.
        if (name != "aaaa" || b != 'B')
            if (name != "Caps")
            {
                carpma = true;                
            }
        if (carpma)
        {
            yavaslatma_b = true;
        }        
        
    }
    void OnTriggerEnter(Collider co)
    {
        string name = co.name;
        // Only an exact "aaaaBas" name sends "SharkYedi" to Ana.aaaa.
        if (name == "aaaaBas")
            Ana.aaaa.SendMessage("SharkYedi");
    }

    public void Imp(uint renk_zorluk)
    {
        uint renk, zorluk;
        // Splits the argument by thousands: 2005 gives 2 and 5.
        renk = renk_zorluk / 1000;
        zorluk = renk_zorluk % 1000;
        
        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        expimp = true;

        carpma = false;
        don_b = false;

        mode = 2;

        hiz_sinirli = 1;

        mov_mode = 0;

        hiz = 4.3f;

        rot_min_t = 0.65f;
        rot_max_t = 3.5f;

        rot_denge_o = 0.5f;

        roty_sertlik = 0.333f;

        roty_genis_min = 5;
        roty_genis_max = 20;

        rot_genis_min = 1;
        rot_genis_max = 5;
        // hiz was set to 4.3 above and is overwritten here, so its starting value is Ana.speedrun
        // + 0.001, and later redraws fall within Ana.speedrun + 0.3 to + 1.3.
        hiz_max = Ana.speedrun + 1.3f;
        hiz_min = Ana.speedrun + 0.3f;
        hiz = Ana.speedrun + 0.001f;
    }

}
