/*
 * Runs one flying creature's life in Unity. Once Imp has configured it from an Ana.levs entry,
 * each LateUpdate steers it inside an altitude band and square map bounds, moves it along its
 * facing by editing the transform, and zeroes its Rigidbody velocities. Steering works by orders:
 * RotKontrol, RotSerbest and the bounds checks call the RotEmirVer methods, and Rot spreads each
 * pitch/yaw order over its duration. Collision callbacks only raise flags that the next LateUpdate
 * consumes. A trigger whose string form starts with "czehi" sets mode to 0, after which the
 * creature falls, burns, bursts and is parked by Exp; while off-screen it may be frozen by Don.
 */
using System;
using UnityEngine;

public class parrot_sc : MonoBehaviour
{
    /// <summary>
    /// Caches the components the other methods rely on. The first child ParticleSystem becomes
    /// alev_ps and the second patla_ps, and the first two AudioSources become as_1 and as_2, so the
    /// object needs at least two of each or the indexing throws.
    /// </summary>
    private void Start()
    {
        this.expimp = true;
        this.rende = base.gameObject.GetComponentInChildren<Renderer>();
        this.rb = (base.gameObject.GetComponent("Rigidbody") as Rigidbody);
        this.rb.mass = 0.1f;
        this.cldr = base.gameObject.GetComponentInChildren<Collider>();
        this.pos = base.transform.position;
        this.denizde = false;
        // an0 and an3 name the same clip, as do an1, an2 and an4, so Anim's branches differ only
        // in speed and fade time.
        this.an0 = "Parrot_death";
        this.an1 = "Parrot_flying";
        this.an2 = "Parrot_flying";
        this.an3 = "Parrot_death";
        this.an4 = "Parrot_flying";
        // Both lines set the same clip's speed; Anim overwrites it from hiz on every alive frame.
        base.GetComponent<Animation>()[this.an1].speed = 0.5f;
        base.GetComponent<Animation>()[this.an2].speed = 0.5f;
        ParticleSystem[] componentsInChildren = base.gameObject.GetComponentsInChildren<ParticleSystem>();
        this.alev_ps = componentsInChildren[0];
        this.patla_ps = componentsInChildren[1];
        AudioSource[] components = base.gameObject.GetComponents<AudioSource>();
        this.as_1 = components[0];
        this.as_2 = components[1];
    }

    private void LateUpdate()
    {
        // Nothing runs while Ana.game_b is false or after Exp has cleared expimp; Imp sets expimp
        // again.
        if (!Ana.game_b)
        {
            return;
        }
        if (!this.expimp)
        {
            return;
        }
        // A frozen creature thaws as soon as it is visible. While alive it stays frozen and skips
        // the rest of the frame, including the frame in which it thaws, whereas a dead one (mode
        // 0) always thaws and carries on.
        if (this.don_b)
        {
            if (this.rende.isVisible)
            {
                this.DonCoz();
            }
            if (this.mode != 0)
            {
                return;
            }
            this.DonCoz();
        }
        else if (this.mode != 0)
        {
            // While an alive creature is off-screen, c_don accumulates, and once it passes the
            // delay Don freezes it. The counter is not reset on becoming visible, so off-screen
            // time adds up across separate spells.
            if (!this.rende.isVisible)
            {
                float num;
                // The delay works out as 5 s when mode_yilana is 1 and Ana.donma2_t for every
                // other value, because the following if/else assigns num in both of its branches.
                if (this.mode_yilana == 0 || this.mode_yilana == 3)
                {
                    num = 0f;
                }
                if (this.mode_yilana == 1)
                {
                    num = 5f;
                }
                else
                {
                    num = Ana.donma2_t;
                }
                this.c_don += Time.deltaTime;
                if (this.c_don > num)
                {
                    this.c_don = 0f;
                    this.Don();
                    return;
                }
            }
        }
        // The bounds test reads pos from the previous frame, while sonkara_pos stores the current
        // position, so it holds the last position seen inside the THLIM square; RotSerbest steers
        // back toward it while denizde is set.
        if (this.pos.x < -Ana.THLIM || this.pos.z < -Ana.THLIM || this.pos.x > Ana.THLIM || this.pos.z > Ana.THLIM)
        {
            this.denizde = true;
        }
        else
        {
            this.denizde = false;
            this.sonkara_pos = base.transform.position;
        }
        this.pos = base.transform.position;
        // In this class mode is set only to 2, by Imp, and to 0, by OnTriggerEnter.
        if (this.mode != 0)
        {
            // Clearing c_dead here means a creature reused through Imp starts its death sequence
            // from zero.
            this.c_dead = 0f;
            this.Yilana();
            if (this.mode == 2)
            {
                // Order matters: RotKontrol issues orders before Rot applies them this frame, and
                // MovCtrl runs after RotKontrol, so a carpma it raises at the outer bound is
                // handled next frame.
                this.RotKontrol();
                this.Rot();
                this.RotSelf();
                // Every hiz_t seconds a new cruise speed and a new interval are drawn from the
                // ranges Imp derived; Imp's hiz_t of 1 makes the first redraw happen after one
                // second.
                this.hiz_c += Time.deltaTime;
                if (this.hiz_c > this.hiz_t)
                {
                    this.hiz_c = 0f;
                    this.hiz_t = UnityEngine.Random.Range(this.hiz_min_t, this.hiz_max_t);
                    this.hiz = UnityEngine.Random.Range(this.hiz_min, this.hiz_max);
                }
                this.MovCtrl();
                this.Mov();
                // Bounce response to a collision: push up and back in local space, shift the
                // transform 0.5 back and 0.5 up at once, and set rot_t 0.3 s past the current
                // rot_c so RotSerbest's next random turn waits about 0.3 s.
                if (this.carpzip)
                {
                    base.GetComponent<Rigidbody>().AddForce(Vector3.up * 80f + base.transform.TransformDirection(Vector3.back * 10f));
                    base.transform.position += base.transform.TransformDirection(Vector3.back * 0.5f);
                    base.transform.position += base.transform.TransformDirection(Vector3.up * 0.5f);
                    this.carpzip = false;
                    this.rot_t = this.rot_c + 0.3f;
                }
            }
        }
        else
        {
            // Death sequence timed by c_dead. Before 3 s, alev_ps is started together with
            // Ana.as_puan1 whenever it is not playing. From 3 s the renderer is hidden, patla_ps
            // starts and one of two hurt sounds plays. After 3.9 s both effects stop and Exp parks
            // the creature, which also halts LateUpdate through expimp.
            this.c_dead += Time.deltaTime;
            if (this.c_dead > 3.9f)
            {
                if (this.alev_ps.isPlaying)
                {
                    this.alev_ps.Stop();
                }
                this.patla_ps.Stop();
                this.Exp();
            }
            else if (this.c_dead > 3f)
            {
                // Because this block stops alev_ps, the isPlaying check lets it run only once per
                // death.
                if (this.alev_ps.isPlaying)
                {
                    this.alev_ps.Stop();
                    this.rende.enabled = false;
                    this.patla_ps.Play();
                    if (Ana.Sans(0.5f))
                    {
                        Ana.as_hurt2.Play();
                    }
                    else
                    {
                        Ana.as_hurt1.Play();
                    }
                }
            }
            else if (!this.alev_ps.isPlaying)
            {
                this.alev_ps.Play();
                Ana.as_puan1.Play();
            }
        }
        this.Anim();
        // Roll, normalized with Ana.Aci180, is clamped to ±35 degrees after RotSelf and any other
        // change made this frame.
        if (Ana.Aci180(base.transform.rotation.eulerAngles.z) > 35f)
        {
            base.transform.rotation = Quaternion.Euler(base.transform.rotation.eulerAngles.x, base.transform.rotation.eulerAngles.y, 35f);
        }
        else if (Ana.Aci180(base.transform.rotation.eulerAngles.z) < -35f)
        {
            base.transform.rotation = Quaternion.Euler(base.transform.rotation.eulerAngles.x, base.transform.rotation.eulerAngles.y, -35f);
        }
        // Alive creatures move only through transform edits, so physics velocity is zeroed each
        // frame. Dead ones keep only vertical velocity, damped by 1% per frame, so they drop
        // straight down.
        if (this.mode != 0)
        {
            base.GetComponent<Rigidbody>().velocity = Vector3.zero;
            base.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        }
        else
        {
            base.GetComponent<Rigidbody>().velocity = new Vector3(0f, base.GetComponent<Rigidbody>().velocity.y * 0.99f, 0f);
        }
        if (this.mode == 0)
        {
            // A dead creature reaching water level is held just above Ana.su_y and given a fixed
            // sideways and spinning velocity; on the next frame the damping line above keeps only
            // the vertical part.
            if (base.transform.position.y < Ana.su_y + 0.2f)
            {
                base.transform.position = new Vector3(base.transform.position.x, Ana.su_y + 0.1f, base.transform.position.z);
                base.GetComponent<Rigidbody>().velocity = new Vector3(2.3f, 0f, 2.3f);
                base.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 3f, 0f);
            }
        }
        this.Au();
    }

    /// <summary>
    /// Sorts the distance to Ana.aaaaBas into mode_yilana: 1 below yakin_mesa, otherwise 2 below
    /// kova_mesa, 3 above uzak_mesa, and 0 in between. The checks run in that order, so with
    /// example thresholds 5, 15 and 40 a distance of 3 gives 1, 10 gives 2, 20 gives 0 and 50 gives
    /// 3.
    /// </summary>
    private void Yilana()
    {
        float num = Vector3.Distance(this.pos, Ana.aaaaBas.transform.position);
        if (num < Ana.yakin_mesa)
        {
            this.mode_yilana = 1;
        }
        else if (num < Ana.kova_mesa)
        {
            this.mode_yilana = 2;
        }
        else if (num > Ana.uzak_mesa)
        {
            this.mode_yilana = 3;
        }
        else
        {
            this.mode_yilana = 0;
        }
    }

    /// <summary>
    /// Chooses at most one new turn order per frame, by priority: leave the altitude band, react to
    /// carpma, return from outside the TH square, flee when near, or wander through RotSerbest.
    /// Each order sets the lock bk for bk_t seconds; during the lock no order is chosen and
    /// RotSerbest's timer does not advance.
    /// </summary>
    private void RotKontrol()
    {
        if (this.bk)
        {
            this.bk_c += Time.deltaTime;
            if (this.bk_c > this.bk_t)
            {
                this.bk_c = 0f;
                this.bk = false;
            }
            return;
        }
        // The altitude band is terrain height plus Ana.kus_min_y and Ana.kus_max_y, with the floor
        // raised so it is never below Ana.su_y + 1.
        this.y_min = Ana.TerH(base.transform.position.x, base.transform.position.z) + Ana.kus_min_y;
        this.y_max = Ana.TerH(base.transform.position.x, base.transform.position.z) + Ana.kus_max_y;
        if (this.y_min < Ana.su_y + 1f)
        {
            this.y_min = Ana.su_y + 1f;
        }
        // Too low: pitch nose up to a negative x angle from the rot_genis range, keeping the
        // heading, over 0.4 s with a 0.5 s lock, and snap up to y_min so the creature cannot sink
        // further.
        if (base.transform.position.y < this.y_min)
        {
            float x = UnityEngine.Random.Range(-this.rot_genis_max, -this.rot_genis_min);
            this.RotEmirVerEuler(x, base.transform.rotation.eulerAngles.y, 0.4f);
            this.bk = true;
            this.bk_c = 0f;
            this.bk_t = 0.5f;
            base.transform.position = new Vector3(base.transform.position.x, this.y_min, base.transform.position.z);
            return;
        }
        // Too high: pitch nose down by an angle from the same range; there is no position snap, so
        // the creature descends by flying.
        if (base.transform.position.y > this.y_max)
        {
            float x2 = UnityEngine.Random.Range(this.rot_genis_min, this.rot_genis_max);
            this.RotEmirVerEuler(x2, base.transform.rotation.eulerAngles.y, 0.4f);
            this.bk = true;
            this.bk_c = 0f;
            this.bk_t = 0.5f;
            return;
        }
        // After a collision, turn 120 to 239 degrees from the current heading with a pitch of -30
        // to 29, because Unity's integer Random.Range excludes its upper bound; the turn takes 0.2
        // s with a 0.3 s lock.
        if (this.carpma)
        {
            this.carpma = false;
            float x3 = (float)UnityEngine.Random.Range(-30, 30);
            float y = (float)UnityEngine.Random.Range(120, 240);
            this.RotEmirVerSagaSolaYukariAsagi(x3, y, 0.2f);
            this.bk = true;
            this.bk_c = 0f;
            this.bk_t = 0.3f;
            return;
        }
        if (this.pos.x >= -Ana.TH && this.pos.z >= -Ana.TH && this.pos.x <= Ana.TH && this.pos.z <= Ana.TH)
        {
            if (this.mode_yilana != 1)
            {
                this.RotSerbest();
                return;
            }
            // When near (mode_yilana 1), a point 0.1 ahead tells whether the creature is closing
            // on Ana.aaaaBas. If it is, it turns to that object's heading plus -75 to 74 degrees,
            // levels pitch to 0 and locks for 0.2 s; otherwise it wanders.
            Vector3 a = this.pos + base.transform.TransformDirection(Vector3.forward * 0.1f);
            if (Vector3.Distance(a, Ana.aaaaBas.transform.position) < Vector3.Distance(this.pos, Ana.aaaaBas.transform.position))
            {
                float num = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                num += (float)UnityEngine.Random.Range(-75, 75);
                this.RotEmirVerEuler(0f, num, 0.1f);
                this.bk = true;
                this.bk_c = 0f;
                this.bk_t = 0.2f;
                return;
            }
            this.RotSerbest();
            return;
        }
        // Outside the TH square the same turn-back order as for a collision is issued.
        float x4 = (float)UnityEngine.Random.Range(-30, 30);
        float y2 = (float)UnityEngine.Random.Range(120, 240);
        this.RotEmirVerSagaSolaYukariAsagi(x4, y2, 0.2f);
        this.bk = true;
        this.bk_c = 0f;
        this.bk_t = 0.3f;
    }

    /// <summary>
    /// Wandering turns: rot_c counts toward rot_t, and when it passes, a new interval is drawn from
    /// rot_min_t to rot_max_t and one turn order is issued. Outside the THLIM square rot_t is
    /// forced to 0.5 each frame, so while the creature is out there turns come every 0.5 s.
    /// </summary>
    private void RotSerbest()
    {
        bool flag = false;
        this.rot_c += Time.deltaTime;
        if (this.pos.x < -Ana.THLIM || this.pos.z < -Ana.THLIM || this.pos.x > Ana.THLIM || this.pos.z > Ana.THLIM)
        {
            this.rot_t = 0.5f;
            flag = true;
        }
        if (this.rot_c > this.rot_t)
        {
            this.rot_c = 0f;
            this.rot_t = UnityEngine.Random.Range(this.rot_min_t, this.rot_max_t);
            // When denizde is set, Ana.Sans(0.99f) holds and the creature is more than 3 units
            // from sonkara_pos, it heads back toward that position within -60 to 59 degrees over
            // 0.2 s, using an absolute target that RotEmirVerQuad converts.
            if (this.denizde && Ana.Sans(0.99f))
            {
                float num = Vector3.Distance(this.pos, this.sonkara_pos);
                if (num > 3f)
                {
                    Quaternion quaternion = Quaternion.LookRotation(this.sonkara_pos - this.pos);
                    num = quaternion.eulerAngles.y + (float)UnityEngine.Random.Range(-60, 60);
                    quaternion = Quaternion.Euler(quaternion.eulerAngles.x, num, quaternion.eulerAngles.z);
                    this.RotEmirVerQuad(quaternion, 0.2f);
                    return;
                }
            }
            // Otherwise a random turn takes roty_sertlik*10 seconds. The roty_genis value, negated
            // when Ana.Sans(rot_denge_o) holds, becomes the yaw (second argument), and the
            // rot_genis value, negated by Ana.Sans(0.5f), becomes the pitch; the local names x and
            // y are swapped relative to the parameters. With Imp's formula, a roty_sertlik of
            // 0.105 gives a 1.05 s turn.
            float num2 = this.roty_sertlik * 10f;
            float num3 = UnityEngine.Random.Range(this.roty_genis_min, this.roty_genis_max);
            if (Ana.Sans(this.rot_denge_o))
            {
                num3 *= -1f;
            }
            float x = num3;
            num3 = UnityEngine.Random.Range(this.rot_genis_min, this.rot_genis_max);
            if (Ana.Sans(0.5f))
            {
                num3 *= -1f;
            }
            float y = num3;
            this.RotEmirVerSagaSolaYukariAsagi(y, x, num2);
        }
    }

    /// <summary>
    /// Queues a relative order: Rot adds x to pitch and y to yaw over t seconds. Clearing
    /// rot_sureci_b cancels any turn in progress, and Rot picks up the new order on its next call.
    /// </summary>
    private void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t)
    {
        this.rot_sureci_b = false;
        this.rot_nihai_x = x;
        this.rot_nihai_y = y;
        this.rot_hedef_t = t;
        this.rot_emir_b = true;
        this.rot_top_x = 0f;
        this.rot_top_y = 0f;
    }

    /// <summary>
    /// Converts an absolute rotation target into the relative pitch and yaw deltas Rot expects,
    /// passing each difference through Ana.Aci180; the target's roll is ignored. It leaves
    /// rot_top_x and rot_top_y alone, which Rot clears when it starts the order.
    /// </summary>
    private void RotEmirVerQuad(Quaternion q, float t)
    {
        this.rot_sureci_b = false;
        this.rot_nihai_x = Ana.Aci180(q.eulerAngles.x - base.transform.rotation.eulerAngles.x);
        this.rot_nihai_y = Ana.Aci180(q.eulerAngles.y - base.transform.rotation.eulerAngles.y);
        this.rot_hedef_t = t;
        this.rot_emir_b = true;
    }

    /// <summary>
    /// Same as RotEmirVerQuad, but the absolute target is given as pitch and yaw angles.
    /// </summary>
    private void RotEmirVerEuler(float x, float y, float t)
    {
        this.rot_sureci_b = false;
        this.rot_nihai_x = Ana.Aci180(x - base.transform.rotation.eulerAngles.x);
        this.rot_nihai_y = Ana.Aci180(y - base.transform.rotation.eulerAngles.y);
        this.rot_hedef_t = t;
        this.rot_emir_b = true;
    }

    /// <summary>
    /// Idle roll drift: every 1 to 6 whole seconds it draws a step of 0.05 to 0.75 degrees and a
    /// target roll of 0 to 14, negating both together half the time. Each frame it nudges roll by
    /// the step until the target is passed. The step is applied per frame without Time.deltaTime,
    /// and the ±35 clamp in LateUpdate still applies.
    /// </summary>
    private void RotSelf()
    {
        this.rotself_c += Time.deltaTime;
        if (this.rotself_c > this.rotself_t)
        {
            this.rotself_c = 0f;
            this.rotself_t = (float)UnityEngine.Random.Range(1, 7);
            this.rotself_dz = UnityEngine.Random.Range(0.05f, 0.75f);
            this.rotself_z = (float)UnityEngine.Random.Range(0, 15);
            if (Ana.Sans(0.5f))
            {
                this.rotself_dz *= -1f;
                this.rotself_z *= -1f;
            }
        }
        if (this.rotself_dz < 0f)
        {
            if (Ana.Aci180(base.transform.rotation.eulerAngles.z) > this.rotself_z)
            {
                base.transform.rotation = Quaternion.Euler(base.transform.rotation.eulerAngles.x, base.transform.rotation.eulerAngles.y, base.transform.rotation.eulerAngles.z + this.rotself_dz);
            }
        }
        else if (Ana.Aci180(base.transform.rotation.eulerAngles.z) < this.rotself_z)
        {
            base.transform.rotation = Quaternion.Euler(base.transform.rotation.eulerAngles.x, base.transform.rotation.eulerAngles.y, base.transform.rotation.eulerAngles.z + this.rotself_dz);
        }
    }

    /// <summary>
    /// Executes the current order. A pending order (rot_emir_b) is promoted to in progress and its
    /// totals cleared. Each frame adds deltaTime/rot_hedef_t of the total to pitch and yaw,
    /// trimming the last step to what remains and ending the turn. Example: a 30 degree yaw over
    /// 0.2 s at 0.03 s frames steps 4.5 degrees; after six steps 27 are done and 3 remain, so the
    /// seventh step is 3 and the turn ends at exactly 30.
    /// </summary>
    private void Rot()
    {
        if (!this.rot_sureci_b && this.rot_emir_b)
        {
            this.rot_emir_b = false;
            this.rot_sureci_b = true;
            this.rot_top_x = 0f;
            this.rot_top_y = 0f;
        }
        if (this.rot_sureci_b)
        {
            this.rot_dx = Time.deltaTime * this.rot_nihai_x / this.rot_hedef_t;
            this.rot_dy = Time.deltaTime * this.rot_nihai_y / this.rot_hedef_t;
            // The remaining amount is compared by magnitude, so negative orders are trimmed the
            // same way; whichever axis runs out ends the whole order.
            float num = Mathf.Abs(this.rot_nihai_x) - Mathf.Abs(this.rot_top_x);
            if (num < Mathf.Abs(this.rot_dx))
            {
                this.rot_dx = Mathf.Sign(this.rot_dx) * num;
                this.rot_sureci_b = false;
            }
            num = Mathf.Abs(this.rot_nihai_y) - Mathf.Abs(this.rot_top_y);
            if (num < Mathf.Abs(this.rot_dy))
            {
                this.rot_dy = Mathf.Sign(this.rot_dy) * num;
                this.rot_sureci_b = false;
            }
            float x = base.transform.rotation.eulerAngles.x;
            float y = base.transform.rotation.eulerAngles.y;
            base.transform.rotation = Quaternion.Euler(x + this.rot_dx, y + this.rot_dy, base.transform.rotation.eulerAngles.z);
            this.rot_top_x += this.rot_dx;
            this.rot_top_y += this.rot_dy;
        }
    }

    /// <summary>
    /// Picks mov_mode for Mov. Beyond the THLIMB square it is 2 (no forward motion), carpma is
    /// raised for a turn-back next frame, and x and z are pulled 1% toward the origin each frame.
    /// After a collision sets yavaslatma_b it is 1 (crawl at hiz_sinirli) for 0.5 s. Otherwise it
    /// is 0.
    /// </summary>
    private void MovCtrl()
    {
        this.mov_mode = 0;
        if (this.pos.x < -Ana.THLIMB || this.pos.z < -Ana.THLIMB || this.pos.x > Ana.THLIMB || this.pos.z > Ana.THLIMB)
        {
            this.mov_mode = 2;
            this.carpma = true;
            base.transform.position = new Vector3(base.transform.position.x * 0.99f, base.transform.position.y, base.transform.position.z * 0.99f);
            return;
        }
        if (this.yavaslatma_b)
        {
            this.mov_mode = 1;
            this.yavaslatma_c += Time.deltaTime;
            if (this.yavaslatma_c > 0.5f)
            {
                this.yavaslatma_b = false;
                this.yavaslatma_c = 0f;
            }
        }
    }

    /// <summary>
    /// Moves along the local forward axis by editing the transform. In mode 0 the speed is
    /// hiz*0.71, so hiz 4 gives 2.84 units per second; it becomes Ana.speedrun*1.1 when near
    /// Ana.aaaaBas (mode_yilana 1 or 2) or when Ana.ates_kacismasi_b is set. Mode 1 uses
    /// hiz_sinirli, and mode 2 does not move.
    /// </summary>
    private void Mov()
    {
        int num = this.mov_mode;
        if (num == 0)
        {
            float num2 = this.hiz * 0.71f;
            if (this.mode_yilana == 1 || this.mode_yilana == 2 || Ana.ates_kacismasi_b)
            {
                num2 = Ana.speedrun * 1.1f;
            }
            Vector3 position = base.transform.position + base.transform.TransformDirection(Vector3.forward * num2 * Time.deltaTime);
            base.transform.position = position;
            return;
        }
        if (num != 1)
        {
            return;
        }
        Vector3 position2 = base.transform.position + base.transform.TransformDirection(Vector3.forward * this.hiz_sinirli * Time.deltaTime);
        base.transform.position = position2;
    }

    /// <summary>
    /// Freezes the body while it is off-screen: gravity off, collider made a trigger, velocities
    /// zeroed and the Rigidbody put to sleep. don_b then makes LateUpdate skip an alive creature
    /// until DonCoz runs.
    /// </summary>
    private void Don()
    {
        base.gameObject.GetComponent<Rigidbody>().useGravity = false;
        this.cldr.isTrigger = true;
        base.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
        base.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        base.GetComponent<Rigidbody>().Sleep();
        this.don_b = true;
    }

    /// <summary>
    /// Undoes Don's collider and gravity changes and clears don_b; velocities are not restored
    /// here, since LateUpdate sets them every frame.
    /// </summary>
    private void DonCoz()
    {
        this.cldr.isTrigger = false;
        base.gameObject.GetComponent<Rigidbody>().useGravity = true;
        this.don_b = false;
    }

    /// <summary>
    /// Chooses and paces the clip. Dead creatures play an3 within 0.3 of Ana.TerHLimitsiz and an0
    /// otherwise. Alive ones play an2 when pitched, not mid-turn and not near Ana.aaaaBas, and an1
    /// in every other case. A CrossFade is issued only when the clip is not already playing.
    /// </summary>
    private void Anim()
    {
        if (this.mode == 0)
        {
            if (base.transform.position.y - Ana.TerHLimitsiz(base.transform.position.x, base.transform.position.z) < 0.3f)
            {
                if (!base.GetComponent<Animation>().IsPlaying(this.an3))
                {
                    base.GetComponent<Animation>().CrossFade(this.an3, 0.05f);
                    return;
                }
            }
            else if (!base.GetComponent<Animation>().IsPlaying(this.an0))
            {
                base.GetComponent<Animation>().CrossFade(this.an0, 0.05f);
                return;
            }
        }
        else if (base.transform.rotation.eulerAngles.x > 1f && !this.rot_sureci_b && this.mode_yilana != 1 && this.mode_yilana != 2)
        {
            // eulerAngles.x is reported in 0 to 360, so this branch is taken for any pitch outside
            // 0 to 1 degrees, nose up as well as nose down; clip speed is hiz*0.2, so hiz 5 gives
            // 1.
            base.GetComponent<Animation>()[this.an2].speed = this.hiz * 0.2f;
            if (!base.GetComponent<Animation>().IsPlaying(this.an2))
            {
                base.GetComponent<Animation>().CrossFade(this.an2, 0.05f);
                return;
            }
        }
        else
        {
            // Flying clip speed is 0.2 per unit of hiz when calm and 0.5 when near Ana.aaaaBas or
            // when Ana.ates_kacismasi_b is set, so hiz 4 plays at 0.8 or 2.
            if (this.mode_yilana != 1 && this.mode_yilana != 2 && !Ana.ates_kacismasi_b)
            {
                base.GetComponent<Animation>()[this.an1].speed = this.hiz * 0.2f;
            }
            else
            {
                base.GetComponent<Animation>()[this.an1].speed = this.hiz * 0.5f;
            }
            if (!base.GetComponent<Animation>().IsPlaying(this.an1))
            {
                base.GetComponent<Animation>().CrossFade(this.an1, 0f);
            }
        }
    }

    /// <summary>
    /// Dead creatures silence both sources. Alive ones act every t_au seconds, redrawn from 2.1 to
    /// 5.6: both volumes are set to Ana.set_sound, scaled by 0.3 unless near Ana.aaaaBas or
    /// Ana.ates_kacismasi_b is set, and one source chosen by Ana.Sans(0.5f) starts if it is idle.
    /// t_au starts at 0, so the first call comes on the first alive frame.
    /// </summary>
    private void Au()
    {
        if (this.mode == 0)
        {
            if (this.as_1.isPlaying)
            {
                this.as_1.Stop();
            }
            if (this.as_2.isPlaying)
            {
                this.as_2.Stop();
                return;
            }
        }
        else
        {
            this.c_au += Time.deltaTime;
            if (this.c_au > this.t_au)
            {
                if (this.mode_yilana != 1 && this.mode_yilana != 2 && !Ana.ates_kacismasi_b)
                {
                    this.as_1.volume = Ana.set_sound * 0.3f;
                    this.as_2.volume = Ana.set_sound * 0.3f;
                }
                else
                {
                    this.as_1.volume = Ana.set_sound;
                    this.as_2.volume = Ana.set_sound;
                }
                this.c_au = 0f;
                this.t_au = UnityEngine.Random.Range(2.1f, 5.6f);
                if (Ana.Sans(0.5f))
                {
                    if (!this.as_1.isPlaying)
                    {
                        this.as_1.Play();
                        return;
                    }
                }
                else if (!this.as_2.isPlaying)
                {
                    this.as_2.Play();
                }
            }
        }
    }

    /// <summary>
    /// Classifies what was hit by the collider's name and only sets flags for LateUpdate; names
    /// starting with 'T' are ignored. Appending "12345" makes short names safe to index: "kaya"
    /// becomes "kaya12345", whose fifth character '1' means a bounce (carpzip plus slowdown), while
    /// a fifth character of 3, 4 or 5 means a turn-back (carpma).
    /// </summary>
    private void OnCollisionEnter(Collision co)
    {
        if (co.collider.name[0] == 'T')
        {
            return;
        }
        string text = co.collider.name + "12345";
        char c = text[4];
        text = text.Substring(0, 4);
        if (text == "kaya")
        {
            if (c != '3' && c != '4' && c != '5')
            {
                this.carpzip = true;
                this.yavaslatma_b = true;
            }
            else
            {
                this.carpma = true;
            }
        }
        else if (text == "agac")
        {
            this.carpma = true;
        }
        else if (text == "odun" || text == "muce" || text == "mant")
        {
            // The three remaining prefixes bounce or turn back depending on Ana.Sans(0.6f).
            if (Ana.Sans(0.6f))
            {
                this.carpzip = true;
                this.yavaslatma_b = true;
            }
            else
            {
                this.carpma = true;
            }
        }
        // Any pending carpma, including one left by MovCtrl and not yet consumed by RotKontrol,
        // also starts the 0.5 s slowdown.
        if (this.carpma)
        {
            this.yavaslatma_b = true;
        }
    }

    /// <summary>
    /// Kills the creature when the collider's string form, which in Unity begins with its object's
    /// name, starts with "czehi"; the "12345" padding keeps Substring(0, 5) from throwing. The mode
    /// check means hits while dead score nothing. A kill adds 100 through Ana.PuanAddZehir,
    /// increments Ana.gorev_c and calls Ana.LevelOk whenever the count is at or above Ana.gorev_h.
    /// </summary>
    private void OnTriggerEnter(Collider co)
    {
        string text = string.Concat(new object[]
        {
            co,
            "12345"
        });
        text = text.Substring(0, 5);
        if (text == "czehi" && this.mode != 0)
        {
            this.mode = 0;
            Ana.PuanAddZehir(100U);
            Ana.gorev_c++;
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
    }

    /// <summary>
    /// Retires the creature after the death sequence: clearing expimp stops LateUpdate, the
    /// animation stops, and the object is moved to a fixed parking position with its collider
    /// disabled and Rigidbody asleep. Imp re-enables the renderer, collider, gravity and expimp but
    /// does not move it.
    /// </summary>
    private void Exp()
    {
        this.expimp = false;
        base.GetComponent<Animation>().Stop();
        base.gameObject.transform.position = new Vector3(0f, 1234567f, 0f);
        base.gameObject.GetComponent<Rigidbody>().useGravity = false;
        this.cldr.isTrigger = true;
        this.cldr.enabled = false;
        base.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
        base.GetComponent<Rigidbody>().angularVelocity = new Vector3(0f, 0f, 0f);
        base.GetComponent<Rigidbody>().Sleep();
    }

    /// <summary>
    /// Prepares the creature from a level table entry. renk_zorluk packs two indices as level*1000
    /// + entry, so 12045 selects Ana.levs[12].avlar[45]. The entry's renk picks the texture from tx
    /// and sets beyaz_b for 2 or 3; don_b, carpma and denizde are cleared and mode becomes 2. Most
    /// tuning values are Ana.man_zorluk + 0.5 times an entry parameter, capped at 1, then mapped
    /// into the ranges used by LateUpdate, Mov, RotKontrol and RotSerbest.
    /// </summary>
    private void Imp(uint renk_zorluk)
    {
        int levIndex = (int)(renk_zorluk / 1000U);
        int avIndex = (int)(renk_zorluk % 1000U);
        if (Ana.levs[levIndex].avlar[avIndex].renk == 2U || Ana.levs[levIndex].avlar[avIndex].renk == 3U)
        {
            this.beyaz_b = true;
        }
        else
        {
            this.beyaz_b = false;
        }
        this.rende.material.mainTexture = this.tx[(int)Ana.levs[levIndex].avlar[avIndex].renk];
        this.rende.enabled = true;
        this.cldr.enabled = true;
        this.cldr.isTrigger = false;
        base.gameObject.GetComponent<Rigidbody>().useGravity = true;
        this.expimp = true;
        this.denizde = false;
        this.carpma = false;
        this.don_b = false;
        this.mode = 2;
        this.hiz_sinirli = 1f;
        this.mov_mode = 0;
        this.idle_o = 0.8f;
        this.idle_min_t = 0.5f;
        this.idle_max_t = 1f;
        float num = Ana.man_zorluk + 0.5f;
        float num2 = Ana.levs[levIndex].avlar[avIndex].hiz_p;
        float num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // A higher product means more frequent speed changes: 0 gives 2.5 to 10 s between redraws,
        // 1 gives 0.5 to 2 s, and 0.6 gives 1.3 to 5.2 s.
        this.hiz_min_t = 0.5f + 2f * (1f - num3);
        this.hiz_max_t = this.hiz_min_t * 4f;
        this.hiz_t = 1f;
        num2 = Ana.levs[levIndex].avlar[avIndex].hiz_v;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // Cruise speed range in multiples of Ana.speedrun: 0.6 to 0.9 at a product of 0, and 1.3
        // to 1.95 at 1.
        this.hiz_min = (0.6f + 0.7f * num3) * Ana.speedrun;
        this.hiz_max = this.hiz_min * 1.5f;
        this.hiz = Ana.speedrun;
        num2 = Ana.levs[levIndex].avlar[avIndex].rot_p;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // Interval between wander turns: 0.6 to 1.8 s at a product of 0, and 0.1 to 0.3 s at 1.
        this.rot_min_t = 0.1f + 0.5f * (1f - num3);
        this.rot_max_t = this.rot_min_t * 3f;
        this.rot_t = 1f;
        num2 = Ana.levs[levIndex].avlar[avIndex].rot_t;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // RotSerbest uses roty_sertlik*10 as the turn duration, so a product of 0 gives 2 s turns
        // and 1 gives 0.1 s turns.
        this.roty_sertlik = 0.1f + 1.9f * (1f - num3);
        this.roty_sertlik *= 0.1f;
        num2 = Ana.levs[levIndex].avlar[avIndex].rot_y;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // Yaw size per wander turn: 5 to 20 degrees at a product of 0, and 22 to 88 at 1.
        this.roty_genis_min = 5f + 17f * num3;
        this.roty_genis_max = this.roty_genis_min * 4f;
        num2 = Ana.levs[levIndex].avlar[avIndex].rot_o;
        // rot_denge_o is neither scaled by difficulty nor capped: rot_o 0 gives 0.9 and 1 gives
        // 0.1, and RotSerbest passes this value to Ana.Sans to decide whether the yaw is negated.
        this.rot_denge_o = 0.1f + 0.8f * (1f - num2);
        num2 = Ana.levs[levIndex].avlar[avIndex].ekA;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        // Pitch size range, also used by RotKontrol's altitude corrections: 1 to 4 degrees at a
        // product of 0, and 8 to 32 at 1.
        this.rot_genis_min = 1f + 7f * num3;
        this.rot_genis_max = this.rot_genis_min * 4f;
        num2 = Ana.levs[levIndex].avlar[avIndex].ekB;
        num3 = num * num2;
        if (num3 > 1f)
        {
            num3 = 1f;
        }
        this.zor_x = num3;
        if (this.alev_ps.isPlaying)
        {
            this.alev_ps.Stop();
        }
        if (this.patla_ps.isPlaying)
        {
            this.patla_ps.Stop();
        }
    }

    private const float LIM_SU = 9f;

    private const float LIM_SU_RED = 6f;

    private const float LIM_KARADAN = 3f;

    /// <summary>
    /// True while Rot is applying an order; cleared when either axis finishes or a new order
    /// arrives.
    /// </summary>
    private bool rot_sureci_b;

    /// <summary>
    /// Set by the RotEmirVer methods; Rot turns it into rot_sureci_b on its next call.
    /// </summary>
    private bool rot_emir_b;

    private float x_max;

    private float x_min;

    private float y_max;

    private float y_min;

    private float z_max;

    private float z_min;

    /// <summary>
    /// Total relative pitch (rot_nihai_x) and yaw (rot_nihai_y), in degrees, of the current order.
    /// </summary>
    private float rot_nihai_x;

    private float rot_nihai_y;

    /// <summary>
    /// Seconds over which Rot spreads the order; it is the divisor of each step.
    /// </summary>
    private float rot_hedef_t;

    private float rot_dx;

    private float rot_dy;

    /// <summary>
    /// Amount of the current order already applied, per axis.
    /// </summary>
    private float rot_top_x;

    private float rot_top_y;

    /// <summary>
    /// 0 cruise, 1 slowed, 2 stopped at the outer bound; set each frame by MovCtrl.
    /// </summary>
    private int mov_mode;

    private float idle_o;

    private float idle_min_t;

    private float idle_max_t;

    private float idle_t;

    private float idle_c;

    /// <summary>
    /// Current cruise speed, redrawn in LateUpdate every hiz_t seconds.
    /// </summary>
    public float hiz;

    public float hiz_c;

    public float hiz_t;

    public float hiz_min;

    public float hiz_max;

    public float hiz_min_t;

    public float hiz_max_t;

    /// <summary>
    /// Speed while slowed after a collision; Imp sets it to 1.
    /// </summary>
    public float hiz_sinirli;

    /// <summary>
    /// rot_t and rot_c are RotSerbest's interval and elapsed time between wander turns.
    /// </summary>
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
    /// False after Exp; LateUpdate does nothing until Imp sets it again.
    /// </summary>
    public bool expimp;

    private float bk_c;

    private float bk_t;

    /// <summary>
    /// Lock set with each RotKontrol order; no new order is chosen until bk_c passes bk_t.
    /// </summary>
    private bool bk;

    public Rigidbody rb;

    public Texture[] tx;

    private Collider cldr;

    private Collider ates_col;

    /// <summary>
    /// Distance band to Ana.aaaaBas computed by Yilana.
    /// </summary>
    private int mode_yilana;

    /// <summary>
    /// Refreshed each LateUpdate after the denizde check and read by the steering and movement
    /// bounds tests.
    /// </summary>
    private Vector3 pos;

    private bool don_b;

    /// <summary>
    /// 2 while alive and flying, 0 when dead; it is also 0 before Imp runs.
    /// </summary>
    private int mode;

    /// <summary>
    /// Turn-back request consumed by RotKontrol.
    /// </summary>
    private bool carpma;

    private float c_don;

    /// <summary>
    /// Starts the 0.5 s slowdown in MovCtrl.
    /// </summary>
    private bool yavaslatma_b;

    private float yavaslatma_c;

    private Vector3 sonkara_pos;

    /// <summary>
    /// True when the previous frame's position was outside the THLIM square.
    /// </summary>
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

    /// <summary>
    /// Bounce request consumed in LateUpdate's mode 2 branch.
    /// </summary>
    private bool carpzip;

    private AudioSource as_1;

    private AudioSource as_2;

    private AudioSource as_3;

    private float c_au;

    private float t_au;

    /// <summary>
    /// Seconds since death; reset on every alive frame.
    /// </summary>
    private float c_dead;

    private string an0;

    private string an1;

    private string an2;

    private string an3;

    private string an4;

    private ParticleSystem alev_ps;

    private ParticleSystem patla_ps;
}
