using UnityEngine;

public class ctrl_pause_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Ana.ctrl_pauseSprite = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
	
	    void OnClick () //stateM 6 c_B = true
    {
		Ana.as_click1.Play();
		// Plays the click first, then switches to state 6 with re_b raised.
		Ana.m = 6;
		Ana.re_b = true;
    }
}
