using UnityEngine;

public class rek3_t_sc : MonoBehaviour {

	// Use this for initialization



	private UITexture uit;

	private int gameno;

	void Start () 
	
	{
	 // Cached once; Update assumes this object has a UITexture.
	 uit=gameObject.GetComponent<UITexture>();
	}
	
	// Update is called once per frame
	void Update () 
	
	{
		// Re-read each frame; rek3_no must be a valid mygames_texs index.
		gameno=Ana.rek3_no;
		uit.mainTexture=Ana.mygames_texs[gameno];
	}
}
