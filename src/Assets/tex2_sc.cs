/*
 * Forwards a click here to Ana.aaaa as a BtZehir message.
 */
using UnityEngine;

public class tex2_sc : MonoBehaviour {
	

	void Start () {
		
	}
	

	void Update () {
		
		
	}
	
	void OnClick(){
		Ana.aaaa.SendMessage("BtZehir");
	}


}
