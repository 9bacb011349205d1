using UnityEngine;

public class select_msg2_yes_sc : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only shown while bit 2 of select_m is clear, so adding 2 sets that bit.
	/// </summary>
	void OnClick () {
		
		Ana.select_gold -= 50;
		Ana.select_m += 2;
		Ana.select_i = 1;
		
		Ana.select_youhavegold.text = Ana.select_gold.ToString() ;
		
		NGUITools.SetActive(Ana.sprite_select_msg2.gameObject , false);
		Ana.m9_b = false;
		
		Ana.SaveSet();
	}
}
