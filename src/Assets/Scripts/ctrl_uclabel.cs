using UnityEngine;

public class ctrl_uclabel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Publishes the nearest UILabel on this object or its parents.
		Ana.ctrl_uclabel = this.gameObject.GetComponentInParent<UILabel>();
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
