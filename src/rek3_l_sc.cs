using UnityEngine;

public class rek3_l_sc : MonoBehaviour {

	// Use this for initialization



	private UILabel uit;

private int gameno;

	void Start () 
	
	{
	 // Cached once; Update assumes this object has a UILabel.
	 uit=gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () 
	
	{
		// Re-read each frame so the label follows changes to rek3_no.
		gameno=Ana.rek3_no;
		uit.text=Ana.mygames_labels[gameno];
		
	}
}
