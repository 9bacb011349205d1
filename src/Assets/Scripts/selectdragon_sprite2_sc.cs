/*
 * Shows option 1 bright when Ana.select_i is 1 and dimmed otherwise, hiding Sprite_lock2 once bit
 * 2 of Ana.select_m is set. A click selects it when unlocked; otherwise it opens a message sprite
 * and sets Ana.m9_b, which blocks clicks.
 */
using UnityEngine;

public class selectdragon_sprite2_sc : MonoBehaviour {

	UISprite sprite;
	GameObject lock_sprite;
	
	// Use this for initialization
	void Start () {
	
		sprite = GetComponent<UISprite>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if ( Ana.select_i == 1 ) {
			sprite.color = new Color ( 1f,1f,1f,1f );
		} else {
			sprite.color = new Color ( 0.5f,0.5f,0.5f,1f );
		}
		
		lock_sprite = GameObject.Find("Sprite_lock2");
		
		if ( (Ana.select_m&2) > 0 ) {
			NGUITools.SetActive(lock_sprite , false );
		} else {
			NGUITools.SetActive(lock_sprite , true  );
		}
		
	}
	
	void OnClick () {
		
		if ( Ana.m9_b ) {
			return ;
		}
		
		if ( (Ana.select_m&2) > 0 ) {
			Ana.select_i = 1;
			return ;
		} else {
			
			// Below 50 gold it shows msg1. Otherwise it shows msg2, whose confirm handler spends
			// 50 and adds 2 to Ana.select_m.
			if ( Ana.select_gold < 50 ) {
				NGUITools.SetActive(Ana.sprite_select_msg1.gameObject , true );
				Ana.m9_b = true;
			} else {
				NGUITools.SetActive(Ana.sprite_select_msg2.gameObject , true );
				Ana.m9_b = true;
			}
		}
		
	}
}
