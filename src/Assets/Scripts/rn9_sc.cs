/*
 * Each LateUpdate, moves this texture to the x/z offset of Ana.rn[9].pos from Ana.aaaa and shows
 * radar_texs[tur], or radar_texs[29] when tur is -1.
 */
using UnityEngine;
public class rn9_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[9].tur!=-1)
		{
			float xx,zz;
			// When mes exceeds 100, the offset is multiplied by 100/mes.
			if(Ana.rn[9].mes>100)
			{
				float scl=100/Ana.rn[9].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[9].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[9].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[9].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[9].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[9].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		// Clearing after the read makes the marker last one frame unless tur is set again.
		Ana.rn[9].tur=-1;
		Ana.rn[9].mes=12345;
	}
}
