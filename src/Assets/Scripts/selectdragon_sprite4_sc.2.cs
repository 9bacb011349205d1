/*
 * Each frame it tints its sprite white when Ana.select_i is 3, otherwise gray, and shows
 * Sprite_lock4 unless bit 8 of Ana.select_m is set. A click selects index 3 once that bit is set.
 */
using UnityEngine;

public class selectdragon_sprite4_sc : MonoBehaviour {
	private UISprite ust;
	private GameObject lock_sprite;
	
	void Start(){
		ust = GetComponent<UISprite>();
	}
	
	void Update(){
		if(Ana.select_i==3){
			ust.color = Color.white;
		}else{
			ust.color = Color.gray;
		}
		
		lock_sprite = GameObject.Find("Sprite_lock4");
		if( (Ana.select_m&8)>0){
			NGUITools.SetActive(lock_sprite, false);
		}else{
			NGUITools.SetActive(lock_sprite, true);
		}
	}
	
	void OnClick(){
		if(Ana.m9_b) return;
		if( (Ana.select_m&8)>0){
			Ana.select_i = 3;
		}else{
			// While locked, the message shown depends on whether Ana.select_gold reaches 500, and
			// setting Ana.m9_b blocks later clicks.
			if(Ana.select_gold<500){
				NGUITools.SetActive(Ana.sprite_select_msg5.gameObject,true);
				Ana.m9_b = true;
			}else{
				NGUITools.SetActive(Ana.sprite_select_msg6.gameObject,true);
				Ana.m9_b = true;
			}
		}
	}

}
