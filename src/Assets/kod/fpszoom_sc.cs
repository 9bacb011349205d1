using UnityEngine;

public class fpszoom_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// The flag is true only while the press is held; release clears it.
	/// </summary>
	void OnPress(bool isDown)
	{
		if(isDown)			
			Ana.ctrl_fps_b=true;
		else
			Ana.ctrl_fps_b=false;

	}
}
