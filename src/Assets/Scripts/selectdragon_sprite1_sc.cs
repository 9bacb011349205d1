using UnityEngine;

public class selectdragon_sprite1_sc : MonoBehaviour {

	UISprite sprite;

	// Use this for initialization
	void Start () {
	
		sprite = GetComponent<UISprite>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Full brightness when this dragon is selected, dimmed otherwise.
		if ( Ana.select_i == 0 ) {
			sprite.color = new Color ( 1f,1f,1f,1f );
		} else {
			sprite.color = new Color ( 0.5f,0.5f,0.5f,1f );
		}
		
	}
	
	void OnClick () {
		
		// Dragon 0 needs no purchase; clicks are ignored while a message is open.
		if ( Ana.m9_b ) {
			return ;
		}
		
		Ana.select_i = 0;
		
		Ana.SaveSet();
		
	}
}
