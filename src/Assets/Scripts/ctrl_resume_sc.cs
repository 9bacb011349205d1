using UnityEngine;


public class ctrl_resume_sc : MonoBehaviour {

	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	    void OnClick () //stateM 5 c_B = true
    {
		Ana.as_click1.Play();
		Ana.m = 5;
		Ana.re_b = true;
		Ana.m5a = 1;
		// Saves only when pause_set_b was raised, clearing it first so each raise saves once.
		if(Ana.pause_set_b) 
		{
			Ana.pause_set_b = false;
			Ana.SaveSet(); //bitirir bitirmez iptal ederse sesarasonu kaydır kaydınçekili bırak
		}
    }    
}
