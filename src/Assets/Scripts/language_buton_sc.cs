/*
 * Cycles the language setting on each click, refreshes the labels, shows the matching language
 * texture, plays a click sound and saves the setting.
 */
using UnityEngine;
public class language_buton_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick ()
	{
		// Wraps around by the list size, so with three entries the value 2 becomes 0.
		Ana.set_dil = (Ana.set_dil + 1) % Ana.dil_l.Count;
		Ana.DillereGoreEtiketler ();
		Degis ();
		Ana.as_click1.Play ();
		Ana.SaveSet ();
	}
	/// <summary>
	/// Hides all three textures, then enables only the one at index Ana.set_dil; any value above 2
	/// leaves all of them hidden.
	/// </summary>
	public void Degis ()
	{
			UITexture tx0, tx1, tx2;
				tx0 = GameObject.Find ("Texture_language_0").GetComponent<UITexture> ();
				tx1 = GameObject.Find ("Texture_language_1").GetComponent<UITexture> ();
				tx2 = GameObject.Find ("Texture_language_2").GetComponent<UITexture> ();
				tx0.enabled = false;
				tx1.enabled = false;
				tx2.enabled = false;
				if (Ana.set_dil == 0) {
						tx0.enabled = true;
				}
				if (Ana.set_dil == 1) {
						tx1.enabled = true;
				}
				if (Ana.set_dil == 2) {
						tx2.enabled = true;
				}
	} 
}
