using UnityEngine;

public class select_msg6_yes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only shown while bit 8 of select_m is clear, so adding 8 sets that bit.
	/// </summary>
	void OnClick () {
		
		Ana.select_gold -= 500;
		Ana.select_m += 8;
		Ana.select_i = 3;
		
		Ana.select_youhavegold.text = Ana.select_gold.ToString() ;
		
		NGUITools.SetActive(Ana.sprite_select_msg6.gameObject , false);
		Ana.m9_b = false;
		
		Ana.SaveSet();
		
	}
}
