using UnityEngine;

public class tikla1_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void OnPress(bool isDown){
		
		
		// Press sends BtLeftx and release sends BtLeftn, so the held state follows the button.
		if(isDown){
			Ana.aaaa.SendMessage("BtLeftx");
		}
		else
		{
			Ana.aaaa.SendMessage("BtLeftn");
		}
		
		
	}
	
	void OnClick(){}
}
