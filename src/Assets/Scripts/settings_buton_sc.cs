using UnityEngine;

public class settings_buton_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
		Ana.m = 3;
		Ana.re_b = true;
		Ana.as_click1.Play();
		
		// Only the first change away from zero is recorded; later clicks leave it alone.
		if(Ana.gecis_ilk_m == 0){
			Ana.gecis_ilk_m = 1;
		}
		
		// An analytics failure is only logged, so the menu switch above still stands.
		try{
			AndroidGoogleAnalytics.instance.SendEvent("Category_men", "Action_set", "tik1");
		}catch ( System.Exception e) { 
			Debug.Log( e.ToString() );
		}							
	}

}
