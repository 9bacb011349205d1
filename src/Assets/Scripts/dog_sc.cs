/*
 * Runs the per-frame behaviour of one roaming animal on the terrain. Update stops when Ana.game_b
 * or expimp is false, and freezes the physics body while the renderer stays off-screen. Otherwise
 * it runs these steps in order: distance classing against Ana.yilannokta (Yilana), idle and speed
 * choice, steering, movement, animation, tilt and velocity damping, and audio. Steering has two
 * stages: RotKontrol picks a turn through the RotEmirVer* methods, Rot carries it out over several
 * frames, and bk blocks new decisions for bk_t seconds. Imp sets up each spawn from Ana.levs, and
 * the death animation ends in Exp, which clears expimp. Attacks and hits share state with other
 * objects through Ana's static fields.
 */
using UnityEngine;

public class dog_sc : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Look-ahead distance that RotKontrol tests for water, from pos along the facing direction.
	/// </summary>
	private const float LIM_SU = 20f;

	/// <summary>
	/// Shorter look-ahead that MovCtrl uses to stop before water or the Ana.THLIM bounds.
	/// </summary>
	private const float LIM_SU_RED = 15f;

	/// <summary>
	/// Look-ahead used when searching for a heading back inside the Ana.TH square.
	/// </summary>
	private const float LIM_SINIR = 9f;

	/// <summary>
	/// Raycast reach for colliders whose name starts with "agac".
	/// </summary>
	private const float AGAC_MESAFE = 19f;

	/// <summary>
	/// True while Rot is applying a turn; cleared when rot_top_y reaches rot_nihai_y or when a new
	/// order arrives.
	/// </summary>
	private bool rot_sureci_b;

	/// <summary>
	/// Pending turn order, set by the RotEmirVer* methods and taken up by Rot on its next call.
	/// </summary>
	private bool rot_emir_b;

	/// <summary>
	/// Signed yaw change in degrees for the current order, relative to the heading at the time of
	/// the order.
	/// </summary>
	private float rot_nihai_y;

	private float rot_hedef_t;

	private float rot_dy;

	private float rot_top_y;

	/// <summary>
	/// 0 moves at hiz, 1 moves at hiz_sinirli, 2 and 3 hold position (3 is the attack stance that
	/// Anim reads).
	/// </summary>
	private int mov_mode;

	/// <summary>
	/// Value passed to Ana.Sans when deciding to stay idle or stop; Imp sets it to 0.8.
	/// </summary>
	private float idle_o;

	private float idle_min_t;

	private float idle_max_t;

	private float idle_t;

	private float idle_c;

	/// <summary>
	/// Forward speed in units per second for mov_mode 0, re-rolled between hiz_min and hiz_max by
	/// IdleCtrl.
	/// </summary>
	private float hiz;

	private float hiz_c;

	private float hiz_t;

	private float hiz_min;

	private float hiz_max;

	private float hiz_min_t;

	private float hiz_max_t;

	/// <summary>
	/// Walking speed for mov_mode 1; Imp sets it to 1.
	/// </summary>
	private float hiz_sinirli;

	private float rot_t;

	private float rot_c;

	private float rot_min_t;

	private float rot_max_t;

	/// <summary>
	/// Value passed to Ana.Sans in RotSerbest; when the call is true, the wander angle is turned
	/// negative.
	/// </summary>
	private float rot_denge_o;

	/// <summary>
	/// Multiplied by 10 to give the duration in seconds of each wander turn.
	/// </summary>
	private float roty_sertlik;

	private float roty_genis_min;

	private float roty_genis_max;

	private UnityEngine.Renderer rende;

	public bool expimp;

	/// <summary>
	/// bk_c counts up to bk_t while bk blocks RotKontrol. Other methods also write bk_t: Yilana
	/// sets 0 and MovCtrl sets 0.1, which shortens any block already running.
	/// </summary>
	private float bk_c;

	private float bk_t;

	private bool bk;

	public UnityEngine.Rigidbody rb;

	public UnityEngine.Texture[] tx;

	private UnityEngine.Collider cldr;

	/// <summary>
	/// 1 within Ana.yakin_mesa of Ana.yilannokta, 2 within Ana.kova_mesa, 3 beyond Ana.uzak_mesa, 0
	/// otherwise, in that order of checks.
	/// </summary>
	private int mode_yilana;

	private UnityEngine.Vector3 pos;

	/// <summary>
	/// True while frozen by Don. Update then only runs EngBar and the visibility check.
	/// </summary>
	private bool don_b;

	/// <summary>
	/// 2 active, 1 idle, 0 dying. The field starts at 0 until Imp sets 2.
	/// </summary>
	private int mode;

	/// <summary>
	/// Set by OnCollisionEnter and taken back by RotKontrol, which turns away.
	/// </summary>
	private bool carpma;

	/// <summary>
	/// Seconds spent off-screen; compared with Ana.donma_t to decide when to freeze.
	/// </summary>
	private float c_don;

	/// <summary>
	/// Makes MovCtrl use the slower hiz_sinirli for 0.5 seconds, counted in yavaslatma_c.
	/// </summary>
	private bool yavaslatma_b;

	private float yavaslatma_c;

	/// <summary>
	/// One-shot knockback request from OnCollisionEnter, handled in Update.
	/// </summary>
	private bool carpzip;

	public bool sleep;

	private UnityEngine.AudioSource as_1;

	private UnityEngine.AudioSource as_2;

	/// <summary>
	/// Audio timer: c_au counts up to t_au, then Au picks a sound again.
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
	/// Whether this animal is currently willing to attack, toggled by Saldiri using courage.
	/// </summary>
	private bool saldiri_b;

	private bool hit_b;

	private float saldiri_c;

	private float saldiri_t;

	private float hit_c;

	private int saldiri_anim;

	/// <summary>
	/// Per-slot UI sprites that Imp assigns; EngBar positions eng_sp and fills the other two.
	/// </summary>
	private UISprite eng_sp;

	private UISprite ces_sp;

	private UISprite kiz_sp;

	/// <summary>
	/// Remaining health from 1 down to 0; HitFromAAAA subtracts from it.
	/// </summary>
	private float eng;

	/// <summary>
	/// Passed to Ana.darbe_t when an attack starts, and shown as 2.6 minus anger on kiz_sp.
	/// </summary>
	private float anger;

	/// <summary>
	/// Used as the odds that Saldiri switches an attack on; 1 minus courage gives the odds it
	/// switches off.
	/// </summary>
	private float courage;

	private void Start()
	{
		this.expimp = true;
		// The renderer supplies isVisible for the freeze and health-bar logic, and the material
		// whose texture Imp sets.
		this.rende = base.gameObject.GetComponentInChildren<UnityEngine.Renderer>();
		this.rb = base.gameObject.GetComponent("Rigidbody") as UnityEngine.Rigidbody;
		// Temporary mass; Imp replaces it with 10 times the x scale.
		this.rb.mass = 100f;
		this.cldr = base.gameObject.GetComponentInChildren<UnityEngine.Collider>();
		this.pos = base.transform.position;
		// Needs at least two AudioSources on the object; Au treats index 0 and index 1 as two
		// separate cries.
		UnityEngine.AudioSource[] sources = base.gameObject.GetComponents<UnityEngine.AudioSource>();
		this.as_1 = sources[0];
		this.as_2 = sources[1];
		this.an0 = "Idled";
		this.an1 = "Simple Idle";
		this.an2 = "Walk";
		this.an3 = "Run";
		this.an4 = "Death";
		this.an5 = "Death";
		this.an6 = "Attack";
		this.an7 = "Attack";
		this.an8 = "Attack Jump";
		this.an9 = "Hit Front";
		// Sets the clip speeds once. Anim only crossfades by name and relies on these rates, so
		// the three attack clips run at 2.7 times speed.
		base.GetComponent<UnityEngine.Animation>()[this.an0].speed = 0.9f;
		base.GetComponent<UnityEngine.Animation>()[this.an1].speed = 0.9f;
		base.GetComponent<UnityEngine.Animation>()[this.an2].speed = 0.5f;
		base.GetComponent<UnityEngine.Animation>()[this.an3].speed = 1f;
		base.GetComponent<UnityEngine.Animation>()[this.an4].speed = 0.5f;
		base.GetComponent<UnityEngine.Animation>()[this.an5].speed = 0.5f;
		base.GetComponent<UnityEngine.Animation>()[this.an6].speed = 2.7f;
		base.GetComponent<UnityEngine.Animation>()[this.an7].speed = 2.7f;
		base.GetComponent<UnityEngine.Animation>()[this.an8].speed = 2.7f;
		base.GetComponent<UnityEngine.Animation>()[this.an9].speed = 0.5f;
	}

	private void Update()
	{
		// Both gates stop all behaviour: the global game flag and expimp, which Exp clears after
		// death.
		if (!Ana.game_b)
			return;
		if (!this.expimp)
			return;
		// Runs before the freeze check, so the bar is hidden or shown even while frozen.
		this.EngBar();
		if (this.don_b)
		{
			if (this.rende.isVisible)
				this.DonCoz();
		}
		else
		{
			if (!this.rende.isVisible)
			{
				// When the distance class is 0 or 3, the off-screen timer jumps to 10, so the
				// object freezes on this frame whenever Ana.donma_t is below about 10.
				if (this.mode_yilana == 0 || this.mode_yilana == 3)
					this.c_don = 10f;
				this.c_don += Time.deltaTime;
				if (this.c_don > Ana.donma_t)
				{
					this.c_don = 0f;
					this.Don();
					return;
				}
			}
			// pos snapshots the position for this frame; RotKontrol and MovCtrl measure their
			// look-ahead points from it.
			this.pos = base.transform.position;
			if (this.mode != 0)
			{
				// Yilana must run first because IdleCtrl, RotKontrol, MovCtrl and Au all branch on
				// the mode_yilana it sets.
				this.Yilana();
				this.IdleCtrl();
				if (this.mode == 2)
				{
					this.RotKontrol();
					this.Rot();
					this.MovCtrl();
					this.Mov();
					// Knockback: an upward and backward force plus a 0.5-unit shift back and up.
					// Setting rot_t just above rot_c holds off the next wander turn for about 0.3
					// seconds.
					if (this.carpzip)
					{
						base.GetComponent<UnityEngine.Rigidbody>().AddForce(Vector3.up * 80f + base.transform.TransformDirection(Vector3.back * 10f));
						base.transform.position += base.transform.TransformDirection(Vector3.back * 0.5f);
						base.transform.position += base.transform.TransformDirection(Vector3.up * 0.5f);
						this.carpzip = false;
						this.rot_t = this.rot_c + 0.3f;
					}
				}
			}
			// Anim, Duzeltme and Au run in every mode, so the dying state still animates, damps
			// and silences audio.
			this.Anim();
			this.Duzeltme();
			this.Au();
		}
	}

	private void Yilana()
	{
		// Distance is measured from a point 0.1 units ahead of the origin.
		UnityEngine.Vector3 nose = base.transform.position;
		nose += base.transform.TransformDirection(Vector3.forward * 0.1f);
		float dist = UnityEngine.Vector3.Distance(nose, Ana.yilannokta.transform.position);
		// Within 4 units, and with no attack running, this object registers itself as
		// Ana.saldiran_go and raises Ana.zebra_var.
		if (dist < 4f && !Ana.saldiri_var_b && !this.saldiri_b)
		{
			Ana.saldiran_go = base.gameObject;
			Ana.zebra_var = true;
		}
		if (dist < Ana.yakin_mesa)
		{
			this.mode_yilana = 1;
			this.bk_t = 0f;
		}
		else if (dist < Ana.kova_mesa)
		{
			this.mode_yilana = 2;
		}
		else if (dist > Ana.uzak_mesa)
		{
			this.mode_yilana = 3;
		}
		else
		{
			this.mode_yilana = 0;
		}
	}

	private void Au()
	{
		// A dying animal stops both sources and skips the timer.
		if (this.mode == 0)
		{
			if (this.as_1.isPlaying)
				this.as_1.Stop();
			if (this.as_2.isPlaying)
				this.as_2.Stop();
			return;
		}
		this.as_1.volume = 0.9f * Ana.set_sound;
		this.as_2.volume = 0.9f * Ana.set_sound;
		this.c_au += Time.deltaTime;
		// The sound choice changes only when the random interval t_au runs out, not every frame.
		if (this.c_au <= this.t_au)
			return;
		this.c_au = 0f;
		int sound = 0;
		// Class 2 plays source 0 every 0.5 to 1.5 seconds and class 1 plays source 1 every 0.3 to
		// 0.9 seconds. Each one stops the other. Classes 0 and 3 stop both and wait 0.5 to 1
		// second.
		if (this.mode_yilana == 0)
		{
			sound = 0;
		}
		else if (this.mode_yilana == 1)
		{
			sound = 2;
		}
		else if (this.mode_yilana == 2)
		{
			sound = 1;
		}
		else if (this.mode_yilana == 3)
		{
			sound = 0;
		}
		if (sound != 0)
		{
			if (sound == 1)
			{
				this.t_au = Random.Range(0.5f, 1.5f);
				if (this.as_2.isPlaying)
					this.as_2.Stop();
				if (!this.as_1.isPlaying)
					this.as_1.Play();
			}
			else if (sound == 2)
			{
				this.t_au = Random.Range(0.3f, 0.9f);
				if (this.as_1.isPlaying)
					this.as_1.Stop();
				if (!this.as_2.isPlaying)
					this.as_2.Play();
			}
		}
		else
		{
			if (this.as_1.isPlaying)
				this.as_1.Stop();
			if (this.as_2.isPlaying)
				this.as_2.Stop();
			this.t_au = Random.Range(0.5f, 1f);
		}
	}

	private void RotKontrol()
	{
		// While bk is set, the last order is left alone for bk_t seconds, so steering decisions
		// are rate limited.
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
		bool outOfBounds = false;
		bool nearWater = false;
		bool nearSnake = false;
		UnityEngine.Vector3 ahead;
		float turn;
		// Leaving the Ana.TH square in x or z sends control to the heading search at the end of
		// the method.
		if (Mathf.Abs(base.transform.position.x) > Ana.TH)
		{
			outOfBounds = true;
		}
		if (Mathf.Abs(base.transform.position.z) > Ana.TH)
		{
			outOfBounds = true;
		}
		if (!outOfBounds)
		{
			ahead = this.pos + base.transform.TransformDirection(Vector3.forward * LIM_SU);
			float groundY = Ana.TerHLimitsiz(ahead.x, ahead.z);
			if (groundY < Ana.su_y)
			{
				nearWater = true;
			}
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				nearSnake = true;
			}
			// While attacking, the animal ignores the near flag and any pending bump, and goes on
			// to the attack branch.
			if (this.saldiri_b)
			{
				nearSnake = false;
				this.carpma = false;
			}
			if (!nearWater)
			{
				// A bump with no animal nearby turns the animal around by 150 to 210 degrees
				// relative to its heading over 0.3 seconds, then blocks steering for 0.4 seconds.
				if (!nearSnake && this.carpma)
				{
					this.carpma = false;
					turn = Random.Range(150f, 210f);
					this.RotEmirVerSagaSola(turn, 0.3f);
					this.bk = true;
					this.bk_c = 0f;
					this.bk_t = 0.4f;
				}
				else if (nearSnake && this.carpma)
				{
					this.carpma = false;
					// A bump while near: this builds the yaw range within ±75 degrees of
					// Ana.aaaaBas's heading and the range from 100 to 260 degrees off its own
					// heading. It picks a yaw in the overlap of the two, or anywhere in the
					// backward range if they do not overlap.
					float y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					float edgeA = Ana.Aci180(y + 75f);
					float edgeB = Ana.Aci180(y - 75f);
					float snakeMin;
					float snakeMax;
					if (edgeB < edgeA)
					{
						snakeMin = edgeB;
						snakeMax = edgeA;
					}
					else
					{
						snakeMin = edgeA;
						snakeMax = edgeB;
					}
					y = base.transform.rotation.eulerAngles.y;
					edgeA = Ana.Aci180(y + 260f);
					edgeB = Ana.Aci180(y + 100f);
					float backMin;
					float backMax;
					if (edgeB < edgeA)
					{
						backMin = edgeB;
						backMax = edgeA;
					}
					else
					{
						backMin = edgeA;
						backMax = edgeB;
					}
					float low;
					if (snakeMin < backMin)
					{
						low = backMin;
					}
					else
					{
						low = snakeMin;
					}
					float high;
					if (snakeMax < backMax)
					{
						high = snakeMax;
					}
					else
					{
						high = backMax;
					}
					if (low < high)
					{
						turn = Random.Range(low, high);
					}
					else
					{
						turn = Random.Range(backMin, backMax);
					}
					this.RotEmirVerEuler(turn, 0.3f);
					this.bk = true;
					this.bk_c = 0f;
					this.bk_t = 1f;
				}
				else
				{
					// Saldiri may switch saldiri_b on this frame, so the checks below see the
					// updated value.
					this.Saldiri();
					if (this.saldiri_b)
					{
						if (this.mode_yilana == 1)
						{
							// If Aci180 gives a difference of, say, 20, the animal faces within 90
							// degrees of Ana.aaaaBas's heading. It then turns 120 to 155 degrees
							// toward the side of that difference and skips aiming.
							float ownY = Ana.Aci180(base.transform.rotation.eulerAngles.y);
							float snakeY = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
							turn = Ana.Aci180(ownY - snakeY);
							if (Mathf.Abs(turn) < 90f)
							{
								turn = Mathf.Sign(turn) * Random.Range(120f, 155f);
								this.RotEmirVerSagaSola(turn, 0.4f);
								this.bk = true;
								this.bk_c = 0f;
								this.bk_t = 0.45f;
								return;
							}
						}
						UnityEngine.Vector3 target = Ana.yilannokta.transform.position;
						target += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0f);
						UnityEngine.Vector3 origin = base.transform.position;
						origin += base.transform.TransformDirection(Vector3.forward * -0f);
						// Otherwise it aims straight at Ana.yilannokta over 0.4 seconds and blocks
						// steering for 0.45 seconds.
						this.RotEmirVerQuad(Quaternion.LookRotation(target - origin), 0.4f);
						this.bk = true;
						this.bk_c = 0f;
						this.bk_t = 0.45f;
					}
					else if (nearSnake)
					{
						ahead = this.pos + base.transform.TransformDirection(Vector3.forward * 0.2f);
						// If a step of 0.2 forward brings the animal closer to Ana.aaaaBas, it
						// takes that object's heading plus an integer offset from -75 to 74.
						// Otherwise it wanders.
						if (Vector3.Distance(ahead, Ana.aaaaBas.transform.position) < Vector3.Distance(this.pos, Ana.aaaaBas.transform.position))
						{
							turn = Ana.aaaaBas.transform.rotation.eulerAngles.y;
							float offset = Random.Range(-75, 75);
							turn = turn + offset;
							this.RotEmirVerEuler(turn, 0.3f);
							this.bk = true;
							this.bk_c = 0f;
							this.bk_t = 0.2f;
						}
						else
						{
							this.RotSerbest();
						}
					}
					else
					{
						UnityEngine.Vector3 rayStart = base.transform.position;
						UnityEngine.Vector3 rayDir = base.transform.TransformDirection(Vector3.forward * 1f);
						UnityEngine.Ray ray = new UnityEngine.Ray(rayStart, rayDir);
						Debug.DrawRay(rayStart, rayDir);
						UnityEngine.RaycastHit hit;
						// Appending "12345" keeps Substring(0, 4) in range for names shorter than
						// four characters. A hit within AGAC_MESAFE gives a short turn of 10 to 30
						// degrees.
						if (Physics.Raycast(ray, out hit, AGAC_MESAFE) && (hit.collider.name + "12345").Substring(0, 4) == "agac")
						{
							Debug.Log("dondondon");
							Debug.Log("donus4");
							turn = Random.Range(10f, 30f);
							this.RotEmirVerSagaSola(turn, 0.1f);
							this.bk = true;
							this.bk_c = 0f;
							this.bk_t = 0.12f;
						}
						else
						{
							this.RotSerbest();
						}
					}
				}
			}
			else
			{
				// Water ahead: multiplying rot_t by 5 postpones the next wander turn. The loop
				// then probes headings on the real transform.
				this.rot_t *= 5f;
				int tries = 0;
				turn = (float)Random.Range(10, 320);
				UnityEngine.Transform self = base.transform;
				Quaternion rot_eski = self.rotation;
				self.Rotate(0f, turn, 0f);
				// Checks the random start heading plus up to 11 further 30-degree steps, 12
				// headings in all around the circle. It keeps the first whose LIM_SU point has a
				// ground value at least 0.1 above Ana.su_y, or the last one tried.
				while (true)
				{
					ahead = this.pos + self.TransformDirection(Vector3.forward * LIM_SU);
					groundY = Ana.TerHLimitsiz(ahead.x, ahead.z);
					if (groundY >= Ana.su_y + 0.1f)
						break;
					if (tries >= 11)
						break;
					self.Rotate(0f, 30f, 0f);
					tries++;
				}
				float hedef_y = self.rotation.eulerAngles.y;
				// The probe rotated the transform itself, so the old rotation is put back before
				// the turn is ordered. Rot then turns toward the found yaw over 0.3 seconds.
				self.rotation = rot_eski;
				this.RotEmirVerEuler(hedef_y, 0.3f);
				this.bk = true;
				this.bk_c = 0f;
				this.bk_t = 2f;
			}
		}
		else
		{
			// Outside the square: same 12-heading search, this time for a LIM_SINIR point inside
			// ±Ana.TH on both axes, followed by a 2-second block.
			this.rot_t = 3f;
			int tries = 0;
			turn = (float)Random.Range(10, 320);
			UnityEngine.Transform self = base.transform;
			Quaternion rot_eski = self.rotation;
			self.Rotate(0f, turn, 0f);
			while (true)
			{
				ahead = this.pos + self.TransformDirection(Vector3.forward * LIM_SINIR);
				if (Mathf.Abs(ahead.z) <= Ana.TH)
					if (Mathf.Abs(ahead.x) <= Ana.TH)
						break;
				if (tries >= 11)
					break;
				self.Rotate(0f, 30f, 0f);
				tries++;
			}
			float hedef_y = self.rotation.eulerAngles.y;
			self.rotation = rot_eski;
			this.RotEmirVerEuler(hedef_y, 0.3f);
			this.bk = true;
			this.bk_c = 0f;
			this.bk_t = 2f;
		}
	}

	private void RotSerbest()
	{
		// Wander timer: a new turn only fires after rot_t seconds, and each firing draws a fresh
		// rot_t between rot_min_t and rot_max_t.
		this.rot_c += Time.deltaTime;
		if (this.rot_c <= this.rot_t)
			return;
		this.rot_c = 0f;
		this.rot_t = Random.Range(this.rot_min_t, this.rot_max_t);
		float duration = this.roty_sertlik * 10f;
		float angle = Random.Range(this.roty_genis_min, this.roty_genis_max);
		if (Ana.Sans(this.rot_denge_o))
		{
			angle *= -1f;
		}
		float y = angle;
		this.RotEmirVerSagaSola(y, duration);
	}

	private void RotEmirVerSagaSola(float y, float t)
	{
		// Clearing rot_sureci_b cancels any turn in progress, so the newest order always wins.
		// This method takes a yaw change relative to the current heading.
		this.rot_sureci_b = false;
		this.rot_nihai_y = Ana.Aci180(y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void RotEmirVerQuad(UnityEngine.Quaternion q, float t)
	{
		this.rot_sureci_b = false;
		// Turns an absolute target rotation into a yaw change from the current heading, passed
		// through Ana.Aci180.
		this.rot_nihai_y = Ana.Aci180(q.eulerAngles.y - base.transform.rotation.eulerAngles.y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void RotEmirVerEuler(float y, float t)
	{
		this.rot_sureci_b = false;
		// Same conversion for an absolute yaw angle in degrees.
		this.rot_nihai_y = Ana.Aci180(y - base.transform.rotation.eulerAngles.y);
		this.rot_hedef_t = t;
		this.rot_emir_b = true;
	}

	private void Rot()
	{
		// Starts a pending order only between turns, and resets the accumulated angle.
		if (!this.rot_sureci_b && this.rot_emir_b)
		{
			this.rot_emir_b = false;
			this.rot_sureci_b = true;
			this.rot_top_y = 0f;
		}
		if (!this.rot_sureci_b)
			return;
		// The step per frame is proportional to frame time. For example, 90 degrees over 0.3
		// seconds at a frame time of 0.02 gives 6 degrees a frame, finishing in about 15 frames.
		this.rot_dy = (Time.deltaTime * this.rot_nihai_y) / this.rot_hedef_t;
		float remaining = Mathf.Abs(this.rot_nihai_y) - Mathf.Abs(this.rot_top_y);
		// The last step is clipped to the remaining angle, so the total never overshoots
		// rot_nihai_y.
		if (remaining < Mathf.Abs(this.rot_dy))
		{
			this.rot_dy = Mathf.Sign(this.rot_dy) * remaining;
			this.rot_sureci_b = false;
		}
		float currentY = base.transform.rotation.eulerAngles.y;
		// Writes the rotation back as pure yaw, which also clears pitch and roll on every frame of
		// a turn.
		base.transform.rotation = Quaternion.Euler(0f, currentY + this.rot_dy, 0f);
		this.rot_top_y += this.rot_dy;
	}

	private void IdleCtrl()
	{
		if (this.mode == 1)
		{
			// A nearby animal never stays idle.
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
			{
				this.mode = 2;
			}
			else
			{
				this.idle_c += Time.deltaTime;
				// Returning here while idle also skips the speed timer below until the idle
				// interval runs out.
				if (this.idle_c <= this.idle_t)
					return;
				float idleChance = this.idle_o;
				if (this.mode_yilana == 3)
				{
					// Far away (class 3), the animal stays idle whenever Ana.Sans(0.95f) is true.
					idleChance = 0.95f;
				}
				this.idle_c = 0f;
				this.idle_t = Random.Range(this.idle_min_t, this.idle_max_t);
				if (!Ana.Sans(idleChance))
				{
					this.mode = 2;
				}
			}
		}
		this.hiz_c += Time.deltaTime;
		if (this.hiz_c <= this.hiz_t)
			return;
		this.hiz_c = 0f;
		this.hiz_t = Random.Range(this.hiz_min_t, this.hiz_max_t);
		float stopChance = this.idle_o;
		if (this.mode_yilana == 3)
		{
			stopChance = 0.95f;
		}
		else
		{
			// Classes 1 and 2 keep their current speed and are never sent to idle from here.
			if (this.mode_yilana == 1 || this.mode_yilana == 2)
				return;
		}
		// When the timer runs out the animal either goes idle or draws a new speed between hiz_min
		// and hiz_max.
		if (Ana.Sans(stopChance))
		{
			this.mode = 1;
		}
		else
		{
			this.hiz = Random.Range(this.hiz_min, this.hiz_max);
		}
	}

	private void MovCtrl()
	{
		// Checks run in priority order, and the first match wins: bounds, water, attack stance,
		// global attack, heading toward Ana.aaaaBas, slowdown.
		this.mov_mode = 0;
		UnityEngine.Vector3 ahead = this.pos + base.transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		if (Mathf.Abs(ahead.x) > Ana.THLIM)
		{
			// Stopping at the edge also sets bk_t to 0.1, so RotKontrol gets to pick a new heading
			// almost at once.
			this.mov_mode = 2;
			this.bk_t = 0.1f;
			return;
		}
		if (Mathf.Abs(ahead.z) > Ana.THLIM)
		{
			this.mov_mode = 2;
			this.bk_t = 0.1f;
			return;
		}
		ahead = this.pos + base.transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		float dist = Ana.TerHLimitsiz(ahead.x, ahead.z);
		if (dist < Ana.su_y)
		{
			this.mov_mode = 2;
			this.bk_t = 0.1f;
			return;
		}
		if (this.mode_yilana == 1 && this.saldiri_b)
		{
			this.mov_mode = 3;
			return;
		}
		// While any attack is running, the animal keeps full speed here and the later checks are
		// skipped.
		if (Ana.saldiri_var_b)
			return;
		if (this.mode_yilana == 1)
		{
			dist = Vector3.Distance(Ana.aaaaBas.transform.position, this.pos);
			ahead = this.pos + base.transform.TransformDirection(Vector3.forward * 0.1f);
			float distAhead = Vector3.Distance(Ana.aaaaBas.transform.position, ahead);
			// When close (class 1), it halts if a 0.1-unit step forward would bring it nearer to
			// Ana.aaaaBas.
			if (distAhead < dist)
			{
				this.mov_mode = 2;
				return;
			}
		}
		if (!this.yavaslatma_b)
			return;
		this.mov_mode = 1;
		this.yavaslatma_c += Time.deltaTime;
		// The slowdown lasts just over 0.5 seconds of accumulated frame time, then clears itself.
		if (this.yavaslatma_c > 0.5f)
		{
			this.yavaslatma_b = false;
			this.yavaslatma_c = 0f;
		}
	}

	private void Mov()
	{
		switch (this.mov_mode)
		{
			case 0:
				{
					// Movement sets the transform position directly along the facing direction and
					// does not go through the rigidbody.
					UnityEngine.Vector3 next = base.transform.position + base.transform.TransformDirection(Vector3.forward * this.hiz * Time.deltaTime);
					base.transform.position = next;
					break;
				}
			case 1:
				{
					UnityEngine.Vector3 next = base.transform.position + base.transform.TransformDirection(Vector3.forward * this.hiz_sinirli * Time.deltaTime);
					base.transform.position = next;
					break;
				}
			case 2:
				break;
			case 3:
				break;
		}
	}

	private void Don()
	{
		// Freezing switches gravity off, turns the collider into a trigger, zeroes both velocities
		// and puts the body to sleep. This stops off-screen animals from drifting or colliding.
		base.gameObject.GetComponent<UnityEngine.Rigidbody>().useGravity = false;
		this.cldr.isTrigger = true;
		base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.GetComponent<UnityEngine.Rigidbody>().Sleep();
		this.don_b = true;
	}

	private void DonCoz()
	{
		// Undoes the freeze when the renderer becomes visible. The body is woken by the engine's
		// normal rigidbody handling, not explicitly.
		this.cldr.isTrigger = false;
		base.gameObject.GetComponent<UnityEngine.Rigidbody>().useGravity = true;
		this.don_b = false;
	}

	private void Saldiri()
	{
		// Only within 150 units of Ana.aaaaBas. The timer keeps counting while another attack is
		// running, but toggling waits for that attack to end.
		if (this.MesafeLim())
		{
			this.saldiri_c += Time.deltaTime;
			if (Ana.saldiri_var_b)
				return;
			if (this.saldiri_c <= this.saldiri_t)
				return;
			this.saldiri_c = 0f;
			// The integer overload gives 2, 3 or 4 seconds until the next toggle.
			this.saldiri_t = (float)Random.Range(2, 5);
			if (this.saldiri_b)
			{
				// With courage 0.3, an active attacker stays active when Ana.Sans(0.7f) is false,
				// and an inactive one switches on when Ana.Sans(0.3f) is true.
				if (Ana.Sans(1f - this.courage))
				{
					this.saldiri_b = false;
				}
			}
			else
			{
				if (Ana.Sans(this.courage))
				{
					this.saldiri_b = true;
				}
			}
		}
		else
		{
			// Out of range: willingness resets, and a decision comes 1 second after the animal
			// gets back in range.
			this.saldiri_b = false;
			this.saldiri_c = 0f;
			this.saldiri_t = 1f;
		}
	}

	private bool MesafeLim()
	{
		if (150f > Vector3.Distance(base.transform.position, Ana.aaaaBas.transform.position))
		{
			return true;
		}
		return false;
	}

	private float MesafeKac()
	{
		return Vector3.Distance(base.transform.position, Ana.aaaaBas.transform.position);
	}

	private void EngBar()
	{
		// The health bar is hidden whenever the animal is off-screen.
		if (!this.rende.isVisible)
		{
			if (this.eng_sp != null)
				NGUITools.SetActive(this.eng_sp.gameObject, false);
			return;
		}
		if (this.eng_sp != null)
			NGUITools.SetActive(this.eng_sp.gameObject, true);
		// The sliders show courage and 2.6 minus anger, each with a tiny random amount added.
		this.ces_sp.GetComponent<UISlider>().value = this.courage + Random.Range(0.0001f, 0.001f);
		this.kiz_sp.GetComponent<UISlider>().value = 2.6f - this.anger + Random.Range(0.0001f, 0.001f);
		// Anchors the bar 3.5 units above the animal, then maps the viewport point into a 1280×720
		// reference widened or heightened to the screen aspect.
		UnityEngine.Vector3 head = base.transform.position + base.transform.TransformDirection(Vector3.up * 3.5f);
		UnityEngine.Vector3 viewport = Ana.play_cam.WorldToViewportPoint(head);
		float height = (float)Screen.height;
		float width = (float)Screen.width;
		float ratio = height / width;
		float targetRatio = 0.5625f;
		float scale = targetRatio / ratio;
		// Example: at 1920×1080 the ratio is 0.5625, so width is 1280 and height is 720, and
		// viewport (0.5, 0.5) maps to (0, 0). At 1600×1200 the ratio is 0.75, height becomes 960,
		// and viewport x 1 maps to 640.
		if (ratio <= targetRatio)
		{
			width = 1280f * scale;
			height = 720f;
		}
		else
		{
			height = 720f * (1f / scale);
			width = 1280f;
		}
		viewport.x *= width;
		viewport.x -= width / 2f;
		viewport.y *= height;
		viewport.y -= height / 2f;
		this.eng_sp.transform.localPosition = viewport;
	}

	private void Anim()
	{
		// The hit reaction has priority and plays for 0.5 seconds after HitFromAAAA before other
		// clips can start.
		if (this.hit_b)
		{
			this.hit_c += Time.deltaTime;
			if (this.hit_c > 0.5f)
			{
				this.hit_b = false;
			}
			else
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an9))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an9, 0.03f);
				}
				return;
			}
		}
		if (this.mode == 0)
		{
			if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an4))
			{
				this.GetComponent<UnityEngine.Animation>().CrossFade(this.an4, 0.03f);
			}
			else
			{
				// Once the death clip is 85% through, the animal scores 100 points and is removed.
				// Exp clears expimp, so this fires only once.
				if (this.GetComponent<UnityEngine.Animation>()[this.an4].normalizedTime > 0.85f)
				{
					Ana.PuanAdd(100u);
					this.Exp();
				}
			}
		}
		else if (this.mode == 2)
		{
			// Clip by movement: run for 0, walk for 1, the idle clip for 2, and the attack
			// variants for 3.
			if (this.mov_mode == 0)
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an3))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an3, 0.05f);
				}
			}
			else if (this.mov_mode == 1)
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an2))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an2, 0.05f);
				}
			}
			else if (this.mov_mode == 2)
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an1))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an1, 0.1f);
				}
			}
			else if (this.mov_mode == 3)
			{
				switch (this.saldiri_anim)
				{
				case 0:
					{
						if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an6))
						{
							// An attack starts only if no other attacker holds Ana.saldiri_var_b.
							// Starting it claims the flag and sends Ana.darbe_* a push of 300
							// along this animal's forward direction, with anger as Ana.darbe_t.
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + base.transform.TransformDirection(Vector3.forward * 300f);
								this.GetComponent<UnityEngine.Animation>().CrossFade(this.an6, 0.1f);
							}
						}
						else if (this.GetComponent<UnityEngine.Animation>()[this.an6].normalizedTime > 0.85f)
						{
							// At 85% of the clip the next variant is drawn from 0 to 2, since the
							// integer range excludes 3.
							this.saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(this.saldiri_anim.ToString());
						}
						break;
					}
				case 1:
					{
						if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an7))
						{
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								// Variant 1 pushes along the animal's local left.
								Ana.darbe_kuvvet = Vector3.up * 0f + base.transform.TransformDirection(Vector3.left * 300f);
								this.GetComponent<UnityEngine.Animation>().CrossFade(this.an7, 0.1f);
							}
						}
						else if (this.GetComponent<UnityEngine.Animation>()[this.an7].normalizedTime > 0.85f)
						{
							this.saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(this.saldiri_anim.ToString());
						}
						break;
					}
				case 2:
					{
						if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an8))
						{
							if (!Ana.saldiri_var_b)
							{
								Ana.saldiran_go = base.gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = this.anger;
								// Variant 2 pushes along the animal's local right.
								Ana.darbe_kuvvet = Vector3.up * 0f + base.transform.TransformDirection(Vector3.right * 300f);
								this.GetComponent<UnityEngine.Animation>().CrossFade(this.an8, 0.1f);
							}
						}
						else if (this.GetComponent<UnityEngine.Animation>()[this.an8].normalizedTime > 0.85f)
						{
							this.saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(this.saldiri_anim.ToString());
						}
						break;
					}
				}
			}
		}
		else if (this.mode == 1)
		{
			// While idle, Ana.Sans(0.3f) is consulted every frame, but a new clip only starts once
			// neither idle clip is playing.
			if (Ana.Sans(0.3f))
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an0) && !this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an1))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an1, 0.2f);
				}
			}
			else
			{
				if (!this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an1) && !this.GetComponent<UnityEngine.Animation>().IsPlaying(this.an0))
				{
					this.GetComponent<UnityEngine.Animation>().CrossFade(this.an0, 0.2f);
				}
			}
		}
	}

	private void Duzeltme()
	{
		// Euler angles come back as 0 to 360 degrees, so values above 180 are shifted to negative
		// to get signed tilt.
		float pitch = base.transform.rotation.eulerAngles.x;
		float roll = base.transform.rotation.eulerAngles.z;
		if (pitch > 180f)
		{
			pitch -= 360f;
		}
		if (roll > 180f)
		{
			roll -= 360f;
		}
		float softLimit = 3f;
		float hardLimit = 60f;
		float step = 0.5f;
		// Above 3 degrees, roll is pushed back by 3 degrees a frame and pitch by 0.5. Example:
		// roll 10 becomes 7 on the next frame.
		if (roll > softLimit)
		{
			base.transform.Rotate(0f, 0f, 0f - softLimit);
		}
		if (roll < 0f - softLimit)
		{
			base.transform.Rotate(0f, 0f, 0f - (0f - softLimit));
		}
		if (pitch > softLimit)
		{
			base.transform.Rotate(0f - step, 0f, 0f);
		}
		if (pitch < 0f - softLimit)
		{
			base.transform.Rotate(0f - (0f - step) / 1f, 0f, 0f);
		}
		// These checks use the angles read before the soft correction, so a roll of 70 loses 3 and
		// then 60 in the same frame.
		if (roll > hardLimit)
		{
			base.transform.Rotate(0f, 0f, 0f - hardLimit);
		}
		if (roll < 0f - hardLimit)
		{
			base.transform.Rotate(0f, 0f, 0f - (0f - hardLimit));
		}
		if (pitch > hardLimit)
		{
			base.transform.Rotate(0f - hardLimit, 0f, 0f);
		}
		if (pitch < 0f - hardLimit)
		{
			base.transform.Rotate(0f - (0f - hardLimit) / 1f, 0f, 0f);
		}
		if (this.mode == 0)
		{
			// A dying animal loses all horizontal velocity each frame.
			base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0f, base.GetComponent<UnityEngine.Rigidbody>().velocity.y * 0.98f, 0f);
		}
		base.GetComponent<UnityEngine.Rigidbody>().angularVelocity = base.GetComponent<UnityEngine.Rigidbody>().angularVelocity * 0.9f;
		// Upward velocity is cut to 30% each frame, while falling speed is barely damped.
		// Horizontal speed loses 2% either way.
		if (base.GetComponent<UnityEngine.Rigidbody>().velocity.y > 0f)
		{
			base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(base.GetComponent<UnityEngine.Rigidbody>().velocity.x * 0.98f, base.GetComponent<UnityEngine.Rigidbody>().velocity.y * 0.3f, base.GetComponent<UnityEngine.Rigidbody>().velocity.z * 0.98f);
		}
		else
		{
			base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(base.GetComponent<UnityEngine.Rigidbody>().velocity.x * 0.98f, base.GetComponent<UnityEngine.Rigidbody>().velocity.y * 0.998f, base.GetComponent<UnityEngine.Rigidbody>().velocity.z * 0.98f);
		}
		// More than 0.3 above Ana.TerH, vertical velocity is multiplied by 1.5, so a falling
		// animal speeds up toward the ground.
		if (base.transform.position.y - Ana.TerH(base.transform.position.x, base.transform.position.z) > 0.3f)
		{
			base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(base.GetComponent<UnityEngine.Rigidbody>().velocity.x * 1f, base.GetComponent<UnityEngine.Rigidbody>().velocity.y * 1.5f, base.GetComponent<UnityEngine.Rigidbody>().velocity.z * 1f);
		}
	}

	private void OnCollisionEnter(UnityEngine.Collision co)
	{
		// Names starting with 'T' are ignored entirely.
		if (co.collider.name[0] == 'T')
		{
			return;
		}
		// Padding with "12345" keeps Substring(0, 4) in range for short names; matching uses only
		// the first four characters.
		string key = co.collider.name + "12345";
		key = key.Substring(0, 4);
		if (key == "kaya")
		{
			this.carpma = true;
		}
		else
		{
			if (key == "agac")
			{
				this.carpma = true;
			}
			else
			{
				if (key == "odun" || key == "muce" || key == "mant")
				{
					// These obstacles either knock the animal back and slow it (when
					// Ana.Sans(0.6f) is true) or count as a bump to turn away from.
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
			}
		}
		// Any bump, including one still pending from before, also slows the animal.
		if (this.carpma)
		{
			this.yavaslatma_b = true;
		}
	}

	private void OnTriggerEnter(UnityEngine.Collider co)
	{
		// Uses the collider's string form, which begins with the object name, and compares its
		// first five characters.
		string key = co + "12345";
		key = key.Substring(0, 5);
		if (key == "czehi")
		{
			// A dying animal is ignored. Otherwise this contact kills it at once, counts toward
			// Ana.gorev_c, and may finish the level.
			if (this.mode == 0)
			{
				return;
			}
			Ana.PuanAddZehir(10u);
			this.mode = 0;
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h)
			{
				Ana.LevelOk();
			}
		}
		else
		{
			if (key == "aaaaB")
			{
				// The damage depends on Ana.m_aaaa: 100 deals 0.1 damage with 10 points, 2 deals
				// 0.2 damage with 20 points, and other values do nothing.
				if (Ana.m_aaaa == 100u)
				{
					Ana.PuanAdd(10u);
					this.HitFromAAAA(0.1f);
					Debug.Log("carptinvurus!!!!!!!!!!");
					if (!Ana.bloodEff_ps.isPlaying)
					{
						Ana.bloodEff_ps.Play();
					}
				}
				else
				{
					if (Ana.m_aaaa == 2u)
					{
						Ana.PuanAdd(20u);
						this.HitFromAAAA(0.2f);
						Debug.Log("carptinilk!!!!!!!!!!");
						if (!Ana.bloodEff_ps.isPlaying)
						{
							Ana.bloodEff_ps.Play();
						}
					}
				}
			}
		}
	}

	private void HitFromAAAA(float a)
	{
		if (this.mode == 0)
		{
			return;
		}
		// eng starts at 1, so 0.2 hits leave 0.8 after one hit. Each hit scores an extra 10 points
		// here, on top of the caller's points.
		this.eng -= a;
		if (this.mode != 0)
		{
			Ana.PuanAdd(10u);
		}
		// Reaching zero starts dying. hit_b is not set, so Anim goes straight to the death clip.
		if (this.eng <= 0f)
		{
			this.eng = 0f;
			this.mode = 0;
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h)
			{
				Ana.LevelOk();
			}
		}
		// The bar shows damage taken, 1 minus eng.
		this.eng_sp.GetComponent<UISlider>().value = 1f - this.eng;
		if (this.mode != 0)
		{
			this.hit_b = true;
			this.hit_c = 0f;
		}
	}

	private void Exp()
	{
		// Clearing expimp stops Update, and the object is moved far above the level with physics
		// and collider disabled. It stays there until Imp runs again.
		this.expimp = false;
		this.GetComponent<UnityEngine.Animation>().Stop();
		base.gameObject.transform.position = new UnityEngine.Vector3(0f, 1234567f, 0f);
		base.gameObject.GetComponent<UnityEngine.Rigidbody>().useGravity = false;
		this.cldr.isTrigger = true;
		this.cldr.enabled = false;
		base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.GetComponent<UnityEngine.Rigidbody>().angularVelocity = new UnityEngine.Vector3(0f, 0f, 0f);
		base.GetComponent<UnityEngine.Rigidbody>().Sleep();
		if (this.eng_sp != null)
			NGUITools.SetActive(this.eng_sp.gameObject, false);
	}

	private void Imp(uint renk_zorluk)
	{
		// Example: 2017 gives level 2, index 17 into avlar, and UI slot 18. Only slots 1 to 20
		// exist, so for index values whose last two digits are 20 or more, the previous sprites
		// are kept.
		uint level = renk_zorluk / 1000u;
		uint index = renk_zorluk % 1000u;
		switch (index % 100u + 1u)
		{
			case 1u:
				{
					this.eng_sp = Ana.sprite_en_01;
					this.ces_sp = Ana.cesaret_01;
					this.kiz_sp = Ana.kizginlik_01;
					break;
				}
			case 2u:
				{
					this.eng_sp = Ana.sprite_en_02;
					this.ces_sp = Ana.cesaret_02;
					this.kiz_sp = Ana.kizginlik_02;
					break;
				}
			case 3u:
				{
					this.eng_sp = Ana.sprite_en_03;
					this.ces_sp = Ana.cesaret_03;
					this.kiz_sp = Ana.kizginlik_03;
					break;
				}
			case 4u:
				{
					this.eng_sp = Ana.sprite_en_04;
					this.ces_sp = Ana.cesaret_04;
					this.kiz_sp = Ana.kizginlik_04;
					break;
				}
			case 5u:
				{
					this.eng_sp = Ana.sprite_en_05;
					this.ces_sp = Ana.cesaret_05;
					this.kiz_sp = Ana.kizginlik_05;
					break;
				}
			case 6u:
				{
					this.eng_sp = Ana.sprite_en_06;
					this.ces_sp = Ana.cesaret_06;
					this.kiz_sp = Ana.kizginlik_06;
					break;
				}
			case 7u:
				{
					this.eng_sp = Ana.sprite_en_07;
					this.ces_sp = Ana.cesaret_07;
					this.kiz_sp = Ana.kizginlik_07;
					break;
				}
			case 8u:
				{
					this.eng_sp = Ana.sprite_en_08;
					this.ces_sp = Ana.cesaret_08;
					this.kiz_sp = Ana.kizginlik_08;
					break;
				}
			case 9u:
				{
					this.eng_sp = Ana.sprite_en_09;
					this.ces_sp = Ana.cesaret_09;
					this.kiz_sp = Ana.kizginlik_09;
					break;
				}
			case 10u:
				{
					this.eng_sp = Ana.sprite_en_10;
					this.ces_sp = Ana.cesaret_10;
					this.kiz_sp = Ana.kizginlik_10;
					break;
				}
			case 11u:
				{
					this.eng_sp = Ana.sprite_en_11;
					this.ces_sp = Ana.cesaret_11;
					this.kiz_sp = Ana.kizginlik_11;
					break;
				}
			case 12u:
				{
					this.eng_sp = Ana.sprite_en_12;
					this.ces_sp = Ana.cesaret_12;
					this.kiz_sp = Ana.kizginlik_12;
					break;
				}
			case 13u:
				{
					this.eng_sp = Ana.sprite_en_13;
					this.ces_sp = Ana.cesaret_13;
					this.kiz_sp = Ana.kizginlik_13;
					break;
				}
			case 14u:
				{
					this.eng_sp = Ana.sprite_en_14;
					this.ces_sp = Ana.cesaret_14;
					this.kiz_sp = Ana.kizginlik_14;
					break;
				}
			case 15u:
				{
					this.eng_sp = Ana.sprite_en_15;
					this.ces_sp = Ana.cesaret_15;
					this.kiz_sp = Ana.kizginlik_15;
					break;
				}
			case 16u:
				{
					this.eng_sp = Ana.sprite_en_16;
					this.ces_sp = Ana.cesaret_16;
					this.kiz_sp = Ana.kizginlik_16;
					break;
				}
			case 17u:
				{
					this.eng_sp = Ana.sprite_en_17;
					this.ces_sp = Ana.cesaret_17;
					this.kiz_sp = Ana.kizginlik_17;
					break;
				}
			case 18u:
				{
					this.eng_sp = Ana.sprite_en_18;
					this.ces_sp = Ana.cesaret_18;
					this.kiz_sp = Ana.kizginlik_18;
					break;
				}
			case 19u:
				{
					this.eng_sp = Ana.sprite_en_19;
					this.ces_sp = Ana.cesaret_19;
					this.kiz_sp = Ana.kizginlik_19;
					break;
				}
			case 20u:
				{
					this.eng_sp = Ana.sprite_en_20;
					this.ces_sp = Ana.cesaret_20;
					this.kiz_sp = Ana.kizginlik_20;
					break;
				}
		}
		// Health resets to full and the bar to empty, and the texture comes from the entry's renk
		// index into tx.
		this.eng = 1f;
		this.eng_sp.GetComponent<UISlider>().value = 0f;
		this.rende.material.mainTexture = this.tx[Ana.levs[(int)level].avlar[(int)index].renk];
		this.cldr.enabled = true;
		this.cldr.isTrigger = false;
		base.gameObject.GetComponent<UnityEngine.Rigidbody>().useGravity = true;
		this.expimp = true;
		this.carpma = false;
		this.don_b = false;
		this.mode = 2;
		this.hiz_sinirli = 1f;
		this.mov_mode = 0;
		this.idle_o = 0.8f;
		this.idle_min_t = 0.5f;
		this.idle_max_t = 1f;
		// Every tuning value below uses a factor equal to (Ana.man_zorluk + 0.5) times the entry's
		// parameter, capped at 1. A larger factor means shorter speed intervals, higher speeds,
		// shorter wander intervals, faster and wider turns.
		float difficulty = Ana.man_zorluk + 0.5f;
		float param = Ana.levs[(int)level].avlar[(int)index].hiz_p;
		float factor = difficulty * param;
		if (factor > 1f)
		{
			factor = 1f;
		}
		// With factor 0.5, speed is re-rolled every 1.5 to 6 seconds.
		this.hiz_min_t = 0.5f + 2f * (1f - factor);
		this.hiz_max_t = this.hiz_min_t * 4f;
		this.hiz_t = 1f;
		param = Ana.levs[(int)level].avlar[(int)index].hiz_v;
		factor = difficulty * param;
		if (factor > 1f)
		{
			factor = 1f;
		}
		// With factor 0.5, speed ranges from 0.75 to 1.125 times Ana.speedrun.
		this.hiz_min = (0.4f + 0.7f * factor) * Ana.speedrun;
		this.hiz_max = this.hiz_min * 1.5f;
		this.hiz = Ana.speedrun;
		param = Ana.levs[(int)level].avlar[(int)index].rot_p;
		factor = difficulty * param;
		if (factor > 1f)
		{
			factor = 1f;
		}
		// With factor 0.5, a wander turn happens every 0.9 to 2.7 seconds.
		this.rot_min_t = 0.1f + 1.6f * (1f - factor);
		this.rot_max_t = this.rot_min_t * 3f;
		this.rot_t = 1f;
		param = Ana.levs[(int)level].avlar[(int)index].rot_t;
		factor = difficulty * param;
		if (factor > 1f)
		{
			factor = 1f;
		}
		// With factor 0.5 this gives 0.105, so RotSerbest turns take 1.05 seconds.
		this.roty_sertlik = 0.1f + 1.9f * (1f - factor);
		this.roty_sertlik *= 0.1f;
		param = Ana.levs[(int)level].avlar[(int)index].rot_y;
		factor = difficulty * param;
		if (factor > 1f)
		{
			factor = 1f;
		}
		// With factor 0.5, wander angles run from 13.5 to 54 degrees.
		this.roty_genis_min = 5f + 17f * factor;
		this.roty_genis_max = this.roty_genis_min * 4f;
		param = Ana.levs[(int)level].avlar[(int)index].rot_o;
		// rot_o is used without the difficulty factor; rot_o 0.5 gives 0.5.
		this.rot_denge_o = 0.1f + 0.8f * (1f - param);
		base.transform.rotation = Quaternion.Euler(Vector3.zero);
		// Spawns upright with a downward velocity of 20 so the animal drops onto the ground.
		base.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(base.GetComponent<UnityEngine.Rigidbody>().velocity.x, -20f, base.GetComponent<UnityEngine.Rigidbody>().velocity.z);
		// ekA 1 gives anger 0.7 and ekA 0 gives 2.7. Courage is taken directly from ekB.
		this.anger = 0.7f + (1f - Ana.levs[(int)level].avlar[(int)index].ekA) * 2f;
		this.courage = Ana.levs[(int)level].avlar[(int)index].ekB;
		this.ces_sp.GetComponent<UISlider>().value = this.courage;
		this.kiz_sp.GetComponent<UISlider>().value = 2.6f - this.anger;
		// Mass scales with the object's world x scale.
		this.rb.mass = 10f * base.transform.lossyScale.x;
	}

	public dog_sc()
	{
	}
}
