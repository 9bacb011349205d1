/*
 * Runs one roaming animal that wanders the terrain, steers away from the map edge, water, trees
 * and obstacles, reacts to its distance from Ana.yilannokta and Ana.aaaaBas, attacks, takes hits
 * and dies. Update works only while Ana.game_b and expimp are true. Each frame it refreshes the
 * overhead bars and freezes physics while off-screen. Then Yilana sorts the distance into a band,
 * IdleCtrl picks idle or moving, and when moving RotKontrol, Rot, MovCtrl and Mov turn and step it
 * before animation, damping and audio run. Turns are queued through the RotEmirVer* methods and
 * played out by Rot, while bk holds off new turn decisions. Imp configures and activates an
 * instance from Ana.levs, Exp parks it, and the Ana statics let only one animal attack at a time.
 */
using UnityEngine;

public class aslan_sc : MonoBehaviour
{

    /// <summary>
    /// Look-ahead distance for the water probe in RotKontrol; the values below derive from it: 20 *
    /// 0.75 = 15 for the stop check in MovCtrl and 20 - 1 = 19 as the tree raycast range.
    /// </summary>
    private const float LIM_SU = 20.0f;
    private const float LIM_SU_RED = (LIM_SU * 0.75f);
    private const float LIM_SINIR = (LIM_SU * 0.45f);
    private const float AGAC_MESAFE = (LIM_SU - 1.0f);

    /// <summary>
    /// The RotEmirVer* methods set rot_emir_b; the next Rot call turns it into rot_sureci_b and
    /// resets rot_top_y, so a newer request replaces a turn still in progress.
    /// </summary>
    private bool rot_sureci_b; // donus emri verildi, donus suruyor
    private bool rot_emir_b; // donus emri bekliyor
    private float rot_nihai_y; // gidecegi aci nihayet
    private float rot_hedef_t; // donusunu hedef icin gereken sure
    private float rot_dy; // bu frame'deki delta donus
    private float rot_top_y; // toplam o anlik donus


    /// <summary>
    /// Recomputed from 0 on every MovCtrl call; Mov translates only in modes 0 and 1, and mode 3
    /// also selects the attack animations in Anim.
    /// </summary>
    private int mov_mode;//0 normal, 1 yavas, 2 dur, 3 hayvan yaklasirken
    private float idle_o; // hareket etme sansi
    private float idle_min_t; // hareket etme icin MIN sure
    private float idle_max_t; // hareket etme icin MAX sure
    private float idle_t; // hareket etmek icin o anlik gereken sure
    private float idle_c; // hareket etme icin suren bekleme sayaci

    /// <summary>
    /// hiz is the forward speed in units per second for mov_mode 0; IdleCtrl re-rolls it between
    /// hiz_min and hiz_max every hiz_t seconds. hiz_sinirli is the walk speed used in mov_mode 1.
    /// </summary>
    private float hiz; // su anki hiz
    private float hiz_c; // hiz icin suren bekleme sayaci
    private float hiz_t; // hiz adim zamanim
    private float hiz_min;//min hiz
    private float hiz_max;//max hiz
    private float hiz_min_t;//min hiz sureci
    private float hiz_max_t;// max hiz sureci 
    private float hiz_sinirli;// sinirlanmis hiz

    private float rot_t; // rot_y adim zamani
    private float rot_c; // rot_y adim zamaninda gecen sure
    private float rot_min_t; // rot_y min adim zaman
    private float rot_max_t; // rot_y max adim zaman

    /// <summary>
    /// Chance, passed to Ana.Sans, that RotSerbest negates its random turn angle.
    /// </summary>
    private float rot_denge_o;
    /// <summary>
    /// RotSerbest multiplies this by 10 to get the turn duration in seconds; the roty_genis pair
    /// bounds the turn angle in degrees.
    /// </summary>
    private float roty_sertlik;
    private float roty_genis_min, roty_genis_max;

    private Renderer rende;


    /// <summary>
    /// While false, Update returns at once; Exp clears it and Imp sets it again.
    /// </summary>
    public bool expimp; //exp = false, imp = true;
    /// <summary>
    /// While bk is set, RotKontrol only counts bk_c up to bk_t and makes no new turn decision, so a
    /// requested turn can play out first.
    /// </summary>
    private float bk_c; // back saniyesi
    private float bk_t; // back timei
    private bool bk;
    public Rigidbody rb;
    public Texture[] tx;
    private Collider cldr;

    /// <summary>
    /// Rewritten every moving frame by Yilana; it drives the turning, movement, attack and audio
    /// choices.
    /// </summary>
    private int mode_yilana; // 0 mutlu yaz, 1 cok yakin, 2 peinde  3 uzakta

    private Vector3 pos;

    private bool don_b;

    /// <summary>
    /// Mode 0 skips all AI in Update but still runs Anim, so the death clip can finish and call
    /// Exp.
    /// </summary>
    private int mode; // 0 exping, 1 idling, 2 roting

    /// <summary>
    /// carpma is set by OnCollisionEnter and consumed by RotKontrol. carpzip triggers the one-frame
    /// hop back in Update. yavaslatma_b forces walking in MovCtrl for 0.5 s.
    /// </summary>
    private bool carpma;
    private float c_don; // donus sayaci
    private bool yavaslatma_b;
    private float yavaslatma_c;
    private bool carpzip;

    public bool sleep;
    private AudioSource as_1, as_2;

    /// <summary>
    /// Seconds since the last sound choice in Au and the randomly drawn interval until the next
    /// one; t_au starts at 0, so the first check fires at once.
    /// </summary>
    private float c_au;
    private float t_au;

    private string an0, an1, an2, an3, an4, an5, an6, an7, an8, an9; // animasyon isimleri
    private bool saldiri_b; // saldiri durumu
    private bool hit_b;
    private float saldiri_c; // saldiri icin gecen saniye
    private float saldiri_t; // saldiri icin gereken sure
    private float hit_c; // hitin suresi
    private int saldiri_anim; // saldiri animasyonu

    /// <summary>
    /// eng is set to 1 by Imp and lowered by HitFromAAAA; the animal dies when it reaches 0.
    /// </summary>
    private UISprite eng_sp; // enerji nesnesi
    private UISprite ces_sp; // cesaret nesnesi
    private UISprite kiz_sp; // kizginlik nesnesi
    private float eng; // enerji mizi

    float anger; // ~0, 2.5f
    float courage; // ~0, 1f

    // Use this for initialization
    void Start()
    {
        // Needs a Renderer and a Collider on this object or a child, a Rigidbody, at least two
        // AudioSources and an Animation holding every clip named below. Otherwise the lookups or
        // array reads fail here or in later frames.
        expimp = true;
        rende = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
        rb = (Rigidbody)gameObject.GetComponent("Rigidbody");
        rb.mass = 100;
        cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));
        pos = transform.position;
        AudioSource[] a = gameObject.GetComponents<AudioSource>();
        as_1 = a[0];
        as_2 = a[1];
        an0 = "idle";
        an1 = "idle";
        an2 = "walk";
        an3 = "run";
        an4 = "death";
        an5 = "death";
        an6 = "bite";
        an7 = "jumpAttack";
        an8 = "clawsAttackCombo";
        an9 = "getHit";
        GetComponent<Animation>()[an0].speed = 0.9f;
        GetComponent<Animation>()[an1].speed = 0.9f;
        GetComponent<Animation>()[an2].speed = 0.5f;
        GetComponent<Animation>()[an3].speed = 1f;
        GetComponent<Animation>()[an4].speed = 0.5f;
        GetComponent<Animation>()[an5].speed = 0.5f;
        GetComponent<Animation>()[an6].speed = 2f;
        GetComponent<Animation>()[an7].speed = 2f;
        GetComponent<Animation>()[an8].speed = 2f;
        GetComponent<Animation>()[an9].speed = 0.5f;
    }

    void Update()
    {

        // Nothing runs, not even the bars, while the game is paused or the instance is parked by
        // Exp.
        if (!Ana.game_b)
        {
            return;
        }

        if (!expimp)
        {
            return;
        }

        EngBar();
        // A frozen animal does nothing else this frame; it is thawed once its renderer is visible
        // again and resumes on the next frame.
        if (don_b)
        {
            if (rende.isVisible)
            {
                DonCoz();
            }
            return;
        }
        else
        {
            // Off-screen time before freezing. In bands 0 and 3 the counter is first forced to 10,
            // so with Ana.donma_t = 5 the animal freezes on its first invisible frame. In bands 1
            // and 2 it must really stay unseen for donma_t seconds.
            if (!rende.isVisible)
            {
                if (mode_yilana == 0 || mode_yilana == 3)
                {
                    c_don = 10;
                }
                c_don += Time.deltaTime;
                if (c_don > Ana.donma_t)
                {
                    c_don = 0;
                    Don();
                    return;
                }
            }
        }

        // Cached position shared by RotKontrol and MovCtrl for their look-ahead probes this frame.
        pos = transform.position;
        if (mode != 0)
        {
            Yilana();
            IdleCtrl();
            if (mode == 2)
            {
                RotKontrol();
                Rot();
                MovCtrl();
                Mov();
                // Hop after striking a small obstacle: an upward and backward force plus a 0.5
                // unit jump back and up. Setting rot_t to rot_c + 0.3 makes RotSerbest roll a new
                // random turn 0.3 s later.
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
        Anim();
        Duzeltme();
        Au();
    }

    /// <summary>
    /// Measures from a point 0.1 units ahead of the animal to Ana.yilannokta. Within 4 units it
    /// claims Ana.saldiran_go and sets Ana.zebra_var, but only when no attack is running globally
    /// or for this animal.
    /// </summary>
    void Yilana()
    {
        Vector3 p = transform.position;
        p += transform.TransformDirection(Vector3.forward * 0.1f);
        float f = Vector3.Distance(p, Ana.yilannokta.transform.position);
        if (f < 4)
        {
            if (!Ana.saldiri_var_b && !saldiri_b)
            {
                Ana.saldiran_go = gameObject;
                Ana.zebra_var = true;
            }
        }
        // Bands are tested nearest first: below yakin_mesa gives 1, below kova_mesa gives 2, above
        // uzak_mesa gives 3, and anything else gives 0. Band 1 also zeroes bk_t, which ends any
        // turn hold on the next RotKontrol call.
        if (f < Ana.yakin_mesa)
        {
            mode_yilana = 1;
            bk_t = 0f;
        }
        else if (f < Ana.kova_mesa) { mode_yilana = 2; }
        else if (f > Ana.uzak_mesa) { mode_yilana = 3; }
        else { mode_yilana = 0; }
    }

    /// <summary>
    /// In mode 0 both sources are silenced every frame. Otherwise volume follows Ana.set_sound, and
    /// every t_au seconds the band picks a source: band 1 plays as_2 with a 0.3–0.9 s interval,
    /// band 2 plays as_1 with 0.5–1.5 s, and bands 0 and 3 stop both.
    /// </summary>
    void Au()
    {
        if (mode == 0)
        {
            if (as_1.isPlaying) { as_1.Stop(); }
            if (as_2.isPlaying) { as_2.Stop(); }
            return;
        }
        as_1.volume = 0.9f * Ana.set_sound;
        as_2.volume = 0.9f * Ana.set_sound;
        c_au += Time.deltaTime;
        if (c_au > t_au)
        {
            c_au = 0;
            int a = 0;
            if (mode_yilana == 0) { a = 0; }
            else if (mode_yilana == 1) { a = 2; }
            else if (mode_yilana == 2) { a = 1; }
            else if (mode_yilana == 3) { a = 0; }
            switch (a)
            {
                case 0:
                    if (as_1.isPlaying) { as_1.Stop(); }
                    if (as_2.isPlaying) { as_2.Stop(); }
                    t_au = Random.Range(0.5f, 1f);
                    break;
                case 1:
                    {
                        t_au = Random.Range(0.5f, 1.5f);
                        if (as_2.isPlaying) { as_2.Stop(); }
                        if (!as_1.isPlaying) { as_1.Play(); }
                    }
                    break;
                case 2:
                    t_au = Random.Range(0.3f, 0.9f);
                    if (as_1.isPlaying) { as_1.Stop(); }
                    if (!as_2.isPlaying) { as_2.Play(); }
                    break;
            }
        }
    }

    /// <summary>
    /// Decides at most one new turn per call, in priority order: map edge, water ahead, collision,
    /// attack facing, approach avoidance, tree ahead, then a free random turn. Each branch queues
    /// its turn, sets a bk hold and returns.
    /// </summary>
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

        bool disari_b = false; // map disina cikti
        bool su_b = false; // onunde su var
        bool g = false; // yilana yakin
        float sa;
        if (Mathf.Abs(transform.position.x) > Ana.TH) { disari_b = true; }
        if (Mathf.Abs(transform.position.z) > Ana.TH) { disari_b = true; }
        // Out of bounds: the Random.Range int overload gives a start offset of 10–319°. The real
        // transform is then stepped 30° at a time, at most 11 times, until a point 9 units ahead
        // is inside Ana.TH. The rotation is restored within the same frame, so only the chosen
        // absolute yaw is queued.
        if (disari_b)
        { // map icinden ciktiysa
            rot_t = 3f;
            int v = 0;
            float y = Random.Range(10, 320);
            Transform t = transform;
            Quaternion rot_eski = t.rotation;
            t.Rotate(0f, y, 0f);
            Vector3 p = pos + t.TransformDirection(Vector3.forward * 9f);
            while ((Mathf.Abs(p.z) > Ana.TH || Mathf.Abs(p.x) > Ana.TH) && v < 11)
            {
                t.Rotate(0f, 30f, 0f);
                v++;
                p = pos + t.TransformDirection(Vector3.forward * 9f);
            }
            float hedef_y = t.rotation.eulerAngles.y;
            t.rotation = rot_eski;
            RotEmirVerEuler(hedef_y, 0.3f);
            bk = true;
            bk_c = 0;
            bk_t = 2f;
            return;
        }

        Vector3 pos2 = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
        if (Ana.TerHLimitsiz(pos2.x, pos2.z) < Ana.su_y) { su_b = true; }
        if (mode_yilana == 1 || mode_yilana == 2) { g = true; }
        // While attacking, nearness is ignored and any pending collision is discarded, so the two
        // collision branches below cannot pre-empt the attack turn.
        if (saldiri_b)
        { // saldirirken durabilir
            g = false;
            carpma = false;
        }

        // Same probing scheme as the edge case, but at LIM_SU (20 units) and requiring ground at
        // least 0.1 above Ana.su_y. rot_t * 5 delays the next free random turn.
        if (su_b)
        { // onunde su var, kuru yere bakana kadar don
            rot_t *= 5;
            int v = 0;
            float y = Random.Range(10, 320);
            Transform t = transform;
            Quaternion rot_eski = t.rotation;
            t.Rotate(0f, y, 0f);
            pos2 = pos + t.TransformDirection(Vector3.forward * LIM_SU);
            while (Ana.TerHLimitsiz(pos2.x, pos2.z) < Ana.su_y + 0.1f && v < 11)
            {
                t.Rotate(0f, 30f, 0f);
                v++;
                pos2 = pos + t.TransformDirection(Vector3.forward * LIM_SU);
            }
            float hedef_y = t.rotation.eulerAngles.y;
            t.rotation = rot_eski;
            RotEmirVerEuler(hedef_y, 0.3f);
            bk = true;
            bk_c = 0;
            bk_t = 2f;
            return;
        }

        // Collision away from the target: turning by a relative 150–210° roughly reverses the
        // animal, with a 0.4 s hold.
        if (!g && carpma)
        {
            carpma = false;
            float tmpf2 = Random.Range(150f, 210f); // dikine carpti
            RotEmirVerSagaSola(tmpf2, 0.3f);
            bk = true; bk_c = 0; bk_t = 0.4f;
            return;
        }

        // Collision near the target. b1..b2 are the sorted bounds of the target's yaw ±75, and
        // c1..c2 the sorted bounds of the animal's own yaw +100 and +260 after Ana.Aci180. The
        // overlap [max(b1,c1), min(b2,c2)] is used when it is non-empty; otherwise any heading in
        // c1..c2 is used, taken as an absolute yaw.
        if (g && carpma)
        { // yilana yakinken carpti, yilanin onune girmeyen bir yon sec
            carpma = false;
            sa = Ana.aaaaBas.transform.rotation.eulerAngles.y;
            float a1 = Ana.Aci180(sa + 75); // yilanin sol tarafi
            float a2 = Ana.Aci180(sa - 75); // yilanin sag tarafi
            float b1, b2;
            if (a2 < a1)
            {
                b1 = a2;
                b2 = a1;
            }
            else
            {
                b1 = a1;
                b2 = a2;
            }
            sa = transform.rotation.eulerAngles.y;
            a1 = Ana.Aci180(sa + 260); // donebilecegi yerler
            a2 = Ana.Aci180(sa + 100);
            float c1, c2;
            if (a2 < a1)
            {
                c1 = a2;
                c2 = a1;
            }
            else
            {
                c1 = a1;
                c2 = a2;
            }
            float mn, mx;
            if (b1 < c1)
            {
                mn = c1;
            }
            else
            {
                mn = b1;
            }
            if (b2 < c2)
            {
                mx = b2;
            }
            else
            {
                mx = c2;
            }
            if (mn < mx)
            {
                sa = Random.Range(mn, mx);
            }
            else
            {
                sa = Random.Range(c1, c2);
            }
            RotEmirVerEuler(sa, 0.3f);
            bk = true;
            bk_c = 0;
            bk_t = 1f;
            return;
        }

        // Saldiri updates saldiri_b first, so the attack branch below sees this frame's decision.
        Saldiri();
        if (saldiri_b)
        { // saldiri durumunda yilana don
            // fark is own yaw minus the target's yaw, normalised. For example, 30° against 0°
            // gives 30 < 90, so the animal turns a further 120–155° the same way rather than
            // aiming at the target.
            if (mode_yilana == 1)
            {
                float ben_y = Ana.Aci180(transform.rotation.eulerAngles.y);
                float yilan_y = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
                float fark = ben_y - yilan_y;
                fark = Ana.Aci180(fark);
                if (Mathf.Abs(fark) < 90f)
                {
                    fark = Mathf.Sign(fark) * Random.Range(120f, 155f);
                    RotEmirVerSagaSola(fark, 0.4f);
                    bk = true;
                    bk_c = 0;
                    bk_t = 0.45f;
                    return;
                }
            }
            // Otherwise it faces Ana.yilannokta: the LookRotation yaw minus the current yaw
            // becomes the queued relative turn, taking 0.4 s.
            Vector3 hedef = Ana.yilannokta.transform.position;
            hedef += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0f);
            Vector3 kaynak = transform.position;
            kaynak += transform.TransformDirection(Vector3.forward * -0f);
            Quaternion quat = Quaternion.LookRotation(hedef - kaynak);
            RotEmirVerQuad(quat, 0.4f);
            bk = true;
            bk_c = 0;
            bk_t = 0.45f;
            return;
        }

        // yilana yakinsa, ileri gidince yilana yaklasiyor mu bak
        if (g)
        {
            // If a step of 0.2 units forward would bring it closer to Ana.aaaaBas, it takes the
            // target's yaw plus an integer offset of -75..74° as its new absolute heading.
            pos2 = pos + transform.TransformDirection(Vector3.forward * 0.2f);
            if (Vector3.Distance(pos2, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
            {
                sa = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                float nso = Random.Range(-75, 75);
                sa += nso;
                RotEmirVerEuler(sa, 0.3f);
                bk = true;
                bk_c = 0;
                bk_t = 0.2f;
                return;
            }
            RotSerbest();
            return;
        }

        // onunde agac varsa biraz don
        Vector3 isin_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Vector3 isin_yon = transform.TransformDirection(Vector3.forward * 1f);
        Ray isin = new Ray(isin_bas, isin_yon);
        Debug.DrawRay(isin_bas, isin_yon);
        RaycastHit vurus;
        if (Physics.Raycast(isin, out vurus, AGAC_MESAFE))
        {
            // The padding keeps Substring(0, 4) from throwing on collider names shorter than four
            // characters. A hit named with the agac prefix within 19 units gives a quick positive
            // turn of 10–30° over 0.1 s.
            string isim = vurus.collider.name + "12345";
            if (isim.Substring(0, 4) == "agac")
            {
                Debug.Log("dondondon");
                Debug.Log("donus4");
                sa = Random.Range(10f, 30f);
                RotEmirVerSagaSola(sa, 0.1f);
                bk = true;
                bk_c = 0;
                bk_t = 0.12f;
                return;
            }
        }
        RotSerbest();
    }

    /// <summary>
    /// Every rot_t seconds, redrawn from rot_min_t..rot_max_t, it queues a relative turn in the
    /// roty_genis range over roty_sertlik * 10 seconds. With Imp's clamped sp = 1 that is 0.01 * 10
    /// = 0.1 s; with sp = 0 it is 0.2 * 10 = 2 s.
    /// </summary>
    void RotSerbest()
    {
        rot_c += Time.deltaTime;
        if (rot_c > rot_t)
        {
            rot_c = 0;
            rot_t = Random.Range(rot_min_t, rot_max_t);
            float sa;
            float a = roty_sertlik * 10f;
            float b = Random.Range(roty_genis_min, roty_genis_max);
            if (Ana.Sans(rot_denge_o)) { b *= -1; }
            sa = b;
            RotEmirVerSagaSola(sa, a);
        }
    }

    /// <summary>
    /// Takes y as a turn relative to the current heading, while RotEmirVerQuad and RotEmirVerEuler
    /// convert an absolute target to a relative one. All three discard any turn in progress.
    /// </summary>
    void RotEmirVerSagaSola(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    void RotEmirVerQuad(Quaternion q, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    void RotEmirVerEuler(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }

    /// <summary>
    /// Each frame it turns by dt * target / duration and clamps the last step so the total equals
    /// rot_nihai_y. A 90° turn over 0.3 s at 0.02 s frames moves 6° per frame for 15 frames.
    /// Rebuilding the rotation from yaw alone also clears x and z tilt during a turn.
    /// </summary>
    void Rot()
    {
        if (!rot_sureci_b && rot_emir_b)
        {
            rot_emir_b = false;
            rot_sureci_b = true;
            rot_top_y = 0;
        }
        if (rot_sureci_b)
        {
            rot_dy = ((Time.deltaTime) * rot_nihai_y) / rot_hedef_t;
            float top = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
            if (top < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * top;
                rot_sureci_b = false;
            }
            float rotY = transform.rotation.eulerAngles.y;
            transform.rotation = Quaternion.Euler(0, rotY + rot_dy, 0);
            rot_top_y += rot_dy;
        }
    }

    /// <summary>
    /// Idle animals move at once when in band 1 or 2. Otherwise, every 0.5–1 s, they stay idle when
    /// Ana.Sans(id) is true, with id 0.8, or 0.95 in band 3. The early return keeps the speed timer
    /// frozen while waiting.
    /// </summary>
    void IdleCtrl()
    {
        if (mode == 1)
        { // idle modda, yilana yakinsa hareket etmeye baslar
            if (mode_yilana == 1 || mode_yilana == 2) { mode = 2; }
            else
            {
                idle_c += Time.deltaTime;
                if (idle_c > idle_t)
                {
                    float id = idle_o;
                    if (mode_yilana == 3) { id = 0.95f; }
                    idle_c = 0f;
                    idle_t = Random.Range(idle_min_t, idle_max_t);
                    if (!Ana.Sans(id))
                    {
                        mode = 2;
                    }
                }
                else
                { // idle bekleyen icin yapilacak sey yok
                    return;
                }
            }
        }
        // Every hiz_t seconds a moving animal in band 0 or 3 either goes idle, with chance id, or
        // draws a new speed. In bands 1 and 2 it keeps its speed and never idles.
        hiz_c += Time.deltaTime;
        if (hiz_c > hiz_t)
        {
            hiz_c = 0;
            hiz_t = Random.Range(hiz_min_t, hiz_max_t);
            float id = idle_o;
            if (mode_yilana == 3) { id = 0.95f; }
            else if (mode_yilana == 1 || mode_yilana == 2)
            { // yilana yakinken durmaz
                return;
            }
            if (Ana.Sans(id))
            {
                mode = 1;
            }
            else
            {
                hiz = Random.Range(hiz_min, hiz_max);

            }
        }
    }

    /// <summary>
    /// Priority order: stop before the map edge or water 15 units ahead, then hold still for an
    /// attack in band 1. While another attack runs globally the default run stays. Next it stops if
    /// stepping forward nears the target, and finally it walks while a collision slowdown lasts 0.5
    /// s.
    /// </summary>
    void MovCtrl()
    {

        mov_mode = 0;
        Vector3 pos2;
        pos2 = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
        if (Mathf.Abs(pos2.x) > Ana.THLIM || Mathf.Abs(pos2.z) > Ana.THLIM)
        {
            mov_mode = 2; // map disina cikmasin
            bk_t = 0.1f;
            return;
        }
        pos2 = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
        if (Ana.TerHLimitsiz(pos2.x, pos2.z) < Ana.su_y)
        {
            mov_mode = 2; // suya girmesin
            bk_t = 0.1f;
            return;
        }
        if (mode_yilana == 1 && saldiri_b)
        { // saldiri durumunda
            mov_mode = 3;
            return;
        }
        if (Ana.saldiri_var_b)
        { // baska saldiri varken degisiklik yok
            return;
        }
        if (mode_yilana == 1 || mode_yilana == 1)
        {
            float main;
            main = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
            pos2 = pos + transform.TransformDirection(Vector3.forward * 0.1f);
            float futuda = Vector3.Distance(Ana.aaaaBas.transform.position, pos2);
            if (futuda < main)
            {
                mov_mode = 2; //yilan cok yakin, ona dogru gitmesin
                return;
            }
        }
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

    /// <summary>
    /// Moves by setting the transform directly, not through the Rigidbody; modes 2 and 3 leave the
    /// position unchanged.
    /// </summary>
    void Mov()
    {
        switch (mov_mode)
        {
            case 0:
                Vector3 kz = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
                transform.position = kz;
                break;
            case 1:
                Vector3 kz2 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
                transform.position = kz2;
                break;
            case 2: // dur
                break;
            case 3:
                break;
        }
    }

    /// <summary>
    /// Puts the body to rest and makes the collider a trigger while off-screen. DonCoz restores
    /// gravity and solid collision but not the zeroed velocities.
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
    void DonCoz()
    {
        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        don_b = false;
    }

    /// <summary>
    /// Band 1 forces attacking. Within MesafeLim range it re-rolls every 2, 3 or 4 s (int
    /// Random.Range): an attacker stops with chance 1 - courage, otherwise it starts with chance
    /// courage. The timer keeps counting while another attack runs, so a roll can fire as soon as
    /// that attack ends. Out of range it resets.
    /// </summary>
    void Saldiri()
    {
        bool b;
        if (mode_yilana == 1)
        {
            saldiri_b = true;
            return;
        }
        b = MesafeLim();
        if (b)
        {
            saldiri_c += Time.deltaTime;
            if (Ana.saldiri_var_b) { return; }
            if (saldiri_c > saldiri_t)
            {

                saldiri_c = 0;
                saldiri_t = Random.Range(2, 5);
                if (saldiri_b)
                {
                    float ss = 1f - courage;
                    if (Ana.Sans(ss))
                    {
                        saldiri_b = false;
                    }
                }
                else
                {

                    float ss = courage;
                    if (Ana.Sans(ss))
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
    /// <summary>
    /// True when Ana.aaaaBas is closer than 150 units.
    /// </summary>
    bool MesafeLim()
    {
        float f = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
        float fg = 150;
        if (f < fg) { return true; }
        return false;
    }
    float MesafeKac()
    {
        return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
    }
    /// <summary>
    /// The energy bar is hidden while the animal is off-screen. The anger slider shows 2.6 - anger
    /// plus a small random offset.
    /// </summary>
    void EngBar()
    {
        if (!rende.isVisible)
        {
            if (eng_sp != null)
            {
                NGUITools.SetActive(eng_sp.gameObject, false);
            }
            return;
        }
        else
        {
            if (eng_sp != null)
            {
                NGUITools.SetActive(eng_sp.gameObject, true);
            }
        }
        ces_sp.GetComponent<UISlider>().value = (courage + Random.Range(0.0001f, 0.001f));
        kiz_sp.GetComponent<UISlider>().value = (2.6f - anger + Random.Range(0.0001f, 0.001f));
        // Projects a point 3.5 units above the animal to the viewport and maps it onto a centred
        // 1280x720 reference, stretching the axis that exceeds 16:9. At 1920x1080, viewport (0.75,
        // 0.5) gives (320, 0). At 1024x768 the ratio is 0.75 > 0.5625, so resY = 720 * 0.75 /
        // 0.5625 = 960.
        Vector3 p = new Vector3();
        p = gameObject.transform.position + transform.TransformDirection(Vector3.up * 3.5f);
        Vector3 screenPos = Ana.play_cam.WorldToViewportPoint(p);
        float f1 = Screen.height;
        float f2 = Screen.width;
        float currentRes = f1 / f2;
        float screenRes = 0.5625f;
        float resY = f1;
        float resX = f2;
        if (currentRes <= screenRes) {
            resX = 1280f * (screenRes/currentRes);
            resY = 720;
        }
        else {
            resY = 720f * (1.0f/(screenRes/currentRes));
            resX = 1280f;
        }

        screenPos.x *= resX;
        screenPos.x -= resX / 2f;
        screenPos.y *= resY;
        screenPos.y -= resY / 2f;
        eng_sp.transform.localPosition = screenPos;
    }

    /// <summary>
    /// A hit plays an9 for 0.5 s and blocks every other animation meanwhile.
    /// </summary>
    void Anim()
    {
        if (hit_b)
        {
            hit_c += Time.deltaTime;
            if (hit_c > 0.5f) {
                hit_b = false;
            }
            else
            {
                if (!GetComponent<Animation>().IsPlaying(an9))
                {
                    GetComponent<Animation>().CrossFade(an9, 0.03f);
                }
                return;
            }
        }
        // Dying: once the death clip passes 85% it awards 100 points and calls Exp. Exp clears
        // expimp, so Update stops and the award happens only once.
        if (mode == 0)
        { // oldu
            if (!GetComponent<Animation>().IsPlaying(an4))
            {
                GetComponent<Animation>().CrossFade(an4, 0.03f);
            }
            else if (GetComponent<Animation>()[an4].normalizedTime > 0.85f)
            {
                Ana.PuanAdd(100);
                Exp();
            }
        }
        else if (mode == 2)
        { // hareket modunda
            if (mov_mode == 0)
            { // kosuyor
                if (!GetComponent<Animation>().IsPlaying(an3))
                {
                    GetComponent<Animation>().CrossFade(an3, 0.05f);
                }
            }
            else if (mov_mode == 1)
            { // yuruyor
                if (!GetComponent<Animation>().IsPlaying(an2))
                {
                    GetComponent<Animation>().CrossFade(an2, 0.05f);
                }
            }
            else if (mov_mode == 2)
            { // duruyor
                if (!GetComponent<Animation>().IsPlaying(an1))
                {
                    GetComponent<Animation>().CrossFade(an1, 0.1f);
                }
            }
            else if (mov_mode == 3)
            {
                // Each attack clip starts only if no attack runs globally. It then claims
                // Ana.saldiran_go and sets the Ana.darbe_* fields, with the strike time set to
                // anger and a force of 300 forward, left or right for cases 0, 1 and 2. Past 85%
                // of the clip the next case is drawn from 0–2.
                switch (saldiri_anim)
                {
                    case 0:
                        if (!GetComponent<Animation>().IsPlaying(an6))
                        {
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.forward * 300);
                                GetComponent<Animation>().CrossFade(an6, 0.1f);
                            }
                        }
                        else if (GetComponent<Animation>()[an6].normalizedTime > 0.85f)
                        {
                            saldiri_anim = Random.RandomRange(0, 3);
                            Debug.Log(saldiri_anim);
                        }
                        break;
                    case 1:
                        if (!GetComponent<Animation>().IsPlaying(an7))
                        {
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.left * 300);
                                GetComponent<Animation>().CrossFade(an7, 0.1f);
                            }
                        }
                        else if (GetComponent<Animation>()[an7].normalizedTime > 0.85f)
                        {
                            saldiri_anim = Random.RandomRange(0, 3);
                            Debug.Log(saldiri_anim);
                        }
                        break;
                    case 2:
                        if (!GetComponent<Animation>().IsPlaying(an8))
                        {
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.right * 300);
                                GetComponent<Animation>().CrossFade(an8, 0.1f);
                            }
                        }
                        else if (GetComponent<Animation>()[an8].normalizedTime > 0.85f)
                        {
                            saldiri_anim = Random.RandomRange(0, 3);
                            Debug.Log(saldiri_anim);
                        }
                        break;
                }
            }
        }
        else if (mode == 1)
        { // idle moduna gelmisse
            // While idle, a new idle clip is chosen only when neither idle clip is playing.
            if (Ana.Sans(0.3f))
            {
                if (!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1))
                {
                    GetComponent<Animation>().CrossFade(an1, 0.2f);
                }
            }
            else
            {
                if (!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0))
                {
                    GetComponent<Animation>().CrossFade(an0, 0.2f);
                }
            }
        }
    }

    /// <summary>
    /// Converts x and z tilt to signed degrees. Beyond 3° it removes 3° of z tilt or 0.5° of x tilt
    /// per frame, and beyond 60° it also removes 60° at once. A z tilt of 10° becomes 7°, then 4°,
    /// then 1°.
    /// </summary>
    void Duzeltme()
    {
        float f, g;
        f = transform.rotation.eulerAngles.x;
        g = transform.rotation.eulerAngles.z;
        if (f > 180) { f -= 360; }
        if (g > 180) { g -= 360; }
        float sX, sZ;
        sZ = 3;
        sX = 60;
        float tmp = 0.5f;
        if (g > sZ) { transform.Rotate(0, 0, -sZ); };
        if (g < -sZ) { transform.Rotate(0, 0, -( -sZ)); };
        if (f > sZ) { transform.Rotate(-tmp, 0, 0); }
        if (f < -sZ) { transform.Rotate(-( -tmp) / 1f, 0, 0); }
        if (g > sX) { transform.Rotate(0, 0, -sX); }
        if (g < -sX) { transform.Rotate(0, 0, -( -sX)); }
        if (f > sX) { transform.Rotate(-sX, 0, 0); }
        if (f < -sX) { transform.Rotate(-( -sX) / 1f, 0, 0); }
        // Dead animals lose all horizontal velocity and keep 98% of the vertical velocity each
        // frame.
        if (mode == 0)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(0, GetComponent<Rigidbody>().velocity.y * 0.98f, 0);
        }
        GetComponent<Rigidbody>().angularVelocity = GetComponent<Rigidbody>().angularVelocity * 0.9f; // bu boyle olunca daha kolay duruyor
        // Rising speed keeps 30% per frame and falling speed 99.8%. When the body is more than 0.3
        // above Ana.TerH, the vertical velocity is then multiplied by 1.5, so a fall speeds up and
        // a rise nets 0.3 * 1.5 = 0.45.
        if (GetComponent<Rigidbody>().velocity.y > 0)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.3f, GetComponent<Rigidbody>().velocity.z * 0.98f);
        }
        else
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f, GetComponent<Rigidbody>().velocity.y * 0.998f, GetComponent<Rigidbody>().velocity.z * 0.98f);
        }
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 0.3f)
        {
            GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 1f, GetComponent<Rigidbody>().velocity.y * 1.5f, GetComponent<Rigidbody>().velocity.z * 1f);
        }
    }
    /// <summary>
    /// Names starting with T are ignored. The four-character prefix picks the reaction: solid
    /// obstacles set carpma, and small obstacles hop back 60% of the time, otherwise setting carpma
    /// too.
    /// </summary>
    void OnCollisionEnter(Collision co)
    {
        if (co.collider.name[0] == 'T') { return; }
        string carptigi_nesneismi = co.collider.name + "12345";
        carptigi_nesneismi = carptigi_nesneismi.Substring(0, 4);
        if (carptigi_nesneismi == "kaya")
        {
            carpma = true;
        }
        else if (carptigi_nesneismi == "agac")
        {
            carpma = true;
        }
        else if (carptigi_nesneismi == "odun" || carptigi_nesneismi == "muce" || carptigi_nesneismi == "mant")
        {
            if (Ana.Sans(0.6f))
            {
                carpzip = true;
                yavaslatma_b = true;
            }
            else
            {
                carpma = true;
            }
        }
        // Also fires when carpma remains from an earlier contact not yet consumed by RotKontrol.
        if (carpma)
        {
            yavaslatma_b = true;
        }
    }
    void OnTriggerEnter(Collider co)
    {
        // Concatenating the Collider uses its ToString text, which begins with the object's name,
        // and the padding guarantees five characters for Substring.
        string c = co + "12345";
        c = c.Substring(0, 5);
        if (c == "czehi")
        {
            // The mode check stops a dead animal from scoring or counting toward Ana.gorev_h
            // twice; reaching the goal calls Ana.LevelOk.
            if (mode == 0) { return; }
            if (mode != 0) { Ana.PuanAddZehir(10); }
            mode = 0;
            Ana.gorev_c++;
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
        else if (c == "aaaaB")
        {
            // Damage depends on Ana.m_aaaa: 100 deals 0.1 energy for 10 points and 2 deals 0.2 for
            // 20 points. Other values do nothing.
            if (Ana.m_aaaa == 100)
            {
                Ana.PuanAdd(10);
                HitFromAAAA(0.1f);
                Debug.Log("carptinvurus!!!!!!!!!!");
                if (!Ana.bloodEff_ps.isPlaying) { Ana.bloodEff_ps.Play(); }
            }
            else if (Ana.m_aaaa == 2)
            {
                Ana.PuanAdd(20);
                HitFromAAAA(0.2f);
                Debug.Log("carptinilk!!!!!!!!!!");
                if (!Ana.bloodEff_ps.isPlaying) { Ana.bloodEff_ps.Play(); }
            }
        }
    }

    /// <summary>
    /// Each hit also adds 10 points. Starting at 1.0, death takes about ten 0.1 hits or five 0.2
    /// hits, subject to float rounding. The bar shows 1 - eng, so it fills as energy drains.
    /// </summary>
    void HitFromAAAA(float a)
    {
        if (mode == 0) { return; }
        eng -= a;
        if (mode != 0) { Ana.PuanAdd(10); }
        if (eng <= 0)
        {
            eng = 0;
            mode = 0;
            Ana.gorev_c++;
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
        eng_sp.GetComponent<UISlider>().value = (1 - eng);
        if (mode != 0)
        {
            hit_b = true;
            hit_c = 0;
        }
    }

    /// <summary>
    /// Deactivates the instance: Update stops, the body is moved to a fixed far point, collision
    /// and physics are switched off and the bar is hidden. Imp reverses all of this.
    /// </summary>
    void Exp()
    {
        expimp = false;
        GetComponent<Animation>().Stop();
        gameObject.transform.position = new Vector3(0, 1234567, 0);
        gameObject.GetComponent<Rigidbody>().useGravity = false;
        cldr.isTrigger = true;
        cldr.enabled = false;
        GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        GetComponent<Rigidbody>().Sleep();
        if (eng_sp != null)
        {
            NGUITools.SetActive(eng_sp.gameObject, false);
        }
    }

    /// <summary>
    /// The argument packs two indices: /1000 selects Ana.levs and the remainder selects avlar,
    /// whose value %100 + 1 picks one of 20 UI sets. For example 3012 gives level 3, entry 12 and
    /// set 13. Each level value is scaled by f = Ana.man_zorluk + 0.5 and clamped to 1.
    /// </summary>
    void Imp(uint renk_zorluk)
    {
        uint gecici = renk_zorluk / 1000;
        renk_zorluk %= 1000;
        switch (renk_zorluk%100 + 1)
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
        rende.material.mainTexture = tx[Ana.levs[gecici].avlar[renk_zorluk].renk];
        cldr.enabled = true;
        cldr.isTrigger = false;
        gameObject.GetComponent<Rigidbody>().useGravity = true;
        expimp = true;
        carpma = false;
        don_b = false;
        mode = 2;
        hiz_sinirli = 1;
        mov_mode = 0;

        idle_o = 0.8f;
        idle_min_t = 0.5f;
        idle_max_t = 1f;

        float ip, sp;
        float f = Ana.man_zorluk + 0.5f;
        ip = Ana.levs[gecici].avlar[renk_zorluk].hiz_p;
        sp = f * ip;
        if (sp > 1) { sp = 1f; }
        // Speed re-roll interval: sp = 1 gives 0.5–2 s, sp = 0 gives 2.5–10 s.
        hiz_min_t = 0.5f + 2f * (1f - sp);
        hiz_max_t = hiz_min_t * 4;
        hiz_t = 1f;

        ip = Ana.levs[gecici].avlar[renk_zorluk].hiz_v;
        sp = f * ip;
        if (sp > 1) { sp = 1f; }
        // Speed range: sp = 1 gives 1.1 to 1.65 times Ana.speedrun, sp = 0 gives 0.4 to 0.6 times.
        hiz_min = (0.4f + 0.7f * sp) * Ana.speedrun;
        hiz_max = hiz_min * 1.5f;
        hiz = Ana.speedrun;

        ip = Ana.levs[gecici].avlar[renk_zorluk].rot_p;
        sp = f * ip;
        if (sp > 1) { sp = 1f; }
        // Free-turn interval: sp = 1 gives 0.1–0.3 s, sp = 0 gives 1.7–5.1 s. Turn width below
        // runs from 5–20° at sp = 0 to 22–88° at sp = 1.
        rot_min_t = 0.1f + 1.6f * (1f - sp);
        rot_max_t = rot_min_t * 3;
        rot_t = 1f;

        ip = Ana.levs[gecici].avlar[renk_zorluk].rot_t;
        sp = f * ip;
        if (sp > 1) { sp = 1f; }
        roty_sertlik = 0.1f + 1.9f * (1f - sp);
        roty_sertlik *= 0.1f;
        ip = Ana.levs[gecici].avlar[renk_zorluk].rot_y;
        sp = f * ip;
        if (sp > 1) { sp = 1f; }
        roty_genis_min = 5 + 17 * sp;
        roty_genis_max = roty_genis_min * 4;
        ip = Ana.levs[gecici].avlar[renk_zorluk].rot_o;
        // rot_o is used unscaled and unclamped: 0 gives a 0.9 chance of negating, 1 gives 0.1.
        rot_denge_o = 0.1f + 0.8f * (1f - ip);


        transform.rotation = Quaternion.Euler(Vector3.zero);
        // Resets to upright and launches downward at 20 units per second.
        GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x, -20f, GetComponent<Rigidbody>().velocity.z);
        // ekA = 1 gives anger 0.7 and ekA = 0 gives 2.7; courage is ekB taken as is.
        ip = Ana.levs[gecici].avlar[renk_zorluk].ekA; anger = 0.7f + (1f - ip) * 2f;
        ip = Ana.levs[gecici].avlar[renk_zorluk].ekB; courage = ip;
        ces_sp.GetComponent<UISlider>().value = courage;
        kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;

        // Replaces the mass of 100 set in Start, scaling with the object's world x scale.
        rb.mass =  10 * transform.lossyScale.x;
    }
}
