using UnityEngine;
public class rek7_t_sc : MonoBehaviour {
	private UITexture uit;
	private int gameno;
	// Use this for initialization
	void Start () {
	uit=this.gameObject.GetComponent<UITexture>();
	}
	
	// Update is called once per frame
	void Update () {
		gameno=Ana.rek7_no;
		uit.mainTexture=Ana.mygames_texs[gameno];
	}
}
