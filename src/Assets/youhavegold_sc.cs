/*
 * Registers the parent UILabel with Ana and shows Ana.select_gold in it each frame.
 */
using UnityEngine;

public class youhavegold_sc : MonoBehaviour {
	

	void Start () {
	
		Ana.select_youhavegold = gameObject.GetComponentInParent<UILabel>();


	}
	

	void Update () {
	
		Ana.select_youhavegold.text = Ana.select_gold.ToString();
	}
}
