/*
 * Each frame, places a radar blip for Ana.rn[0] at its x/z offset from Ana.aaaa and picks its icon
 * from Ana.radar_texs by tur, or texture 29 when tur is -1. When mes is over 100 the offset is
 * multiplied by 100/mes, so mes 200 halves it. tur and mes are then reset for the next frame.
 */
using UnityEngine;

public class rn0_sc : MonoBehaviour
{
	private UITexture tex;

	// Use this for initialization
	void Start ()
	{
		tex = this.gameObject.GetComponent<UITexture> ();

	}
	
	// Update is called once per frame
	void LateUpdate ()
	{

		if (Ana.rn [0].tur != -1) {

			if (Ana.rn [0].mes > 100f) {
				float x;
				float y;

				float m = 100f / Ana.rn [0].mes;
				x = -(Ana.aaaa.transform.position.x) + Ana.rn [0].pos.x;
				y = -(Ana.aaaa.transform.position.z) + Ana.rn [0].pos.z; 

				x *= 1f;
				y *= 1f;

				x *= m;
				y *= m;

				transform.localPosition = new Vector3 (x, y, 0f);
} else {
				float x;
				float y;
			
				x = -(Ana.aaaa.transform.position.x) + Ana.rn [0].pos.x;
				y = -(Ana.aaaa.transform.position.z) + Ana.rn [0].pos.z; 

				x *= 1;
				y *= 1;
			
			
				transform.localPosition = new Vector3 (x, y, 0f);

}

			tex.mainTexture = Ana.radar_texs [Ana.rn [0].tur];
		} else {
			tex.mainTexture = Ana.radar_texs [29];
		}

		Ana.rn [0].tur = -1;
		Ana.rn [0].mes = 12345;
	}
}
