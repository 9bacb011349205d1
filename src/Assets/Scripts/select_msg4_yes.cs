using UnityEngine;

public class select_msg4_yes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only shown while bit 4 of select_m is clear, so adding 4 sets that bit.
	/// </summary>
	void OnClick () {
		
		Ana.select_gold -= 200;
		Ana.select_m += 4;
		Ana.select_i = 2;
		
		Ana.select_youhavegold.text = Ana.select_gold.ToString() ;
		
		NGUITools.SetActive(Ana.sprite_select_msg4.gameObject , false);
		Ana.m9_b = false;
		
		Ana.SaveSet();
		
	}
}
