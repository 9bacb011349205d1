/*
 * Projectile that removes itself (Exp) when it drops 1 below water, when Ana.zehir_t passes 0.36
 * s, or when it touches anything other than the named exceptions. Each removal sets
 * Ana.ates_kacismasi_c to 3, and LateUpdate counts that down to keep Ana.ates_kacismasi_b true for
 * about 3 s. Imp re-arms it.
 */
using UnityEngine;

public class sc_zehir : MonoBehaviour {
	
	private bool expimp;

	// Use this for initialization
	void Start () {
	
		Exp ();

	}
	
	void LateUpdate () {



		if (!Ana.game_b) {
				return;
		}


		// This countdown runs even while the projectile is parked, so the flag expires on time.
		if(Ana.ates_kacismasi_c>Time.deltaTime){
			
			Ana.ates_kacismasi_c -= Time.deltaTime;			
			Ana.ates_kacismasi_b=true;
		}else{

			Ana.ates_kacismasi_c=0;
			Ana.ates_kacismasi_b=false;
		}

		if (expimp) {
				return;
		}

		Ana.zehir_t += Time.deltaTime;

		if (transform.position.y < Ana.su_y-1f) {
				Exp ();

		} else if (Ana.zehir_t > 0.12f * 3f) {
				Exp ();
		}
	}

	void OnTriggerEnter(Collider col){


		if (expimp) {
				return;
		}

		string s;

		s = col.name;
		s = s + "12";
		s = s.Substring(0,2);

		// Names starting with these two-letter prefixes end the shot through ExpVur, which also
		// stops Ana.as_zehirat.
		if (s == "av" || s == "GR" || s == "EA" || s =="CR" || s=="DU" || s =="PI" || s =="SE" || s=="SP") {		
			ExpVur();
			return;
		}




		s = col.name;
		s = s + "12345";
		s = s.Substring (0, 5);
		
		// Names starting with these five-letter prefixes are passed through. Any other contact
		// ends the shot.
		if (s != "yilan" && s != "aaaaB" && s != "Capsu" && s != "czehi") {

			Exp ();

		}

	}


	private void Exp(){

			transform.position = new Vector3 (0, 254567, 0);

			GetComponent<Collider> ().enabled = false;
			GetComponent<Rigidbody>().Sleep();

			expimp = true;
			Ana.zehirdevrede_b = false;

			Ana.ates_kacismasi_c = 3;


	}

	private void ExpVur(){
		
		transform.position = new Vector3 (0, 254567, 0);
		
		GetComponent<Collider> ().enabled = false;
		GetComponent<Rigidbody>().Sleep();
		
		expimp = true;
		Ana.zehirdevrede_b = false;
			Ana.as_zehirat.Stop ();
		Ana.ates_kacismasi_c = 3;		
	}	


	private void Imp(){
		GetComponent<Collider>().enabled = true;
		expimp=false;
		Ana.zehirdevrede_b=true;
	}
}
