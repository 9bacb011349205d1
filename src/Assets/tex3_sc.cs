using UnityEngine;

public class tex3_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void OnClick(){}
	
	void OnPress(bool isDown){
		
		
		// Press sends BtRightx and release sends BtRightn, so the held state follows the button.
		if(isDown){
			Ana.aaaa.SendMessage("BtRightx");
		}
		else
		{
			Ana.aaaa.SendMessage("BtRightn");
		}
		
		
	}
}
