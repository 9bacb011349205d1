using UnityEngine;

public class tex4_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnPress(bool isDown){
		
		
		// Press sends BtRun and release sends NotRun, so running lasts while the button is held.
		if(isDown){
			Ana.aaaa.SendMessage("BtRun");
		}
		else
		{
			Ana.aaaa.SendMessage("NotRun");
		}
		
		
	}
	
	void OnClick(){}
}
