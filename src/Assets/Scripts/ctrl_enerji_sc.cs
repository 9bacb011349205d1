using UnityEngine;

public class ctrl_enerji_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Publishes the first UISlider on this object or below to Ana.
		Ana.ctrl_enerji = this.gameObject.GetComponentInChildren<UISlider>();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
