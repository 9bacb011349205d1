/*
 * Hit-tests a click against two rows of square level slots laid out from Ana.lev1pos; an unlocked
 * hit records the level in Ana.lev_i, sets Ana.m and Ana.re_b, and plays a click sound.
 */
using UnityEngine;

public class levels_scrollwiev_sc : MonoBehaviour {
Vector2 cor;
	void Start () 
	{
		
	}
	
	
	void Update () 
	{
		
	}
	void OnClick()
	{
		float x1=Ana.lev1pos.x; float y1=Ana.lev1pos.y;
		float mx=UICamera.lastWorldPosition.x;
		float my=UICamera.lastWorldPosition.y;
		
		// Half-width of each hit square before scaling: 0.4/2*0.85 = 0.17.
		float rr=400f/1000f/2f*0.85f;
		float dx=472.2f/1000f;
		
		// Ratio of the UI root's current scale to 0.002777778, so the slot sizes follow the root
		// scale.
		float pm=Ana.uiroot.transform.lossyScale.x/0.002777778f;
		
		#region !!
		rr*=pm;//scale
		dx*=pm;//scale
		int k=0;
			for(k=0;k<20;k++)
			{
				if(x1-rr+k*dx<mx && x1+rr +k*dx >mx &&
					y1-rr<my && y1+rr>my)
				{
					if(Ana.levs[k].lock_b)
					break;
					
					Ana.m=1;
					Ana.re_b=true;
					Ana.as_click1.Play();
					Ana.lev_i=(uint)k;
					break;
				}
			}
			// The second row sits 3.8 half-widths lower and runs backwards, so column 0 is level
			// 39.
			for(k=0;k<20;k++)
			{
				if(x1-rr+k*dx<mx && x1+rr +k*dx >mx &&
					y1-rr -3.8f*rr < my && y1+rr -3.8f*rr>my)
				{
					if(Ana.levs[39-k].lock_b==true)
					break;
					
					Ana.m=1;
					Ana.re_b=true;
					Ana.as_click1.Play();
					Ana.lev_i=(uint)(39-k);
					break;
				}
			}
		#endregion
	}
}
