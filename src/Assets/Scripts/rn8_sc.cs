/*
 * Every LateUpdate, maps Ana.rn[8].pos minus Ana.aaaa's position, in x and z, onto this texture's
 * local x/y and picks radar_texs[tur], with 29 for tur -1.
 */
using UnityEngine;
public class rn8_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[8].tur!=-1)
		{
			float xx,zz;
			// When mes exceeds 100, the offset is multiplied by 100/mes.
			if(Ana.rn[8].mes>100)
			{
				float scl=100/Ana.rn[8].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[8].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[8].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[8].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[8].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[8].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		// Resetting here means the entry must be rewritten before the next LateUpdate to stay
		// shown.
		Ana.rn[8].tur=-1;
		Ana.rn[8].mes=12345;
	}
}
