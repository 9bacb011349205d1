/*
 * Runs one roaming creature's behaviour each frame. Imp sets it up from a packed level code and
 * table values. Update then runs a fixed pipeline: freeze when off-screen, classify the distance
 * to Ana.yilannokta, switch between idle and moving, steer, translate, animate, damp physics and
 * play sounds. Steering works through commands: RotKontrol or RotSerbest call a RotEmirVer method,
 * and Rot carries the turn out over later frames. Collision callbacks only set flags (carpma,
 * carpzip, yavaslatma_b), which RotKontrol, Update and MovCtrl consume on later frames. Shared
 * game state lives in static members of Ana.
 */
using UnityEngine;

public class pig_sc : MonoBehaviour 
{
	public Rigidbody rb;
	/// <summary>
	/// Indexed in Imp by Ana.levs[zorluk].avlar[no_].renk to pick the body texture.
	/// </summary>
	public Texture[] tx;

	/// <summary>
	/// Probe distance ahead used by RotKontrol to test the terrain height against Ana.su_y.
	/// </summary>
	private const float LIM_SU			=	20.0f;
	/// <summary>
	/// Shorter probe distance used by MovCtrl for its bounds and height stop tests.
	/// </summary>
	private const float LIM_SU_RED		=	15.0f;
	/// <summary>
	/// Probe distance used when searching for a heading that stays inside ±Ana.TH.
	/// </summary>
	private const float LIM_SINIR		=	9.0f;
	private const float AGAC_MESAFE		=	3.0f;

	
	/// <summary>
	/// Turn command state. The RotEmirVer methods fill rot_nihai_y with a relative yaw in degrees
	/// and rot_hedef_t with a duration in seconds, then raise rot_emir_b. Rot latches the command
	/// into rot_sureci_b and adds to rot_top_y until the whole angle is covered.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;

	/// <summary>
	/// Recomputed every moving frame by MovCtrl: 0 moves at hiz, 1 at hiz_sinirli, 2 stands still,
	/// 3 attacks in place.
	/// </summary>
	private int mov_mode;


	/// <summary>
	/// Idle timing. idle_c counts toward idle_t, which is rerolled in [idle_min_t, idle_max_t].
	/// idle_o is the value passed to Ana.Sans to decide whether to stay idle.
	/// </summary>
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;

	/// <summary>
	/// hiz is the current forward speed, rerolled in [hiz_min, hiz_max] each time hiz_c passes
	/// hiz_t.
	/// </summary>
	private float hiz;
	private float hiz_c;
	private float hiz_t;
	private float hiz_min;
	private float hiz_max;
	private float hiz_min_t;
	private float hiz_max_t;
	private float hiz_sinirli;

	/// <summary>
	/// Timing and width of the random wander turns made by RotSerbest. The values are derived in
	/// Imp from table entries.
	/// </summary>
	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;

	private Renderer rende;
	public bool expimp;

	/// <summary>
	/// Block timer. While bk is true, RotKontrol only counts bk_c up to bk_t, so the turn just
	/// issued is not overridden.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk;


	
	Collider cldr;
	/// <summary>
	/// Distance band written by Yilana: 1 is nearer than Ana.yakin_mesa, 2 nearer than
	/// Ana.kova_mesa, 3 beyond Ana.uzak_mesa, and 0 covers the rest.
	/// </summary>
	int mode_yilana;
	Vector3 pos;
	bool don_b;
	/// <summary>
	/// 0 means dying or dead, 1 idle, 2 moving. Imp sets 2, and the kill paths set 0.
	/// </summary>
	int mode;
	/// <summary>
	/// Set by OnCollisionEnter and cleared by whichever of RotKontrol or Update handles it.
	/// </summary>
	bool carpma;
	float c_don;
	bool yavaslatma_b;
	float yavaslatma_c;
	bool carpzip;
	public bool sleep;

	AudioSource as_1;
	AudioSource as_2;
	/// <summary>
	/// Elapsed and target time between sound decisions in Au.
	/// </summary>
	float c_au;
	float t_au;

	/// <summary>
	/// Clip names. Several share one clip, so the walk clip serves for three attack variants and
	/// two slow states.
	/// </summary>
	string an0;
	string an1;
	string an2;
	string an3;
	string an4;
	string an5;
	string an6;
	string an7;
	string an8;
	string an9;


	//			saldýrý:

	bool saldiri_b;
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim;

	//			engel bar

	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	/// <summary>
	/// Health from 1.0 down to 0.0. Imp resets it, HitFromAAAA lowers it, and the bar slider shows
	/// 1 - eng.
	/// </summary>
	float eng;

	float anger;
	float courage;

	/// <summary>
	/// Caches components once. The object needs at least two AudioSources, since index 0 and 1 are
	/// read, and must hold every named clip, or this throws.
	/// </summary>
	void Start()
	{
		expimp=true;

		rende=gameObject.GetComponentInChildren<Renderer>();
		
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		// Temporary value. Imp later replaces it with 10 times the object's x scale.
		rb.mass = 100.0f;
		
		cldr=gameObject.GetComponentInChildren<Collider>();
		
		pos=transform.position;
		
		//		ses:
		
		AudioSource[] au_so=gameObject.GetComponents<AudioSource>();
		as_1=au_so[0];		
		as_2=au_so[1];		
		
		//		animasyon:
		
		an0="idle1";		
		an1="idle2";		
		an2="walk";		
		an3="run";		
		an4="death";		
		an5="death";		
		an6="walk";		
		an7="walk";		
		an8="walk";		
		an9="getHit";		
		
		// Only the walk, run, death and hit clips get speeds set here, so idle clips keep their
		// default.
		GetComponent<Animation>()[an2].speed=1.0f;
		GetComponent<Animation>()[an3].speed=1.0f;
		GetComponent<Animation>()[an4].speed=0.5f;
		GetComponent<Animation>()[an5].speed=0.5f;
		GetComponent<Animation>()[an6].speed=0.5f;
		GetComponent<Animation>()[an7].speed=0.5f;
		GetComponent<Animation>()[an8].speed=0.5f;
		GetComponent<Animation>()[an9].speed=1.0f;
		
	}

	/// <summary>
	/// Stages run in a fixed order. Freezing and visibility come first, then distance banding, then
	/// idle and move decisions, steering before translation, and finally animation, physics damping
	/// and audio.
	/// </summary>
	void Update()
	{
		//			oyun durduruldu
		if(!Ana.game_b)
		{
			return;	
		}

		// Exp clears expimp, so a creature removed from play does nothing until Imp runs again.
		if(!expimp)
		{
			return;
		}

		EngBar();

		//			EXPLODA DURMUÞ
		if(don_b)
		{
			if(rende.isVisible)
			{
				DonCoz();
			}
			return;
		}


		//			GÖRÜNMÜYOR, DONDUR:
		if(!rende.isVisible)
		{

			// In bands 0 and 3 the counter jumps to 10 s. With Ana.donma_t below 10, such a
			// creature freezes on its first unseen frame. In bands 1 and 2 it counts up from its
			// current value instead.
			if(mode_yilana==0 || mode_yilana==3)
			{
				c_don=10.0f;
			}


			c_don+=Time.deltaTime;
			if(c_don>Ana.donma_t)
			{
				c_don=0.0f;
				Don();
				return;
			}
		}

		

		pos=transform.position;


		//			YILAN ÝLE MESAFE:

		if(mode !=0 )
		{
			Yilana();

			IdleCtrl();
			
			//		+++++	H	A	R	E	K	E	T	+++++
			
			if(mode ==2)
			{
				//		aaaa haritasý:		>>		yön tayini
				
				RotKontrol();
				Rot();
				
				//		hiz ayari:			>>		hiz kararý
				
				MovCtrl();
				Mov();

				//		explosiv çarpisma
				if(carpzip)
				{
					rb.AddForce ( Vector3.up * 80 + transform.TransformDirection ( Vector3.back * 10) );				
					
					transform.position+= transform.TransformDirection ( Vector3.back * 0.5f);
					transform.position+= transform.TransformDirection ( Vector3.up * 0.5f);

					carpzip=false;

					rot_t=rot_c+0.3f;


				}
				
			}

		}

		//		*****	A N I M A S Y O N   *****		
		
		Anim();
		
		//		*****	K A Z A   *****		
		
		Duzeltme();
		

		Au();



	}



	/// <summary>
	/// Measures from a point 5.1 units ahead of the creature, not from its pivot, so facing affects
	/// the result.
	/// </summary>
	void Yilana()
	{
		Vector3 ko=transform.position;
		ko+=transform.TransformDirection(Vector3.forward * 5.1f);
		
		float mesa=Vector3.Distance( ko , Ana.yilannokta.transform.position);

		//		zehri c vur:

		if(mesa<4.0f && !Ana.saldiri_var_b)
		{
			Ana.saldiran_go=gameObject;
			Ana.zebra_var=true;
		}


		// Checks run nearest first, so a distance under Ana.yakin_mesa never falls through to the
		// wider bands.
		if(mesa<Ana.yakin_mesa)
		{
			mode_yilana=1;

			// Setting bk_t to 0 makes any running steering block expire on the next RotKontrol
			// call.
			bk_t=0.0f;
		}
		else if(mesa<Ana.kova_mesa)
		{
			mode_yilana=2;
		}
		else if(mesa>Ana.uzak_mesa)
		{
			mode_yilana=3;
		}
		else
		{
			mode_yilana=0;
		}	
		
	}

	
	/// <summary>
	/// When dead, both sources are stopped every frame and no new sound decision is made.
	/// </summary>
	void Au()
	{
		if(mode==0)
		{
			if(as_1.isPlaying)
			{
				as_1.Stop();
			}
			
			if(as_2.isPlaying)
			{
				as_2.Stop();
			}
			
			return;	
		}

		// Volume follows Ana.set_sound every frame, so settings changes apply at once.
		as_1.volume=0.9f*Ana.set_sound;
		as_2.volume=0.9f*Ana.set_sound;
		
		
		c_au+=Time.deltaTime;
		// Decisions only happen when the timer elapses. Bands 0 and 3 go silent, band 2 plays as_1
		// and band 1 plays as_2. The random interval shrinks as the creature gets closer, for
		// example 0.3–0.9 s in band 1.
		if(c_au>t_au)
		{
			c_au=0.0f;
			
			//		sesi belirle:
			
			int se_=0;
			
			if(mode_yilana==0)			//		idle
			{
				se_=0;					
			}
			else if(mode_yilana==1)		//		close
			{
				se_=2;					
			}
			else if(mode_yilana==2)		//		middle
			{
				se_=1;					
			}
			else if(mode_yilana==3)		//		far
			{
				se_=0;					
			}
			
			//		sesi duyur AND süreyi belirle:
			switch(se_)
			{
				//		iki sesi de durdur:
				
			case 0:
				if(as_1.isPlaying)
				{
					as_1.Stop();
				}
				
				if(as_2.isPlaying)
				{
					as_2.Stop();
				}			
				t_au=Random.Range(0.5f,1.0f);
				break;
				
			case 1:
				
				t_au=Random.Range(0.5f,1.5f);
				
				if(as_2.isPlaying)
				{
					as_2.Stop();
				}
				
				if(!as_1.isPlaying)
				{
					as_1.Play();
				}
				
				break;
				
			case 2:
				
				t_au=Random.Range(0.3f,0.9f);
				
				if(as_1.isPlaying)
				{
					as_1.Stop();
				}		
				
				if(!as_2.isPlaying)
				{
					as_2.Play();
				}		
				
				break;
			}

		}
	}


	//				haritasý ve yön

	void RotKontrol()
	{
		if(bk)
		{
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t)
			{
				bk_c=0.0f;
				bk=false;
			}
			return;
		}



		float u=0.0f;		
		Vector3 dirV;
		float aci;
		bool disari=false;
		bool su=false;
		bool dikkat_b=false;


		//		araziden taþ:	>>>		donus
		
		if(Mathf.Abs(transform.position.x)>Ana.TH)
		{
			disari=true;
		}
		if(Mathf.Abs(transform.position.z)>Ana.TH)
		{
			disari=true;
		}
		if(disari)
		{
			rot_t=3.0f;

			//		yeni bir yön

			u=0;
			// Heading search. It temporarily rotates the real transform to an integer offset of
			// 10–319 degrees (Unity's int Random.Range excludes the max). It then steps 30 degrees
			// at a time, at most 11 times, until a point LIM_SINIR ahead is inside bounds. The
			// original rotation is restored before the absolute yaw is issued.
			float aci1=Random.Range(10, 320);
			Transform bas;

			bas=transform;
			Quaternion rot_eski = bas.rotation;

			bas.Rotate(0.0f,aci1,0.0f);	

			Vector3 mip=pos + bas.TransformDirection ( Vector3.forward * LIM_SINIR);

			while((Mathf.Abs(mip.z)>Ana.TH || Mathf.Abs(mip.x)>Ana.TH) && u<11)
			{
				bas.Rotate(0.0f,30,0.0f);
				u+=1;

				mip=pos + bas.TransformDirection ( Vector3.forward * LIM_SINIR);
			}
			
			float hedef_y = bas.rotation.eulerAngles.y;
			bas.rotation = rot_eski;
			RotEmirVerEuler(hedef_y,0.3f);

			bk=true;
			bk_c=0.0f;
			bk_t=2.0f;

			return;
		}
		
		
		dirV=pos + transform.TransformDirection ( Vector3.forward * LIM_SU);
		
		aci=Ana.TerHLimitsiz(dirV.x,dirV.z);
		
		if(aci<Ana.su_y)
		{
			su=true;
		}


		if(mode_yilana==1 || mode_yilana==2)
		{
			dikkat_b=true;
		}


		if(saldiri_b)
		{
			dikkat_b=false;
			carpma=false;
		}

		//		sudan uzaklas:

		if(su)
		{
			// Multiplying rot_t stretches the wait before the next random wander turn.
			rot_t*=5;
			
			u=0;
			float aci12=Random.Range(10, 320);
			Transform ba;
			
			ba=transform;
			Quaternion rot_eski = ba.rotation;
			
			ba.Rotate(0.0f,aci12,0.0f);	
			
			Vector3 dirX=pos + ba.TransformDirection ( Vector3.forward * LIM_SU);
			float aci1=Ana.TerHLimitsiz(dirX.x,dirX.z);

			// Accepts a heading only if the ground 20 units ahead is at least 0.1 above Ana.su_y.
			// After 11 tries it uses whatever heading it reached.
			while(aci1<Ana.su_y+0.1f && u<11)
			{
				ba.Rotate(0.0f,30,0.0f);
				u+=1;

				dirX=pos + ba.TransformDirection ( Vector3.forward * LIM_SU);
				aci1=Ana.TerHLimitsiz(dirX.x,dirX.z);
			}		
			
			float hedef_y = ba.rotation.eulerAngles.y;
			ba.rotation = rot_eski;
			RotEmirVerEuler(hedef_y,0.3f);

			bk=true;
			bk_c=0.0f;
			bk_t=2.0f;
			return;
		}

		// A plain obstacle hit turns the creature roughly around, 150–210 degrees relative, and
		// blocks steering for 0.4 s.
		if(!dikkat_b && carpma)
		{
			carpma=false;
			float aci877=Random.Range(150.0f,210.0f);
			RotEmirVerSagaSola(  aci877  ,0.3f);

			bk=true;
			bk_c=0.0f;
			bk_t=0.4f;

			return;
		}
		
		// When alert, it builds two yaw intervals: Ana.aaaaBas yaw ±75, and the creature's rear
		// arc from yaw+100 to yaw+260. Both are wrapped by Ana.Aci180 and ordered low to high. It
		// picks a random yaw in their overlap [max of lows, min of highs]. If they do not overlap,
		// it picks from the rear arc alone.
		if(dikkat_b && carpma)
		{
			carpma=false;

			float a0;
			float a1;
			float b0;
			float b1;
			float u2;
			float au;
			float au2;

			//		borudan disari - oyuncu arkaya baksa da
			a1=Ana.aaaaBas.transform.rotation.eulerAngles.y;
			
			a0=Ana.Aci180( a1 + 75);
			a1=Ana.Aci180( a1 - 75);


			if(a1<a0)
			{
				b1=a1;
				b0=a0;
			}
			else
			{
				b1=a0;
				b0=a1;
			}

			//		hayvanin improvizesi:
			a1=transform.rotation.eulerAngles.y;

			a0=Ana.Aci180( a1 + 260);
			a1=Ana.Aci180( a1 + 100);
			
			if(a1<a0)
			{
				u=a1;
				u2=a0;
			}
			else
			{
				u=a0;
				u2=a1;
			}

			
			//		=====================================		kesisim:
			
			if(b1<u)
			{
				au=u;
			}
			else
			{
				au=b1;
			}
			
			
			if(b0<u2)
			{
				au2=b0;
			}
			else
			{
				au2=u2;
			}

			if(au<au2)
			{
				u=Random.Range(au,au2);
			}
			else
			{
				u=Random.Range(u,u2);
			}


			RotEmirVerEuler(u,0.3f);

			bk=true;
			bk_c=0.0f;
			bk_t=1.0f;


			return;
		}

		//		dikkat:

		Saldiri();



		// Turns 95–145 degrees toward the side given by the sign of the wrapped yaw difference
		// from Ana.aaaaBas.
		if(saldiri_b)
		{
			float av1;
			float av2;
            float aradakiAci;


			av1=Ana.Aci180(transform.rotation.eulerAngles.y);
			av2=Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
			
			
			aradakiAci=av1-av2;
			aradakiAci=Ana.Aci180(aradakiAci);
			
			aradakiAci=Mathf.Sign(aradakiAci)*Random.Range(95.0f,145.0f);
			RotEmirVerSagaSola(  aradakiAci  ,0.4f);
			
			bk=true;
			bk_c=0.0f;
			bk_t=0.45f;

			return;
		}

		//		dikkat ediliyor

		if(dikkat_b)
		{
			// A probe 0.2 ahead tests whether moving forward brings it nearer Ana.aaaaBas. If it
			// does, the creature turns to that object's yaw plus -75..74 degrees. Otherwise it
			// falls back to wandering.
			dirV=pos + transform.TransformDirection ( Vector3.forward * 0.2f);
			
			if(Vector3.Distance( dirV, Ana.aaaaBas.transform.position )<Vector3.Distance( pos, Ana.aaaaBas.transform.position ))
			{
				//		donup git
				aci=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float aci2=Random.Range(-75,75);
				aci+=aci2;
				RotEmirVerEuler(aci,0.3f);

				bk=true;
				bk_c=0.0f;
				bk_t=0.2f;

				return;
			}
			
			RotSerbest();
			return;
		}




		Vector3 dirK;

		dirK=new Vector3( transform.position.x,transform.position.y,transform.position.z);
		dirV=transform.TransformDirection ( Vector3.forward  * 1.0f);
		
		Ray ray=new Ray(dirK, dirV);
		
		
		//		oyuncu önünde mi?
		
		
		Debug.DrawRay(dirK, dirV);
		
		RaycastHit hit;
		
		// Casts 3 units forward from the pivot. Colliders whose name starts with agac cause a
		// small 10–30 degree turn.
		if (Physics.Raycast(ray, out hit, (3.0f))) 
		{			
			// Appending five characters keeps Substring(0,4) from throwing on names shorter than
			// four characters.
			string ke=hit.collider.name + "12345";
			string oby=ke.Substring(0,4);
			
			if(oby=="agac")
			{				
				Debug.Log("dondondon");

				Debug.Log("donus4");

				u=Random.Range(10.0f,30.0f);
				RotEmirVerSagaSola(  u  ,0.1f);
				
				bk=true;
				bk_c=0.0f;
				bk_t=0.12f;

				return;
			}
		}
		

		//		SERBEST

		RotSerbest();
	}
	
	

	//				sayginin hakki uzerine

	void RotSerbest()
	{
		rot_c+=Time.deltaTime;
		
		if(rot_c>rot_t)
		{
			rot_c=0.0f;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			
			//		hesaplayarak gonder:	>>		interp.
			
			float dx;
			float dy;
			
			dy=roty_sertlik*10.0f;
			dx=Random.Range(roty_genis_min, roty_genis_max);
			
			if(Ana.Sans(rot_denge_o))
			{
				dx*=-1; //		sansin sag + sol a gitmesi
			}
			
			float u=dx;

			RotEmirVerSagaSola(u,dy);
			
		}
	}

	

	/// <summary>
	/// Takes y as a turn relative to the current heading. Clearing rot_sureci_b makes Rot drop any
	/// running turn and start this one on its next call.
	/// </summary>
	private void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	/// <summary>
	/// Converts the quaternion's yaw into a turn relative to the current yaw.
	/// </summary>
	private void RotEmirVerQuad(Quaternion q, float t)
	{
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	/// <summary>
	/// Takes an absolute yaw and stores the wrapped difference from the current yaw, so the turn
	/// goes the short way if Ana.Aci180 wraps to ±180.
	/// </summary>
	private void RotEmirVerEuler(float y, float t)
	{
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	

	//				y rotun icrasi

	void Rot()
	{
		if(!rot_sureci_b)
		{
			if(rot_emir_b)
			{
				rot_emir_b=false;
				rot_sureci_b=true;
				
				rot_top_y=0.0f;
			}
		}
		
		if(rot_sureci_b)
		{
			//		işlem sürüyor:
			
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			float kalan=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			
			if(kalan<Mathf.Abs(rot_dy))
			{
				rot_dy=Mathf.Sign(rot_dy)*kalan;
				rot_sureci_b=false;
			}
			
			float acy=transform.rotation.eulerAngles.y;
			
			transform.rotation=Quaternion.Euler(0.0f, acy+rot_dy, 0.0f);	
			
			rot_top_y+=rot_dy;
		}
	}
	
	

	

	//				idle  hiz ayari

	void IdleCtrl()
	{
		//			idle bekleme/hareket
		
		if(mode==1)
		{
			
			if(mode_yilana==1 || mode_yilana==2)
			{
				mode=2;
			}
			else
			{

				idle_c+=Time.deltaTime;
				
				if(idle_c>idle_t)
				{
					float idle_o2=idle_o;

					//			dikkat idle-to-run bias

					if(mode_yilana==3)
					{
						idle_o2=0.95f;
					}



					idle_c=0.0f;
					idle_t=Random.Range(idle_min_t,idle_max_t);
					
					if(!Ana.Sans(idle_o2))
					{
						mode=2;
					}
				}
				else
				{
					return;
				}
			}
			
		}
		
		
		
		//		idle > hareket gecisi
		
		
		hiz_c+=Time.deltaTime;
		
		// Speed reroll while moving. Bands 1 and 2 keep the current speed and never return to
		// idle. Otherwise Ana.Sans can send the creature back to idle, or a new speed is drawn.
		if(hiz_c>hiz_t)
		{
			hiz_c=0.0f;
			hiz_t=Random.Range(hiz_min_t,hiz_max_t);
			
			
			
			float idle_o2=idle_o;
			
			//			dikkat idle-to-run bias
			
			if(mode_yilana==3)
			{
				idle_o2=0.95f;
			}
			else if(mode_yilana==1 || mode_yilana==2)
			{
				return;
			}
			
			if(Ana.Sans(idle_o2))
			{
				mode=1;
				
				return;
			}
			else
			{
				hiz=Random.Range(hiz_min,hiz_max);
			}
			
		}
	}

	
	
	/// <summary>
	/// Starts at full speed each frame, and the first matching rule wins. Bounds (Ana.THLIM) or low
	/// ground 15 units ahead stops the creature, and bk_t=0.1 cuts any running steering block short
	/// so RotKontrol can turn it.
	/// </summary>
	void MovCtrl()
	{
		mov_mode=0;
		
		//		haritalardan cik:
		
		Vector3 dirV=pos + transform.TransformDirection ( Vector3.forward * LIM_SU_RED);
		
		if(Mathf.Abs(dirV.x)>Ana.THLIM || Mathf.Abs(dirV.z)>Ana.THLIM)
		{
			mov_mode=2;
			bk_t=0.1f;
			return;
		}
		
		
		//		sudan cik:

		dirV=pos + transform.TransformDirection ( Vector3.forward * LIM_SU_RED); 
		
		float aci=Ana.TerHLimitsiz(dirV.x,dirV.z);
		
		if(aci<Ana.su_y)
		{
			mov_mode=2;
			bk_t=0.1f;
			return;
		}
		
		
		//		saldir, hoop:
		
		if(mode_yilana==1  && saldiri_b)
		{
			mov_mode=3;
			return;
		}
		
		
		//		son noktaya daha yakin mi?
		
		if(mode_yilana==1 || mode_yilana==1)
		{
			float son1;
			float son2;
			
			son1=Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			dirV=pos + transform.TransformDirection ( Vector3.forward * 0.1f);
			
			son2=Vector3.Distance(Ana.aaaaBas.transform.position,dirV);
			
			if(son2<son1)
			{
				mov_mode=2;
				return;
			}
			
		}
		


		// After a collision, speed is capped at hiz_sinirli for about 0.5 s.
		if(yavaslatma_b)
		{
			mov_mode=1;

			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>0.5f)
			{
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
		
	}
	
	
	/// <summary>
	/// Moves the transform directly, bypassing forces. For example, hiz 3 at dt 0.02 advances 0.06
	/// units.
	/// </summary>
	void Mov()
	{
		switch(mov_mode)
		{
			
			
		case 0:		//		normal - hiz
			
			
			Vector3 pos=transform.position+transform.TransformDirection ( Vector3.forward * hiz * Time.deltaTime);
			transform.position=pos;
			
			break;
			
			
		case 1:		//		normal - yavaslatilan - hiz
			
			
			Vector3 pos2=transform.position+transform.TransformDirection ( Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position=pos2;
			
			break;
			
			
		case 2:		//		hareketsizlik
			
			break;
			
		case 3:		//		saldýrý
			
			break;
		}
		
		
	}

	
	//				ayvalasma
	
	void Don()
	{
		gameObject.GetComponent<Rigidbody>().useGravity=false;
		cldr.isTrigger=true;

		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);

		GetComponent<Rigidbody>().Sleep();


		don_b=true;
	}
	
	
	/// <summary>
	/// Restores gravity and a solid collider. Velocities stay at the zero Don left.
	/// </summary>
	void DonCoz()
	{
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;

		don_b=false;
		
	}



	//				saldiri

	void Saldiri()
	{
		saldiri_b=false;
	}






	//				metodlar

	bool MesafeLim()
	{
		
		
		float mesa=Vector3.Distance( transform.position, Ana.aaaaBas.transform.position);
		
		float lim1=30.0f;
		
		if(mesa<lim1)
		{
			return true;
		}
		
		
		
		return false;
	}
	
	
	
	
	

	float MesafeKac()
	{
		return Vector3.Distance( transform.position, Ana.aaaaBas.transform.position);
	}


	/// <summary>
	/// Hides the bar while the creature is unseen. The ces_sp, kiz_sp and eng_sp sprites must have
	/// been assigned by Imp before this runs.
	/// </summary>
	void EngBar()
	{
		
		if(!rende.isVisible)
		{
			if(eng_sp!=null)
			{
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
			return;
		}
		
		if(eng_sp!=null)
		{
			NGUITools.SetActive(eng_sp.gameObject, true);
		}





		//		cesaret, korkaklik; kizma:

		ces_sp.GetComponent<UISlider>().value=courage + Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value=2.6f - anger + Random.Range(0.0001f,0.001f);
		
		
		// Anchors the bar 3.5 units above the creature in local up, then takes viewport
		// coordinates in 0–1.
		Vector3 screenPos=transform.position;

		screenPos+=transform.TransformDirection(Vector3.up * 3.5f);

		screenPos=Ana.play_cam.WorldToViewportPoint(screenPos);	//	0-1 arasi


		float w;
		float h=Screen.height;
		w=Screen.width;

		float rat=h/w;
		float fak1=0.5625f;

		
		float fak_=fak1/rat;
		
		
		
		// Maps the viewport to a 1280×720 reference canvas that widens or grows taller with the
		// aspect. At 1920×1080, rat 0.5625 gives 1280×720. At 2560×1080, rat 0.42 gives fak_ 1.33
		// and about 1707×720. At 1024×768, fak_ 0.75 gives 1280×960.
		if(rat<=fak1)
		{
			w=1280*fak_;
			h=720.0f;
		}
		else
		{
			h=720.0f*(1.0f/fak_);
			w=1280.0f;
		}

		// Centres the coordinates, since the bar's local position is measured from the screen
		// middle.
		screenPos.x-=0.5f;
		screenPos.x*=w;

		screenPos.y-=0.5f;
		screenPos.y*=h;

		eng_sp.transform.localPosition=screenPos;

	}


	/// <summary>
	/// Sets clip priority. A hit reaction plays for 0.5 s after hit_b. Then come death, movement by
	/// mov_mode, and idle.
	/// </summary>
	void Anim()
	{
		
		if(hit_b)
		{
			hit_c+=Time.deltaTime;
			if(hit_c>0.5f)
			{
				hit_b=false;
			}
			else
			{
				if(!GetComponent<Animation>().IsPlaying(an9))
				{
					GetComponent<Animation>().CrossFade(an9,0.03f);							
				}
				return;
			}
		}
		
		
		//		ölmüþ t>
		
		if(mode==0)
		{
			if(!GetComponent<Animation>().IsPlaying(an4))
			{
				GetComponent<Animation>().CrossFade(an4,0.1f);
			}
			else
			{
				// Past 85% of the death clip it awards 100 points and calls Exp. Exp clears
				// expimp, so Update stops and this runs once.
				if(GetComponent<Animation>()[an4].normalizedTime>0.85f)
				{
					Ana.PuanAdd(100);

					Exp();					
				}
			}	
		}
		//		yaþýyor:
		else
		{
			if(mode==2)
			{

				//		hareket:
				
				if(mov_mode==0)
				{
					if(!GetComponent<Animation>().IsPlaying(an3))
					{
						GetComponent<Animation>().CrossFade(an3,0.05f);
					}
				}
				else if(mov_mode==1)
				{
					if(!GetComponent<Animation>().IsPlaying(an3))
					{
						GetComponent<Animation>().CrossFade(an3,0.05f);
					}
				}
				//		hareketsiz:
				else if(mov_mode==2)
				{
					if(!GetComponent<Animation>().IsPlaying(an1))
					{
						GetComponent<Animation>().CrossFade(an1,0.3f);
					}	
				}
				//		saldiri:
				else if(mov_mode==3)
				{
					// Starting an attack claims Ana.saldiri_var_b, so only one creature attacks at
					// a time. It sets Ana.darbe_* and pushes Ana.aaaa with an impulse: 5 forward,
					// 500 left or 500 right, depending on saldiri_anim.
					switch(saldiri_anim)
					{
					case 0:
						
						if(!GetComponent<Animation>().IsPlaying(an6))
						{
							
							
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go=gameObject;
								Ana.saldiri_var_b=true;
								
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0.0f;
								Ana.darbe_t=anger;
								
								Ana.aaaa.GetComponent<Rigidbody>().AddForce( Vector3.up * 0.0f + transform.TransformDirection ( Vector3.forward * 5 ) , ForceMode.Impulse);
								
								GetComponent<Animation>().CrossFade(an6,0.1f);
							}
						}
						else
						{
							if(GetComponent<Animation>()[an6].normalizedTime>0.85f)
							{
								// RandomRange with ints excludes 3, so the next variant is 0, 1 or
								// 2.
								saldiri_anim=Random.RandomRange(0,3);
								Debug.Log( saldiri_anim.ToString() );
							}
						}	
						break;
						
						
					case 1:
						if(!GetComponent<Animation>().IsPlaying(an7))
						{
							//							teper
							
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go=gameObject;
								Ana.saldiri_var_b=true;
								
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0.0f;
								Ana.darbe_t=anger;
								
								Ana.aaaa.GetComponent<Rigidbody>().AddForce(Vector3.up * 0.0f + transform.TransformDirection ( Vector3.left * 500 ), ForceMode.Impulse);
								
								GetComponent<Animation>().CrossFade(an7,0.1f);
							}
						}
						else
						{
							if(GetComponent<Animation>()[an7].normalizedTime>0.85f)
							{
								saldiri_anim=Random.RandomRange(0,3);
								Debug.Log( saldiri_anim.ToString() );
							}
						}	
						break;
						
					case 2:
						if(!GetComponent<Animation>().IsPlaying(an8))
						{
							//							teper
							
							if(!Ana.saldiri_var_b)
							{
								Ana.saldiran_go=gameObject;
								Ana.saldiri_var_b=true;
								
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0.0f;
								Ana.darbe_t=anger;
								
								Ana.aaaa.GetComponent<Rigidbody>().AddForce( Vector3.up * 0.0f + transform.TransformDirection ( Vector3.right * 500), ForceMode.Impulse);
								
								GetComponent<Animation>().CrossFade(an8,0.1f);
							}
						}
						else
						{
							if(GetComponent<Animation>()[an8].normalizedTime>0.85f)
							{
								saldiri_anim=Random.RandomRange(0,3);
								Debug.Log( saldiri_anim.ToString() );
							}
						}	
						
						break;
					}
				}				
			}
			

			else if(mode==1)
			{
				
				//		0.3:	diger
				

				if(Ana.Sans(0.3f))
				{
					if(!GetComponent<Animation>().IsPlaying(an0) && !GetComponent<Animation>().IsPlaying(an1))
					{
						GetComponent<Animation>().CrossFade(an1,0.3f);
					}
					
				}	
				//		0.7: iddia
				else
				{
					if(!GetComponent<Animation>().IsPlaying(an1) && !GetComponent<Animation>().IsPlaying(an0))
					{
						GetComponent<Animation>().CrossFade(an0,0.3f);
					}
				}
			}
			
			
		}
		
	}
	

	/// <summary>
	/// Rights the body and damps physics each frame. Euler angles are first shifted to ±180.
	/// </summary>
	void Duzeltme()
	{
		float aciX=transform.rotation.eulerAngles.x;
		float aciZ=transform.rotation.eulerAngles.z;
		
		if(aciX>180)
		{
			aciX-=360;
		}
		if(aciZ>180)
		{
			aciZ-=360;
		}
		
		float aci200=70.0f;
		float aci100=3.0f;

		aci200=60.0f;
		
		float aci300=0.5f;
		
		// Beyond ±3 degrees, roll is corrected by 3 degrees a frame and pitch by 0.5 degrees.
		// Beyond ±60 degrees, a further 60 degree step applies. For example, a roll of 10 becomes
		// 7 the next frame.
		if(aciZ>aci100)
		{
			transform.Rotate(0.0f,0.0f,-aci100);
		}
		if(aciZ<-aci100)
		{
			transform.Rotate(0.0f,0.0f,-(-aci100));
		}
		if(aciX>aci100)
		{
			transform.Rotate(-(aci300),0.0f,0.0f);
		}
		if(aciX<-aci100)
		{
			transform.Rotate(-(-aci300/1.0f),0.0f,0.0f);
		}
		
		
		
		if(aciZ>aci200)
		{
			transform.Rotate(0.0f,0.0f,-(aci200));
		}
		if(aciZ<-aci200)
		{
			transform.Rotate(0.0f,0.0f,-(-aci200));
		}
		if(aciX>aci200)
		{
			transform.Rotate(-(aci200),0.0f,0.0f);
		}
		if(aciX<-aci200)
		{
			transform.Rotate(-(-aci200/1.0f),0.0f,0.0f);
		}

		// A dead creature loses all horizontal velocity and keeps vertical velocity damped by
		// 0.98.
		if(mode==0)
		{
			GetComponent<Rigidbody>().velocity=new Vector3(0.0f,
						GetComponent<Rigidbody>().velocity.y*0.98f
						,0.0f);

		}

		GetComponent<Rigidbody>().angularVelocity=GetComponent<Rigidbody>().angularVelocity*0.9f;

		// Rising is damped hard, to 0.3 of the value a frame. Falling is barely damped.
		if(GetComponent<Rigidbody>().velocity.y>0)
		{
			GetComponent<Rigidbody>().velocity=new Vector3(GetComponent<Rigidbody>().velocity.x*0.98f,GetComponent<Rigidbody>().velocity.y*0.3f,GetComponent<Rigidbody>().velocity.z*0.98f);
		}
		else
		{
			GetComponent<Rigidbody>().velocity=new Vector3(GetComponent<Rigidbody>().velocity.x*0.98f,GetComponent<Rigidbody>().velocity.y*0.998f,GetComponent<Rigidbody>().velocity.z*0.98f);
		}



		// More than 0.3 above the terrain height, vertical speed is multiplied by 1.5 each frame.
		// A fall of -2 becomes about -2.99 after the 0.998 damping.
		if( transform.position.y - Ana.TerH(transform.position.x,transform.position.z) > 0.3f )
		{
			GetComponent<Rigidbody>().velocity=new Vector3(GetComponent<Rigidbody>().velocity.x*1.0f,GetComponent<Rigidbody>().velocity.y*1.5f,GetComponent<Rigidbody>().velocity.z*1.0f);
		}


	}


	//				on carpma


	void OnCollisionEnter(Collision co)
	{
		//		arazi ile carpisma sayilmaz

        if (co.collider.name[0] == 'T')
        {
            return;
        }

		string ke=co.collider.name + "12345";
		char asd=ke[4];
		ke=ke.Substring(0,4);
				
		if(ke=="kaya")
		{
			carpma=true;
		}
		else if(ke=="agac")
		{
			carpma=true;
		}
		else if(ke=="odun" || ke=="muce" || ke=="mant")
		{
			// Small obstacles cause either a knock-back through carpzip, when Ana.Sans(0.6)
			// returns true, or a plain turn.
			if(Ana.Sans(0.6f))
			{
				carpzip=true;
				yavaslatma_b=true;
			}
			else
			{
				carpma=true;
			}
		}


		// Any pending carpma, including one not yet consumed from an earlier hit, also starts the
		// slowdown.
		if(carpma)
		{
			yavaslatma_b=true;
		}
		
	}
	

	/// <summary>
	/// The collider's string form begins with its object name. Padding allows the five-character
	/// prefix test on short names.
	/// </summary>
	void OnTriggerEnter(Collider co)
	{
		string ke=co+"12345";
		ke=ke.Substring(0,5);
		
		if(ke=="czehi")
		{
			//		öldür:

			if(mode==0)
			{
				return;
			}
			
			if(mode!=0)
			{
				Ana.PuanAddZehir(10);
			}
			
			mode=0;

			Ana.gorev_c+=1;

			if(Ana.gorev_c>=Ana.gorev_h)
			{
				Ana.LevelOk();
			}

		}
		
		else if(ke=="aaaaB")
		{
			//		vurustur + ölsun  mü
			
			if(Ana.m_aaaa==100)
			{
				Ana.PuanAdd(10);
				HitFromAAAA(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");				
				if(!Ana.bloodEff_ps.isPlaying)
				{
					Ana.bloodEff_ps.Play();
				}
			}
			else if(Ana.m_aaaa==2)
			{
				Ana.PuanAdd(20);
				HitFromAAAA(0.2f);
				Debug.Log("carptinilk!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying)
				{
					Ana.bloodEff_ps.Play();
				}				
			}
		}
		
	}


	/// <summary>
	/// Lowers health by a and awards 10 points. At zero or below it clamps, marks the creature dead
	/// and counts the kill toward Ana.gorev_h, calling Ana.LevelOk once the count is reached.
	/// Surviving hits trigger the hit animation.
	/// </summary>
	void HitFromAAAA(float a)
	{
		if(mode==0)
		{
			return;
		}
		
		
		if(mode==0)
		{
			return;
		}
		else
		{
			eng-=a;

			if(mode!=0)
			{
				Ana.PuanAdd(10);
			}

			if(eng<=0.0f)
			{
				eng=0.0f;

				mode=0;

				Ana.gorev_c+=1;

				if(Ana.gorev_c>=Ana.gorev_h)
				{
					Ana.LevelOk();
				}
			}
		}

		eng_sp.GetComponent<UISlider>().value=1.0f-eng;

		if(mode!=0)
		{
			hit_b=true;
			hit_c=0.0f;
		}
	}	

	

	/// <summary>
	/// Removes the creature from play until the next Imp. It stops Update via expimp, moves the
	/// body out of the play area, disables the collider, stops physics and hides the bar.
	/// </summary>
	void Exp()
	{
		expimp=false;

		GetComponent<Animation>().Stop();
		gameObject.transform.position=new Vector3(0.0f,1234567,0.0f);
		gameObject.GetComponent<Rigidbody>().useGravity=false;

		cldr.isTrigger=true;
		cldr.enabled=false;
		
		
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		
		GetComponent<Rigidbody>().Sleep();
		
		//		engel barý droop
		if(eng_sp!=null)
		{
			NGUITools.SetActive(eng_sp.gameObject, false);
		}

	}
	
	/// <summary>
	/// Decodes the packed code by integer division and remainder; for example, 12034 gives zorluk
	/// 12 and no_ 34. Both index Ana.levs[zorluk].avlar[no_], so they must be within those arrays.
	/// </summary>
	void Imp(uint renk_zorluk)
	{

		//		0  ~  01000~94999		>>		zorluk		
		//		0  ~  00000~09999		>>		yavru numarasi

		uint zorluk=renk_zorluk/1000;
		uint no_=renk_zorluk%1000;
			
		string no_2=no_.ToString();

		if(no_<10)
		{
			no_2="0"+no_2;
		}

		//		engel bari:

		if(no_%100+1==1)
		{
			eng_sp=Ana.sprite_en_01;
			ces_sp=Ana.cesaret_01;
			kiz_sp=Ana.kizginlik_01;
		}
		else if(no_%100+1==2)
		{
			eng_sp=Ana.sprite_en_02;
			ces_sp=Ana.cesaret_02;
			kiz_sp=Ana.kizginlik_02;
		}
		else if(no_%100+1==3)
		{
			eng_sp=Ana.sprite_en_03;
			ces_sp=Ana.cesaret_03;
			kiz_sp=Ana.kizginlik_03;
		}
		else if(no_%100+1==4)
		{
			eng_sp=Ana.sprite_en_04;
			ces_sp=Ana.cesaret_04;
			kiz_sp=Ana.kizginlik_04;
		}
		else if(no_%100+1==5)
		{
			eng_sp=Ana.sprite_en_05;
			ces_sp=Ana.cesaret_05;
			kiz_sp=Ana.kizginlik_05;
		}
		else if(no_%100+1==6)
		{
			eng_sp=Ana.sprite_en_06;
			ces_sp=Ana.cesaret_06;
			kiz_sp=Ana.kizginlik_06;
		}
		else if(no_%100+1==7)
		{
			eng_sp=Ana.sprite_en_07;
			ces_sp=Ana.cesaret_07;
			kiz_sp=Ana.kizginlik_07;
		}
		else if(no_%100+1==8)
		{
			eng_sp=Ana.sprite_en_08;
			ces_sp=Ana.cesaret_08;
			kiz_sp=Ana.kizginlik_08;
		}
		else if(no_%100+1==9)
		{
			eng_sp=Ana.sprite_en_09;
			ces_sp=Ana.cesaret_09;
			kiz_sp=Ana.kizginlik_09;
		}
		else if(no_%100+1==10)
		{
			eng_sp=Ana.sprite_en_10;
			ces_sp=Ana.cesaret_10;
			kiz_sp=Ana.kizginlik_10;
		}
		else if(no_%100+1==11)
		{
			eng_sp=Ana.sprite_en_11;
			ces_sp=Ana.cesaret_11;
			kiz_sp=Ana.kizginlik_11;
		}
		else if(no_%100+1==12)
		{
			eng_sp=Ana.sprite_en_12;
			ces_sp=Ana.cesaret_12;
			kiz_sp=Ana.kizginlik_12;
		}
		else if(no_%100+1==13)
		{
			eng_sp=Ana.sprite_en_13;
			ces_sp=Ana.cesaret_13;
			kiz_sp=Ana.kizginlik_13;
		}
		else if(no_%100+1==14)
		{
			eng_sp=Ana.sprite_en_14;
			ces_sp=Ana.cesaret_14;
			kiz_sp=Ana.kizginlik_14;
		}
		else if(no_%100+1==15)
		{
			eng_sp=Ana.sprite_en_15;
			ces_sp=Ana.cesaret_15;
			kiz_sp=Ana.kizginlik_15;
		}
		else if(no_%100+1==16)
		{
			eng_sp=Ana.sprite_en_16;
			ces_sp=Ana.cesaret_16;
			kiz_sp=Ana.kizginlik_16;
		}
		else if(no_%100+1==17)
		{
			eng_sp=Ana.sprite_en_17;
			ces_sp=Ana.cesaret_17;
			kiz_sp=Ana.kizginlik_17;
		}
		else if(no_%100+1==18)
		{
			eng_sp=Ana.sprite_en_18;
			ces_sp=Ana.cesaret_18;
			kiz_sp=Ana.kizginlik_18;
		}
		else if(no_%100+1==19)
		{
			eng_sp=Ana.sprite_en_19;
			ces_sp=Ana.cesaret_19;
			kiz_sp=Ana.kizginlik_19;
		}
		else if(no_%100+1==20)
		{
			eng_sp=Ana.sprite_en_20;
			ces_sp=Ana.cesaret_20;
			kiz_sp=Ana.kizginlik_20;
		}

		
		eng=1.0f;
		eng_sp.GetComponent<UISlider>().value=0.0f;

		rende.material.mainTexture=tx[Ana.levs[zorluk].avlar[no_].renk];


		cldr.enabled=true;
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity=true;
		
		
		expimp=true;
		

		carpma=false;
		
		don_b=false;
		
		mode=2;
		
		
		hiz_sinirli=1.0f;
		mov_mode=0;

		idle_o=0.8f;
		

		//		idle & run mix süreleri

		idle_min_t=0.5f;
		idle_max_t=1.0f;

		float a=0.0f;
		float b=0.0f;


		//		idle < run
		
		a=Ana.man_zorluk+0.5f;
		b=Ana.levs[zorluk].avlar[no_].hiz_p;
		
		// Each tuning value uses f = (Ana.man_zorluk+0.5)*p, capped at 1. For example, man_zorluk
		// 0.5 and hiz_p 0.6 give f 0.6, so hiz_min_t = 0.5+2*0.4 = 1.3 s and hiz_max_t = 5.2 s.
		float f=a*b;
		
		if(f>1.0f)
		{
			f=1.0f;
		}
		
		hiz_min_t=0.5f + 2.0f*(1.0f-f);
		hiz_max_t=hiz_min_t * 4.0f;

		hiz_t=1.0f;
		
		//		hiz 
		
		a=Ana.man_zorluk+0.5f;
		b=Ana.levs[zorluk].avlar[no_].hiz_v;
		
		f=a*b;
		
		if(f>1.0f)
		{
			f=1.0f;
		}
		
		// Speed range scales with Ana.speedrun. f=1 gives 1.1 to 1.65 times speedrun, and f=0
		// gives 0.4 to 0.6 times.
		hiz_min=(0.4f + 0.7f * f) * Ana.speedrun;
		hiz_max=hiz_min * 1.5f;

		hiz=Ana.speedrun;


		
		
		//		rotasyon
		
		a=Ana.man_zorluk+0.5f;
		b=Ana.levs[zorluk].avlar[no_].rot_p;
		
		f=a*b;
		
		if(f>1.0f)
		{
			f=1.0f;
		}
		rot_min_t=0.1f + 1.6f * (1.0f - f);
		rot_max_t=rot_min_t * 3.0f;
		
		rot_t=1.0f;
		
		a=Ana.man_zorluk+0.5f;
		b=Ana.levs[zorluk].avlar[no_].rot_t;
		
		f=a*b;
		
		if(f>1.0f)
		{
			f=1.0f;
		}
		

		// Higher f gives faster turns. f=0 makes roty_sertlik 0.2 and a 2 s turn in RotSerbest,
		// while f=1 gives 0.01 and 0.1 s.
		roty_sertlik=0.1f + 1.9f*(1.0f-f);
		roty_sertlik*=0.1f;
		a=Ana.man_zorluk+0.5f;
		b=Ana.levs[zorluk].avlar[no_].rot_y;
		
		f=a*b;
		
		if(f>1.0f)
		{
			f=1.0f;
		}
		// Turn width runs from 5–20 degrees at f=0 to 22–88 degrees at f=1.
		roty_genis_min=5.0f + 17.0f*f;
		roty_genis_max=roty_genis_min*4.0f;


		b=Ana.levs[zorluk].avlar[no_].rot_o;
		// Not capped like the others. A table value b maps linearly to 0.9 at b=0 and 0.1 at b=1.
		rot_denge_o=0.1f + 0.8f * (1.0f - b);


		//		rb injection:
		
		transform.rotation=Quaternion.Euler(Vector3.zero);
		
		// Starts with a -20 vertical velocity so the creature drops to the ground.
		GetComponent<Rigidbody>().velocity=new Vector3(
			GetComponent<Rigidbody>().velocity.x
			,-20.0f
			,GetComponent<Rigidbody>().velocity.z);


		anger=0.7f + (1.0f - Ana.levs[zorluk].avlar[no_].ekA) *2.0f;
		courage=Ana.levs[zorluk].avlar[no_].ekB;

		anger=0.0f;
		courage=0.0f;




		ces_sp.GetComponent<UISlider>().value=courage;
		kiz_sp.GetComponent<UISlider>().value=2.6f - anger;
		
		// Mass follows the spawned size, replacing the 100 set in Start.
		rb.mass=10.0f*transform.lossyScale.x;
		
	}
	
}
