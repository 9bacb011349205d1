/*
 * Moves a player-controlled physics body each frame and keeps its movement state in static Ana
 * fields, most of all the mode value Ana.m_aaaa, which other code also reads and writes. Update
 * ticks timers and frame-rate stats. Unless a hold countdown is running, it then calls Multi,
 * which reads tilt, keys and Ana.ctrl_* flags and calls the Bt* handlers; these set Ana.m_aaaa and
 * the speed hiz. After that, Pozisyon moves the body forward by hiz, Duzeltme clamps position and
 * tilt and sets drag and gravity, and Saldiri applies knockback while an incoming attack is
 * flagged. Collisions with colliders whose names start with certain prefixes force a fixed crawl
 * speed.
 */
using UnityEngine;
using System;

public class aaaa : MonoBehaviour
{
 
    ///////////////////////////////////////////////////////////////////////////////////////////////////
    float aci, c;
    float yon;
	int came;
	Camera cam1,cam2,cam3,cam4;
    /// <summary>
    /// hiz is the forward speed per second used by Pozisyon; Duzeltme resets it to 0 every frame
    /// unless the mode is 1, 2 or 7. ACI is the keyboard turn step and also the jump length in
    /// seconds; DONUSHIZI scales archer aiming; BASOYNATACI scales accelerometer tilt.
    /// </summary>
    public float hiz; private const float HIZ = 4f, HIZRUN = HIZ * 6.5f, DONUSHIZI = 0.1f, ACI=2.2f; private const float BOYUNOYNATACI = 30f; private const float BASOYNATACI = 20f, BASOYNATHIZ = 4f;  float basoynat; bool basoynatyon;
    /// <summary>
    /// Accumulators for PerformansOlcer: total/totalc cover the short window, totalt/totaltc the
    /// ten-second window, c_fizikivme counts frames and fps_cc counts elapsed time.
    /// </summary>
    private float c_fizikivme, total, totalc, totalt, totaltc, fps_cc;
    string fps, fpst;
	bool donusdevamediyor;

    bool wPress, aPress, sPress, dPress, cPress;
    float h, w; Rect wRect, aRect, sRect, dRect, cRect;
    ///////////////////////////////////////////////////////////////////////////////////////////////////
 
	GameObject[] allobject;
	GameObject[] allObjects;
	float totalPoly; int totalVertex;
    string str1;

    float iv;
    /// <summary>
    /// accelX_z and accelY_z hold the previous accelerometer sample, which Multi compares against
    /// the next one.
    /// </summary>
    float accelX_z, accelX_t, accelY_z, accelY_t;
    GameObject rdr;
	/// <summary>
	/// While donkal_c is positive, Update skips input and movement; zehir_t is a cooldown checked
	/// by BtZehir; right_b and left_b are held-turn flags.
	/// </summary>
	int donkal_c; int cam_m; float zehir_t; bool right_b, left_b, shark_yedi_b; float shark_yedi_c; Vector3 sonpos; Quaternion sonrot; 
    bool shark_yedi, sinek_b; ParticleSystem sinek_ps, slimeflash_ps; Renderer rende;

     float cam_c;
     float y_aci;
      /// <summary>
      /// Collisions set col_stay_b; Update clears it after 0.5 s of unscaled time and raises
      /// col_stay_tb for that one frame.
      /// </summary>
      public bool col_stay_b;
      GameObject cx0;GameObject cx1;GameObject z; ParticleSystem pss;
     float col_stay_t;
	float idle_c;

 bool col_stay_tb;  bool ozelanim_b;
     bool deathExp_pp;  
	 int yuruuc_m; public ParticleSystem deathExp_ps; public Texture[] texs;
    // Use this for initialization
	 float jump_c,paw_c;bool paw_b;
    /// <summary>
    /// Needs scene objects named "aaaardr" and "deathExplosion", the latter with a ParticleSystem,
    /// and a Renderer in a child; it resets the shared mode values to their starting state.
    /// </summary>
    void Start()
	{
        h = Screen.height;
        w = Screen.width;
        
        //radar
        rdr = GameObject.Find("aaaardr");


        hiz = 0f;
        Ana.yilan_mode = 0u;
        Ana.atli_m = 0;

        Ana.m_aaaa = 0u;

        deathExp_ps = GameObject.Find("deathExplosion").GetComponent(typeof(ParticleSystem)) as ParticleSystem;

        rende = GetComponentInChildren<Renderer>();

        // Ana.radar_texs ends up pointing to the inspector array texs itself, so its length is
        // that of texs.
        Ana.radar_texs = new Texture[30];
        Ana.radar_texs = texs;

    }
    // Update is called once per frame
    void Update()
    {
        if (!Ana.game_b) return;

		if(col_stay_b)
		{
			// The timer is not reset when a collision sets col_stay_b again, so during a long
			// contact the flag drops every 0.5 s and col_stay_tb fires once each time.
			col_stay_t +=  Time.unscaledDeltaTime; if(col_stay_t>0.5f){ col_stay_t = 0f; col_stay_b = false; col_stay_tb=true;}else col_stay_tb = false;
		}
        // Padding with "0000" keeps Substring from throwing when fps or fpst is still null or
        // short. Example: fps "59.81" and fpst "60.12" give "59x60.1".
        string sfps = fps + "0000";
        string ssfps = fpst + "0000";
        string asfps = sfps.Substring(0, 2) + "x"+ ssfps.Substring(0, 4);
        if (Ana.fps_label != null)
        {
            Ana.fps_label.text = asfps + "-" + SystemInfo.processorType;
        }

		// Counts down the cooldown that blocks BtZehir.
		if(zehir_t>0) zehir_t -= Time.deltaTime;

         if (Ana.snake_die)
         {
             rende.enabled = false;
         }

        PerformansOlcer();

        // Hold countdown: it drops by 5 per frame, so a value of 100 lasts 20 frames, during which
        // only position and tilt correction run. Imp sets it back to 0.
        if(donkal_c>0)
        {
			donkal_c-=5;
			Ana.yilandur = true;
			Duzeltme(); 
			return;
		}else Ana.yilandur = false;


        // Order matters: Multi sets the mode and hiz, held turns apply, Pozisyon moves using this
        // frame's hiz, and then Duzeltme may zero hiz for modes other than walk, run and creep.
        Multi();

        if (right_b) BtRight();
        if (left_b) BtLeft();

		Pozisyon();

        Duzeltme();
        Saldiri();
	}

    /// <summary>
    /// While Ana.saldiri_var_b is set, Ana.darbe_c accumulates and the attack ends once it passes
    /// Ana.darbe_t. Before 0.25 s the knockback is armed; after that, it fires once as an impulse
    /// of Ana.darbe_kuvvet together with the effect and a 0.05 energy loss.
    /// </summary>
    void Saldiri()
    {
        if(Ana.saldiri_var_b)
        {
            Ana.darbe_c += Time.deltaTime;
            if(Ana.darbe_c>Ana.darbe_t)
            {
                Ana.saldiri_var_b = false;
            }
            if(Ana.darbe_c>0.25f)
            {
                if (!deathExp_ps.isPlaying && deathExp_pp)
                {
                    Ana.aaaa.GetComponent<Rigidbody>().AddForce(Ana.darbe_kuvvet, ForceMode.Impulse);
                    deathExp_pp = false;
                    deathExp_ps.Play();
                    Ana.EnerjiAzalt(0.05f);
                }
            }else
                deathExp_pp = true;
            
        }
    }

    void LateUpdate()
    {

        if (!Ana.game_b)
        {
            // While the game is inactive, the body is frozen and all frame-rate accumulators are
            // cleared so that averaging restarts cleanly.
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            totalc = 0f;
            total = 0f;
            totaltc = 0f;
            totalt = 0f;
            return;
        }
        Ana.visible_yuruyen_c = 0f;
    }
    /// <summary>
    /// Keeps two averages of frames per second, each computed as 1/(elapsed/frames). The short
    /// window closes after more than 0.5/deltaTime frames, about half a second: at dt 0.02 that is
    /// 26 frames over about 0.52 s, which gives 50. The long window closes every 10 s.
    /// </summary>
    void PerformansOlcer()
    {
        float d = Time.deltaTime;

        total += d;
        totalc++;
        totalt += d;
        totaltc++;

        if (++c_fizikivme > 0.5/Time.deltaTime)
        {
            c_fizikivme = 0f;
            fps = (1f / (total / totalc)).ToString();
            total = 0f;
            totalc = 0f;
        }

        fps_cc += Time.deltaTime;
        if (fps_cc > 10f)
        {
            fps_cc = 0f;
            fpst = (1f / (totalt / totaltc)).ToString();
            totalt = 0f;
            totaltc = 0f;
        }
    }
    void Duzeltme()
    { 
        if (Ana.m_aaaa != 1u && Ana.m_aaaa != 2u && Ana.m_aaaa != 7u)
        {
            hiz = 0f;
        }
        // Keeps x and z inside the square of ±Ana.THLIM.
        if (transform.position.x > Ana.THLIM) transform.position = new Vector3(Ana.THLIM, transform.position.y, transform.position.z);
        if (transform.position.x < -Ana.THLIM) transform.position = new Vector3(-Ana.THLIM, transform.position.y, transform.position.z);
        if (transform.position.z > Ana.THLIM) transform.position = new Vector3(transform.position.x, transform.position.y, Ana.THLIM);
        if (transform.position.z < -Ana.THLIM) transform.position = new Vector3(transform.position.x, transform.position.y, -Ana.THLIM);


        float a = Ana.Aci180(transform.rotation.eulerAngles.x);
        float b = Ana.Aci180(transform.rotation.eulerAngles.z);
        // a is pitch and b is roll; anything above 180 is shifted by 360 so that tilts are signed.
        if (a > 180f) a -= 360f; if (b > 180f) b -= 360f;
        float x1 = 25f, y1, z1 = 1f;y1 = 35f;

        // Pitch beyond ±25° is nudged 1° per frame back toward level, and pitch beyond ±35° is
        // snapped to ±35°. Example: 30° becomes 29° on the next frame.
        if (a > x1) transform.Rotate(-z1,0,0);
        if (a < -x1) transform.Rotate(-((-z1)/1f), 0, 0);
        if (a > y1) transform.rotation = Quaternion.Euler(y1, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
        if (a< -y1) transform.rotation = Quaternion.Euler(-y1, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);

        // Roll follows the same rule with a 15° nudge threshold and a 25° hard limit.
        x1 = 15f; z1 = 1f; y1 = 25f;
        if (b > x1) transform.Rotate(0,0,-z1);
        if (b < -x1) transform.Rotate(0,0,-(-z1));
        if (b > y1) transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,y1);
        if (b < -y1) transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y, -y1);

        // In jump mode 25, low drag lets the jump impulse carry, and the early return skips the
        // falling and gravity logic below.
        if (Ana.m_aaaa == 25u)
        {
            GetComponent<Rigidbody>().drag = 0.03f;
            GetComponent<Rigidbody>().angularDrag = 0.3f;
            return;
        }
        else
        {
            GetComponent<Rigidbody>().drag = 1f;
            GetComponent<Rigidbody>().angularDrag = 3f;
        }
        

        // Attack mode 5 keeps drag 1 but skips the falling and settling logic.
        if(Ana.m_aaaa==5u)
        {
            return;
        }

        // Makes falls faster each frame: horizontal speed is cut by 3% and vertical speed is
        // multiplied by 1.2 near the ground (less than 0.4 above Ana.TerH) or by 2 higher up, so a
        // vertical speed of -1 becomes -2 one frame later.
        if(GetComponent<Rigidbody>().velocity.y<0f)
        {
            if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.4f)
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x*0.97f, GetComponent<Rigidbody>().velocity.y * 1.2f, GetComponent<Rigidbody>().velocity.z * 0.97f);
            }else
            {
                GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.97f, GetComponent<Rigidbody>().velocity.y * 2f, GetComponent<Rigidbody>().velocity.z * 0.97f);
            }
        }

        // Within 0.6 of the terrain, staying idle in mode 0 for more than 1.3 s turns gravity off
        // and damps motion each frame so the body settles in place. Any other case restores
        // gravity and resets the idle timer.
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.6f)
        {
            if(Ana.m_aaaa==0u)
            {
                idle_c += Time.deltaTime;
                if(idle_c>1.3f)
                {
                    GetComponent<Rigidbody>().useGravity = false;
                    GetComponent<Rigidbody>().angularVelocity *= 0.9f;
                    GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x * 0.95f, GetComponent<Rigidbody>().velocity.y * 0.95f, GetComponent<Rigidbody>().velocity.z * 0.95f);
                }else
                {
                    GetComponent<Rigidbody>().useGravity = true;
                }
            }else
            {
                idle_c = 0;
                GetComponent<Rigidbody>().useGravity = true;
            }
        }else
        {
            idle_c = 0;
            GetComponent<Rigidbody>().useGravity = true;
        }
    }
    
    /// <summary>
    /// Turns by value per 60 fps frame: the factor deltaTime/0.01666 is 1 at 60 fps and about 2 at
    /// 30 fps. It does nothing in modes 4, 5 and 6.
    /// </summary>
    void SagaSola(float value)
	{
		if(Ana.m_aaaa==6u||Ana.m_aaaa==4u||Ana.m_aaaa==5u||Ana.m_aaaa==6u) return;
        if (Ana.atli_m == 3)
        {
            float sabit = Time.deltaTime / 0.01666f;
            value *= sabit;
            value *= DONUSHIZI;

            // When Ana.atli_m is 3, turning aims the child "archerm" instead, with yaw limited to
            // ±12°; from BtRight that is 0.44 × 0.1 = 0.044° per frame at 60 fps.
            GameObject go = GameObject.Find("archerm");
            float rx = go.transform.localRotation.eulerAngles.y;
            rx = Ana.Aci180(rx);
            rx += value;
            if(rx<-12f)rx=-12f;
            if(rx>12f)rx=12f;

            go.transform.localRotation = Quaternion.Euler(go.transform.localRotation.eulerAngles.x, rx, 0);
        }
        else
        {
            float sabit = Time.deltaTime / 0.01666f;
            value *= sabit;
            value *= (float)0.7;

            // Otherwise the whole body yaws by value × 0.7 (ACI 2.2 gives 1.54° per frame at 60
            // fps), the heading is stored in y_aci, and Ana.atli_mb records the direction: 1 for
            // right, 2 for left.
            transform.Rotate(0, value, 0);
            y_aci = transform.rotation.eulerAngles.y;

            if (value > 0f) Ana.atli_mb = 1;
            if (value < 0f) Ana.atli_mb = 2;

        }
    }
    /// <summary>
    /// Only pitches "archerm" when Ana.atli_m is 3, within -16° to 8°; in every other case it does
    /// nothing.
    /// </summary>
    void YukAs(float value)
    {
        if (Ana.atli_m == 3)
        {
            float sabit = Time.deltaTime / 0.01666f;
            value *= sabit;
            value *= DONUSHIZI;

            GameObject go = GameObject.Find("archerm");
            float rx = go.transform.localRotation.eulerAngles.x;
            rx = Ana.Aci180(rx);
            rx += value;
            if (rx < -16f) rx = -16f;
            if (rx > 8f) rx = 8f;

            go.transform.localRotation = Quaternion.Euler(rx, go.transform.localRotation.eulerAngles.y, 0);
        }
     }
    /// <summary>
    /// Moves the transform directly along its local forward axis. Example: hiz 10, dt 0.02,
    /// select_i 2 and pitch -20° give 0.2 × 1.4 × 0.7 × 1.2 = 0.2352 units.
    /// </summary>
    void Pozisyon()
    {
        float h = hiz;
        // While a collision flag is set, the speed is forced to 2.3 whatever the mode.
        if (col_stay_b) h = 2.3f;
        if (col_stay_tb){ h = 2.3f;col_stay_tb = false; }
        yon = y_aci;

        float ohiz = Time.deltaTime * h;

         

        if (Ana.select_i == 3)
        {
            ohiz *= 1.6f;
        }
		else if (Ana.select_i == 2)
        {
            ohiz *= 1.4f;
        }
        else if (Ana.select_i == 1)
        {
            ohiz *= 1.2f;
        }

        // More than 4.5 above the terrain, the body gets no forward movement.
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 4.5f)
        {
            ohiz = 0f;
        }
        // The more negative the pitch, the larger the cut: ×0.8 below -10°, down to ×0.5 below
        // -37°.
        if (Ana.Aci180(transform.rotation.eulerAngles.x) < -37f)
        {
            ohiz *= 0.5f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -25)
        {
            ohiz *= 0.6f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -15)
        {
            ohiz *= 0.7f;
        }
        else if (Ana.Aci180(transform.rotation.eulerAngles.x) < -10)
        {
            ohiz *= 0.8f;
        }
        ohiz *= 1.2f;
        Vector3 v = transform.position + transform.TransformDirection(Vector3.forward * ohiz);
        transform.position = v;
    }
    /// <summary>
    /// These set and clear the held-turn flags that Update acts on once per frame.
    /// </summary>
    void BtRightx() { right_b = true;}
    void BtRightn() { right_b = false; }
    void BtLeftx() { left_b = true;}
    void BtLeftn() { left_b = false; }


    /// <summary>
    /// A turn moves idle mode 0 into a turning mode (10 for right, 11 for left) and turns by ACI,
    /// or by 0.44 in archer mode.
    /// </summary>
    void BtRight() { if (Ana.m_aaaa == 0u) Ana.m_aaaa = 10u; if (Ana.m_aaaa == 12u) Ana.m_aaaa = 11u; if (Ana.atli_m == 3) SagaSola(0.44f); else SagaSola(ACI); }
    void BtLeft() { if (Ana.m_aaaa == 0u) Ana.m_aaaa = 11u; if (Ana.m_aaaa == 12u) Ana.m_aaaa = 11u; if (Ana.atli_m == 3) SagaSola(-0.44f); else SagaSola(-ACI); }
	
	/// <summary>
	/// BtUp and BtDown only have an effect in archer mode, because YukAs ignores all other modes.
	/// </summary>
	void BtUp()
	{ 
        if (Ana.atli_m == 3) YukAs(0.44f);
		else YukAs(ACI);
	}
	void BtDown()
	{
        if (Ana.atli_m == 3) YukAs(-0.44f);
        else YukAs(-ACI);
    }
    /// <summary>
    /// Blocked during paw, attack and jump. It sets mode 1 with a negative speed, so the body moves
    /// backward at 60% of Ana.speedrun.
    /// </summary>
    void BtWalk()   {
        if (Ana.m_aaaa == 4u) { return; } if (Ana.m_aaaa == 5u) return;
        if (Ana.m_aaaa == 25u) return;
        float yuk = (transform.position.y - Ana.TerH(transform.position.x, transform.position.z));

        hiz = Ana.speedrun * -0.6f;
        Ana.m_aaaa = 1u;
    }
    /// <summary>
    /// Always restores gravity. It sets Ana.speed from walk mode 1 back to 0, and also in modes 13
    /// and 14 when Ana.mb_aaaa is 0.
    /// </summary>
    void BtWalkNot() {
        GetComponent<Rigidbody>().useGravity = true;
        if(Ana.m_aaaa==1u)
        { 
		    hiz = Ana.speed;
            Ana.m_aaaa = 0u;
        }
        if (Ana.m_aaaa == 13u || Ana.m_aaaa == 14u)
        {
            if (Ana.mb_aaaa == 0u)
            {
                hiz = Ana.speed;
            }
        }
    }
    /// <summary>
    /// Blocked during paw, attack and jump. Modes 0, 1, 2, 10, 11 and 12 switch to run mode 2, mode
    /// 6 keeps its mode, and both get full Ana.speedrun; any other mode gets speed 0. Running with
    /// Ana.fps_b set is 10% slower.
    /// </summary>
    void BtRun() {
         if (Ana.m_aaaa == 4u ) { return; }
        if (Ana.m_aaaa == 5u || Ana.m_aaaa == 25u) return;
         if (Ana.m_aaaa==0u)
         {
            Ana.m_aaaa = 2u; hiz = Ana.speedrun * 1f;

        }else if(Ana.m_aaaa==1u)
        {
            Ana.m_aaaa=2u; hiz = Ana.speedrun * 1f; 
        }else if(Ana.m_aaaa==10u || Ana.m_aaaa==11u)
        {
            Ana.m_aaaa = 2u;hiz = Ana.speedrun * 1f; 
        }else if(Ana.m_aaaa==12u)
        {
            Ana.m_aaaa = 2u; hiz = Ana.speedrun * 1f; 
        }
        else if(Ana.m_aaaa==2u)
        {
            Ana.m_aaaa = 2u; hiz = Ana.speedrun * 1f;
        }
  		else if(Ana.m_aaaa==6u)
  		{
			
			Ana.m_aaaa = 6u; hiz = Ana.speedrun * 1f;
  		}
  		else
  		{
			hiz = 0f;
		}

        if (Ana.fps_b) hiz *= 0.9f;
	}
	/// <summary>
	/// Multi calls this on every frame with neither walk nor run input, so it drops walk or run
	/// back to idle and sets Ana.run_b each time.
	/// </summary>
	void NotRun()
	{
		if(Ana.m_aaaa==1u||Ana.m_aaaa==2u)
        {
            Ana.m_aaaa = 0u;
            hiz=0;
        }
		Ana.run_b = true;
	}
	/// <summary>
	/// Creep mode 7 moves at half of Ana.speedrun and can be entered only from modes 0, 12 and 7
	/// itself; BtNotCreep returns it to idle.
	/// </summary>
	void BtCreep()
	{
		if(Ana.m_aaaa==0u)
		{
			Ana.m_aaaa = 7u; hiz = Ana.speedrun * 0.5f;
		}
		else if(Ana.m_aaaa==12u)
		{
            Ana.m_aaaa = 7u; hiz = Ana.speedrun * 0.5f;
            
		}
		else if(Ana.m_aaaa==7u)
		{
			Ana.m_aaaa = 7u; hiz = Ana.speedrun * 0.5f;
		}
		else
		{
			hiz = 0f;
		}
	}
	void BtNotCreep()
	{
		if(Ana.m_aaaa==7u)
		{
			Ana.m_aaaa = 0u;
			hiz=0;
	    }
	}
    /// <summary>
    /// Blocked in the same modes as running. The sound plays only when Ana.fps_b switches from
    /// false to true, even though Multi calls this every frame while the key is held.
    /// </summary>
    void BtFps()
    {
        if (Ana.m_aaaa == 4u) return;
		if(Ana.m_aaaa==5u) return;
        if (Ana.m_aaaa == 25u) return;
        if (!Ana.fps_b)
        {
            Ana.as_aaaa1.Play();
        }
        Ana.fps_b = true;
        BtRun();
    }
    void BtNotFps()
    {
        Ana.fps_b = false;
    }
    /// <summary>
    /// Entered on the first call outside mode 4; it is refused in mode 5 and within 0.45 s of being
    /// hit. While the key is held in mode 4, the strike resolves once after 0.09 s. Multi resets
    /// paw_c and paw_b and returns to mode 0 on release.
    /// </summary>
    void BtPaw()
    {
        if (Ana.m_aaaa == 4u)
        {
            if (paw_b) return;
            paw_c += Time.deltaTime;
            if (paw_c > 0.09f)
            {
                paw_b = true;
                // The Ana.zebra_var flag is used up by every strike, whether it hits or not.
                bool zv = Ana.zebra_var;
                Ana.zebra_var = false; ;
                if (Ana.saldiri_var_b || zv)
                {
                    if (Ana.saldiran_go != null)
                    {
                        Ana.saldiran_go.GetComponent<Rigidbody>().AddForce(Vector3.up * 777f + transform.TransformDirection(Vector3.left * 2555f + Vector3.forward * 777f));
                        Ana.saldiran_go.GetComponent<Rigidbody>().AddTorque(new Vector3(UnityEngine.Random.RandomRange(777, 3333), UnityEngine.Random.RandomRange(2222, 3333), UnityEngine.Random.RandomRange(2222, 3333)));
                        if (!Ana.bloodEff_ps.isPlaying)
                        {
                            Ana.bloodEff_ps.Play();

                            // Damage sent to the target with the message: 0.2 by default, 0.25 for
                            // select_i 1 or 2, and 0.28 for select_i 3.
                            float hs = 0.2f;
							if (Ana.select_i == 3)
							{
								hs = 0.28f;
							} else if (Ana.select_i == 2)
							{
								hs = 0.25f;
							} else if (Ana.select_i == 1)
							{
								hs = 0.25f;
							}

                            Ana.saldiran_go.SendMessage("HitFromAAAA", hs);
                            Ana.as_hit.Play();
                        }
                        else return;
                    }
                }
                else
                {
                    Ana.as_whoosh.Play();
                }
            }
            return;
        }
        if (Ana.m_aaaa == 5u) return;

        if (Ana.saldiri_var_b && Ana.darbe_c < 0.45f) { return; }

        paw_c = 0f;
        paw_b = false;
        Ana.m_aaaa = 4u;
    }
    /// <summary>
    /// Resolves once when the mode switches to 5. Further frames with the key held return at the
    /// first check, and Multi returns the mode to 0 on release. Damage is DONUSHIZI (0.1) by
    /// default, or 0.2, 0.3 or 0.4 for select_i 1 to 3.
    /// </summary>
    void BtAttack()
    {
        if (Ana.m_aaaa == 5u) { return; }
        if (Ana.m_aaaa == 4u) { return; }
        if (Ana.saldiri_var_b && Ana.darbe_c < 0.45f) { return; }

        Ana.m_aaaa = 5u;
        bool zv = Ana.zebra_var;
        Ana.zebra_var = false;;
        if (Ana.saldiri_var_b||zv)
        {
            if (Ana.saldiran_go != null)
            {
                Ana.saldiran_go.GetComponent<Rigidbody>().AddForce(Vector3.up * 555f + transform.TransformDirection(Vector3.forward * 777f));
                if (!Ana.bloodEff_ps.isPlaying)
                {
                    Ana.bloodEff_ps.Play();
					
                    float hs = DONUSHIZI;
                    if (Ana.select_i == 3)
                    {
                        hs = 0.4f;
                    } else if (Ana.select_i == 2)
                    {
                        hs = 0.3f;
                    } else if (Ana.select_i == 1)
                    {
                        hs = 0.2f;
                    }

                    Ana.saldiran_go.SendMessage("HitFromAAAA", hs);
                    Ana.as_hit.Play();
                    
                }
                else return;
            }
        }else
        {
            Ana.as_whoosh.Play();
        }
 
    }
    void BtZehir()
    {
        // Needs at least one charge left, no active poison and no cooldown. It then fires the
        // shared projectile from the head position along the body's forward axis at speed 100.
        if (Ana.zehir_sayisi <= 0 || Ana.zehirdevrede_b || zehir_t > 0f) return;
        Ana.zehir_sayisi--;
        Ana.zehir_t = 0f;
        Ana.go_zehir.transform.position = Ana.aaaaBas.transform.position;
        Ana.go_zehir.transform.rotation = transform.rotation;
        Ana.go_zehir.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.forward * 100f);
        Ana.go_zehir.SendMessage("Imp");
        Ana.as_zehirat.Play();
    }
    /// <summary>
    /// Sets the eaten flag, zeroes energy and ends the game through Ana.
    /// </summary>
    void SharkYedi()
    {
        shark_yedi = true;
        Ana.EnerjiSifirla();
        Ana.OyunBitti();
    }
    void BtJump()
    {
        // Re-jumping is blocked until Multi has counted jump_c down to 0. A jump starts only from
        // modes 0, 2, 10, 11 or 12.
        if(jump_c>0f) return;
        Debug.Log("kk" + Ana.m_aaaa.ToString());
		if(Ana.m_aaaa ==25u) return;
        if (Ana.m_aaaa != 0u && Ana.m_aaaa != 12u && Ana.m_aaaa != 2u && Ana.m_aaaa != 10u && Ana.m_aaaa != 11u) return;

        // Mode 25 lasts ACI = 2.2 s; Multi then returns it to 0, and Duzeltme keeps drag low while
        // the mode lasts.
        Ana.m_aaaa = 25u;
        jump_c = ACI;
        jump_c = ACI;
        Ana.aaaa.GetComponent<Rigidbody>().drag = 0.03f;
        Ana.aaaa.GetComponent<Rigidbody>().angularDrag = 0.5f;
        Ana.aaaa.GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * 111f + Vector3.forward * 301f, ForceMode.Impulse);
        Ana.as_jump.Play();
    }

    void Multi()
	{	
        // Counts down the jump and ends jump mode once the time runs out.
        jump_c -= Time.deltaTime; if (jump_c < 0f) { jump_c = 0f; if (Ana.m_aaaa == 25u) Ana.m_aaaa = 0u; }

        // Tilt steering runs only on frames with accelerometer events; Ana.clbr_y offsets the y
        // axis. The gate rd > -0.03 allows steering unless the x tilt magnitude dropped by more
        // than 0.03 since the previous sample; the pitch step uses the same gate.
        if (Input.accelerationEventCount > 0)
        {
            float ax = Input.acceleration.x;
            float ay = Input.acceleration.y + Ana.clbr_y;

            float rd1 = Mathf.Abs(ax);
            float rd2 = Mathf.Abs(accelX_z);
            float rd = rd1 - rd2;

            float rd4 = Mathf.Abs(ay);
            float rd5 = Mathf.Abs(accelY_z);
            float rd6 = rd4 - rd5;
      
				accelX_z = ax;

                if (rd > -0.03f)
                {
                    float gst = ax * BASOYNATACI;
                    // Sensitivity multiplier: 0.5 + s for Ana.set_sensor below 0.5 (0.5 to 1), or
                    // s/0.5 from 0.5 upward (1 to 2 at s = 1).
                    if (Ana.set_sensor < 0.5f)
                    {
                        gst *= (0.5f + Ana.set_sensor);
                    }
                    else
                    {
                        gst *= (Ana.set_sensor / 0.5f);
                    }
                    // Flooring creates a dead zone. Example: ax 0.04 gives 0.8, which floors to 0
                    // and causes no turn; ax 0.2 with sensor 0.5 gives 4, then ×0.3 = 1.2 passed
                    // to SagaSola.
                    gst = Mathf.FloorToInt(gst);
                    if (Mathf.Abs(gst) > 0f)
                    {
                        if (Ana.m_aaaa == 0u) { Ana.m_aaaa = 10u; }
                        if (Ana.m_aaaa == 12u) Ana.m_aaaa = 10u;
                    }
                    gst *= 0.3f;
                    SagaSola(gst);
                }else
                {
                    Ana.atli_mb = 0;
                }


            accelY_z = ay;
            if (rd > -0.03f)
            {
                float c = ay * BASOYNATACI;
                if (Ana.set_sensor < 0.5f)
                {
                    c *= (0.5f + Ana.set_sensor);
                }
                else
                {
                    c *= (Ana.set_sensor / 0.5f);
                }
                c = Mathf.FloorToInt(c);

                c *= 0.4f;
                YukAs(c);
            }
        }

  
        // Walk (down) takes priority over run (up), and right over left. With no turn input,
        // Ana.atli_mb is cleared.
        if (Ana.ctrl_walk_b || Input.GetKey("down")) BtWalk();
        else if (Ana.ctrl_run_b || Input.GetKey("up")) { BtRun(); }
        else NotRun();
            
        if (Input.GetKey("right"))
        {
            BtRight();
        }else if (Input.GetKey("left"))
        {
            BtLeft();
        }
        else
        {
            Ana.atli_mb = 0;
        }
        // Releasing the attack or paw input returns those modes to idle, which lets the next press
        // enter them again.
        if (Ana.ctrl_attack_b || Input.GetKey("z")) BtAttack();
        else if (Ana.m_aaaa == 5u) Ana.m_aaaa = 0u;
        if (Ana.ctrl_paw_b || Input.GetKey("x")) BtPaw();
        else { paw_c = 0f; paw_b = false; if (Ana.m_aaaa == 4u) Ana.m_aaaa = 0u; }
        if (Ana.ctrl_zipla_b || Input.GetKey("j")) BtJump();

        if (Ana.ctrl_fps_b || Input.GetKey("f")) BtFps();
        else BtNotFps();
           
	}
    
 
    void OnTriggerEnter(Collider col) {

        if (!Ana.game_b) return;
            string sa = col.name + "aaa123"; string prefix =sa.Substring(0, 4); 
            string sna = prefix.Substring(0, 2); char s2 = sa[4];char s1 = sa[2];
    }
 
    void OnCollisionEnter(Collision col)
    {
        if (!Ana.game_b) return;
        // Colliders are sorted by the first two characters of their name; the "aa" padding keeps
        // Substring valid for short names. Names starting with "ka" or "od" start the forced crawl
        // speed.
        string sa = col.collider.name + "aa"; string sna = sa.Substring(0, 2);
        if (sna == "ag")
        {

        }
        else if (sna == "ka")
        {
            col_stay_b = true;
        }
        else if (sna == "od")
        {
            col_stay_b = true;
        }
        else if (sna == "fi")
        {
            OnTriggerEnter(col.collider);
        }
    }
    void OnCollisionStay(Collision col)
    {
        if (!Ana.game_b) return;
        string sa = col.collider.name + "aa"; string sna = sa.Substring(0, 2);
        if (sna == "ag")
        {
        }
        else if (sna == "ka")
        {
            col_stay_b = true;
        }
        else if (sna == "od")
        {
            col_stay_b = true;
        }
    }
    void OnCollisionExit(Collision co)
    {
        // Any collider leaving clears the crawl flag, even while another is still touching.
        col_stay_b = false;
    }
 	
	/// <summary>
	/// Clears the hold countdown so that Update handles input again, zeroes speed, and clears the
	/// eaten, insect and Ana.snake_die flags.
	/// </summary>
	void Imp()
	{
		shark_yedi = false;
		donkal_c = 0;
		hiz = 0f;
        sinek_b = false;
        Ana.snake_die = false;
	}
}
