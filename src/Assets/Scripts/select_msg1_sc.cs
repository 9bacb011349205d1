using UnityEngine;

public class select_msg1_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Clearing m9_b lets the dragon buttons respond again.
	/// </summary>
	void OnClick () {
		NGUITools.SetActive(Ana.sprite_select_msg1.gameObject , false);
		Ana.m9_b = false;
	}
}
