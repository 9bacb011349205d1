using UnityEngine;

public class select_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick () {
		
		Ana.m = 9;
		Ana.re_b = true;
		Ana.as_click1.Play();
		// Set only on the first visit. Analytics failures are logged so the click still completes.
		if ( Ana.gecis_ilk_m == 0 ) { Ana.gecis_ilk_m = 1 ; }
		
		try
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent(
			"Category_men",
			"Action_sel",
			"tik3"
			);
			
		} catch ( System.Exception ex ){
			
			Debug.Log ( ex.ToString() );
			
		}
	}
}
