/*
 * Counts down to Exp, which moves the object far away, disables its collider and sleeps its
 * rigidbody. Hitting aaaaBas sticks it behind that object with gravity off and starts a 1.25 s
 * countdown. Imp turns collider and gravity on and plays a sound, then removes the object after 3
 * s unless a hit came first.
 */
using UnityEngine;

public class web1_s : MonoBehaviour {
	
	float olum_c;
	float olum_c2;
	bool olum_b;
	public bool endis_b;
	
	public bool sleep;
	
	AudioSource as_1;
	
	
	void Start () {
		
		as_1=gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(Ana.game_b==false){return;}
		
		
		sleep=GetComponent<Rigidbody>().IsSleeping();
		
		if(olum_b)
		{
			olum_c+=Time.deltaTime;
			
			if(olum_c > 1.25f)
			{
				olum_b=false;
				olum_c=0;
				
				Exp();
			}
			
		}
		else 
		{
			
			
			if(endis_b)
			{
				olum_c2 +=Time.deltaTime;
				
				if(olum_c2 > 3f)
				{
					olum_c2 = 0f;
					Exp();
				}
			}
			
			
		}
	}
	
	void OnTriggerEnter(Collider col){
		
		
		if(col.name=="aaaaBas"){
			GetComponent<Rigidbody>().velocity=Vector3.zero;
			GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
			
			float ux=Random.Range(-0.131f , 0.131f);
			
			Vector3 vc= Ana.aaaaBas.transform.position + Ana.aaaaBas.transform.TransformDirection(Vector3.back * 0.265f);
			// One random value is added to all three axes, so the offset lies on a diagonal within
			// ±0.131.
			transform.position=new Vector3(vc.x + ux , vc.y-0.25f +ux, vc.z + ux);
			
			
			
			
			GetComponent<Rigidbody>().useGravity=false;
			GetComponentInChildren<BoxCollider>().isTrigger=true;
			olum_b=true;
		}
		
		
		// Names of four characters or fewer are ignored. Longer names start the countdown unless
		// they begin with "av_x6" or 'T'.
		if(col.name.Length>4)
		{
			if(col.name.Substring(0,5) !="av_x6")
			{
			if(col.name[0]!='T'){olum_b=true;}
			}
		}
		
		
	}
	
	void Imp()
	{
		endis_b=true;
		
		GetComponent<Collider>().enabled=true;
		GetComponent<Rigidbody>().useGravity=true;
		GetComponent<Collider>().isTrigger=true;
		
		as_1.PlayDelayed(0.1f);
		as_1.volume=0.99f*Ana.set_sound;
	}
	
	
	void Exp()
	{
		
		transform.position=new Vector3(00 , -126456 , Random.Range(-12345f , 12345f) );
		GetComponent<Collider>().enabled=false;
		GetComponent<Rigidbody>().Sleep();
		
		endis_b=false;
		olum_c2 =0f;
		
		
		
	}
	
}
