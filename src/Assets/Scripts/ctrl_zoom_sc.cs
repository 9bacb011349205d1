using UnityEngine;

public class ctrl_zoom_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnPress(bool isDown)//ok at
 	{
		// ctrl_run_b is true only while this control is held.
		if (isDown) Ana.ctrl_run_b = true;
 		else Ana.ctrl_run_b = false;
	}
}
