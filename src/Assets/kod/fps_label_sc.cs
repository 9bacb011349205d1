using UnityEngine;

public class fps_label_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Takes this object's own label first, else the nearest parent's; shared via Ana.
		Ana.fps_label=GetComponentInParent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
