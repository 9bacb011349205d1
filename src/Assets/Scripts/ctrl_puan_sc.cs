using UnityEngine;

public class ctrl_puan_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Publishes the nearest UILabel on this object or its parents.
		Ana.ctrl_puan = this.gameObject.GetComponentInParent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
