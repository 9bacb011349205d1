using UnityEngine;
public class rek7_l_sc : MonoBehaviour {
	private UILabel uit;
	private int gameno;
	// Use this for initialization
	void Start () {
	uit=this.gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		gameno=Ana.rek7_no;
		uit.text=Ana.mygames_labels[gameno];
	
	}
}
