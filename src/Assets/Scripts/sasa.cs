/*
 * Plays one looping animation and sets its speed from Ana's flags: 13.3 while Ana.yilandur is set,
 * 3.3 in mode 1, and 1.3 otherwise.
 */
using UnityEngine;
public class sasa : MonoBehaviour {
	private uint run_mode;
	private bool degisti;
	private string ani;
	// Use this for initialization
	void Start () {
	ani="idleFloor";
	this.GetComponent<Animation>().Play(ani);
	this.GetComponent<Animation>()[ani].speed=1.3f;
	}
	
	// Update is called once per frame
	void Update () {
		if(Ana.yilandur)
		{
			this.GetComponent<Animation>()[ani].speed=13.3f;
			// Marks a change so that when yilandur clears, the speed is set again instead of
			// staying at 13.3.
			degisti=true;
			return;
		}
		// The speed is only changed when the mode differs from the last frame or after a yilandur
		// period.
		if(run_mode!=Ana.yilan_mode){degisti=true;}
		run_mode=Ana.yilan_mode;
		if(degisti)
		{
			degisti=false;
			if (run_mode == 1)
			{
					this.GetComponent<Animation>()[ani].speed=3.3f;
			}
			else{this.GetComponent<Animation>()[ani].speed=1.3f;}
		}
	}
}
