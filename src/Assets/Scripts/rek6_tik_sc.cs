/*
 * Drives UI widgets from static state held in Ana. The rek6 and rek7 click handlers open a store
 * page for the game at their index, count the click and send an analytics event. The rek7 label
 * and texture scripts copy that game's text and image every frame. Each rnN_sc positions its icon
 * from entry N of Ana.rn relative to Ana.aaaa, picks a texture by the entry's tur, and then resets
 * the entry. Anything that feeds Ana.rn must therefore write it again every frame before
 * LateUpdate runs.
 */
using UnityEngine;
public class rek6_tik_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Uses Ana.rek6_no as the index into both Ana.mygames_adres and Ana.tiklar, so both arrays
	/// must be at least that long.
	/// </summary>
	void OnClick ()
	{
				// The market scheme asks Android to open the store listing for the given package
				// id.
				string TEMP = ("market://details?id=" + Ana.mygames_adres [Ana.rek6_no]);
				// The counter is raised before the URL opens, so a click is counted even if
				// opening the page fails.
				Ana.tiklar [Ana.rek6_no]++;
				Application.OpenURL (TEMP);
				// Any analytics failure is only logged, so the store page stays open and the click
				// handler still finishes normally.
				try {
						// The event label joins the game address with Ana.lev_i, and the device
						// model is sent as the third argument.
						SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("myrek_6", Ana.mygames_adres [Ana.rek6_no] + Ana.lev_i, SystemInfo.deviceModel);
				} 
				catch (System.Exception e) {
						Debug.Log (e.ToString ());
				}
	}
}
/// <summary>
/// Shows the name of the game at Ana.rek7_no and follows that index whenever it changes.
/// </summary>
public class rek7_l_sc : MonoBehaviour {
	private UILabel uit;
	private int gameno;
	// Use this for initialization
	void Start () {
	// Expects a UILabel on the same object; without one, Update fails on a null reference.
	uit=this.gameObject.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		// Reads the index again every frame, so a change in Ana.rek7_no shows on the next frame
		// without any event.
		gameno=Ana.rek7_no;
		uit.text=Ana.mygames_labels[gameno];
	
	}
}
/// <summary>
/// Texture counterpart of rek7_l_sc: shows the image of the game at Ana.rek7_no on a UITexture on
/// the same object.
/// </summary>
public class rek7_t_sc : MonoBehaviour {
	private UITexture uit;
	private int gameno;
	// Use this for initialization
	void Start () {
	uit=this.gameObject.GetComponent<UITexture>();
	}
	
	// Update is called once per frame
	void Update () {
		gameno=Ana.rek7_no;
		uit.mainTexture=Ana.mygames_texs[gameno];
	}
}
/// <summary>
/// Same flow as rek6_tik_sc, but it uses Ana.rek7_no and the event name myrek_7.
/// </summary>
public class rek7_tik_sc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick ()
	{
				string TEMP = ("market://details?id=" + Ana.mygames_adres [Ana.rek7_no]);
				Ana.tiklar [Ana.rek7_no]++;
				Application.OpenURL (TEMP);
				try {
						SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("myrek_7", Ana.mygames_adres [Ana.rek7_no] + Ana.lev_i, SystemInfo.deviceModel);
				} 
				catch (System.Exception e) {
						Debug.Log (e.ToString ());
				}
	}
}
/// <summary>
/// Places one icon for entry 1 of Ana.rn. The x and z offsets from Ana.aaaa become local x and y on
/// the widget.
/// </summary>
public class rn1_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
	tex=this.gameObject.GetComponent<UITexture>();
	}
	/// <summary>
	/// Runs in LateUpdate, so values written to Ana.rn during this frame's Update calls are already
	/// set when it reads them.
	/// </summary>
	void LateUpdate()
	{
		// A tur of -1 means nothing was written this frame, so the position is left alone and only
		// the texture changes.
		if(Ana.rn[1].tur!=-1)
		{
			float xx,zz;
			// Beyond 100 the offset is scaled by 100/mes. For example, an offset of (60, 80) with
			// mes 200 becomes (30, 40).
			if(Ana.rn[1].mes>100)
			{
				// mes is above 100 here, so scl is always between 0 and 1 and the division cannot
				// be by zero.
				float scl=100/Ana.rn[1].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[1].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[1].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[1].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[1].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			// tur is used directly as an index into Ana.radar_texs, so it must be a valid index
			// there.
			tex.mainTexture=Ana.radar_texs[Ana.rn[1].tur];
		}
		else
		{
			// The entry is empty this frame, so a fixed texture from index 29 is shown instead.
			tex.mainTexture=Ana.radar_texs[29];
		}
		// Resets the entry after each use, so the icon keeps its state only while some script
		// writes to it every frame.
		Ana.rn[1].tur=-1;
		// The reset value is above 100, so if tur is later set without mes, the next frame takes
		// the scaled branch.
		Ana.rn[1].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 2 of Ana.rn.
/// </summary>
public class rn2_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
	tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[2].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[2].mes>100)
			{
				float scl=100/Ana.rn[2].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[2].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[2].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[2].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[2].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[2].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[2].tur=-1;
		Ana.rn[2].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 3 of Ana.rn.
/// </summary>
public class rn3_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
	tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[3].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[3].mes>100)
			{
				float scl=100/Ana.rn[3].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[3].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[3].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[3].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[3].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[3].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[3].tur=-1;
		Ana.rn[3].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 4 of Ana.rn.
/// </summary>
public class rn4_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[4].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[4].mes>100)
			{
				float scl=100/Ana.rn[4].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[4].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[4].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[4].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[4].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[4].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[4].tur=-1;
		Ana.rn[4].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 5 of Ana.rn.
/// </summary>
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
/// <summary>
/// Same logic as rn1_sc, using entry 6 of Ana.rn.
/// </summary>
public class rn6_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[6].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[6].mes>100)
			{
				float scl=100/Ana.rn[6].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[6].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[6].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);

			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[6].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[6].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[6].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[6].tur=-1;
		Ana.rn[6].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 7 of Ana.rn.
/// </summary>
public class rn7_sc : MonoBehaviour {
	private UITexture tex;
	// Use this for initialization
	void Start () {
		tex=this.gameObject.GetComponent<UITexture>();
	}
	void LateUpdate()
	{
		if(Ana.rn[7].tur!=-1)
		{
			float xx,zz;
			if(Ana.rn[7].mes>100)
			{
				float scl=100/Ana.rn[7].mes;
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[7].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[7].pos.z;
				xx*=1;
				zz*=1;
				xx*=scl;
				zz*=scl;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			else
			{
				xx=(-(Ana.aaaa.transform.position.x))+Ana.rn[7].pos.x;
				zz=(-(Ana.aaaa.transform.position.z))+Ana.rn[7].pos.z;
				xx*=1;
				zz*=1;
				transform.localPosition=new Vector3(xx,zz,0);
			}
			tex.mainTexture=Ana.radar_texs[Ana.rn[7].tur];
		}
		else
		{
			tex.mainTexture=Ana.radar_texs[29];
		}
		Ana.rn[7].tur=-1;
		Ana.rn[7].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 8 of Ana.rn.
/// </summary>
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
		Ana.rn[8].tur=-1;
		Ana.rn[8].mes=12345;
	}
}
/// <summary>
/// Same logic as rn1_sc, using entry 9 of Ana.rn.
/// </summary>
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
		Ana.rn[9].tur=-1;
		Ana.rn[9].mes=12345;
	}
}
