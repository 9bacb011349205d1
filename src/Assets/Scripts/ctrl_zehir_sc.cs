using UnityEngine;

public class ctrl_zehir_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnPress(bool isDown)//ok at
 	{
		// ctrl_paw_b is true only while this control is held.
		if (isDown) Ana.ctrl_paw_b = true;
 		else Ana.ctrl_paw_b = false;
	}
}
