/*
 * On click, opens the store page for game Ana.rek1_no, counts the click in Ana.tiklar and reports
 * it to analytics.
 */
using UnityEngine;

public class rek1_tik_sc : MonoBehaviour {

	// Use this for initialization

	

	void Start () 
	
	{
	 
	}
	
	// Update is called once per frame
	void Update () 
	
	{
	}
	
	void OnClick()
	{
		string adres="market://details?id="+Ana.mygames_adres[Ana.rek1_no];
		Ana.tiklar[Ana.rek1_no]=Ana.tiklar[Ana.rek1_no]+1;
		Application.OpenURL(adres);
		
		// Analytics failures are only logged; counting and opening have already happened.
		try{
			AndroidGoogleAnalytics.instance.SendEvent("myrek_1",Ana.mygames_adres[Ana.rek1_no]+Ana.lev_i.ToString(),SystemInfo.deviceModel);
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
		
	}
}
