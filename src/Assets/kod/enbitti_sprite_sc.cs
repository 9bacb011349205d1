using UnityEngine;

public class enbitti_sprite_sc : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Ana.enbitti_sprite=gameObject;
	}
	
	// Update is called once per frame
	void Update () {	
	}
	public void PasifEt()
	{
		// Hides whichever object registered last in Start, which need not be this one.
		NGUITools.SetActive(Ana.enbitti_sprite, false);
	}
}
