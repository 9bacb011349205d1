using UnityEngine;

public class sherk2_sc : MonoBehaviour {

	/// <summary>
	/// Outer square bound used by MovCtrl: beyond ±300 on x or z the body stops and is pulled back
	/// toward the origin.
	/// </summary>
	private const float LIM_SU=9f;
	private const float LIM_SU_RED=6f;
	private const float LIM_KARADAN=3f;
	private const float XZ_MIN2=-300f;
	private const float XZ_MAX2=300f;
	/// <summary>
	/// Inner square bound used by RotSerbest: beyond ±250 on x or z, free turns come every 0.5 s
	/// instead of at random intervals.
	/// </summary>
	private const float XZ_MIN=-250f;
	private const float XZ_MAX=250f;
	/// <summary>
	/// Used both as the rigidbody mass set in Start and as the distance under which an attack
	/// counts as already on target.
	/// </summary>
	private const float LIM_DIP=.1f;

	/// <summary>
	/// rot_emir_b marks a pending turn request from a RotEmirVer method, and rot_sureci_b marks a
	/// turn in progress. Each request clears rot_sureci_b, so a new request cancels the running
	/// turn, and Rot starts it on its next call.
	/// </summary>
	bool rot_sureci_b;	
	bool rot_emir_b;	
	
	float x_max,x_min,y_max,y_min,z_max,z_min;
	/// <summary>
	/// rot_nihai_x and rot_nihai_y hold the total pitch and yaw change in degrees. Rot spreads that
	/// change over rot_hedef_t seconds, and rot_top_x and rot_top_y sum what has been applied so
	/// far.
	/// </summary>
	private float rot_nihai_x,rot_nihai_y,rot_hedef_t;
	private float rot_dx,rot_dy;

	private float rot_top_x,rot_top_y;

	/// <summary>
	/// Set each frame by MovCtrl and read by Mov: 0 moves at hiz, 1 moves at the limited speed, 2
	/// does not move.
	/// </summary>
	private int mov_mode;

	public float hiz;
	public float hiz_c;
	public float hiz_t;
	public float hiz_min;
	public float hiz_max;
	public float hiz_min_t;
	public float hiz_max_t;

	public float hiz_sinirli;

	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	
	private float rot_denge_o;
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;
	private float rot_genis_min;
	private float rot_genis_max;

	private Renderer rende;

	public bool expimp;

	private float bk_c;
	private float bk_t;
	/// <summary>
	/// While bk is true, RotKontrol only counts bk_c up to bk_t and issues no new turn. This lets a
	/// commanded turn run for about 0.5 s before steering is judged again.
	/// </summary>
	private bool bk;

	//------------------------------

	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	
	Vector3 pos;

	private	bool don_b;

	private int	mode;

	private bool carpma;

	private float c_don;
	
	private bool yavaslatma_b;
	private float yavaslatma_c;
	
	float rotself_c,rotself_t,rotself_z,rotself_dz;

	public float rot_hiz;
	
	public float animmovehiz;

	public int mod,rot_cy;
	public float c,rot_i,rot_iy;
	
	public bool rot_yon;
	
	
	//variables used during conditionals
	Quaternion q;
	float t_x,t_y,t_z,c_x,c_y,c_z,ax,ay,az,vv,px,py,pz,lx,ly,lz;
	
	// collision local variables
	float cl_x,cl_y,cl_z;

	bool carptidon_b;

	bool saldiri_b;
	private float saldiri_c;
	private float saldiri_t;

	Quaternion saldir_q;

	bool yilankonum_b;




	/// <summary>
	/// Imp uses cldr, so the components must be fetched before Imp(0) runs.
	/// </summary>
	void Start () {
		expimp=true;
		
		rende = GetComponentInChildren<Renderer>();

		rb=gameObject.GetComponent("Rigidbody") as Rigidbody;		
		rb.mass=LIM_DIP;
		cldr = GetComponentInChildren<Collider>();
		
		pos=transform.position;

		
		Imp(0);	
				
	}

	/// <summary>
	/// The order is fixed: steering requests (RotKontrol), then turning (Rot), roll, speed, move,
	/// animation, and finally Duzelt. Duzelt comes last so its height and roll clamps apply after
	/// this frame's movement.
	/// </summary>
	void LateUpdate () {

		if(!Ana.game_b)
			return;

		if(!expimp)
			return;
		
		// A frozen body does nothing until its renderer becomes visible again, and then it is only
		// unfrozen for that frame.
		if(don_b){
			if(rende.isVisible)
				DonCoz();
			
			return;
		}

		// c_don only grows while aaaaBas is above the water line plus 0.2 and this renderer is
		// off-screen. It is not reset when that stops being true, so separate intervals add up
		// toward Ana.donma_t.
		if(Ana.aaaaBas.transform.position.y>Ana.su_y+0.2f && !rende.isVisible){
			c_don+=Time.deltaTime;
			if(c_don>Ana.donma_t){
				c_don=0;
				Don(); 
				return;
			}
		}
		
		
		pos=transform.position;

		YilanKonumu();

		float dist = Vector3.Distance(transform.position,Ana.aaaa.transform.position);
		if(!yilankonum_b){
			SaldiriBelirle();
			
		}
		else{
			// While YilanKonumu reports true, attack is forced and hiz is set to 40 every frame.
			// An off-screen body more than 30 units from aaaa is moved 40 units ahead of aaaa
			// along its forward axis, 1 unit under Ana.su_y.
			saldiri_b=true;
			hiz=40;
			if(!rende.isVisible && dist>30){
				Vector3 v = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 40 );
				transform.position=new Vector3(v.x,Ana.su_y-1,v.z);
			}

		}
		
		// Runs before the speed timer below, so on a frame where that timer expires the random
		// speed replaces this 5.
		if(saldiri_b && rende.isVisible && dist<5)	hiz=5;
		
		
		RotKontrol ();	
		Rot ();
		
				
		RotSelf ();
		
		
		hiz_c+=Time.deltaTime;
		if(hiz_c>hiz_t){
			hiz_c=0;
			hiz_t=Random.Range(hiz_min_t,hiz_max_t);
			hiz=Random.Range(hiz_min,hiz_max);
		}


		MovCtrl();
		Mov ();
		
		Anim ();
		
		Duzelt();		
	
	}



	/// <summary>
	/// True when either horizontal coordinate of aaaa passes ±160. For example, x=170 and z=0 gives
	/// true.
	/// </summary>
	private void YilanKonumu(){
		float x = Ana.aaaa.transform.position.x;
		float z = Ana.aaaa.transform.position.z;
		
		if(Mathf.Abs(x)>160f || Mathf.Abs(z)>160f){
			yilankonum_b=true;
		}
		else{
			yilankonum_b=false;
		}
		
	}
	
	/// <summary>
	/// Keeps y between su_y-2.5 and su_y-0.11; a body above the top is put 0.25 lower, at
	/// su_y-0.36. Roll is held to ±35 degrees as measured through Ana.Aci180. Velocities are zeroed
	/// so the rigidbody never adds motion of its own.
	/// </summary>
	private void Duzelt(){
		y_min=Ana.su_y-2.5f;
		y_max=Ana.su_y-0.11f;
		
		if(transform.position.y<y_min){
			transform.position=new Vector3(transform.position.x, y_min, transform.position.z);
		}
		else if(transform.position.y>y_max){
			transform.position=new Vector3(transform.position.x, y_max-0.25f, transform.position.z);
		}
		
		if(Ana.Aci180(transform.rotation.eulerAngles.z)>35){
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,35);
		}
		else if(Ana.Aci180(transform.rotation.eulerAngles.z)<-35){
			transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,-35);
		}
		
		
		GetComponent<Rigidbody>().velocity=Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity=Vector3.zero; 
	}
	
	private void RotKontrol(){

		if(bk){
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t){
				bk_c=0;
				bk=false;
			}
			return;
		}



		// Ground higher than seven units under the water line counts like a collision and sends
		// the body into the turn-away branch.
		float z_max_t=Ana.TerHLimitsiz(transform.position.x,transform.position.z);
		if(z_max_t>Ana.su_y-7)
			carpma=true;			
		
		
		if(!carpma){
			
			if(saldiri_b){
				// Aims from sherknokta toward yilannokta, turning over 0.3 s. This happens only
				// when the two are farther apart than LIM_DIP, so no turn is requested once they
				// are on top of each other.
				Vector3 v=Ana.yilannokta.transform.position;				
				Vector3 dif = -Ana.sherknokta.transform.position + v;
				saldir_q = Quaternion.LookRotation(new Vector3(dif.x,dif.y,dif.z));

				if(Vector3.Distance(Ana.yilannokta.transform.position,Ana.sherknokta.transform.position)>LIM_DIP){
					RotEmirVerQuad(saldir_q, .3f);
					bk=true;
					bk_c=0;
					bk_t=.5f;
				}
				
				y_min=Ana.su_y-3;
				y_max=Ana.su_y-0.2f;
				if(transform.position.y<y_min){
					transform.position=new Vector3(transform.position.x, y_min, transform.position.z);
				}
				else if(transform.position.y>y_max){
					transform.position=new Vector3(transform.position.x, y_max, transform.position.z);
				}

				return;
			}
			
			
			y_min=Ana.su_y-3;
			y_max=Ana.su_y-0.2f;

			if(transform.position.y<y_min){
				// Unity pitches the nose down for positive x, so a body too deep gets a negative
				// pitch of 1 to 5 degrees and heads up, and a body too high gets a positive one.
				float X=Random.Range(-rot_genis_max,-rot_genis_min);
				RotEmirVerEuler(X,transform.rotation.eulerAngles.y,.4f);
				bk=true;
				bk_c=0;
				bk_t=.5f;
				transform.position=new Vector3(transform.position.x, y_min, transform.position.z);
			}
			else if(transform.position.y>y_max){

				float X=Random.Range(rot_genis_min,rot_genis_max);
				RotEmirVerEuler(X,transform.rotation.eulerAngles.y,.4f);
				bk=true;
				bk_c=0;
				bk_t=.5f;
				transform.position=new Vector3(transform.position.x, y_max, transform.position.z);
			}
			else{
				RotSerbest();
			}
		}
		else{
			carpma=false;
			// The int overload of Random.Range excludes the maximum, so pitch is -10..9 and
			// relative yaw is 120..239 degrees, which roughly turns the body around.
			float X=Random.Range(-10,10);
			float Y=Random.Range(120,240);
			RotEmirVerEulerSag(X,Y,.4f);
			bk=true;
			bk_c=0;
			bk_t=.5f;
		}

		
	}
	
	private void RotSerbest(){
		
		rot_c+=Time.deltaTime;						

		if(pos.x < XZ_MIN || pos.z < XZ_MIN || 
			pos.x > XZ_MAX || pos.z > XZ_MAX ){
			rot_t=.5f;
		}

		if(rot_c>rot_t){
			rot_c=0;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			float X=0;
			float Y=0;
			
			// With roty_sertlik set to .333 by Imp, each free turn takes about 3.33 s.
			float R = roty_sertlik*10;
						
			// Yaw is 5 to 20 degrees relative to the current heading, flipped when
			// Ana.Sans(rot_denge_o) is true. Pitch is a 1 to 5 degree absolute target, flipped
			// with Ana.Sans(.5f).
			Y=Random.Range(roty_genis_min,roty_genis_max);
			if(Ana.Sans(rot_denge_o))
				Y*=-1;
			
			X=Random.Range(rot_genis_min,rot_genis_max);
			if(Ana.Sans(.5f))
				X*=-1;
				
			RotEmirVerEulerSag(X,Y,R);			
			
		}
	}
	
	//-------------------------------------
	
	private void RotEmirVerSagaSolaYukariAsagi(float x, float y, float t){
	
		rot_sureci_b = false;
		
		rot_nihai_x=x;
		rot_nihai_y=y;
		
		rot_hedef_t=t;
		
		rot_emir_b=true;
		
		
		rot_top_x=0;
		rot_top_y=0;
	}

	/// <summary>
	/// Converts the target rotation into pitch and yaw offsets from the current rotation via
	/// Ana.Aci180, so Rot can apply them step by step.
	/// </summary>
	private void RotEmirVerQuad(Quaternion q, float t){
		
		rot_sureci_b = false;
		
		rot_nihai_x=Ana.Aci180(q.eulerAngles.x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		
		rot_emir_b=true;
	}	
	
	private void RotEmirVerEuler(float x, float y, float t){
		
		rot_sureci_b = false;
		
		rot_nihai_x=Ana.Aci180(x-transform.rotation.eulerAngles.x);
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		
		rot_emir_b=true;
		
	}	
	/// <summary>
	/// Pitch is an absolute target turned into an offset, while yaw is taken directly as an offset.
	/// </summary>
	private void RotEmirVerEulerSag(float x, float y, float t){
		
		rot_sureci_b = false;
		
		rot_nihai_x=Ana.Aci180(x-transform.rotation.eulerAngles.x);
		rot_nihai_y=y;
		
		rot_hedef_t=t;
		
		rot_emir_b=true;
	}	
	
	//-------------------------------------
	
	private void RotSelf(){
		
		// Every 1 to 6 s (int range) it picks a roll step of 0.05 to 0.75 degrees and a roll limit
		// of 0 to 14 degrees, both mirrored half the time. The step is applied once per frame, not
		// scaled by time, until the limit is passed.
		rotself_c+=Time.deltaTime;	
		
		
		if(rotself_c>rotself_t){
			rotself_c=0;
			rotself_t=Random.Range(1,7);
			
			rotself_dz=Random.Range(.05f,.75f);
			rotself_z=Random.Range(0,15);
			
			if(Ana.Sans(.5f)){
				rotself_dz*=-1;				
				rotself_z*=-1;
			}
		}
		
		
		if(rotself_dz<0){
			if(Ana.Aci180(transform.rotation.eulerAngles.z)>rotself_z)
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,
					transform.rotation.eulerAngles.z+rotself_dz);	
		}
		else{
			if(Ana.Aci180(transform.rotation.eulerAngles.z)<rotself_z)
				transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y,
					transform.rotation.eulerAngles.z+rotself_dz);
		}
		
	}
	
	//-------------------------------------
	
	private void Rot(){
		
		if(!rot_sureci_b && rot_emir_b){
			rot_emir_b=false;
			rot_sureci_b = true;
			
			
			
			rot_top_x=0;
			rot_top_y=0;
		}
		
		if(rot_sureci_b){
			
			// The step is proportional to frame time. For example, 20 degrees over 0.4 s at 0.02 s
			// frames gives 1 degree per frame, ending after about 20 frames.
			rot_dx = Time.deltaTime * rot_nihai_x / rot_hedef_t;
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			
			// The final step is cut to the remainder so the summed turn never passes the target.
			// Whichever axis finishes first ends the whole turn.
			float ff=Mathf.Abs(rot_nihai_x) - Mathf.Abs(rot_top_x);
			if(ff<Mathf.Abs(rot_dx)){
				rot_dx=Mathf.Sign(rot_dx)*ff;						
				
				rot_sureci_b = false;
			}
			
			ff=Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(ff<Mathf.Abs(rot_dy)){
				rot_dy=Mathf.Sign(rot_dy)*ff;	
				
				rot_sureci_b = false;
			}			

			var X =transform.rotation.eulerAngles.x;
			var Y =transform.rotation.eulerAngles.y;
			
			transform.rotation = Quaternion.Euler(X+rot_dx,Y+rot_dy,transform.rotation.eulerAngles.z);
						
			rot_top_x+=rot_dx;
			rot_top_y+=rot_dy;
		}
	}
	
	
	//-------------------------------------


	
	

	
	private void MovCtrl(){
		
		mov_mode=0; // normal
		
		// Outside ±300 the body stops, and each frame x and z shrink by 2% toward the origin; for
		// example, x=310 becomes 303.8. Depth is set to su_y-1. The carpma flag it sets is handled
		// by RotKontrol on the next frame, since RotKontrol runs earlier in LateUpdate.
		if(pos.x < XZ_MIN2 || pos.z < XZ_MIN2 || 
			pos.x > XZ_MAX2 || pos.z > XZ_MAX2 ){
			carpma=true;
			mov_mode=2;

			transform.position=new Vector3(transform.position.x*.98f,Ana.su_y-1,transform.position.z*.98f);

			return;
		}
		

		// yavaş gidilen durum başla
		
		if (yavaslatma_b) {
			mov_mode= 1; // yavaşlat 
			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>.5f){
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
		
		
		
		if(saldiri_b){
			Vector3 a=Ana.yilannokta.transform.position;
			Vector3 b=Ana.sherknokta.transform.position;
			float aa=Vector3.Distance(a,b);
			if (aa < LIM_DIP) {
				mov_mode = 2; // dur	
			}
			else {
				
				float bb = 0;
				
				// Tests a point 0.01 ahead of sherknokta. If that point is farther from yilannokta
				// than sherknokta itself, the target is behind, so the body stops and waits for
				// the turn.
				Vector3 v = Ana.sherknokta.transform.position + Ana.sherknokta.transform.TransformDirection(Vector3.forward * .01f );
				bb=Vector3.Distance(Ana.yilannokta.transform.position,v);
				
				if(aa<bb)
				{
					mov_mode = 2; // dur
				}
			}

		}
		
					
	}
	
	
	
	private void Mov(){
		
		switch(mov_mode){
			case 0:{
				Vector3 v = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime );
				transform.position=v;
				break;
			}
			case 1:{
				// With hiz_sinirli set to 1 by Imp, slowed movement is 0.1 units per second.
				Vector3 v = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * .1f * Time.deltaTime );
				transform.position=v;
				break;
			}
			case 2:{
				break;
			}
		}
	}
	
	
	//-------------------------------------

	private void Don(){
		// Turns the collider into a trigger and puts the rigidbody to sleep. Setting don_b makes
		// LateUpdate skip all behaviour until DonCoz runs.
		gameObject.GetComponent<Rigidbody>().useGravity = false;
		cldr.isTrigger=true;
		GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);

		GetComponent<Rigidbody>().Sleep();


		don_b=true;
		
	}
	
	private void DonCoz(){
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity = false;

		don_b=false;
	}
	
	
	private void SaldiriBelirle(){
		if(SaldiriMesafeLim()){
			saldiri_c+=Time.deltaTime;
			// Within range, attack toggles on and off. A random int base of 5 to 19 gives 60% of
			// it to attack and 40% to rest. For example, a base of 10 gives 6 s of attack, then 4
			// s of rest.
			if(saldiri_c>saldiri_t){
				saldiri_c=0;
				float baz=Random.Range(5,20),oran=.6f;
				
				
				saldiri_b=!saldiri_b;

				if(saldiri_b)		saldiri_t=baz*oran;
				else				saldiri_t=(1-oran)*baz;
				

			}
		}
		else{
			saldiri_b=false;
			saldiri_c=0;
			// After leaving range, the first toggle into attack comes 1 s after coming back into
			// range.
			saldiri_t=1;
		}
		
	}
	
	private bool SaldiriMesafeLim(){
		
		float dist = Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
		
		float oran=.7f;
		// The trigger distance works out to 3 + 42 = 45 units from aaaaBas.
		float trig=3+ (60*oran);
		
		if(dist<trig)
			return true;	

		return false;
	}
	
	private void Anim(){
		if(saldiri_b){
			if(!GetComponent<Animation>().IsPlaying("Bite"))
				GetComponent<Animation>().CrossFade("Bite", .25f);	
		}
		else{
			// Swim animation speed follows the movement speed; for example, hiz 4.3 gives 0.86.
			GetComponent<Animation>()["Quick Swim"].speed = hiz/5;

			if(!GetComponent<Animation>().IsPlaying("Quick Swim"))
				GetComponent<Animation>().CrossFade("Quick Swim", .25f);	
		}
	}
	
	
	
	//-------------------------------------
	
	void OnCollisionEnter (Collision co){
				
		// Appending five characters makes the name at least five long, so Substring(0,4) cannot
		// throw on short collider names.
		string ss=co.collider.name+"12345";
		
		ss=ss.Substring(0,4);
		
		if(co.collider.name.StartsWith("aaaaB")){
			
		}
		else if(ss=="Caps")
		{
		}	
		else
			carpma=true;
			

		
		// The slowdown also starts if carpma was already true from a terrain or bound check before
		// this collision.
		if(carpma){
			yavaslatma_b=true;
		}
		
		
		
	}
	

	void OnTriggerEnter (Collider co){
		string s=co.name;
		
		if(s=="aaaaBas"){
			// Only a collider named exactly "aaaaBas" triggers this message to Ana.aaaa.
			Ana.aaaa.SendMessage("SharkYedi");
        }

	}
	
	
	
	/// <summary>
	/// Resets state to unfrozen, not turning away and moving normally. The 4.3 given to hiz is
	/// replaced at the end by Ana.speedrun+.001, and the random speed range becomes speedrun+0.3 to
	/// speedrun+1.3.
	/// </summary>
	public void Imp(uint renk_zorluk)
	{
		uint yuk=renk_zorluk/1000;
		uint zor=renk_zorluk%1000;
		
		
		cldr.isTrigger=false;
		gameObject.GetComponent<Rigidbody>().useGravity = false;

		expimp=true;
		
		
		carpma=false;
		don_b=false;
		
		mode=2;
		
		
		hiz_sinirli=1f;
		
		mov_mode=0; 
		
		
		
		
		hiz=4.3f;
		rot_min_t=.65f;
		rot_max_t=3.5f;
		
		rot_denge_o=.5f;
		roty_sertlik=.333f;
		
		roty_genis_min=5;
		roty_genis_max=20;
		rot_genis_min=1;
		rot_genis_max=5;
		
	
		hiz_max =Ana.speedrun+1.3f;
		hiz_min =Ana.speedrun+.3f;
		hiz=Ana.speedrun+.001f;				
	}
}
