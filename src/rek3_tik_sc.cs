/*
 * On click, opens the store page for game Ana.rek3_no, counts the click in Ana.tiklar, then
 * reports it to analytics.
 */
using UnityEngine;

public class rek3_tik_sc : MonoBehaviour {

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
		string adres="market://details?id="+Ana.mygames_adres[Ana.rek3_no];
		Ana.tiklar[Ana.rek3_no]=Ana.tiklar[Ana.rek3_no]+1;
		Application.OpenURL(adres);
		// Any exception from the analytics call is caught and written to the log only.
		try{
			AndroidGoogleAnalytics.instance.SendEvent("myrek_3",Ana.mygames_adres[Ana.rek3_no]+Ana.lev_i.ToString(),SystemInfo.deviceModel);
		}
		catch (System.Exception e)
		{
			Debug.Log(e.ToString());
		}
	}
}
