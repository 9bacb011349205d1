/*
 * Each LateUpdate, positions this texture at Ana.rn[5].pos relative to Ana.aaaa in x and z and
 * shows radar_texs[tur], or radar_texs[29] for tur -1. It then clears the entry.
 */
using UnityEngine;
public class rn5_sc : MonoBehaviour {
	private UITexture tex;
	
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[5].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[5].mes>100)
			{
				// When mes exceeds 100, the offset is multiplied by 100/mes before being placed.
				float scl=100/Ana.rn[5].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[5].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[5].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[5].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[5].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[5].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[5].tur=-1;
		Ana.rn[5].mes=12345;
	}
}
