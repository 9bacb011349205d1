/*
 * Runs one roaming animal that keeps its distance from one point, turns and moves on its own, and
 * can be hit down and scored. Imp sets it up from Ana.levs data and a sprite set. Each frame
 * Update sorts its distance to Ana.yilannokta into a band, then in mode 2 RotKontrol orders a yaw
 * turn through a RotEmirVer method, Rot carries it out over time, MovCtrl picks mov_mode and Mov
 * applies it, while Anim and Au follow the resulting state. Shared state lives in the static Ana
 * class: strikes are claimed through Ana.saldiran_go and Ana.saldiri_var_b, the creature is
 * inserted into Ana.rn, and score goes through Ana.PuanAdd. When eng reaches zero the Death clip
 * plays, and after 3 seconds the counters advance and Exp retires it; off-screen bodies are frozen
 * by Don.
 */
using UnityEngine;

public class hyena_sc : MonoBehaviour
{
    /// <summary>
    /// rot_emir_b marks a turn ordered by a RotEmirVer method but not yet started, and rot_sureci_b
    /// is true while Rot carries it out. Each order sets rot_sureci_b to false, which cancels any
    /// turn still in progress.
    /// </summary>
    private bool rot_sureci_b = false;
    private bool rot_emir_b = false;

    /// <summary>
    /// rot_nihai_y is the total yaw change of the current turn in degrees, rot_hedef_t the seconds
    /// it should take, rot_dy the step applied this frame and rot_top_y the amount already turned.
    /// </summary>
    private float rot_nihai_y;
    private float rot_hedef_t;
    private float rot_dy;
    private float rot_top_y;
    /// <summary>
    /// MovCtrl sets mov_mode each frame: 0 moves at hiz, 1 at hiz_sinirli, 2 holds position because
    /// Mov has no branch for it, and 3 closes in on Ana.aaaaBas.
    /// </summary>
    private int mov_mode = 0;

    /// <summary>
    /// idle_o is the value passed to Ana.Sans when choosing between standing (mode 1) and moving
    /// (mode 2). idle_c counts up to idle_t, and idle_t is redrawn from idle_min_t..idle_max_t each
    /// time it expires.
    /// </summary>
    private float idle_o;
    private float idle_min_t;
    private float idle_max_t;
    private float idle_t;
    private float idle_c = 0f;
    /// <summary>
    /// hiz is the forward speed in units per second. hiz_c counts up to hiz_t, and each time it
    /// does IdleCtrl either draws a new hiz between hiz_min and hiz_max or switches to mode 1; Imp
    /// sets all of these.
    /// </summary>
    private float hiz;
    private float hiz_c = 0f;
    private float hiz_t;
    private float hiz_min;
    private float hiz_max;
    private float hiz_min_t;
    private float hiz_max_t;
    private float hiz_sinirli;
    /// <summary>
    /// rot_c counts up to rot_t between RotSerbest's wander turns. Other code shortens or stretches
    /// rot_t to move the next wander turn.
    /// </summary>
    private float rot_t;
    private float rot_c = 0f;
    private float rot_min_t;
    private float rot_max_t;
    private float rot_denge_o = 0f;

    /// <summary>
    /// roty_sertlik times 10 is the length of a wander turn in seconds, and
    /// roty_genis_min..roty_genis_max is its size in degrees.
    /// </summary>
    private float roty_sertlik; private float roty_genis_min;
    private float roty_genis_max;

    private const float LIM_SU = 7.0f;
    private const float LIM_SU_RED = 7.0f;
    private const float LIM_SINIR = 9.0f;
    private const float AGAC_MESAFE = 19.0f;
    private Renderer rende;
    public bool expimp = false;
    /// <summary>
    /// bk, bk_c and bk_t lock RotKontrol. While bk is true it only counts bk_c up to bk_t, so a
    /// turn just ordered is not replaced by a new decision.
    /// </summary>
    private float bk_c;
    private float bk_t;
    private bool bk = false;
    public Rigidbody rb;
    public Texture[] tx;
    private Collider cldr;
    /// <summary>
    /// Yilana sets mode_yilana from the distance to Ana.yilannokta: 1 within Ana.yakin_mesa, 2
    /// within Ana.kova_mesa, 3 beyond Ana.uzak_mesa, and 0 otherwise.
    /// </summary>
    private int mode_yilana = 0;
    private Vector3 pos;
    private bool don_b = false;
    /// <summary>
    /// mode 0 is entered only in HitFromAAAA when eng reaches zero and drives the Death clip in
    /// Anim; 1 stands; 2 turns and moves. Imp starts it at 2.
    /// </summary>
    private int mode = 0;
    /// <summary>
    /// OnCollisionEnter sets carpma on a kaya or agac hit and RotKontrol consumes it. carpzip is
    /// set for agac only and triggers the push-back in Update.
    /// </summary>
    private bool carpma = false;
    private float c_don = 0f;
    /// <summary>
    /// After a collision, or a hit on an av object, yavaslatma_b gives 0.5 s of mov_mode 1.
    /// </summary>
    private bool yavaslatma_b;
    private float yavaslatma_c;
    private bool carpzip = false;
    public bool sleep = false;
    private AudioSource as_1;
    private AudioSource as_2;
    /// <summary>
    /// c_au counts up to t_au; Au re-chooses the sound each time it passes.
    /// </summary>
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
    /// <summary>
    /// Saldiri toggles saldiri_b, the wish to attack. hit_b is true for 0.7 s after a hit, and
    /// ykn_b is true while mov_mode 3 is still closing the distance.
    /// </summary>
    private bool saldiri_b;
    private bool hit_b;
    private bool ykn_b;
    private float saldiri_c;
    private float saldiri_t;
    private float hit_c;
    /// <summary>
    /// saldiri_anim picks which of the three attack cases in Anim runs next, 0 to 2.
    /// </summary>
    private int saldiri_anim;
    private UISprite eng_sp;
    private UISprite ces_sp;
    private UISprite kiz_sp;
    /// <summary>
    /// eng starts at 1 in Imp and falls toward 0. anger is handed to Ana.darbe_t with each strike,
    /// and courage is passed to Ana.Sans when Saldiri toggles saldiri_b.
    /// </summary>
    private float eng;
    private float anger;
    private float courage;
    private float olu_c = 0f;

    void Start()
    {
        expimp=true;
        // Start needs a child Renderer and Collider, a Rigidbody, at least two AudioSource
        // components on this object and an Animation that holds clips with these names. If any is
        // missing it fails here or later.
        rende = gameObject.GetComponentInChildren<Renderer>();
        rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
        // This mass holds only until Imp sets it from the scale.
        rb.mass = 100;
        cldr = gameObject.GetComponentInChildren<Collider>();
        pos = transform.position;

        AudioSource[] au = gameObject.GetComponents<AudioSource>();
        // Au plays as_1 in band 2 and as_2 in band 1.
        as_1 = au[0];
        as_2 = au[1];

        an0 = "Idle";
        an1 = "Fight Idle";
        an2 = "Walk";
        an3 = "Run";
        an4 = "Death";
        an5 = "Death";
        an6 = "Attack";
        an7 = "Attack";
        an8 = "Attack";
        an9 = "Hit Back";

        // an4/an5 and an6..an8 name the same clips, so each clip keeps the last speed set for it,
        // which is the same value here. Anim sets Run's speed again from hiz each time it starts
        // that clip.
        GetComponent<Animation>()[an0].speed = 0.9f * 1.0f;
        GetComponent<Animation>()[an1].speed = 0.9f * 1.0f;
        GetComponent<Animation>()[an2].speed = 0.5f * 1.0f;
        GetComponent<Animation>()[an3].speed = 1.0f * 1.0f;
        GetComponent<Animation>()[an4].speed = 0.5f * 1.0f;
        GetComponent<Animation>()[an5].speed = 0.5f * 1.0f;
        GetComponent<Animation>()[an6].speed = 1.0f * 1.0f;
        GetComponent<Animation>()[an7].speed = 1.0f * 1.0f;
        GetComponent<Animation>()[an8].speed = 1.0f * 1.0f;
        GetComponent<Animation>()[an9].speed = 0.5f * 1.0f;
    }

    void Update()
    {
        // Nothing runs until Ana.game_b is set. Exp clears expimp, so a retired creature stops all
        // updates, including the death scoring in Anim.
        if (Ana.game_b == false)
            return;
        if (expimp == false)
            return;

        // EngBar and Radar run before the freeze check, so a frozen creature still shows its bar
        // and is still entered in Ana.rn.
        EngBar();
        Radar();

        // A frozen body skips all behaviour. It is released once it is visible again, or when mode
        // is 0 so the death sequence can play.
        if (don_b == true)
        {
            if (rende.isVisible == true || mode == 0)
            {
                DonCoz();
            }
            return;
        }

        if (rende.isVisible == false)
        {
            // When grounded (less than 0.7 above Ana.TerH) in band 0 or 3, c_don jumps to 10, so
            // it passes Ana.donma_t at once whenever that threshold is below 10. When airborne the
            // timer restarts, so a falling body is not frozen mid-air. In bands 1 and 2 it keeps
            // counting.
            if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.7f)
            {
                if (mode_yilana == 0 || mode_yilana == 3)
                {
                    c_don = 10f;
                }
            }
            else
            {
                c_don = 0f;
            }

            c_don += Time.deltaTime;
            if (c_don > Ana.donma_t)
            {
                c_don = 0f;
                Don();
                return;
            }
        }

        // Duzeltme runs every frame, even in mode 0, so tilt and velocity damping never stop.
        Duzeltme();

        if (mode != 0)
        {
            Yilana();
            IdleCtrl();

            if (mode == 2)
            {
                // The order matters: a turn RotKontrol orders is started by Rot in the same frame,
                // and MovCtrl must set mov_mode before Mov reads it.
                RotKontrol();
                Rot();
                MovCtrl();
                Mov();
                // After a tree hit the body gets 30 of upward and 200 of backward force, is
                // shifted 0.5 back and 0.3 up, and rot_t = rot_c + 0.3 makes the next wander turn
                // due within 0.3 s.
                if (carpzip == true)
                {
                    GetComponent<Rigidbody>().AddForce(Vector3.up * 30 + transform.TransformDirection(Vector3.back * 200));
                    transform.position += transform.TransformDirection(Vector3.back * 0.5f);
                    transform.position += transform.TransformDirection(Vector3.up * 0.3f);
                    carpzip = false;
                    rot_t = (rot_c + 0.3f);
                }
            }
        }

        Anim();
        Au();
    }

    void Yilana()
    {
        // The distance is measured from a point 0.1 ahead of the body, not from its origin.
        Vector3 n = transform.position;
        n += transform.TransformDirection(Vector3.forward * 0.1f);
        float d = Vector3.Distance(n, Ana.yilannokta.transform.position);

        if (d < Ana.yakin_mesa)
        {
            // The creature claims Ana.saldiran_go only when no strike is running. It clears
            // Ana.zebra_var only if it is the one registered, so leaving cannot wipe another
            // creature's claim.
            if (Ana.saldiri_var_b == false)
            {
                Ana.saldiran_go = gameObject;
                Ana.zebra_var = true;
            }
        }
        else
        {
            if (Ana.saldiran_go == gameObject)
            {
                Ana.zebra_var = false;
            }
        }

        // The bands are tested in this order. Setting bk_t to 0 in band 1 ends RotKontrol's lock
        // on its next call, so the creature reacts at once.
        if (d < Ana.yakin_mesa)
        {
            mode_yilana = 1;
            bk_t = 0f;
        }
        else if (d < Ana.kova_mesa)
        {
            mode_yilana = 2;
        }
        else if (d > Ana.uzak_mesa)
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
        // In mode 0 both sources are stopped every frame and nothing else runs.
        if (mode == 0)
        {
            if (as_1.isPlaying == true)
                as_1.Stop();
            if (as_2.isPlaying == true)
                as_2.Stop();
            return;
        }

        as_1.volume = 0.9f * Ana.set_sound;
        as_2.volume = 0.9f * Ana.set_sound;

        c_au += Time.deltaTime;
        // Every t_au seconds: band 1 plays as_2 and redraws the wait from 0.3–0.9 s, band 2 plays
        // as_1 with 0.5–1.5 s, and bands 0 and 3 stop both with 0.5–1 s. A source that is already
        // playing is not restarted.
        if (c_au > t_au)
        {
            c_au = 0f;
            int t = 0;
            if (mode_yilana == 0)
                t = 0;
            else if (mode_yilana == 1)
                t = 2;
            else if (mode_yilana == 2)
                t = 1;
            else if (mode_yilana == 3)
                t = 0;

            switch (t)
            {
                case 0:
                    if (as_1.isPlaying == true)
                        as_1.Stop();
                    if (as_2.isPlaying == true)
                        as_2.Stop();
                    t_au = Random.Range(0.5f, 1f);
                    break;
                case 1:
                    t_au = Random.Range(0.5f, 1.5f);
                    if (as_2.isPlaying == true)
                        as_2.Stop();
                    if (as_1.isPlaying == false)
                        as_1.Play();
                    break;
                case 2:
                    t_au = Random.Range(0.3f, 0.9f);
                    if (as_1.isPlaying == true)
                        as_1.Stop();
                    if (as_2.isPlaying == false)
                        as_2.Play();
                    break;
            }
        }
    }

    void RotKontrol()
    {
        // While locked, only the timer advances; bk_c resets and bk clears once it passes bk_t.
        if (bk == true)
        {
            bk_c += Time.deltaTime;
            if (bk_c > bk_t)
            {
                bk_c = 0f;
                bk = false;
            }
            return;
        }
        if (mode == 1)
            return;

        // If either coordinate lies beyond Ana.TH, the heading search in the final else branch is
        // used instead.
        bool uzaga = false;
        if (Mathf.Abs(transform.position.x) > Ana.TH)
            uzaga = true;
        if (Mathf.Abs(transform.position.z) > Ana.TH)
            uzaga = true;


        if (uzaga == false)
        {
            float y;
            // The decisions are tried in this order: water 7 ahead, collision, attack, the stopsu
            // case, tree ray and free wander. Each order except wander takes the bk lock and
            // returns. stopsu is true in bands 1 and 2 unless saldiri_b is set.
            Vector3 n = transform.position + transform.TransformDirection(Vector3.forward * 7);
            float su_y = Ana.TerHLimitsiz(n.x, n.z);
            bool sudas = false;
            bool stopsu = false;
            if (su_y < Ana.su_y)
                sudas = true;
            if (mode_yilana == 1 || mode_yilana == 2)
                stopsu = true;
            if (saldiri_b == true)
                stopsu = false;

            if (sudas == true)
            {
                // Multiplying rot_t by 5 pushes the next wander turn further away.
                rot_t *= 5f;
                int it = 0;
                y = UnityEngine.Random.Range(10, 320);
                // Transform is a reference type, so t23 is the creature's own transform: the loop
                // really rotates the body, and rot_eski puts it back once the heading has been
                // read.
                Transform t23 = transform;
                Quaternion rot_eski = t23.rotation;
                t23.Rotate(0f, y, 0f);
                // The search starts from a random integer offset of 10–319° and steps 30° while
                // the point 7 ahead stays below Ana.su_y + 0.1. It stops after at most 11 steps,
                // so at most 12 headings are tried and the last is used even if still over water.
                while (true)
                {
                    n = transform.position + t23.TransformDirection(Vector3.forward * 7);
                    su_y = Ana.TerHLimitsiz(n.x, n.z);
                    if (su_y < Ana.su_y + 0.1f && it < 11)
                    {
                        t23.Rotate(0f, 30f, 0f);
                        it++;
                    }
                    else
                        break;
                }
                float hedef_y = t23.rotation.eulerAngles.y;
                t23.rotation = rot_eski;
                // The water turn runs in 0.3 s and holds the lock for 2 s.
                RotEmirVerEuler(hedef_y, 0.3f);
                bk = true;
                bk_c = 0f;
                bk_t = 2.0f;
                return;
            }
            else
            {
                {
                    if (stopsu == false && carpma == true)
                    {
                        // On a collision away from bands 1 and 2, or while attacking, the creature
                        // turns 150–210° from its current heading over 0.9 s.
                        carpma = false;
                        float t25 = Random.Range(150f, 210f);
                        RotEmirVerSagaSola(t25, 0.9f);
                        bk = true;
                        bk_c = 0f;
                        bk_t = 1f;
                        return;
                    }
                    else if (stopsu == true && carpma == true)
                    {
                        carpma = false;
                        // s2..s3 spans Ana.aaaaBas yaw ±75, and b..b1 spans this body's yaw +100
                        // to +260, each ordered low to high after Ana.Aci180. b2..b3 is their
                        // overlap: the larger of the lows and the smaller of the highs.
                        float t = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                        float s, s1, s2, s3;
                        s = Ana.Aci180(t + 75);
                        s1 = Ana.Aci180(t - 75);
                        if (s1 < s)
                        {
                            s2 = s1; s3 = s;
                        }
                        else
                        {
                            s2 = s; s3 = s1;
                        }
                        t = transform.rotation.eulerAngles.y;
                        s = Ana.Aci180(t + 260);
                        s1 = Ana.Aci180(t + 100);
                        float b, b1, b2, b3;
                        if (s1 < s)
                        {
                            b = s1; b1 = s;
                        }
                        else
                        {
                            b = s; b1 = s1;
                        }
                        if (s2 < b)
                            b2 = b;
                        else
                            b2 = s2;
                        if (s3 < b1)
                            b3 = s3;
                        else
                            b3 = b1;
                        float ground;
                        // If the overlap is non-empty the new absolute heading is drawn inside it;
                        // otherwise it is drawn from b..b1 alone.
                        if (b2 < b3)
                            ground = UnityEngine.Random.Range(b2, b3);
                        else
                            ground = UnityEngine.Random.Range(b, b1);
                        RotEmirVerEuler(ground, 0.9f);
                        bk = true;
                        bk_c = 0f;
                        bk_t = 1.0f;
                        return;
                    }

                    // Saldiri updates saldiri_b just before it is read below.
                    Saldiri();


                    if (saldiri_b == true)
                    {
                        Vector3 t = Ana.yilannokta.transform.position;
                        t += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0.0f);
                        Vector3 t2 = transform.position;
                        t2 += transform.TransformDirection(Vector3.forward * -0.0f);
                        // The creature turns to face Ana.yilannokta in 0.4 s. The 0.45 s lock
                        // makes it re-aim about that often while saldiri_b stays set.
                        Quaternion q = Quaternion.LookRotation(t - t2);
                        RotEmirVerQuad(q, 0.4f);
                        bk = true;
                        bk_c = 0f;
                        bk_t = 0.45f;
                        return;
                    }
                    if (stopsu == true)
                    {
                        Vector3 t = transform.position + transform.TransformDirection(Vector3.forward * 0.2f);
                        // If a 0.2 step forward brings the body nearer Ana.aaaaBas, it is heading
                        // toward it and takes Ana.aaaaBas yaw plus an integer offset of -75..74.
                        // The int overload of Random.Range excludes the maximum.
                        if (Vector3.Distance(t, Ana.aaaaBas.transform.position)< Vector3.Distance(transform.position, Ana.aaaaBas.transform.position))
                        {
                            float f, f1;
                            float nyy;
                            f = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                            f1 = ((int)UnityEngine.Random.Range(-75, 75));
                            nyy = f + f1;

                            RotEmirVerEuler(nyy, 0.9f);
                            bk = true;
                            bk_c = 0f;
                            bk_t = 1.2f;
                        }
                        else
                        {
                            RotSerbest();
                        }
                        return;
                    }
                    Vector3 o = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                    Vector3 h = transform.TransformDirection(Vector3.forward * 1);
                    Ray r = new Ray(o, h);
                    RaycastHit v;
                    Debug.DrawRay(o, h);
                    // The ray reaches AGAC_MESAFE (19) units forward. A collider whose name starts
                    // with agac causes a 10–30° turn to the positive side. Appending "12345" keeps
                    // Substring(0, 4) in range for names shorter than four characters.
                    if (Physics.Raycast(r, out v, AGAC_MESAFE))
                    {
                        string d121 = v.collider.name + "12345";
                        
                        if (d121.Substring(0, 4) == "agac")
                        {
                            y = UnityEngine.Random.Range(10f, 30f);
                            RotEmirVerSagaSola(y, 0.9f);
                            bk = true;
                            bk_c = 0f;
                            bk_t = 1.12f;
                            return;
                        }
                    }
                    RotSerbest();
                    return;
                }
            }
        }
        else
        {
            float y;
            Vector3 n;
            // Out of bounds, the same search as for water runs, testing 9 units ahead against
            // Ana.TH. rot_t = 3 puts off the next wander turn.
            rot_t = 3f;
            int it = 0;
            y = UnityEngine.Random.Range(10, 320);
            Transform t22 = transform;
            Quaternion rot_eski = t22.rotation;
            t22.Rotate(0f, y, 0f);
            while (true)
            {
                n = transform.position + t22.TransformDirection(Vector3.forward * 9);
                if ((Mathf.Abs(n.z) > Ana.TH || Mathf.Abs(n.x) > Ana.TH) && it < 11)
                {
                    t22.Rotate(0f, 30f, 0f);
                    it++;
                }
                else
                    break;
            }

            float hedef_y = t22.rotation.eulerAngles.y;
            t22.rotation = rot_eski;
            RotEmirVerEuler(hedef_y, 0.9f);
            bk = true;
            bk_c = 0f;
            bk_t = 2.0f;
        }
    }

    void RotSerbest()
    {
        // In this example Imp data give rot_min_t 0.9, so waits fall in 0.9–2.7 s, and
        // roty_sertlik 0.105, so the turn takes 1.05 s. Its size is 13.5–54°, negated when
        // Ana.Sans(rot_denge_o) returns true.
        rot_c += Time.deltaTime;
        if (rot_c > rot_t)
        {
            rot_c = 0f;
            rot_t = Random.Range(rot_min_t, rot_max_t);
            float f; float f1 = (roty_sertlik) * 10f; float f2 = Random.Range(roty_genis_min, roty_genis_max);
            if (Ana.Sans(rot_denge_o))
                f2 *= -1;
            f = f2;
            RotEmirVerSagaSola(f, f1);
        }
    }

    /// <summary>
    /// This takes y as a turn relative to the current heading, not as a heading.
    /// </summary>
    void RotEmirVerSagaSola(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    /// <summary>
    /// This turns by the difference between the quaternion's yaw and the current yaw.
    /// </summary>
    void RotEmirVerQuad(Quaternion q, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    /// <summary>
    /// This takes y as an absolute heading and stores the difference from the current yaw.
    /// </summary>
    void RotEmirVerEuler(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y- transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    void Rot()
    {
        // A pending order starts here with the turned amount reset to 0; a later order restarts
        // from 0 the same way.
        if (rot_sureci_b == false && rot_emir_b == true)
        {
            rot_emir_b = false;
            rot_sureci_b = true;
            rot_top_y = 0f;
        }
        if (rot_sureci_b == true)
        {
            // The step is proportional to the frame time. For example, 90° over 0.9 s at 0.02 s
            // per frame gives 2° per frame, and the last step is clipped to the remainder so the
            // total lands on 90. The sign follows rot_nihai_y.
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
            float top = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
            if (top < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * top;
                rot_sureci_b = false;
            }
            float te = transform.rotation.eulerAngles.y;
            transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, te + rot_dy, transform.rotation.eulerAngles.z);
            rot_top_y +=rot_dy;
        }
    }

    void IdleCtrl()
    {
        if (mode == 1)
        {
            // In bands 1 and 2 a standing creature starts moving at once. Otherwise, each time
            // idle_t expires, Ana.Sans(idle_o), or 0.3 in band 3, returning false makes it move.
            if (mode_yilana == 1 || mode_yilana == 2)
            {
                mode = 2;
            }
            else
            {
                idle_c += Time.deltaTime;
                if (idle_c > idle_t)
                {
                    float v=idle_o;
                    if (mode_yilana == 3)
                        v = 0.3f;
                    idle_c = 0f;
                    idle_t = Random.Range(idle_min_t, idle_max_t);
                    if (Ana.Sans(v) == false)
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

        // This also runs in mode 1 on the frame idle_t expires. In bands 1 and 2 hiz is left
        // unchanged. Otherwise Ana.Sans(v) returning true makes it stand, and returning false
        // draws a new speed.
        hiz_c += Time.deltaTime;
        if (hiz_c > hiz_t)
        {
            hiz_c = 0f;
            hiz_t = Random.Range(hiz_min_t, hiz_max_t);
            float v = idle_o;
            if (mode_yilana == 3)
                v = 0.3f;
            else
                if (mode_yilana == 1 || mode_yilana == 2)
                    return;
            if (Ana.Sans(v))
            {
                mode = 1;
            }
            else
            {
                hiz = Random.Range(hiz_min, hiz_max);
            }
        }
    }

    void MovCtrl()
    {
        // During the 0.7 s hit reaction mov_mode 3 is forced.
        if (hit_b == true)
        {
            mov_mode = 3;
            return;
        }

        mov_mode = 0;
        // If the point 7 ahead lies beyond Ana.THLIM the creature stops and shortens the
        // RotKontrol lock to 0.1 s so a turn can follow.
        Vector3 n = transform.position + transform.TransformDirection(Vector3.forward * 7);
        if (Mathf.Abs(n.x) > Ana.THLIM || Mathf.Abs(n.z) > Ana.THLIM)
        {
            mov_mode = 2; bk_t = 0.1f;
            return;
        }

        if (mode_yilana == 1 && saldiri_b == true)
        {
            mov_mode = 3;
            return;
        }

        // While any strike is registered in Ana, mov_mode stays 0 and the checks below are
        // skipped.
        if (Ana.saldiri_var_b == true)
            return;
        if (mode_yilana == 1 || mode_yilana == 1)
        {
            // In band 1, if a point 13.5 ahead is nearer Ana.aaaaBas than the body is, the
            // creature is heading toward it and stops.
            float q = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
            n = transform.position + transform.TransformDirection(Vector3.forward * 13.5f);
            float w = Vector3.Distance(Ana.aaaaBas.transform.position, n);
            if (w < q)
            {
                mov_mode = 2;
                return;
            }
        }

        // Each collision gives 0.5 s at hiz_sinirli.
        if (yavaslatma_b == true)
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
        if (mov_mode == 0)
        {
            Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
            transform.position = npos;
        }
        else if(mov_mode==1)
        {
            Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
            transform.position = npos;
        }
        else if (mov_mode == 3)
        {
            float d = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
            // Hysteresis: with Ana.LIM_SALDIRI_MES at 5, an approaching body keeps running until 2
            // away. Once stopped it restarts only beyond 5, so it does not flicker between running
            // and attacking at the boundary.
            float n = Ana.LIM_SALDIRI_MES; if(ykn_b == true)
                n -= 3;
            if (d > n)
            {
                // While this creature's own strike is under 0.35 s old by Ana.darbe_c, it holds
                // still.
                if (Ana.saldiri_var_b == true && Ana.saldiran_go == gameObject && Ana.darbe_c < 0.35f)
                {
                }
                else
                {
                    Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
                    transform.position = npos;
                    ykn_b = true;
                }
            }
            else
                ykn_b = false;
        }
    }

    void Radar()
    {
        // A new entry goes before the first of the first 10 entries whose mes is larger, and
        // RemoveAt(10) then drops the 11th. A list in ascending order keeps that order, and one of
        // 10 keeps its count. Ana.rn must hold at least 10 entries.
        float d = Vector3.Distance(transform.position, Ana.aaaa.transform.position);
        radarnesne r = new radarnesne();
        for (int t = 0; t < 10; t++)
        {
            if (Ana.rn[t].mes > d)
            {
                r.tur = 0;
                r.mes = d;
                r.pos = transform.position;
                Ana.rn.Insert(t, r);
                Ana.rn.RemoveAt(10);
                break;
            }
        }
    }

    void Don()
    {
        // Gravity off, a trigger collider and a sleeping body with zeroed velocities hold the
        // creature in place.
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        cldr.isTrigger = true;
        GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().Sleep();
        don_b = true;
    }

    void DonCoz()
    {
        // This undoes only the gravity and trigger settings of Don; the velocities stay at zero.
        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        don_b = false;
    }

    void Saldiri()
    {
        if (MesafeLim() == true)
        {
            // The attack timer runs only within twice Ana.uzak_mesa of Ana.aaaaBas. Outside that
            // range the intention resets and the next check waits 1 s.
            saldiri_c += Time.deltaTime;

            if (Ana.saldiri_var_b == true)
                return;

            if (saldiri_c > saldiri_t)
            {
                
                saldiri_c = 0f;
                // The int overload gives 2, 3 or 4 s between toggles. An attacker stops when
                // Ana.Sans(1 - courage) returns true, and an idle one starts when
                // Ana.Sans(courage) does.
                saldiri_t = Random.Range(2, 5);
                if (saldiri_b == true)
                {
                    float pp = 1f - courage;
                    if (Ana.Sans(pp) == true)
                        saldiri_b = false;
                }
                else
                {
                    float pp = courage;
                    if (Ana.Sans(pp) == true)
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
        float m = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
        float l = Ana.uzak_mesa * 2;
        if (m < l)
            return true;
        return false;
    }

    float MesafeKac()
    {
        return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
    }

    void EngBar()
    {
        // The bar shows only while the body is visible and in band 1 or 2.
        if (!rende.isVisible || mode_yilana == 3 || mode_yilana == 0)
        {
            if (eng_sp != null)
                NGUITools.SetActive(eng_sp.gameObject, false);
            return;
        }
        if (eng_sp != null)
            NGUITools.SetActive(eng_sp.gameObject, true);
        // A small random amount of 0.0001–0.001 is added to each slider value. The anger slider
        // shows 2.6 minus anger.
        ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f , 0.001f);
        kiz_sp.GetComponent<UISlider>().value = (2.6f-anger) + Random.Range(0.0001f, 0.001f);
        Vector3 pos = transform.position + transform.TransformDirection(Vector3.up * 4);
        pos = Ana.play_cam.WorldToViewportPoint(pos);
        // The viewport point is scaled to a 1280x720 canvas widened in one direction to match the
        // screen aspect. For example, 1920x1080 gives 1280x720, 1024x768 gives 1280x960 and
        // 2400x1080 gives 1600x720. The point is then shifted so the centre is the origin.
        float h; float h1; h1 = (Screen.height); h = (Screen.width); float ho = h1 / h; const float r = 0.5625f; float r0 = r / ho; if (ho <= r) { h = 1280 * r0; h1 = 720; } else { h1 = 720 * (1f / r0); h = 1280; }
        pos.x *= h; pos.x -= h / 2; pos.y *= h1; pos.y -= h1 / 2;
        eng_sp.transform.localPosition = pos;
    }

    void Anim()
    {
        // The 0.7 s hit reaction overrides every other clip.
        if (hit_b == true)
        {
            hit_c += Time.deltaTime;
            if (hit_c > 0.7f)
                hit_b = false;
            else
            {
                if (GetComponent<Animation>().IsPlaying(an9) == false)
                {
                    GetComponent<Animation>().CrossFade(an9, 0.03f);
                }
                return;
            }

        }

        if (mode == 0)
        {
            // olu_c restarts each time the Death clip is started.
            if (GetComponent<Animation>().IsPlaying(an4) == false)
            {
                GetComponent<Animation>().CrossFade(an4, 0.03f);
                olu_c = 0f;
            }
            else
            {
                // Holding normalizedTime at 0.86 keeps the Death clip on its final pose.
                if (GetComponent<Animation>()[an4].normalizedTime > 0.85f) GetComponent<Animation>()[an4].normalizedTime = 0.86f;
                olu_c += Time.deltaTime;
                // After 3 s the creature scores 100 and advances Ana.gorev_c, calling Ana.LevelOk
                // at Ana.gorev_h. Exp then clears expimp, so Update stops and this cannot score
                // twice.
                if (olu_c > 3.0f)
                {
                    Ana.PuanAdd(100);
                    Ana.gorev_c++;
                    if (Ana.gorev_c >= Ana.gorev_h)
                    {
                        Ana.LevelOk();
                    }

                    Exp();
                }
            }
        }
        else if (mode == 2)
        {
            if (mov_mode == 0)
            {
                if (GetComponent<Animation>().IsPlaying(an3) == false)
                {
                    // The Run speed scales with hiz, so hiz 7.5 plays it at about 1.0.
                    GetComponent<Animation>()[an3].speed = 1.0f * 1.0f * 0.133f * hiz;
                    GetComponent<Animation>().CrossFade(an3, 0.05f);
                }
            }
            else if (mov_mode == 1)
            {
                if (GetComponent<Animation>().IsPlaying(an2) == false)
                {
                    GetComponent<Animation>().CrossFade(an2, 0.05f);
                }
            }
            else if (mov_mode == 2)
            {
                // When stopped, the creature walks while a turn is in progress and shows Fight
                // Idle otherwise.
                if (rot_sureci_b == true)
                {
                    if (GetComponent<Animation>().IsPlaying(an2) == false)
                    {
                        GetComponent<Animation>().CrossFade(an2, 0.1f);
                    }
                }
                else
                {
                    if (GetComponent<Animation>().IsPlaying(an1) == false)
                    {
                        GetComponent<Animation>().CrossFade(an1, 0.1f);
                    }
                }

            }
            else if(mov_mode==3)
            {
                if (ykn_b == true)
                {
                    if (GetComponent<Animation>().IsPlaying(an3) == false)
                    {
                        GetComponent<Animation>().CrossFade(an3, 0.05f);
                    }
                    return;
                }
                // The three cases differ only in the direction of the 150 push stored in
                // Ana.darbe_kuvvet: forward, left or right.
                switch (saldiri_anim)
                {
                    case 0:
                        if (GetComponent<Animation>().IsPlaying(an6) == false)
                        {
                            // A strike starts only when no other is registered. This creature then
                            // fills Ana's strike fields, with anger as Ana.darbe_t. This method
                            // never clears Ana.saldiri_var_b.
                            if (Ana.saldiri_var_b == false)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.forward * 150);
                                GetComponent<Animation>().CrossFade(an6, 0.1f);
                            }
                        }
                        else
                        {
                            // Past 85% of the clip the attack stops, Fight Idle resumes and the
                            // next case is drawn from 0..2.
                            if (GetComponent<Animation>()[an6].normalizedTime > 0.85f)
                            {
                                GetComponent<Animation>().Stop(an6);
                                if (GetComponent<Animation>().IsPlaying(an1) == false)
                                {
                                    GetComponent<Animation>().CrossFade(an1, 0.05f);
                                }
                                saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            }
                        }
                        break;
                    case 1:
                        if (GetComponent<Animation>().IsPlaying(an7) == false)
                        {
                            if (Ana.saldiri_var_b == false)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.left * 150);
                                GetComponent<Animation>().CrossFade(an7, 0.1f);
                            }
                        }
                        else
                        {
                            if (GetComponent<Animation>()[an7].normalizedTime > 0.85f)
                            {
                                GetComponent<Animation>().Stop(an7);
                                if (GetComponent<Animation>().IsPlaying(an1) == false)
                                {
                                    GetComponent<Animation>().CrossFade(an1, 0.05f);
                                }
                                saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            }
                        }
                        break;
                    case 2:
                        if (GetComponent<Animation>().IsPlaying(an8) == false)
                        {
                            if (Ana.saldiri_var_b == false)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.right * 150);
                                GetComponent<Animation>().CrossFade(an8, 0.1f);
                            }
                        }
                        else
                        {
                            if (GetComponent<Animation>()[an8].normalizedTime > 0.85f)
                            {
                                GetComponent<Animation>().Stop(an8);
                                if (GetComponent<Animation>().IsPlaying(an1) == false)
                                {
                                    GetComponent<Animation>().CrossFade(an1, 0.05f);
                                }
                                saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            }
                        }
                        break;
                }
            }
        }
        else if(mode==1)
        {
            if (rot_sureci_b == true)
            {
                if (GetComponent<Animation>().IsPlaying(an2) == false)
                {
                    GetComponent<Animation>().CrossFade(an2, 0.1f);
                }
                return;
            }
            // The draw happens every frame, but a clip starts only when neither idle clip is
            // playing.
            if (Ana.Sans(0.3f))
            {

                if (GetComponent<Animation>().IsPlaying(an0) == false && GetComponent<Animation>().IsPlaying(an1) == false)
                {
                    GetComponent<Animation>().CrossFade(an1, 0.2f);
                }
            }
            else
            {
                if (GetComponent<Animation>().IsPlaying(an1) == false && GetComponent<Animation>().IsPlaying(an0) == false)
                {
                    GetComponent<Animation>().CrossFade(an0, 0.2f);
                }
            }
        }
    }

    void Duzeltme()
    {
        // Pitch and roll are read once before any correction, so several corrections can apply in
        // one frame.
        float degree = Ana.Aci180(transform.rotation.eulerAngles.x);
        float deg = Ana.Aci180(transform.rotation.eulerAngles.z);
        float l; float u; float r;
        l = 45f; 
        u = 1f; 
        r = 74f;
        // Beyond ±45° each frame turns back 1°. Beyond ±74° (pitch) or ±60° (roll) a further turn
        // of that size is added, so a pitch of 80° gets 75° back in one frame.
        if (degree > l)
        {
            transform.Rotate(0 - u, 0, 0);
        }
        if (degree < (-l))
        {
            transform.Rotate(0 - -u / 1f, 0, 0);
        }
        if (degree > r)
        {
            transform.Rotate(0 - r, 0, 0);
        }
        if (degree < (-r))
        {
            transform.Rotate(0 - -r/1f, 0, 0);
        }
        l = 45; u = 1f; r = 60;
        if (deg > l)
        {
            transform.Rotate(0, 0, 0 - u);
        }
        if (deg < (-l))
        {
            transform.Rotate(0, 0, 0 - -u);
        }
        if (deg > r)
        {
            transform.Rotate(0, 0, 0 - r);
        }
        if (deg < (-r))
        {
            transform.Rotate(0, 0, 0 - -r);
        }

        // Spin and horizontal speed are damped each frame. While falling, the downward speed is
        // multiplied by 1.4 per frame and horizontal speed by 0.97.
        GetComponent<Rigidbody>().angularVelocity *= 0.9f;
        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.987f, GetComponent<Rigidbody>().velocity.y * 0.998f, GetComponent<Rigidbody>().velocity.z * 0.987f);
        if (GetComponent<Rigidbody>().velocity.y < 0)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.97f, GetComponent<Rigidbody>().velocity.y * 1.4f, GetComponent<Rigidbody>().velocity.z * 0.97f);
        }
    }

    void OnCollisionEnter(Collision co)
    {
        // Colliders whose names start with T are ignored.
        if (co.collider.name[0] == 'T')
            return;
        // The five padding characters keep name[4] and Substring(0, 4) in range for short names.
        string name = co.collider.name + "12345";
        char c = name[4];
        name = name.Substring(0, 4);
        if (name == "kaya")
        {
            carpma = true;
        }
        else if (name == "agac")
        {
            carpma = true;
            carpzip = true;
        }

        // A name starting with av slows the creature without setting carpma.
        name = name.Substring(0, 2);
        if (name == "av")
        {
            yavaslatma_b = true;
        }
        if (carpma)
            yavaslatma_b = true;
    }

    void OnTriggerEnter(Collider co)
    {
        
    }

    void HitFromAAAA(float f)
    {
        Debug.Log("opo");
        if (mode == 0)
            return;

        // Hits are ignored in mode 0. For example, eng 1 hit by 0.3 leaves 0.7 and the slider
        // shows 0.3. Reaching zero clamps eng to 0, switches to mode 0 and adds 5 to
        // Ana.select_gold.
        eng -= f;
        if (mode != 0)
            Ana.PuanAdd(10);
        if (eng <= 0)
        {
            eng = 0;
            mode = 0;
            Ana.select_gold+=5;
        }
        eng_sp.GetComponent<UISlider>().value = 1f-eng;
        // Only a surviving creature plays the 0.7 s hit reaction.
        if (mode != 0)
        {
            hit_b = true;
            hit_c = 0f;
        }
        
    }

    void Exp()
    {
        // Clearing expimp stops Update. The body is moved out of play, its collider and physics
        // are switched off and its bar is hidden; Imp reverses these.
        expimp = false;
        GetComponent<Animation>().Stop();
        gameObject.transform.position = new Vector3(0, 1234567.0f, 0);
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        cldr.isTrigger = true;
        cldr.enabled = false;
        GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().Sleep();
        if (eng_sp != null)
            NGUITools.SetActive(eng_sp.gameObject, false);
    }

    void Imp(uint renk_zorluk)
    {
        // The argument packs two indices. 2005 gives level rl 2 and entry rr 5;
        // Ana.levs[2].avlar[5] supplies the data and the sprite case is 5 % 100 + 1 = 6.
        uint rl = renk_zorluk / 1000;
        uint rr = renk_zorluk % 1000;
        string rr0 = rr.ToString();
        if (rr < 10)
            rr0 = "0" + rr0;
        // Only rr % 100 from 0 to 19 selects a sprite set. Other values match no case and keep
        // whatever sprites were set before.
        switch (rr % 100 + 1)
        {
            case 1:
                eng_sp = Ana.sprite_en_01; ces_sp = Ana.cesaret_01; kiz_sp = Ana.kizginlik_01;
                break;
            case 2:
                eng_sp = Ana.sprite_en_02; ces_sp = Ana.cesaret_02; kiz_sp = Ana.kizginlik_02;
                break;
            case 3:
                eng_sp = Ana.sprite_en_03; ces_sp = Ana.cesaret_03; kiz_sp = Ana.kizginlik_03;
                break;
            case 4:
                eng_sp = Ana.sprite_en_04; ces_sp = Ana.cesaret_04; kiz_sp = Ana.kizginlik_04;
                break;
            case 5:
                eng_sp = Ana.sprite_en_05; ces_sp = Ana.cesaret_05; kiz_sp = Ana.kizginlik_05;
                break;
            case 6:
                eng_sp = Ana.sprite_en_06; ces_sp = Ana.cesaret_06; kiz_sp = Ana.kizginlik_06;
                break;
            case 7:
                eng_sp = Ana.sprite_en_07; ces_sp = Ana.cesaret_07; kiz_sp = Ana.kizginlik_07;
                break;
            case 8:
                eng_sp = Ana.sprite_en_08; ces_sp = Ana.cesaret_08; kiz_sp = Ana.kizginlik_08;
                break;
            case 9:
                eng_sp = Ana.sprite_en_09; ces_sp = Ana.cesaret_09; kiz_sp = Ana.kizginlik_09;
                break;
            case 10:
                eng_sp = Ana.sprite_en_10; ces_sp = Ana.cesaret_10; kiz_sp = Ana.kizginlik_10;
                break;
            case 11:
                eng_sp = Ana.sprite_en_11; ces_sp = Ana.cesaret_11; kiz_sp = Ana.kizginlik_11;
                break;
            case 12:
                eng_sp = Ana.sprite_en_12; ces_sp = Ana.cesaret_12; kiz_sp = Ana.kizginlik_12;
                break;
            case 13:
                eng_sp = Ana.sprite_en_13; ces_sp = Ana.cesaret_13; kiz_sp = Ana.kizginlik_13;
                break;
            case 14:
                eng_sp = Ana.sprite_en_14; ces_sp = Ana.cesaret_14; kiz_sp = Ana.kizginlik_14;
                break;
            case 15:
                eng_sp = Ana.sprite_en_15; ces_sp = Ana.cesaret_15; kiz_sp = Ana.kizginlik_15;
                break;
            case 16:
                eng_sp = Ana.sprite_en_16; ces_sp = Ana.cesaret_16; kiz_sp = Ana.kizginlik_16;
                break;
            case 17:
                eng_sp = Ana.sprite_en_17; ces_sp = Ana.cesaret_17; kiz_sp = Ana.kizginlik_17;
                break;
            case 18:
                eng_sp = Ana.sprite_en_18; ces_sp = Ana.cesaret_18; kiz_sp = Ana.kizginlik_18;
                break;
            case 19:
                eng_sp = Ana.sprite_en_19; ces_sp = Ana.cesaret_19; kiz_sp = Ana.kizginlik_19;
                break;
            case 20:
                eng_sp = Ana.sprite_en_20; ces_sp = Ana.cesaret_20; kiz_sp = Ana.kizginlik_20;
                break;
        }
        // The creature restarts at full eng in mode 2, unfrozen, with collider and gravity on.
        eng = 1f;
        eng_sp.GetComponent<UISlider>().value = 0f;
        rende.material.mainTexture = tx[Ana.levs[rl].avlar[rr].renk];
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

        float p; float p0;
        // Each ratio is multiplied by Ana.man_zorluk + 0.5 and capped at 1. With a factor of 1 and
        // hiz_p 0.5, p0 is 0.5, so hiz_t falls in 1.5–6 s.
        float fs = Ana.man_zorluk+0.5f;
        p = Ana.levs[rl].avlar[rr].hiz_p;
        p0 = ((fs * p)); if (p0 > 1) p0 = 1;
        hiz_min_t = 0.5f + 2.0f * (1f - p0);
        hiz_max_t = hiz_min_t * 4f;
        hiz_t = 1f;
        p = Ana.levs[rl].avlar[rr].hiz_v;
        p0 = ((fs * p)); if (p0 > 1) p0 = 1;
        // hiz_v 0.5 gives hiz_min 0.75 and hiz_max 1.125 times Ana.speedrun. The first speed is
        // Ana.speedrun itself.
        hiz_min = (0.4f + 0.7f * p0) * Ana.speedrun;
        hiz_max = hiz_min * 1.5f;
        hiz = Ana.speedrun;

        p = Ana.levs[rl].avlar[rr].rot_p;
        p0 = ((fs * p)); if (p0 > 1) p0 = 1;
        // rot_p 0.5 gives rot_min_t 0.9 and rot_max_t 2.7 s.
        rot_min_t = 0.1f + 1.6f * (1f - p0);
        rot_max_t = rot_min_t * 3f;
        rot_t = 1f;
        p = Ana.levs[rl].avlar[rr].rot_t;
        p0 = ((fs * p)); if (p0 > 1) p0 = 1;
        // rot_t 0.5 gives roty_sertlik 0.105, so a wander turn lasts 1.05 s.
        roty_sertlik = 0.1f + 1.9f * (1 - p0);
        roty_sertlik *= 0.1f;
        p = Ana.levs[rl].avlar[rr].rot_y;
        p0 = ((fs * p)); if (p0 > 1) p0 = 1;
        // rot_y 0.5 gives a wander turn size of 13.5–54°.
        roty_genis_min = 5f + 17f * p0;
        roty_genis_max = roty_genis_min * 4f;
        p = Ana.levs[rl].avlar[rr].rot_o;
        // rot_o is not scaled by the difficulty factor; 0.5 gives rot_denge_o 0.5.
        rot_denge_o = 0.1f + 0.8f * (1 - p);
        transform.rotation = Quaternion.Euler(Vector3.zero);
        // Yaw is reset and the body is sent downward at 20.
        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20, GetComponent<Rigidbody>().velocity.z);


        // ekA 1 gives anger 0.7, and ekA 0 gives 2.7.
        anger = 0.7f + (1f - Ana.levs[rl].avlar[rr].ekA)*2f;
        courage = Ana.levs[rl].avlar[rr].ekB;
        ces_sp.GetComponent<UISlider>().value = courage;
        kiz_sp.GetComponent<UISlider>().value = (2.6f-anger);


        // Mass follows the scale, so a scale of 1.5 gives 3.
        rb.mass = 2 * transform.lossyScale.x;
    }
}
