using UnityEngine;

public class settings_ex: MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	void OnClick(){
		Ana.m = 0;
		Ana.re_b = true;
		Ana.as_click1.Play();
		
		// Quality is reapplied only when kalite_b was raised; SaveSet runs every time.
		if(Ana.kalite_b){
			Ana.kalite_b = false;
			Ana.AyarlaraGoreKalite();
		}
		
		Ana.SaveSet();
	}
}
