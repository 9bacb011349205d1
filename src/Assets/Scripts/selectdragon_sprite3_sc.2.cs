/*
 * Each frame it tints its sprite white when Ana.select_i is 2, otherwise gray, and shows
 * Sprite_lock3 unless bit 4 of Ana.select_m is set. A click selects index 2 once that bit is set.
 */
using UnityEngine;

public class selectdragon_sprite3_sc : MonoBehaviour {
	private UISprite ust;
	private GameObject lock_sprite;
	
	void Start(){
		ust = GetComponent<UISprite>();
	}
	
	void Update(){
		if(Ana.select_i==2){
			ust.color = Color.white;
		}else{
			ust.color = Color.gray;
		}
		
		lock_sprite = GameObject.Find("Sprite_lock3");
		if( (Ana.select_m&4)>0){
			NGUITools.SetActive(lock_sprite, false);
		}else{
			NGUITools.SetActive(lock_sprite, true);
		}
	}
	
	void OnClick(){
		if(Ana.m9_b) return;
		if( (Ana.select_m&4)>0){
			Ana.select_i = 2;
		}else{
			// While locked, the message shown depends on whether Ana.select_gold reaches 200, and
			// setting Ana.m9_b blocks later clicks.
			if(Ana.select_gold<200){
				NGUITools.SetActive(Ana.sprite_select_msg3.gameObject,true);
				Ana.m9_b = true;
			}else{
				NGUITools.SetActive(Ana.sprite_select_msg4.gameObject,true);
				Ana.m9_b = true;
			}
		}
	}

}
