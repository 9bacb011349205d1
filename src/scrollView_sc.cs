using UnityEngine;

public class scrollView_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Publishes this object's UIScrollView through Ana.scrollView when the scene starts.
		Ana.scrollView=gameObject.GetComponent<UIScrollView>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
