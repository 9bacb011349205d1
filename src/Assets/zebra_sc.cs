/*
 * Runs one hunted animal each frame. Update first checks the global game flag and the object's own
 * active flag, then refreshes its screen bars and a shared radar list, and may freeze its physics
 * while it is off-screen. While alive (mode not 0), Yilana sorts its distance to a shared point
 * into mode_yilana. IdleCtrl switches between idle and moving, RotKontrol picks a heading that Rot
 * turns toward gradually, and MovCtrl selects how Mov advances it. Anim and Au pick clips and
 * sounds from the same state. Imp configures the object; HitFromAAAA drains eng until death, after
 * which Exp parks it.
 */
using UnityEngine;

public class zebra_sc : MonoBehaviour {
/// <summary>
/// Distance ahead of the animal at which RotKontrol samples terrain height to detect water.
/// </summary>
private const float LIM_SU=7f;
private const float LIM_SU_RED=7f;
private const float LIM_SINIR=9f;

/// <summary>
/// Turn state. RotEmirVer* stores a pending order in rot_emir_b. Rot then marks it in progress with
/// rot_sureci_b and applies rot_nihai_y signed degrees over rot_hedef_t seconds, adding the amount
/// turned so far to rot_top_y.
/// </summary>
bool rot_sureci_b;bool rot_emir_b;float rot_nihai_y;float rot_hedef_t;float rot_dy;float rot_top_y;
/// <summary>
/// 0 moves at hiz, 1 moves at hiz_sinirli, 2 stands still, and 3 closes in on Ana.aaaaBas until
/// within attack distance.
/// </summary>
int mov_mode;
float idle_o;float idle_min_t,idle_max_t;float idle_t,idle_c;
/// <summary>
/// hiz is forward speed in units per second. hiz_c counts up to hiz_t, and at that point IdleCtrl
/// re-rolls the speed or switches to idle.
/// </summary>
float hiz;float hiz_c;float hiz_t;
float hiz_min,hiz_max;float hiz_min_t,hiz_max_t;
float hiz_sinirli;

/// <summary>
/// Timers and ranges for the random wandering turns issued by RotSerbest.
/// </summary>
float rot_t;float rot_c;float rot_min_t,rot_max_t;float rot_denge_o;float roty_sertlik;float roty_genis_min,roty_genis_max;

Renderer rende;
public bool expimp;
/// <summary>
/// While bk is set, RotKontrol makes no new heading decision for bk_t seconds, so a chosen turn has
/// time to finish.
/// </summary>
float bk_c,bk_t;bool bk;
private const float AGAC_MESAFE=19f;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
    int mode_yilana;
    Vector3 pos;
    bool don_b;
	/// <summary>
	/// mode is 0 when dead, 1 when idle and 2 when moving. carpma is raised by a rock or tree
	/// collision and consumed by the next RotKontrol. c_don accumulates off-screen time.
	/// </summary>
	int mode;bool carpma;float c_don;
	bool yavaslatma_b;float yavaslatma_c;
	bool carpzip;
	public bool sleep;
	AudioSource as_1,as_2;
float c_au,t_au;
string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;
bool saldiri_b;bool hit_b;bool ykn_b;
float saldiri_c,saldiri_t;float hit_c;
int saldiri_anim;

UISprite eng_sp,ces_sp,kiz_sp;
float eng,anger,courage;
float olu_c;

	void Start () {
	expimp=true;
	// Start needs at least two AudioSources on the object; a[1] throws otherwise. The mass set
	// here is replaced by Imp with twice the x scale.
	rende=	gameObject.GetComponentInChildren(typeof(Renderer)) as Renderer;
	rb=		gameObject.GetComponent("Rigidbody") as Rigidbody;
	rb.mass=100;
	cldr=   gameObject.GetComponentInChildren(typeof(Collider)) as Collider;
	pos=	transform.position;
	AudioSource[] a=gameObject.GetComponents<AudioSource>();
	as_1=a[0];
	as_2=a[1];
	
	// an4 and an5 name the same clip, as do an6 to an8. The three attack cases in Anim therefore
	// play one clip, each with a different push direction.
	an0="idleLookAround";
	an1="idleBreathe";
	an2="trot";
	an3="galop";
	an4="death";
	an5="death";
	an6="walk";
	an7="walk";
	an8="walk";
	an9="getHit";

	// Per-clip playback speeds. The gallop speed set here is overwritten in Anim whenever gallop
	// starts.
	GetComponent<Animation>()[an0].speed = 0.9f;
	GetComponent<Animation>()[an1].speed = 0.9f;
	GetComponent<Animation>()[an2].speed = 0.5f;
	GetComponent<Animation>()[an3].speed = 1.0f;
	GetComponent<Animation>()[an4].speed = 0.5f;
	GetComponent<Animation>()[an5].speed = 0.5f;
	GetComponent<Animation>()[an6].speed = 1.0f;
	GetComponent<Animation>()[an7].speed = 1.0f;
	GetComponent<Animation>()[an8].speed = 1.0f;
	GetComponent<Animation>()[an9].speed = 0.5f;
}

	void Update () {
	// Nothing runs while the game flag is off or after Exp has cleared expimp.
	if(!Ana.game_b)return;
	if(!expimp)return;


	// These run even while the animal is frozen or dead.
	EngBar();Radar();
	// A frozen animal skips AI, animation and audio until it is visible again or dead.
	if(don_b){if(rende.isVisible || mode==0){DonCoz();}return;}
	if(!rende.isVisible){
		// Grounded (under 0.7 above terrain) with mode_yilana 0 or 3, the counter jumps to 10, so
		// the animal freezes at once if Ana.donma_t is below 10. Grounded but nearer, the counter
		// only adds frame time. In the air it is reset each frame, so the animal does not freeze
		// while falling.
		if(transform.position.y-Ana.TerH(transform.position.x,transform.position.z)<0.7f){if(mode_yilana==0 || mode_yilana==3){c_don=10;}
		}else{c_don=0;}
	c_don+=Time.deltaTime;
	if(c_don>Ana.donma_t){c_don=0;Don();return;}
	}
	// Uprighting and damping run before the AI so that movement works from a level pose.
	Duzeltme();
	if(mode!=0){
	Yilana();
	IdleCtrl();
	if(mode==2){
	RotKontrol();
	Rot();
	MovCtrl();
	Mov();
	// After hitting a tree, the animal is pushed back and up by force and also moved 0.5 back and
	// 0.3 up directly to clear the trunk. RotSerbest's next random turn is then due 0.3 s later.
	if(carpzip){
	GetComponent<Rigidbody>().AddForce(Vector3.up *30 +transform.TransformDirection(Vector3.back *200));
	transform.position+=transform.TransformDirection(Vector3.back *0.5f);
	transform.position+=transform.TransformDirection(Vector3.up *0.3f);
	carpzip=false;rot_t=rot_c+0.3f;}
    }
	}
	
	Anim();
	Au();

	}
	/// <summary>
	/// The sample point is 0.1 ahead of the animal. While close, it claims Ana.saldiran_go unless
	/// an attack is already running. Leaving the close range while registered clears Ana.zebra_var.
	/// </summary>
	void Yilana(){
    Vector3 pos=transform.position;pos+=transform.TransformDirection (Vector3.forward*0.1f);
    float m=Vector3.Distance(pos,Ana.yilannokta.transform.position);
    if(m<Ana.yakin_mesa){}
    if(m<Ana.yakin_mesa){if(!Ana.saldiri_var_b){Ana.saldiran_go=gameObject;Ana.zebra_var=true;}
    }else{if(Ana.saldiran_go==gameObject){
        Ana.zebra_var=false;
    }
    }
	// Bands, with example limits 5, 15 and 40: m=3 gives 1, m=10 gives 2, m=20 gives 0 and m=50
	// gives 3. Band 1 also zeroes bk_t, so any heading lock ends on the next RotKontrol.
	if(m<Ana.yakin_mesa){mode_yilana=1;bk_t=0;
	}else if(m<Ana.kova_mesa){mode_yilana=2;
	}else if(m>Ana.uzak_mesa){mode_yilana=3;
	}else{mode_yilana=0;}
	
	}
/// <summary>
/// Dead animals are silent. Otherwise, every t_au seconds (re-rolled each time) band 1 plays as_2,
/// band 2 plays as_1, and bands 0 and 3 stop both.
/// </summary>
void Au(){
if(mode==0){
if(as_1.isPlaying){as_1.Stop();}
if(as_2.isPlaying){as_2.Stop();}
return;
}
as_1 .volume=0.9f*Ana.set_sound;
as_2 .volume=0.9f*Ana.set_sound;
c_au+=Time.deltaTime;
if(c_au>t_au){
c_au=0;int g=0;
if(mode_yilana==0){g=0;
}else if(mode_yilana==1){g=2;
}else if(mode_yilana==2){g=1;
}else if(mode_yilana==3){g=0;
}
if(g==0){
if(as_1.isPlaying){as_1.Stop();}
if(as_2.isPlaying){as_2.Stop();}
t_au=Random.Range(0.5f,1);
}else if(g==1){
t_au=Random.Range(0.5f,1.5f);
if(as_2.isPlaying){as_2.Stop();}
if(!as_1.isPlaying){as_1.Play();}
}else if(g==2){
t_au=Random.Range(0.3f,0.9f);
if(as_1.isPlaying){as_1.Stop();}
if(!as_2.isPlaying){as_2.Play();}
}
}
}
	/// <summary>
	/// Checks run in priority order, and the first that applies wins: heading lock, idle, map
	/// boundary, water ahead, collision, attack, near target, tree ahead, then free wandering. Each
	/// branch that orders a turn also sets a lock.
	/// </summary>
	void RotKontrol(){
	if(bk){bk_c+=Time.deltaTime;
	if(bk_c>bk_t){
	bk_c=0;bk=false;
	}
	return;
	}
	if(mode==1){return;}
	bool b=false;
	// Outside ±Ana.TH on x or z, the animal probes for a heading back inside. It rotates a random
	// 10 to 320 degrees, then steps 30 degrees up to 11 times until a point 9 ahead is inside. For
	// example, if 100 and 130 fail but 160 passes, it turns to its current yaw plus 160.
	if(Mathf.Abs(transform.position.x)>Ana.TH){b=true;}
	if(Mathf.Abs(transform.position.z)>Ana.TH){b=true;}
	if(b){
	rot_t=3f;
	int e=0;float d=Random.Range(10,320);
	// t1 is the object's own transform, not a copy. The probe therefore really rotates the object,
	// and rot_eski restores the rotation in the same frame before the gradual turn is ordered.
	Transform t1=transform;Quaternion rot_eski=t1.rotation;t1.Rotate(0,d,0);
	while(e<11){
	Vector3 p=transform.position+t1.TransformDirection(Vector3.forward *9f);
	if(Mathf.Abs(p.z)>Ana.TH || Mathf.Abs(p.x)>Ana.TH){if(e<11){t1.Rotate(0,30f,0);e++;}else{break;}}else{break;}}
	float hedef_y=t1.rotation .eulerAngles.y;t1.rotation=rot_eski;RotEmirVerEuler(hedef_y,0.9f);bk=true;bk_c=0;bk_t=2f;return;}
	
	Vector3 pos=transform.position+transform.TransformDirection(Vector3.forward *LIM_SU);
	
	float f=Ana.TerHLimitsiz(pos.x,pos.z);
	bool su=false;bool l=false;
	if(f<Ana.su_y){su=true;}
	// l marks that Ana.yilannokta is in band 1 or 2, unless an attack is under way.
	if(mode_yilana==1 || mode_yilana==2){
	l=true;
	}
	if(saldiri_b){
	l=false;
	}
	// Water ahead pushes the next free turn five times later. The probe rejects headings whose
	// sample lies below su_y+0.1 and orders a fast 0.3 s turn.
	if(su){
	rot_t*=5f;
	int e=0;float d=Random.Range(10,320);
	Transform t1=transform;Quaternion rot_eski=t1.rotation;t1.Rotate(0,d,0);
	while(e<11){
	Vector3 p=transform.position+t1.TransformDirection(Vector3.forward *LIM_SU);
	if(Ana.TerHLimitsiz(p.x,p.z)<Ana.su_y+0.1f){t1.Rotate(0,30f,0);e++;}else{break;}}
	float hedef_y=t1.rotation .eulerAngles.y;t1.rotation=rot_eski;RotEmirVerEuler(hedef_y,0.3f);bk=true;bk_c=0;bk_t=2f;return;}
	
if(carpma){carpma=false;
// Away from the target, a collision turns the animal 150 to 210 degrees, roughly reversing it.
if(!l){float e=Random.Range(150f,210f);RotEmirVerSagaSola(e,0.9f);bk=true;bk_c=0;bk_t=1f;return;}
float j=Ana.aaaaBas.transform.rotation .eulerAngles.y;
// Near the target, it intersects two yaw windows: Ana.aaaaBas's heading ±75, and this animal's
// heading +100 to +260. It picks a random yaw in the overlap, or in its own rear window if the two
// do not overlap.
float n=Ana.Aci180(j+75);float a1=Ana.Aci180(j -75);float u,v;
if(a1<n){u=a1;v=n;}else{u=n;v=a1;}

j=transform.rotation .eulerAngles.y;n=Ana.Aci180(j+260);a1=Ana.Aci180(j+100);
float w,x;if(a1<n){w=a1;x=n;}else{w=n;x=a1;}
float y,z;
if(u<w){y=w;}else{y=u;}
if(v<x){z=v;}else{z=x;}
if(y<z){float e=Random.Range(y,z);RotEmirVerEuler(e,0.9f);}else{float e=Random.Range(w,x);RotEmirVerEuler(e,0.9f);}
bk=true;bk_c=0;bk_t=1f;return;}

	Saldiri();
	if(saldiri_b){
	// While attacking, the animal faces Ana.yilannokta over 0.4 s and re-aims every 0.45 s.
	Vector3 a=Ana.yilannokta .transform .position;a+=Ana.yilannokta.transform.TransformDirection (Vector3.forward *0f);
	Vector3 c=transform.position;c+=transform.TransformDirection (Vector3.forward *0f);
	Quaternion q=Quaternion.LookRotation(a-c);
	RotEmirVerQuad(q,0.4f);
	bk=true;bk_c=0;bk_t=0.45f;
	return;
	}
	if(l){
	Vector3 q=transform.position+transform.TransformDirection(Vector3.forward *0.2f);
	// If a 0.2 step forward brings it nearer Ana.aaaaBas, it turns to Ana.aaaaBas's own yaw ±75
	// degrees. Otherwise it keeps wandering.
	if(Vector3.Distance(q,Ana.aaaaBas.transform.position)<Vector3.Distance(transform.position,Ana.aaaaBas.transform.position)){
	float e=Ana.aaaaBas.transform.rotation  .eulerAngles .y;
	float j=UnityEngine.Random.Range (-75,75);
	e+=j;
	RotEmirVerEuler(e,0.9f);
    bk=true;bk_c=0;bk_t=1.2f;
	return;
	}
	RotSerbest();
	return;
	}
	Vector3 o=new Vector3(transform.position.x, transform.position.y, transform.position.z); 
   Vector3 fwd = transform.TransformDirection(Vector3.forward*1); 
   Ray r = new Ray(o, fwd); 
   Debug.DrawRay(o, fwd); 
   RaycastHit hit; 
        // A collider named with the prefix agac within AGAC_MESAFE ahead triggers a small 10 to 30
        // degree turn. Padding the name with five characters keeps Substring from throwing on
        // short names.
        if(Physics.Raycast(r, out hit, AGAC_MESAFE)){
        string na=hit.collider.name+"12345";
        if(na.Substring (0,4)=="agac"){
        float e=Random.Range(10f,30f);RotEmirVerSagaSola(e,0.9f);
        bk=true;bk_c=0;bk_t=1.12f;
        return;
        }           
        }      
    RotSerbest();
	}
	void RotSerbest(){

	// Every rot_t seconds, re-rolled between rot_min_t and rot_max_t, it orders a relative turn
	// sized between roty_genis_min and roty_genis_max. The sign is flipped with probability
	// rot_denge_o. The turn takes roty_sertlik*10 seconds.
	rot_c+=Time.deltaTime;if(rot_c>rot_t){rot_c=0;rot_t=Random.Range (rot_min_t,rot_max_t);float a1,a2;
	a2=roty_sertlik*10f;

	float dg=Random.Range (roty_genis_min,roty_genis_max);if(Ana.Sans (rot_denge_o)){dg*=-1;}a1=dg;
	RotEmirVerSagaSola(a1,a2);}
	}
	/// <summary>
	/// All three order forms reduce to a relative yaw normalised by Ana.Aci180 and cancel any turn
	/// in progress. SagaSola takes a relative angle, Euler an absolute yaw, and Quad a target
	/// rotation.
	/// </summary>
	void RotEmirVerSagaSola(float y,float t){rot_sureci_b=false;rot_nihai_y= Ana.Aci180(y);rot_hedef_t=t;rot_emir_b=true;
	}
	void RotEmirVerQuad(Quaternion q,float t){rot_sureci_b=false;rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation .eulerAngles.y);rot_hedef_t=t;rot_emir_b=true;
	}
	void RotEmirVerEuler(float y,float t){rot_sureci_b=false;rot_nihai_y= Ana.Aci180(y-transform.rotation .eulerAngles.y);rot_hedef_t=t;rot_emir_b=true;
	}
	void Rot(){
	if(!rot_sureci_b && rot_emir_b){rot_emir_b=false;rot_sureci_b=true;rot_top_y=0;}
	// Each frame turns dt*total/duration degrees, clamped to the remainder k. For example, 90
	// degrees over 0.9 s at dt 0.02 is 2 degrees a frame for 45 frames. Only yaw changes.
	if(rot_sureci_b){rot_dy=(Time.deltaTime*rot_nihai_y)/rot_hedef_t;float k=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
	if(k<Mathf.Abs(rot_dy)){rot_dy=(Mathf.Sign(rot_dy))*k;rot_sureci_b=false;}

	float y=transform.rotation.eulerAngles.y;transform.rotation=Quaternion.Euler(transform.rotation.eulerAngles.x,y+rot_dy,transform.rotation.eulerAngles.z);
	rot_top_y+=rot_dy;
	}
	}

	void IdleCtrl(){
	if(mode==1){
	// An idle animal wakes at once in band 1 or 2. Otherwise, every idle_t seconds it stays idle
	// with probability idle_o (0.3 in band 3). While the timer is still running, the method
	// returns before the speed logic.
	if(mode_yilana==1 || mode_yilana==2){mode=2;}else{
	idle_c+=Time.deltaTime;
	if(idle_c>idle_t){

	float k=idle_o;
		if(mode_yilana==3){k=0.3f;}
		idle_c=0;idle_t=Random.Range (idle_min_t,idle_max_t);
		if(!Ana.Sans (k)){mode=2;}
	}else{return;}}
	}

	hiz_c+=Time.deltaTime;
	if(hiz_c>hiz_t){hiz_c=0;hiz_t=Random.Range (hiz_min_t,hiz_max_t);
	float k=idle_o;
	if(mode_yilana==3){k=0.3f;
	}else if(mode_yilana==1 || mode_yilana==2){
	return;
	}
	if(Ana.Sans (k)){mode=1;
	
	}else{hiz=Random.Range (hiz_min,hiz_max);}}
	}
	void MovCtrl(){
	// A fresh hit makes the animal close in on the target.
	if(hit_b){mov_mode=3;return;}
	mov_mode=0;
    Vector3 pos=transform.position+transform.TransformDirection(Vector3.forward *7);
	// If a point 7 ahead lies outside ±Ana.THLIM, the animal stops, and bk_t=0.1 lets RotKontrol
	// turn it away almost at once.
	if(Mathf.Abs(pos.x)>Ana.THLIM || Mathf.Abs(pos.z)>Ana.THLIM){mov_mode=2;bk_t=0.1f;return;}
	if(mode_yilana==1 && saldiri_b){mov_mode=3;return;}
    if(Ana.saldiri_var_b)return;
    // If a step 13.5 ahead would bring it nearer Ana.aaaaBas, the animal stops instead of running
    // toward it.
    if(mode_yilana==1 || mode_yilana==1){
    float a=Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
    pos=transform.position+transform.TransformDirection(Vector3.forward *13.5f);
    float  b=Vector3.Distance(Ana.aaaaBas.transform.position, pos);
    if(b<a){mov_mode=2;return;}
    }
	// A collision slows movement to hiz_sinirli for 0.5 s.
	if(yavaslatma_b){mov_mode=1;yavaslatma_c+=Time.deltaTime;
	if(yavaslatma_c>0.5f){yavaslatma_b=false;yavaslatma_c=0;}
	}
	}
	void Mov(){
	switch(mov_mode){
	case 0:
	// Movement sets the transform directly; it does not apply physics forces.
	Vector3 pos=transform.position+(transform.TransformDirection(Vector3.forward*(hiz*Time.deltaTime)));
	transform.position=pos;
	break;
	case 1:
	Vector3 pos2=transform.position+(transform.TransformDirection(Vector3.forward*(hiz_sinirli*Time.deltaTime)));
	transform.position=pos2;
	break;
	case 2:
	break;
	case 3:
	float e=Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);float d=Ana.LIM_SALDIRI_MES;
	// Hysteresis on approach. With limit 10, it starts moving above 10, keeps going until 7, then
	// waits until the distance exceeds 10 again.
	if(ykn_b){d-=(3);};
	if(e>d)
	{
	// The registered attacker holds still during the first 0.35 s of Ana.darbe_c.
	if(Ana.saldiri_var_b && Ana.saldiran_go==gameObject && Ana.darbe_c<0.35f){
	break;
	}
	Vector3 pos3=transform.position+(transform.TransformDirection(Vector3.forward*(hiz*Time.deltaTime)));
	transform.position=pos3;
	ykn_b=true;
	}else{ykn_b=false;}
	break;
	}
	}
	
	void Radar(){
	float usak=Vector3.Distance(transform.position, Ana.aaaa .transform .position);
	radarnesne dr =new radarnesne();
	// Inserts this animal before the first entry of Ana.rn farther from Ana.aaaa, then drops index
	// 10, so the list length is kept. Nothing changes if no entry is farther. This needs at least
	// ten entries.
	for(int i=0;i<10;i++){
	if(Ana.rn[i].mes> usak){
	dr.tur=0;
	dr.mes=usak;
	dr.pos= transform .position;
	Ana.rn.Insert(i, dr );
	Ana.rn.RemoveAt(10);
	break;
	}
	}
	}
	
	void Don(){
	// Freezing turns off gravity, makes the collider a trigger, zeroes motion and sleeps the body.
	// DonCoz restores gravity and collision.
	transform.gameObject.GetComponent<Rigidbody>().useGravity=false;
	cldr.isTrigger =true;
	GetComponent<Rigidbody>().velocity =new Vector3(0,0,0);
	GetComponent<Rigidbody>().angularVelocity =new Vector3(0,0,0);
	GetComponent<Rigidbody>().Sleep();
	don_b=true;
	}
	void DonCoz(){
	cldr.isTrigger =false;
	transform.gameObject.GetComponent<Rigidbody>().useGravity=true;
	don_b=false;
	}
	
	void Saldiri(){
	saldiri_b=false;
	}
    /// <summary>
    /// True within twice Ana.uzak_mesa of Ana.aaaaBas.
    /// </summary>
    bool MesafeLim(){float m=Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);float k=Ana.uzak_mesa*2f;if(m<k){return true;}return false;}
    float MesafeKac(){float m=Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);return m;}
	void EngBar(){
	// The bars are hidden off-screen and in bands 0 and 3.
	if(!rende.isVisible || mode_yilana==3 || mode_yilana==0){
	if(eng_sp!=null){
	NGUITools .SetActive (eng_sp.gameObject,false );}
	return;
	}else{
	if(eng_sp!=null){NGUITools .SetActive (eng_sp.gameObject,true );}
	}
	// The sliders receive courage and 2.6-anger plus a small random jitter.
	ces_sp .GetComponent <UISlider>().value=courage+Random.Range (0.0001f,0.001f);
	kiz_sp .GetComponent <UISlider>().value=2.6f-anger+Random.Range (0.0001f,0.001f);
	
	Vector3 pos=transform.position+(transform.TransformDirection ( Vector3.up*4f));
    Vector3 wp = Ana.play_cam.WorldToViewportPoint (pos);float sw=Screen.width,sh=Screen.height;
    // Maps the viewport point onto a virtual 1280x720 layout fitted to the screen aspect. At
    // 1920x1080 that is 1280x720; at 1024x768, yger=0.75, giving 1280x960. Subtracting half the
    // size centres the result, so viewport (0.5,0.5) becomes (0,0).
    float si=sh/sw;float si2=0.5625f;float yger=si2/si;
    if(si<=si2){sw=1280*yger;sh=720;
    }else{sh=720*(1/yger);sw=1280;
    }
    wp.x*=sw; wp.y*= sh;
    wp.x -= sw / 2;wp.y -= sh / 2;
    eng_sp.transform.localPosition=wp;
	}

	void Anim(){
	// A hit plays getHit for 0.7 s and overrides every other clip.
	if(hit_b){hit_c+=Time.deltaTime;if(hit_c>0.7f){hit_b=false;}else{if(!GetComponent<Animation>().IsPlaying(an9)){GetComponent<Animation>().CrossFade(an9,0.03f);}return;}}
	 if(mode==0){
	if(!GetComponent<Animation>().IsPlaying(an4)){ 
	GetComponent<Animation>().CrossFade(an4,0.03f);olu_c=0;}else{
    // The death clip is held at 0.86 of its length. Three seconds after it starts, the animal
    // awards 100 points, counts toward Ana.gorev_h (calling LevelOk when reached), and calls Exp.
    if(GetComponent<Animation>()[an4].normalizedTime>0.85f){GetComponent<Animation>()[an4].normalizedTime=0.86f;}

	olu_c+=Time.deltaTime;if(olu_c>3f){Ana.PuanAdd(100);Ana.gorev_c++;if(Ana.gorev_c>=Ana.gorev_h){Ana.LevelOk();}Exp();}}
	
	}else if(mode==2){
	if(mov_mode==0){
	// Gallop speed is set when the clip starts, as 0.133*hiz; hiz 7.5 gives about 1.0.
	if(!GetComponent<Animation>().IsPlaying(an3)){GetComponent<Animation>()[an3].speed=0.133f*hiz;GetComponent<Animation>().CrossFade(an3,0.05f);}}
	else if(mov_mode==1){
	if(!GetComponent<Animation>().IsPlaying(an2)){GetComponent<Animation>().CrossFade(an2,0.05f);}
	}else if(mov_mode==2){
	// Standing still, the animal trots while turning and breathes otherwise.
	if(rot_sureci_b){if(!GetComponent<Animation>().IsPlaying(an2)){GetComponent<Animation>().CrossFade(an2,0.1f);}}else{if(!GetComponent<Animation>().IsPlaying(an1)){GetComponent<Animation>().CrossFade(an1,0.1f);}}}
	else if(mov_mode==3){
	if(ykn_b){
	

	if(!GetComponent<Animation>().IsPlaying(an3)){GetComponent<Animation>().CrossFade(an3,0.05f);}return;
	
	}
	// Each attack variant starts only if no attack is registered. It then registers this object
	// and sets the push to 150 forward, left or right in local space. Past 0.85 of the clip, it
	// stops, breathes and picks the next variant from 0, 1 or 2.
	switch(saldiri_anim){
	case 0:
	if(!GetComponent<Animation>().IsPlaying(an6)){if(!Ana.saldiri_var_b){Ana.saldiran_go=gameObject;
	Ana.saldiri_var_b=true;Ana.darbe_direk_b=true;
	Ana.darbe_c=0;Ana.darbe_t=anger;Ana.darbe_kuvvet=Vector3.up *0f +transform.TransformDirection(Vector3.forward*150f);
	GetComponent<Animation>().CrossFade(an6,0.1f);}}
	else if(GetComponent<Animation>()[an6].normalizedTime>0.85f){GetComponent<Animation>().Stop(an6);if(!GetComponent<Animation>().IsPlaying(an1)){GetComponent<Animation>().CrossFade(an1,0.05f);}saldiri_anim=Random.RandomRange (0,3);}
	break;
	case 1:
	if(!GetComponent<Animation>().IsPlaying(an7)){if(!Ana.saldiri_var_b){Ana.saldiran_go=gameObject;
	Ana.saldiri_var_b=true;Ana.darbe_direk_b=true;
	Ana.darbe_c=0;Ana.darbe_t=anger;Ana.darbe_kuvvet=Vector3.up *0f +transform.TransformDirection(Vector3.left*150f);
	GetComponent<Animation>().CrossFade(an7,0.1f);}}
	else if(GetComponent<Animation>()[an7].normalizedTime>0.85f){GetComponent<Animation>().Stop(an7);if(!GetComponent<Animation>().IsPlaying(an1)){GetComponent<Animation>().CrossFade(an1,0.05f);}saldiri_anim=Random.RandomRange (0,3);}
	break;
	case 2:
	if(!GetComponent<Animation>().IsPlaying(an8)){if(!Ana.saldiri_var_b){Ana.saldiran_go=gameObject;
	Ana.saldiri_var_b=true;Ana.darbe_direk_b=true;
	Ana.darbe_c=0;Ana.darbe_t=anger;Ana.darbe_kuvvet=Vector3.up *0f +transform.TransformDirection(Vector3.right*150f);
	GetComponent<Animation>().CrossFade(an8,0.1f);}}
	else if(GetComponent<Animation>()[an8].normalizedTime>0.85f){GetComponent<Animation>().Stop(an8);if(!GetComponent<Animation>().IsPlaying(an1)){GetComponent<Animation>().CrossFade(an1,0.05f);}saldiri_anim=Random.RandomRange (0,3);}
	break;}
	}
	}else if(mode==1){
	if(rot_sureci_b){
	if(!GetComponent<Animation>().IsPlaying(an2)){GetComponent<Animation>().CrossFade(an2,0.1f);}return;}
	if(Ana.Sans(0.3f)){
	if(!GetComponent<Animation>().IsPlaying(an0)&& !GetComponent<Animation>().IsPlaying(an1)){GetComponent<Animation>().CrossFade(an1,0.2f);}
	}else{
	if(!GetComponent<Animation>().IsPlaying(an1)&& !GetComponent<Animation>().IsPlaying(an0)){GetComponent<Animation>().CrossFade(an0,0.2f);}
	}
	}
	}
	void Duzeltme(){
	// Pitch beyond ±45 is nudged back 1 degree per frame, and beyond ±74 it is pulled back by 74
	// at once; pitch 80 becomes 5. Roll uses ±60 for the large correction.
	float a=Ana.Aci180(transform.rotation.eulerAngles.x);
	float b=Ana.Aci180(transform.rotation.eulerAngles.z);
	float c=45;float c2=1f;
	float d=74;
	if(a>c){transform.Rotate(-c2,0,0);}
	if(a<-c){transform.Rotate(-(-c2/1f),0,0);}
	if(a>d){transform.Rotate(-(d*1),0,0);}
	if(a<-d){transform.Rotate(-(-d/1f),0,0);}
c=45;c2=1f;d=60;
	if(b>c){transform.Rotate(0,0,-(c2));}
	if(b<-c){transform.Rotate(0,0,-(-c2));}
	if(b>d){transform.Rotate(0,0,-(d*1));}
	if(b<-d){transform.Rotate(0,0,-(-d));}
	
	// Damping is applied per frame. When falling, vertical speed is multiplied by 1.4 and
	// horizontal speed by 0.97 on top.
	GetComponent<Rigidbody>().angularVelocity *=0.9f;
	
	GetComponent<Rigidbody>().velocity =new Vector3(GetComponent<Rigidbody>().velocity.x*0.987f,GetComponent<Rigidbody>().velocity.y*0.998f,GetComponent<Rigidbody>().velocity.z*0.987f);

	if(GetComponent<Rigidbody>().velocity.y<0)GetComponent<Rigidbody>().velocity =new Vector3(GetComponent<Rigidbody>().velocity.x*0.97f,GetComponent<Rigidbody>().velocity.y*1.4f,GetComponent<Rigidbody>().velocity.z*0.97f);
	}
	void OnCollisionEnter(Collision co){
	// Colliders whose names start with T are ignored. Padding with five characters keeps c[4] and
	// Substring in range. The prefix kaya or agac raises carpma (agac also raises carpzip), and av
	// or any carpma starts the slowdown.
	if ( co.collider.name[0]=='T' ) return;string c=co.collider .name +"12345";char b=c[4];  c=c.Substring (0,4);

	if(c=="kaya"){carpma=true;}else if(c=="agac"){
	carpma=true;carpzip=true;}

	c=c.Substring (0,2);

	if(c=="av"){yavaslatma_b=true;}
	if(carpma){yavaslatma_b=true;}
	}
	void OnTriggerEnter(Collider co){}
	
	void HitFromAAAA(float f){
    Debug.Log("opo");
    if(mode==0)return;
	if(mode==0)return;
	// Each hit subtracts f from eng, which starts at 1, and scores 10. At zero the animal dies and
	// adds 5 to Ana.select_gold. The slider shows damage taken, as 1-eng.
	eng-=f;if(mode!=0){Ana.PuanAdd(10);}
	if(eng<=0){eng=0;mode=0;
			Ana.select_gold+=5;}
	eng_sp .GetComponent<UISlider>().value=1-eng;
	if(mode!=0){hit_b=true;hit_c=0;}
	}
	void Exp(){
	// Clearing expimp stops Update. The body and collider are disabled until Imp re-enables them,
	// so the same object can be reused.
	expimp=false;
	GetComponent<Animation>().Stop();
	gameObject.transform.position=new Vector3(0,1234567.0f,0);
	transform.gameObject.GetComponent<Rigidbody>().useGravity=false;
	cldr.isTrigger =true;cldr.enabled =false;
	GetComponent<Rigidbody>().velocity =new Vector3(0,0,0);
	GetComponent<Rigidbody>().angularVelocity =new Vector3(0,0,0);
	GetComponent<Rigidbody>().Sleep();
	
	if(eng_sp!=null){
	NGUITools .SetActive (eng_sp.gameObject,false );}
	}
	void Imp(uint renk_zorluk){
	// renk_zorluk packs the level index as thousands and the entry as the remainder. For example,
	// 2007 gives level 2, entry 7, and UI slot 8. If en%100 is 20 or more, no case matches and the
	// previous sprites stay.
	uint b1=renk_zorluk/1000;uint en=renk_zorluk%1000;string a1=en.ToString ();if(en<10){a1="0"+a1;}
	switch(en%100+1){
			case 1:eng_sp= Ana.sprite_en_01;
			ces_sp= Ana.cesaret_01;
			kiz_sp= Ana.kizginlik_01;
			break;
			case 2:eng_sp= Ana.sprite_en_02;
			ces_sp= Ana.cesaret_02;
			kiz_sp= Ana.kizginlik_02;
			break;
			case 3:eng_sp= Ana.sprite_en_03;
			ces_sp= Ana.cesaret_03;
			kiz_sp= Ana.kizginlik_03;
			break;
			case 4:eng_sp= Ana.sprite_en_04;
			ces_sp= Ana.cesaret_04;
			kiz_sp= Ana.kizginlik_04;
			break;
			case 5:eng_sp= Ana.sprite_en_05;
			ces_sp= Ana.cesaret_05;
			kiz_sp= Ana.kizginlik_05;
			break;
			case 6:eng_sp= Ana.sprite_en_06;
			ces_sp= Ana.cesaret_06;
			kiz_sp= Ana.kizginlik_06;
			break;
			case 7:eng_sp= Ana.sprite_en_07;
			ces_sp= Ana.cesaret_07;
			kiz_sp= Ana.kizginlik_07;
			break;
			case 8:eng_sp= Ana.sprite_en_08;
			ces_sp= Ana.cesaret_08;
			kiz_sp= Ana.kizginlik_08;
			break;
			case 9:eng_sp= Ana.sprite_en_09;
			ces_sp= Ana.cesaret_09;
			kiz_sp= Ana.kizginlik_09;
			break;
			case 10:eng_sp= Ana.sprite_en_10;
			ces_sp= Ana.cesaret_10;
			kiz_sp= Ana.kizginlik_10;
			break;
			case 11:eng_sp= Ana.sprite_en_11;
			ces_sp= Ana.cesaret_11;
			kiz_sp= Ana.kizginlik_11;
			break;
			case 12:eng_sp= Ana.sprite_en_12;
			ces_sp= Ana.cesaret_12;
			kiz_sp= Ana.kizginlik_12;
			break;
			case 13:eng_sp= Ana.sprite_en_13;
			ces_sp= Ana.cesaret_13;
			kiz_sp= Ana.kizginlik_13;
			break;
			case 14:eng_sp= Ana.sprite_en_14;
			ces_sp= Ana.cesaret_14;
			kiz_sp= Ana.kizginlik_14;
			break;
			case 15:eng_sp= Ana.sprite_en_15;
			ces_sp= Ana.cesaret_15;
			kiz_sp= Ana.kizginlik_15;
			break;
			case 16:eng_sp= Ana.sprite_en_16;
			ces_sp= Ana.cesaret_16;
			kiz_sp= Ana.kizginlik_16;
			break;
			case 17:eng_sp= Ana.sprite_en_17;
			ces_sp= Ana.cesaret_17;
			kiz_sp= Ana.kizginlik_17;
			break;
			case 18:eng_sp= Ana.sprite_en_18;
			ces_sp= Ana.cesaret_18;
			kiz_sp= Ana.kizginlik_18;
			break;
			case 19:eng_sp= Ana.sprite_en_19;
			ces_sp= Ana.cesaret_19;
			kiz_sp= Ana.kizginlik_19;
			break;
			case 20:eng_sp= Ana.sprite_en_20;
			ces_sp= Ana.cesaret_20;
			kiz_sp= Ana.kizginlik_20;
			break;
			}
	eng=1;eng_sp .GetComponent<UISlider>().value=0;
	// The texture index comes from the entry's renk value.
	rende.material .mainTexture =tx[Ana.levs [b1].avlar [en].renk];
	cldr.enabled =true;
    cldr.isTrigger =false;
    transform.gameObject.GetComponent<Rigidbody>().useGravity=true;
	expimp=true;carpma=false;
	don_b=false;mode=2;
	hiz_sinirli=1f;mov_mode=0;

	idle_o=0.8f;idle_min_t=0.5f;idle_max_t=1f;
	// Each tuning value is b=min((Ana.man_zorluk+0.5)*param, 1). For example, hiz_p 0.8 at
	// man_zorluk 0.5 gives b=0.8, so hiz_min_t=0.9 and hiz_max_t=3.6. Larger b gives shorter
	// intervals.
	float a;float m=Ana.man_zorluk+0.5f;
    a=Ana.levs[b1].avlar [en].hiz_p;
    float b=m*a;
    if(b>1.0f){b=1.0f;}
    hiz_min_t=0.5f+(2.0f*(1-b));hiz_max_t=hiz_min_t*4.0f;hiz_t=1;
    a=Ana.levs[b1].avlar [en].hiz_v;b=m*a;
    if(b>1.0f){b=1.0f;}
    // Minimum speed ranges from 0.4 to 1.1 times Ana.speedrun, and the maximum is 1.5 times that.
    // The first speed is Ana.speedrun itself.
    hiz_min=(0.4f+(0.7f*b))*Ana.speedrun ;hiz_max=hiz_min*1.5f;hiz=Ana.speedrun;
    a=Ana.levs[b1].avlar [en].rot_p;
    b=m*a;if(b>1.0f){b=1.0f;}
    rot_min_t=0.1f+(1.6f*(1-b));rot_max_t=rot_min_t*3.0f;rot_t=1;
    a=Ana.levs[b1].avlar [en].rot_t;
    b=m*a;
    if(b>1.0f){b=1.0f;}
    // The resulting free-turn duration, roty_sertlik*10, ranges from 0.1 to 2 s.
    roty_sertlik=0.1f+(1.9f*(1-b));roty_sertlik*=0.1f;
    a=Ana.levs[b1].avlar [en].rot_y;
    b=m*a;
    if(b>1.0f){b=1.0f;}
    // Free-turn size starts between 5 and 22 degrees, with a maximum four times that.
    roty_genis_min=5f+(17.0f*b);roty_genis_max=roty_genis_min*4f;
    a=Ana.levs[b1].avlar [en].rot_o;
    // rot_o is neither scaled by difficulty nor clamped.
    rot_denge_o=0.1f+(0.8f*(1-a));
    transform .rotation =Quaternion.Euler (Vector3.zero ) ;
    // The animal respawns level, with a fast downward velocity.
    GetComponent<Rigidbody>().velocity =new Vector3(GetComponent<Rigidbody>().velocity.x ,-20,GetComponent<Rigidbody>().velocity.z);
    anger =0.7f+ ((1.0f)-Ana.levs[b1].avlar [en].ekA)*2.0f;
	courage = Ana .levs[b1].avlar [en].ekB;anger =(0 );courage=(0 );
	ces_sp .GetComponent<UISlider>().value =courage;
	kiz_sp .GetComponent<UISlider>().value=2.6f-anger;
	rb.mass =2*transform.lossyScale.x;
	}
}
