using UnityEngine;

public class enbitti_label_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Searches this object first, then its parents; the label found is shared through Ana.
		Ana.engbitti_label=GetComponentInParent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
