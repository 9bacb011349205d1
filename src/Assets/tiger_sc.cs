using UnityEngine;

public class tiger_sc : MonoBehaviour {
	
	Animation an;

	// Use this for initialization
	void Start () {
	
		

	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Starts "Run" again with a 0.3 s blend whenever it stops, so it repeats even if the clip
		// does not loop.
		if(GetComponent<Animation>().IsPlaying("Run")==false)
		{
			
			GetComponent<Animation>().CrossFade("Run" , 0.3f);
			
		}
		

		

	
	}
}
